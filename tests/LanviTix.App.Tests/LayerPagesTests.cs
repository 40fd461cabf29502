using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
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
        var settings = Stub<ITectonicSettings>.With(start);
        return (settings, Stub<ITectonicSettings>.Get(settings).Values);
    }

    static ILicenseService License(bool paid) => Stub<ILicenseService>.With(("IsLicenseValid", paid));

    static LayersDefaultPageVM Layers(ITectonicSettings settings, bool paid) => new(
        Stub<ILanviTixLogger>.Of(), Stub<IStringResourceObtainer>.Of(), Stub<IClientSettings>.Of(), settings,
        Stub<IFrameContainer>.Of(), Stub<ILanviTixApp>.Of(), Stub<IWinUISyncProvider>.Of(),
        Stub<IIdentityServices>.With(("LicenseService", License(paid))), Stub<IObservablesService>.Of());

    [Fact]
    public void Hail_toggle_writes_the_layer_setting_and_clears_its_auto_activation()
    {
        var (settings, values) = Settings(("IsDisplayingHail", false), ("HailAutoActivatedUtc", "2026-05-01T00:00:00Z"));
        var vm = Layers(settings, paid: false);

        vm.IsHailLayerOn = true;

        Assert.Equal(true, values["IsDisplayingHail"]);
        Assert.Equal(string.Empty, values["HailAutoActivatedUtc"]);
    }

    [Fact]
    public void Choosing_a_radar_product_stores_its_animation_type()
    {
        var (settings, values) = Settings(("AnimationType", AnimationType.HdRadar));
        var vm = Layers(settings, paid: false);

        vm.ClassicSelected = true;

        Assert.Equal(AnimationType.Radar, values["AnimationType"]);
        Assert.True(vm.ClassicSelected);
        Assert.False(vm.HDSelected);
    }

    [Theory]
    [InlineData(false, AnimationType.HdRadar)]
    [InlineData(true, AnimationType.Historical)]
    public void Historical_radar_needs_the_paid_tier(bool paid, AnimationType expected)
    {
        var (settings, values) = Settings(("AnimationType", AnimationType.HdRadar));
        var vm = Layers(settings, paid);
        vm.IsHistoricalRadarAvailable = true; // the availability flag open: only the licence decides

        vm.HistoricalSelected = true;

        Assert.Equal(expected, values["AnimationType"]);
    }

    [Fact]
    public void Aviation_charts_without_a_licence_leave_the_base_map_and_open_the_purchase_preview()
    {
        var (settings, values) = Settings(("MapTileType", (int)MapTileTypeEnum.Roads));
        var navigated = new List<string>();
        var frame = Stub<IFrameContainer>.With(("Navigate", (Func<object?[], object?>)(a => { navigated.Add("Navigate"); return true; })));
        var vm = new MapTypeDefaultV2PageVM(settings, frame, Stub<ILanviTixApp>.Of(),
            Stub<ILicenseService>.Of(), Stub<IDayNightDisplay>.Of());

        vm.IsVFRSelected = true;

        Assert.Equal((int)MapTileTypeEnum.Roads, values["MapTileType"]);
        Assert.NotEmpty(navigated);
    }
}
