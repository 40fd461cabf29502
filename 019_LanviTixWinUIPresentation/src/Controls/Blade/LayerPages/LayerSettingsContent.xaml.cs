/*
 * Builds the weather alert settings panel in code, as toggle buttons and opacity sliders bound to
 * property paths that start at this control rather than at its DataContext. CreateBinding makes
 * each binding, CreateAlertToggle and CreateOpacitySlider wrap it in a control, and the
 * Create…Toggles and CreateOpacitySettings methods return ordered element arrays for a layout to
 * host. OneWay groups only show source values, while the TwoWay group also writes user changes
 * back. CreateOpacitySettings also stores both sliders in the WatchOpacitySlider and
 * WarningOpacitySlider members.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LanviTix.WinUI.Core.Constants;
using LanviTix.WinUI.Core.DependencyInjection;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Settings;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using WinRT;
using Alerttitles = LanviTix.Languages.Localized.Presentation.Alerttitles;
using Weatheralertsettingspage = LanviTix.Languages.Localized.Presentation.Weatheralertsettingspage;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;

[INotifyPropertyChanged]
public sealed partial class WeatherAlertSettingsContent : UserControl, IBladeContent<WeatherAlertSettingsPageVM>
{
    public WeatherAlertSettingsContent()
    {
        // Loads the XAML half of this partial class, so it must run before anything touches the
        // controls it declares.
        this.InitializeComponent();
    }

    /// <summary>
    /// Source = this makes a path such as "ViewModel.TectonicSettings.WatchOpacity" resolve from
    /// this control's ViewModel member, so the bindings ignore whatever DataContext the control
    /// inherits.
    /// </summary>
    private Binding CreateBinding(string path, BindingMode mode)
    {
        return new Binding
        {
            Source = this,
            Path = new PropertyPath(path),
            Mode = mode
        };
    }

    /// <summary>
    /// Either argument may be null: a null path leaves IsOn unbound, and null text leaves the
    /// button's default Text in place. For example, (group + "IsFloodWarningEnabled", OneWay, text)
    /// binds IsOn to "ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal.IsFloodWarningEnabled".
    /// </summary>
    private LanviTixToggleButton CreateAlertToggle(string isOnPath, BindingMode mode, string text)
    {
        var toggle = new LanviTixToggleButton();
        if (isOnPath != null)
        {
            toggle.SetBinding(LanviTixToggleButton.IsOnProperty, CreateBinding(isOnPath, mode));
        }
        if (text != null)
        {
            toggle.Text = text;
        }
        return toggle;
    }

    /// <summary>
    /// Every binding here is OneWay, so these toggles follow the settings but a click on one is not
    /// written back through the binding. Array order is the display order.
    /// </summary>
    private UIElement[] CreateNwsFloodCoastalToggles()
    {
        const string group = "ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal.";
        return new UIElement[]
        {
            CreateAlertToggle(group + "IsArealFloodWarningEnabled", BindingMode.OneWay, Alerttitles.ArealFloodWarningButtonText),
            CreateAlertToggle(group + "IsFloodWarningEnabled", BindingMode.OneWay, Alerttitles.FloodWarningButtonText),
            CreateAlertToggle(group + "IsFLashFloodWatchEnabled", BindingMode.OneWay, Alerttitles.FlashFloodWatchButtonText),
            CreateAlertToggle(group + "IsFlashFloodWarningEnabled", BindingMode.OneWay, Alerttitles.FlashFloodWarningButtonText),
            CreateAlertToggle(group + "IsCoastFloodStatementEnabled", BindingMode.OneWay, Alerttitles.CoastalFloodStatementButtonText),
            CreateAlertToggle(group + "IsCoastalFloodAdvisoryEnabled", BindingMode.OneWay, Alerttitles.CoastalFloodAdvisoryButtonText),
            CreateAlertToggle(group + "IsCoastalFloodWatchEnabled", BindingMode.OneWay, Alerttitles.CoastalFloodWatchButtonText),
            CreateAlertToggle(group + "IsCoastFloodWarningEnabled", BindingMode.OneWay, Alerttitles.CoastalFloodWarningButtonText),
            CreateAlertToggle(group + "IsBriskWindAdvisorEnabled", BindingMode.OneWay, Alerttitles.BriskWindAdvisoryButtonText),
            CreateAlertToggle(group + "IsBeachHazardEnabled", BindingMode.OneWay, Alerttitles.BeachHazardStatementButtonText),
        };
    }

    private UIElement[] CreateNwsThunderTornadoToggles()
    {
        const string group = "ViewModel.SettingsManager.MapAlerts.Nws.ThunderTornado.";
        // The group toggle is first in the array and gets two bindings. IsOn follows AreAnyEnabled
        // and MiddleText follows SelectionText, both under the same ThunderTornado path.
        var groupToggle = CreateAlertToggle(group + "AreAnyEnabled", BindingMode.OneWay, Alerttitles.ThunderstormTornadoButtonText);
        groupToggle.SetBinding(LanviTixToggleButton.MiddleTextProperty, CreateBinding(group + "SelectionText", BindingMode.OneWay));
        return new UIElement[]
        {
            groupToggle,
            CreateAlertToggle(group + "IsTornadoWatchEnabled", BindingMode.OneWay, Alerttitles.TornadoWatchButtonText),
            CreateAlertToggle(group + "IsTornadoWarningEnabled", BindingMode.OneWay, null),
            CreateAlertToggle(group + "IsThunderStormWatchEnabled", BindingMode.OneWay, null),
            CreateAlertToggle(group + "IsThunderStormWarningEnabled", BindingMode.OneWay, null),
        };
    }

    /// <summary>
    /// Each call creates new sliders and reassigns the two slider members, so any earlier instances
    /// stop being referenced through them. Each label TextBlock comes just before its slider.
    /// </summary>
    private UIElement[] CreateOpacitySettings()
    {
        WatchOpacitySlider = CreateOpacitySlider("ViewModel.TectonicSettings.WatchOpacity");
        WarningOpacitySlider = CreateOpacitySlider("ViewModel.TectonicSettings.WarningOpacity");
        return new UIElement[]
        {
            new TextBlock { Text = Weatheralertsettingspage.WatchOpacityTextBlockText },
            WatchOpacitySlider,
            new TextBlock { Text = Weatheralertsettingspage.WarningOpacityTextBlockText },
            WarningOpacitySlider,
        };
    }

    private Slider CreateOpacitySlider(string valuePath)
    {
        var slider = new Slider();
        // OneWay means dragging the slider does not push its Value back to the opacity setting
        // through this binding.
        slider.SetBinding(RangeBase.ValueProperty, CreateBinding(valuePath, BindingMode.OneWay));
        // Pointing left and up focus at the slider itself keeps directional navigation from
        // leaving it in those two directions.
        slider.XYFocusLeft = slider;
        slider.XYFocusUp = slider;
        return slider;
    }

    /// <summary>
    /// Unlike the NWS groups, these bindings are TwoWay, so switching a toggle writes straight back
    /// to the bound setting. Each group's AreAnyEnabled toggle comes just before that group's
    /// members.
    /// </summary>
    private UIElement[] CreateTwoWayAlertToggles()
    {
        const string mex = "ViewModel.SettingsManager.MapAlerts.Mex.";
        const string frSpecial = "ViewModel.SettingsManager.MapAlerts.Fr.Special.";
        const string frFloodCoastalMarine = "ViewModel.SettingsManager.MapAlerts.Fr.FloodCoastalMarine.";
        return new UIElement[]
        {
            CreateAlertToggle("ViewModel.TectonicSettings.IsDisplayingWatchesWithFill", BindingMode.TwoWay, null),
            CreateAlertToggle(mex + "IsMexTropicalCycloneEnabled", BindingMode.TwoWay, null),
            CreateAlertToggle(mex + "IsMexRainEnabled", BindingMode.TwoWay, null),
            CreateAlertToggle(mex + "IsMexColdFrontEnabled", BindingMode.TwoWay, null),
            CreateAlertToggle(frSpecial + "AreAnyEnabled", BindingMode.TwoWay, null),
            CreateAlertToggle(frSpecial + "IsFrHighTemperatureEnabled", BindingMode.TwoWay, null),
            CreateAlertToggle(frSpecial + "IsFrForestFireEnabled", BindingMode.TwoWay, null),
            CreateAlertToggle(frSpecial + "IsFrFogEnabled", BindingMode.TwoWay, null),
            CreateAlertToggle(frSpecial + "IsFrDroughtEnabled", BindingMode.TwoWay, null),
            CreateAlertToggle(frSpecial + "IsFrRainEnabled", BindingMode.TwoWay, null),
            CreateAlertToggle(frSpecial + "IsFrAvalanchesEnabled", BindingMode.TwoWay, null),
            CreateAlertToggle(frFloodCoastalMarine + "AreAnyEnabled", BindingMode.TwoWay, null),
            CreateAlertToggle(frFloodCoastalMarine + "IsFrRainFloodEnabled", BindingMode.TwoWay, null),
            CreateAlertToggle(frFloodCoastalMarine + "IsFrMarineHazardEnabled", BindingMode.TwoWay, null),
            CreateAlertToggle(frFloodCoastalMarine + "IsFrCoastalEventEnabled", BindingMode.TwoWay, null),
        };
    }
}
