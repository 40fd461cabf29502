/*
 * Tests the rules of the layers and map-type blade pages through their view models, giving them
 * stub services or the in-memory TectonicSettings from MapTests. Settings stubs keep a dictionary
 * the test can read after a property change, so each test sets one view-model property and checks
 * the stored setting, the visible state or the recorded navigation. Licence checks go through a
 * stub ILicenseService, reached by the layers page through IIdentityServices.LicenseService.
 */
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;
using Microsoft.UI.Xaml;
using TectonicWinUI;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapTypePages;
using Xunit;

namespace LanviTix.App.Tests;

/// <summary>The layers and map-type blade pages' rules, through their view models with services the test supplies.</summary>
public class LayerPagesTests
{
    /// <summary>Map settings kept in a table: each set_X stores, each get_X reads back.</summary>
    static (ITectonicSettings Settings, Dictionary<string, object?> Values) Settings(params (string Name, object? Value)[] start)
    {
        // The stub starts from the given pairs, and Get exposes its backing table so the test sees
        // what the view model writes.
        var settings = Stub<ITectonicSettings>.With(start);
        return (settings, Stub<ITectonicSettings>.Get(settings).Values);
    }

    /// <summary>
    /// Answers every licence check with the given tier.
    /// </summary>
    static ILicenseService License(bool paid) => Stub<ILicenseService>.With(("IsLicenseValid", paid));

    static LayersDefaultPageVM Layers(ITectonicSettings settings, bool paid) => new(
        Stub<ILanviTixLogger>.Of(), Stub<IStringResourceObtainer>.Of(), Stub<IClientSettings>.Of(), settings,
        Stub<IFrameContainer>.Of(), Stub<ILanviTixApp>.Of(), Stub<IWinUISyncProvider>.Of(),
        Stub<IIdentityServices>.With(("LicenseService", License(paid))), Stub<IObservablesService>.Of());

    [Fact]
    public void Hail_toggle_writes_the_layer_setting_and_clears_its_auto_activation()
    {
        // The hail layer starts off with an auto-activation time stored.
        var (settings, values) = Settings(("IsDisplayingHail", false), ("HailAutoActivatedUtc", "2026-05-01T00:00:00Z"));
        var vm = Layers(settings, paid: false);

        vm.IsHailLayerOn = true;

        // Turning hail on writes the layer setting and replaces the stored auto-activation time
        // with an empty string.
        Assert.Equal(true, values["IsDisplayingHail"]);
        Assert.Equal(string.Empty, values["HailAutoActivatedUtc"]);
    }

    [Theory]
    [InlineData(false, AnimationType.HdRadar)]
    [InlineData(true, AnimationType.Historical)]
    public void Historical_radar_needs_the_paid_tier(bool paid, AnimationType expected)
    {
        var (settings, values) = Settings(("AnimationType", AnimationType.HdRadar));
        var vm = Layers(settings, paid);
        vm.IsHistoricalRadarAvailable = true; // the availability flag open: only the licence decides

        // Without a licence the selection is refused and AnimationType stays HdRadar; with one it
        // becomes Historical.
        vm.HistoricalSelected = true;

        Assert.Equal(expected, values["AnimationType"]);
    }

    [Fact]
    public void The_hi_def_page_shows_the_morphing_settings_it_writes_and_opening_it_keeps_them()
    {
        // The plain HD opacity (0.7) and the morphing opacity (0.65) differ, so the assertions
        // show which one the page uses.
        var (settings, values) = Settings(("AnimationType", AnimationType.HdRadar), ("HDRadarOpacity", 0.7), ("MorphingOpacity", 0.65));

        var vm = new HiDefRadarSettingsPageVM(Stub<IStringResourceObtainer>.Of(), settings, Stub<IFrameContainer>.Of());

        // The slider shows the morphing value, and building the page does not overwrite that
        // setting.
        Assert.Equal(0.65, vm.HDRadarOpacitySliderValue);
        Assert.Equal(0.65, values["MorphingOpacity"]);
    }

    [Fact]
    public void Aviation_charts_without_a_licence_leave_the_base_map_and_open_the_purchase_preview()
    {
        var (settings, values) = Settings(("MapTileType", (int)MapTileTypeEnum.Roads));
        var navigated = new List<string>();
        // The frame stub records every Navigate call, whatever page it is given.
        var frame = Stub<IFrameContainer>.With(("Navigate", (Func<object?[], object?>)(a => { navigated.Add("Navigate"); return true; })));
        // The licence stub gives default answers, so no chart licence is present.
        var vm = new MapTypeDefaultV2PageVM(settings, frame, Stub<ILanviTixApp>.Of(),
            Stub<ILicenseService>.Of(), Stub<IDayNightDisplay>.Of());

        vm.IsVFRSelected = true;

        // Choosing the aviation charts leaves the stored tile type at Roads and navigates instead,
        // to the purchase preview.
        Assert.Equal((int)MapTileTypeEnum.Roads, values["MapTileType"]);
        Assert.NotEmpty(navigated);
    }

    [Fact]
    public void Classic_radar_is_stored_as_itself_and_its_gear_opens_the_classic_page()
    {
        var settings = MapTests.NewSettings();
        var (frame, log) = DetailPagesTests.FrameLog.Create();
        var vm = new LayersDefaultPageVM(Stub<ILanviTixLogger>.Of(), Stub<IStringResourceObtainer>.Of(), Stub<IClientSettings>.Of(), settings,
            frame, Stub<ILanviTixApp>.Of(), Stub<IWinUISyncProvider>.Of(), Stub<IIdentityServices>.Of(), Stub<IObservablesService>.Of());

        // Classic is selected first, then its settings gear is used.
        vm.ClassicSelected = true;
        vm.GotoMapSelectionTypePage();

        // The real settings store Radar, the classic type, and HD is no longer selected.
        Assert.Equal(AnimationType.Radar, settings.AnimationType);
        Assert.False(vm.HDSelected);
        Assert.Equal(typeof(ClassicRadarSettingsPage), log.Navigations.Single().Page);
    }

    [Fact]
    public async Task Loading_the_orbital_tracking_page_lists_featured_and_saved_satellites_and_a_saved_one_can_be_removed()
    {
        var settings = MapTests.NewSettings();
        // One satellite saved by the user, stored as JSON.
        settings.UserSatelliteListJson = """[{"id":"25544","display_name":"ISS"}]""";
        // The service offers one featured satellite, different from the saved one.
        var service = Stub<ISatelliteService>.With(("GetFeaturedSatellitesAsync",
            Task.FromResult<IEnumerable<Satellite>>([new Satellite { Id = "33591", Name = "NOAA 19" }])));
        var vm = new SatelliteSettingsPageVM(Stub<IStringResourceObtainer>.Of(), settings, Stub<IFrameContainer>.Of(), service, Stub<ILanviTixLogger>.Of());

        await vm.OnBladePageLoadedAsync();
        // Featured satellites come first, then the saved ones.
        Assert.Equal(["33591", "25544"], vm.Satellites.Select(s => s.Satellite.Id));

        // Only the saved satellite can be removed; removing it writes an empty JSON array back to
        // settings.
        vm.Satellites.Single(s => s.IsRemovable).ShouldBeRemovedCommand.Execute(null);
        Assert.Equal("33591", vm.Satellites.Single().Satellite.Id);
        Assert.Equal("[]", settings.UserSatelliteListJson);
    }

    [Fact]
    public void Switching_hurricanes_to_historical_shows_the_storm_list_and_hides_the_loading_ring()
    {
        var settings = MapTests.NewSettings();
        var vm = new HurricaneSettingsPageVM(Stub<ILanviTixLogger>.Of(), Stub<IStringResourceObtainer>.Of(), settings, Stub<IFrameContainer>.Of(),
            Stub<IHistoricalHurricaneService>.Of(), Stub<IHurricaneCollectionViewContainer>.Of());

        // Switching away from current storms stores the historical display type.
        vm.IsShowingCurrent = false;

        Assert.Equal(HurricaneDisplayType.Historical, settings.HurricaneDisplayType);
        // The storm list is shown and the loading ring hidden straight away, even though the
        // historical service is an empty stub.
        Assert.Equal(HistoricalHurricaneListState.Shown, vm.HistoricalListState);
        Assert.Equal(Visibility.Collapsed, vm.LoadingIndicatorStackPanelVisibility);
    }
}
