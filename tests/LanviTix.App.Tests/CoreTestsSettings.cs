using System.Reflection;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Attributes;
using LanviTix.WinUI.Core.Settings;
using Xunit;

namespace LanviTix.App.Tests;

/// <summary>
/// Settings persistence as the app uses it unpackaged: keys routed to the local-folder JSON
/// property set (under LocalApplicationData, pointed at a temporary folder here) and read back
/// by a new instance.
/// </summary>
public class CoreTestsSettings
{
    public interface ITestSettings
    {
        double Zoom { get; }
        bool IsOn { get; }
        MeasurementSystemType Units { get; }
        string Label { get; }
        [PersistIgnore] int SessionCount { get; }
    }

    private sealed class TestSettings() : SettingPersistance(null!, new SettingNameMapper([typeof(ITestSettings).GetTypeInfo()]));

    static CoreTestsSettings()
    {
        var dataHome = Path.Combine(Path.GetTempPath(), "lanvitix-core-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dataHome);
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
        Environment.SetEnvironmentVariable("LOCALAPPDATA", dataHome);
    }

    private static async Task<TestSettings> OpenAsync()
    {
        var settings = new TestSettings();
        await settings.InitializeAsync();
        return settings;
    }

    [Fact]
    public async Task Values_written_by_key_are_read_back_by_a_new_instance_with_their_types()
    {
        var first = await OpenAsync();
        first.SetSetting(nameof(ITestSettings.Zoom), 7.5);
        first.SetSetting(nameof(ITestSettings.IsOn), true);
        first.SetSetting(nameof(ITestSettings.Units), MeasurementSystemType.Imperial);
        first.SetSetting(nameof(ITestSettings.Label), "harbour");
        await first.FlushSettingsAsync();

        var second = await OpenAsync();
        Assert.Equal(7.5, second.GetSettingWithDefault(nameof(ITestSettings.Zoom), 0.0));
        Assert.True(second.GetSettingWithDefault(nameof(ITestSettings.IsOn), false));
        Assert.Equal(MeasurementSystemType.Imperial, second.GetSettingWithDefault(nameof(ITestSettings.Units), MeasurementSystemType.Metric));
        Assert.True(second.TryGetSettingString(nameof(ITestSettings.Label), out var label));
        Assert.Equal("harbour", label);
    }

    [Fact]
    public async Task Missing_or_unconvertible_values_give_the_fallback()
    {
        var settings = await OpenAsync();
        Assert.Equal(42, settings.GetSettingWithDefault("NeverWritten", 42));

        settings.SetSetting("Counter", "not a number");
        Assert.Equal(3, settings.GetSettingWithDefault("Counter", 3));
    }

    [Fact]
    public async Task A_PersistIgnore_key_lives_only_in_the_instance_that_set_it()
    {
        var first = await OpenAsync();
        first.SetSetting(nameof(ITestSettings.SessionCount), 5);
        await first.FlushSettingsAsync();
        Assert.Equal(5, first.GetSettingWithDefault(nameof(ITestSettings.SessionCount), 0));

        var second = await OpenAsync();
        Assert.Equal(0, second.GetSettingWithDefault(nameof(ITestSettings.SessionCount), 0));
    }

    [Fact]
    public void In_memory_persistence_reads_back_by_key_and_checks_the_type()
    {
        var settings = new InMemorySettingPersistance();
        settings.SetSetting("Zoom", 4);

        Assert.Equal(4, settings.GetSettingWithDefault("Zoom", 0));
        Assert.Equal("none", settings.GetSettingWithDefault("Other", "none"));
        Assert.True(settings.TryGetSetting<int>("Zoom", out var zoom));
        Assert.Equal(4, zoom);
        Assert.False(settings.TryGetSetting<string>("Zoom", out _));
    }
}
