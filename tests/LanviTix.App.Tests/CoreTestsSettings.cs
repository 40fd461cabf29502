/*
 * Checks that settings written to disk survive a round trip, and tests the in-memory store's typed
 * lookups. The static constructor points the data-folder environment variables at a new temporary
 * directory once for the class. Every instance OpenAsync makes, in any test, therefore shares that
 * folder and sees what earlier instances flushed. OpenAsync fills an uninitialized SettingsManager
 * through the base class's non-public constructor and then runs InitializeAsync before anything is
 * read. FlushSettingsAsync writes what a later instance reads back.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using LanviTix.WinUI.Common.Models;
using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Settings;
using TectonicWinUI;
using Xunit;

namespace LanviTix.App.Tests;

/// <summary>
/// Settings persistence as the app uses it unpackaged: the app's SettingsManager with the name mapper start-up
/// builds, its keys routed to the local-folder JSON property set (under LocalApplicationData, pointed at a
/// temporary folder here) and read back by a new instance. SettingsManager's own constructor reads
/// Application.Current, so each instance is made through its SettingPersistance constructor, which builds the store.
/// </summary>
public class CoreTestsSettings
{
    static CoreTestsSettings()
    {
        // A GUID-named folder keeps separate runs from reading each other's saved settings.
        var dataHome = Path.Combine(Path.GetTempPath(), "lanvitix-core-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dataHome);
        // Both variables are set, so the local application data folder resolves to this directory
        // on Linux (XDG_DATA_HOME) as well as on Windows (LOCALAPPDATA).
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
        Environment.SetEnvironmentVariable("LOCALAPPDATA", dataHome);
    }

    private static async Task<SettingsManager> OpenAsync()
    {
        // GetUninitializedObject allocates the object without running any constructor or field
        // initializer, which skips SettingsManager's own constructor.
        var settings = (SettingsManager)RuntimeHelpers.GetUninitializedObject(typeof(SettingsManager));
        // Runs the SettingPersistance constructor that takes a logger and a name mapper on that
        // object. The logger is null and the mapper covers the two settings types.
        typeof(SettingPersistance).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, [typeof(ILanviTixLogger), typeof(SettingNameMapper)])!
            .Invoke(settings, [null, new SettingNameMapper([typeof(TectonicSettings).GetTypeInfo(), typeof(SettingsManager).GetTypeInfo()])]);
        await settings.InitializeAsync();
        return settings;
    }

    [Fact]
    public async Task Values_written_by_key_are_read_back_by_a_new_instance_with_their_types()
    {
        var first = await OpenAsync();
        // A double, a bool and a string are written so the read-back checks that each type
        // survives the round trip.
        first.BladeUserWidthPixels = 7.5;
        first.IsBladePinned = true;
        first.PluginLogLevel = "Debug";
        // The flush writes the values to the shared folder that the second instance reads at
        // initialization.
        await first.FlushSettingsAsync();

        var second = await OpenAsync();
        Assert.Equal((7.5, true, "Debug"), (second.BladeUserWidthPixels, second.IsBladePinned, second.PluginLogLevel));
    }

    [Fact]
    public async Task Missing_or_unconvertible_values_give_the_fallback()
    {
        var settings = await OpenAsync();
        // Nothing is stored under this key, so the getter returns its fallback of 60.
        Assert.Equal(60, settings.ExternalLocationStaleTimeoutSeconds);

        // A string stored under an integer setting's key does not convert, so the getter again
        // returns 60 instead of throwing.
        settings.SetSetting(nameof(SettingsManager.ExternalLocationStaleTimeoutSeconds), "not a number");
        Assert.Equal(60, settings.ExternalLocationStaleTimeoutSeconds);
    }

    [Fact]
    public async Task A_PersistIgnore_key_lives_only_in_the_instance_that_set_it()
    {
        var first = await OpenAsync();
        // The value is set and flushed, yet only this instance's memory holds it afterwards.
        first.SetSetting(nameof(TectonicSettingsBase.LocalGeoJsonStatus), true);
        await first.FlushSettingsAsync();
        Assert.True(first.GetSettingWithDefault(nameof(TectonicSettingsBase.LocalGeoJsonStatus), false));

        var second = await OpenAsync();
        Assert.False(second.GetSettingWithDefault(nameof(TectonicSettingsBase.LocalGeoJsonStatus), false));
    }

    [Fact]
    public async Task A_refresh_interval_set_on_the_overlay_loaded_from_storage_is_saved()
    {
        var first = await OpenAsync();
        first.CurrentUserOverlayModel = new OverlayModel { Source = "https://example.com/overlay.geojson" };
        await first.FlushSettingsAsync();

        var second = await OpenAsync();
        // Changes a property on the model loaded from storage without reassigning
        // CurrentUserOverlayModel. The next flush must still write that change, as the third
        // instance confirms.
        second.CurrentUserOverlayModel.RefreshInterval = TimeSpan.FromMinutes(5);
        await second.FlushSettingsAsync();

        Assert.Equal(TimeSpan.FromMinutes(5), (await OpenAsync()).CurrentUserOverlayModel.RefreshInterval);
    }

    [Fact]
    public void In_memory_persistence_reads_back_by_key_and_checks_the_type()
    {
        // Needs no folder and no initialization.
        var settings = new InMemorySettingPersistance();
        settings.SetSetting(nameof(SettingsManager.ExternalLocationStaleTimeoutSeconds), 4);

        Assert.Equal(4, settings.GetSettingWithDefault(nameof(SettingsManager.ExternalLocationStaleTimeoutSeconds), 0));
        // PluginLogLevel was never set, so the supplied default comes back.
        Assert.Equal("Error", settings.GetSettingWithDefault(nameof(SettingsManager.PluginLogLevel), "Error"));
        Assert.True(settings.TryGetSetting<int>(nameof(SettingsManager.ExternalLocationStaleTimeoutSeconds), out var timeout));
        Assert.Equal(4, timeout);
        // The stored int is not converted when asked for as a string, so TryGetSetting fails.
        Assert.False(settings.TryGetSetting<string>(nameof(SettingsManager.ExternalLocationStaleTimeoutSeconds), out _));
    }
}
