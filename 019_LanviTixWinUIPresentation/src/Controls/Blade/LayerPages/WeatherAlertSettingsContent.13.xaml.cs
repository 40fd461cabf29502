/*
 * Builds the toggle buttons for the flood and coastal group of weather alert settings.
 * CreateFloodCoastalAlertToggles makes one toggle per alert kind through CreateFloodCoastalToggle,
 * which binds the toggle's IsOn one way to a property under the NWS FloodCoastal settings, reached
 * through this control's ViewModel. The head toggle also binds its middle text to the group's
 * selection summary. The toggle fields stay null until CreateFloodCoastalAlertToggles has run, so
 * it must be called before any of them is used.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using System.Text.Json;
using LanviTix.CoreLib;
using LanviTix.WinUI.Common;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;
using LanviTix.WinUI.Services;
using LanviTix.Enumerations;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using LanviTix.Languages.Localized.Presentation;
using static LanviTix.Languages.Localized.Presentation.Buttons;
using static LanviTix.Languages.Localized.Presentation.Headers;
using static LanviTix.Languages.Localized.Presentation.Alerttitles;
using static LanviTix.Languages.Localized.Presentation.Alertpagelabels;
using LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws;
using static LanviTix.Languages.Localized.Presentation.Alertheadtoggles;
using static LanviTix.Languages.Localized.Presentation.Pages;
using static LanviTix.Languages.Localized.Presentation.Logtitles;
using LanviTix.WinUI.Common.Interfaces;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;
public sealed partial class WeatherAlertSettingsContent : UserControl, INotifyPropertyChanged, IBladeContent<WeatherAlertSettingsPageVM>
{
    /// <summary>
    /// Ends with a dot so that a property name can be appended directly; for example,
    /// "IsFloodWatchEnabled" yields
    /// "ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal.IsFloodWatchEnabled", resolved against
    /// this control.
    /// </summary>
    private const string FloodCoastalPath = "ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal.";

    /// <summary>
    /// Group-level toggle whose on state follows AreAnyEnabled rather than any single alert.
    /// </summary>
    private LanviTixToggleButton floodCoastalHeadToggle;
    /// <summary>
    /// Per-alert toggles, each bound to one Is…Enabled property of FloodCoastalAlerts.
    /// </summary>
    private LanviTixToggleButton tsunamiInformationStatementToggle;
    private LanviTixToggleButton tsunamiAdvisoryToggle;
    private LanviTixToggleButton tsunamiWatchToggle;
    private LanviTixToggleButton tsunamiWarningToggle;
    private LanviTixToggleButton ripCurrentStatementToggle;
    private LanviTixToggleButton marineWeatherStatementToggle;
    private LanviTixToggleButton lakeshoreFloodStatementToggle;
    private LanviTixToggleButton lakeshoreFloodAdvisoryToggle;
    private LanviTixToggleButton lakeshoreFloodWatchToggle;
    private LanviTixToggleButton lakeshoreFloodWarningToggle;
    private LanviTixToggleButton highSurfAdvisoryToggle;
    private LanviTixToggleButton highSurfWarningToggle;
    private LanviTixToggleButton freezingSprayAdvisoryToggle;
    private LanviTixToggleButton heavyFreezingSprayWatchToggle;
    private LanviTixToggleButton heavyFreezingSprayWarningToggle;
    private LanviTixToggleButton floodStatementToggle;
    private LanviTixToggleButton arealFloodAdvisoryToggle;
    private LanviTixToggleButton floodAdvisoryToggle;
    private LanviTixToggleButton arealFloodWatchToggle;
    private LanviTixToggleButton floodWatchToggle;
    private LanviTixToggleButton floodWarningToggle;

    private void CreateFloodCoastalAlertToggles()
    {
        // nameof keeps the bound path in step with the property name if it is renamed, since the
        // path is otherwise only a string.
        floodCoastalHeadToggle = CreateFloodCoastalToggle(nameof(FloodCoastalAlerts.AreAnyEnabled), Alerttitles.FcHeadToggleButtonText);
        // Only the head toggle gets this second binding, which fills its middle text from
        // SelectionText next to the fixed head caption.
        floodCoastalHeadToggle.SetBinding(LanviTixToggleButton.MiddleTextProperty, CreateFloodCoastalBinding(nameof(FloodCoastalAlerts.SelectionText)));

        tsunamiInformationStatementToggle = CreateFloodCoastalToggle(nameof(FloodCoastalAlerts.IsTsunamiInformationStatementEnabled), Alerttitles.TsunamiInformationStatementButtonText);
        // Advisory, watch and warning for tsunami pass null text, so their Text is left at
        // whatever the toggle has by default.
        tsunamiAdvisoryToggle = CreateFloodCoastalToggle(nameof(FloodCoastalAlerts.IsTsunamiAdvisoryEnabled), null);
        tsunamiWatchToggle = CreateFloodCoastalToggle(nameof(FloodCoastalAlerts.IsTsunamiWatchEnabled), null);
        tsunamiWarningToggle = CreateFloodCoastalToggle(nameof(FloodCoastalAlerts.IsTsunamiWarningEnabled), null);
        ripCurrentStatementToggle = CreateFloodCoastalToggle(nameof(FloodCoastalAlerts.IsRipCurrentStatementEnabled), Alerttitles.RipCurrentStatementButtonText);
        marineWeatherStatementToggle = CreateFloodCoastalToggle(nameof(FloodCoastalAlerts.IsMarineWeatherStatementEnabled), Alerttitles.MarineWeatherStatementButtonText);
        lakeshoreFloodStatementToggle = CreateFloodCoastalToggle(nameof(FloodCoastalAlerts.IsLakeshoreFloodStatementEnabled), Alerttitles.LakeshoreFloodStatementButtonText);
        lakeshoreFloodAdvisoryToggle = CreateFloodCoastalToggle(nameof(FloodCoastalAlerts.IsLakeshoreFloodAdvisoryEnabled), Alerttitles.LakeshoreFloodAdvisoryButtonText);
        lakeshoreFloodWatchToggle = CreateFloodCoastalToggle(nameof(FloodCoastalAlerts.IsLakeshoreFloodWatchEnabled), Alerttitles.LakeshoreFloodWatchButtonText);
        lakeshoreFloodWarningToggle = CreateFloodCoastalToggle(nameof(FloodCoastalAlerts.IsLakeshoreFloodWarningEnabled), Alerttitles.LakeshoreFloodWarningButtonText);
        highSurfAdvisoryToggle = CreateFloodCoastalToggle(nameof(FloodCoastalAlerts.IsHighSurfAdvisoryEnabled), Alerttitles.HighSurfAdvisoryButtonText);
        highSurfWarningToggle = CreateFloodCoastalToggle(nameof(FloodCoastalAlerts.IsHighSurfWarningEnabled), Alerttitles.HighSurfWarningButtonText);
        freezingSprayAdvisoryToggle = CreateFloodCoastalToggle(nameof(FloodCoastalAlerts.IsFreezingSprayAdvisoryEnabled), Alerttitles.FreezingSprayAdvisoryButtonText);
        heavyFreezingSprayWatchToggle = CreateFloodCoastalToggle(nameof(FloodCoastalAlerts.IsHeavyFreezingSprayWatchEnabled), Alerttitles.HeavyFreezingSprayWatchButtonText);
        heavyFreezingSprayWarningToggle = CreateFloodCoastalToggle(nameof(FloodCoastalAlerts.IsHeavyFreezingSprayWarningEnabled), Alerttitles.HeavyFreezingSprayWarningButtonText);
        floodStatementToggle = CreateFloodCoastalToggle(nameof(FloodCoastalAlerts.IsFloodStatementEnabled), Alerttitles.FloodStatementButtonText);
        arealFloodAdvisoryToggle = CreateFloodCoastalToggle(nameof(FloodCoastalAlerts.IsArealFloodAdvisoryEnabled), Alerttitles.ArealFloodAdvisoryButtonText);
        floodAdvisoryToggle = CreateFloodCoastalToggle(nameof(FloodCoastalAlerts.IsFloodAdvisoryEnabled), Alerttitles.FloodAdvisoryButtonText);
        arealFloodWatchToggle = CreateFloodCoastalToggle(nameof(FloodCoastalAlerts.IsArealFloodWatchEnabled), Alerttitles.ArealFloodWatchButtonText);
        floodWatchToggle = CreateFloodCoastalToggle(nameof(FloodCoastalAlerts.IsFloodWatchEnabled), Alerttitles.FloodWatchButtonText);
        // Null text here as well, so this toggle's Text is not set.
        floodWarningToggle = CreateFloodCoastalToggle(nameof(FloodCoastalAlerts.IsFloodWarningEnabled), null);
    }

    /// <summary>
    /// Creates a new Binding on each call, because a Binding instance is attached to a single
    /// target property.
    /// </summary>
    private Binding CreateFloodCoastalBinding(string propertyName)
    {
        // Source is the control itself, so the path starts at its ViewModel property. Under
        // standard XAML binding rules, the value refreshes when the objects along the path raise
        // change notifications.
        return new Binding
        {
            Source = this,
            Path = new PropertyPath(FloodCoastalPath + propertyName),
            Mode = BindingMode.OneWay
        };
    }

    /// <summary>
    /// Returns a new toggle with IsOn bound to the named property and, when given, a fixed caption.
    /// The caller stores it in a field.
    /// </summary>
    private LanviTixToggleButton CreateFloodCoastalToggle(string enabledPropertyName, string text)
    {
        var toggle = new LanviTixToggleButton();
        // The binding is one way, so the toggle shows the setting's value but writes nothing back
        // through this binding when the user flips it.
        toggle.SetBinding(LanviTixToggleButton.IsOnProperty, CreateFloodCoastalBinding(enabledPropertyName));
        // A null text is skipped instead of assigned, so the toggle keeps its default Text instead
        // of being cleared.
        if (text != null)
        {
            toggle.Text = text;
        }
        return toggle;
    }
}
