/*
 * Builds, in code, the toggle buttons for alert preference groups. Each toggle can carry a
 * localized label and one-way bindings whose paths are resolved against this control, starting at
 * its ViewModel property. Group builders return fixed arrays of per-alert toggles, and header
 * builders bind a group's summary values. The title-only set has labels and no bindings. Every
 * toggle is made by CreateToggle, which gets each binding from CreateOneWayBinding.
 */
#nullable enable
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using LanviTix.Languages.Localized.Presentation;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;
namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;

public sealed partial class NotificationPreferencesContent : UserControl, INotifyPropertyChanged, IBladeContent<NotificationPreferencesPageVM> {
    /// <summary>
    /// The trailing dot lets group and property names be appended directly, e.g.
    /// HurricaneTropicalPath becomes "ViewModel.SettingsManager.PushAlerts.Can.HurricaneTropical.",
    /// to which a property name such as "IsCanHurricaneWatchEnabled" is added.
    /// </summary>
    private const string CanAlertsPath = "ViewModel.SettingsManager.PushAlerts.Can.";
    private const string HurricaneTropicalPath = CanAlertsPath + "HurricaneTropical.";
    private const string FloodCoastalMarinePath = CanAlertsPath + "FloodCoastalMarine.";
    private const string ThunderTornadoPath = CanAlertsPath + "ThunderTornado.";

    /// <summary>
    /// The second toggle passes null text, so its Text is never assigned and only its IsOn binding
    /// is set.
    /// </summary>
    private IReadOnlyList<LanviTixToggleButton> CreateCanHurricaneTropicalToggles() => new[]
    {
        CreateToggle(Alerttitles.HurricaneWarningButtonText, HurricaneTropicalPath + "IsCanHurricaneWarningEnabled"),
        CreateToggle(null, HurricaneTropicalPath + "IsCanHurricaneWatchEnabled"),
    };

    /// <summary>
    /// The header toggle binds IsOn to the group's AreAnyEnabled and MiddleText to its
    /// SelectionText, so it reflects the whole group rather than one alert.
    /// </summary>
    private LanviTixToggleButton CreateCanFloodCoastalMarineHeaderToggle() =>
        CreateToggle(Alerttitles.FloodCoastalMarineButtonText, FloodCoastalMarinePath + "AreAnyEnabled", FloodCoastalMarinePath + "SelectionText");

    /// <summary>
    /// Each entry binds IsOn to one flag of the FloodCoastalMarine group; ten toggles, one per
    /// flag.
    /// </summary>
    private IReadOnlyList<LanviTixToggleButton> CreateCanFloodCoastalMarineToggles() => new[]
    {
        CreateToggle(Alerttitles.HighWaterWarningButtonText, FloodCoastalMarinePath + "IsCanHighWaterLevelWarningEnabled"),
        CreateToggle(Alerttitles.WaterspoutWatchButtonText, FloodCoastalMarinePath + "IsCanWaterspoutWatchEnabled"),
        CreateToggle(Alerttitles.TsunamiWarningButtonText, FloodCoastalMarinePath + "IsCanTsunamiWarningEnabled"),
        CreateToggle(Alerttitles.TsunamiWatchButtonText, FloodCoastalMarinePath + "IsCanTsunamiWatchEnabled"),
        CreateToggle(Alerttitles.TsunamiAdvisoryButtonText, FloodCoastalMarinePath + "IsCanTsunamiAdvisoryEnabled"),
        CreateToggle(Alerttitles.StormSurgeWarningButtonText, FloodCoastalMarinePath + "IsCanStormSurgeWarningEnabled"),
        CreateToggle(Alerttitles.SpecialMarineWarningButtonText, FloodCoastalMarinePath + "IsCanSpecialMarineWarningEnabled"),
        CreateToggle(Alerttitles.SpecialMarineWatchButtonText, FloodCoastalMarinePath + "IsCanSpecialMarineWatchEnabled"),
        CreateToggle(Alerttitles.HeavyRainfallWarningButtonText, FloodCoastalMarinePath + "IsCanHeavyRainfallWarningEnabled"),
        CreateToggle(Alerttitles.MarineWeatherAdvisoryButtonText, FloodCoastalMarinePath + "IsCanMarineWeatherAdvisoryEnabled"),
    };

    private LanviTixToggleButton CreateCanThunderTornadoHeaderToggle() =>
        CreateToggle(Alerttitles.TtHeadToggleButtonText, ThunderTornadoPath + "AreAnyEnabled", ThunderTornadoPath + "SelectionText");

    /// <summary>
    /// The last entry has a null label, like the watch toggle in the hurricane group, so it gets a
    /// binding but no Text.
    /// </summary>
    private IReadOnlyList<LanviTixToggleButton> CreateCanThunderTornadoToggles() => new[]
    {
        CreateToggle(Alerttitles.TornadoWarningButtonText, ThunderTornadoPath + "IsCanTornadoWarningEnabled"),
        CreateToggle(Alerttitles.TornadoWatchButtonText, ThunderTornadoPath + "IsCanTornadoWatchEnabled"),
        CreateToggle(Alerttitles.SevereThunderstormWarningButtonText, ThunderTornadoPath + "IsCanSevereThunderstormWarningEnabled"),
        CreateToggle(Alerttitles.SevereThunderstormWatchButtonText, ThunderTornadoPath + "IsCanSevereThunderstormWatchEnabled"),
        CreateToggle(null, ThunderTornadoPath + "IsCanSquallWarningEnabled"),
    };

    /// <summary>
    /// No paths are passed, so these toggles get labels only and their IsOn and MiddleText are
    /// never bound here.
    /// </summary>
    private IReadOnlyList<LanviTixToggleButton> CreateTitleOnlyToggles() => new[]
    {
        CreateToggle(Alerttitles.SevereThunderstormWarningButtonText),
        CreateToggle(Alerttitles.SpecialMarineWarningButtonText),
        CreateToggle(Alerttitles.StormSurgeWarningButtonText),
        CreateToggle(Alerttitles.HurricaneWarningButtonText),
        CreateToggle(Alerttitles.TsunamiAdvisoryButtonText),
        CreateToggle(Alerttitles.TsunamiWatchButtonText),
        CreateToggle(Alerttitles.TsunamiWarningButtonText),
        CreateToggle(Alerttitles.TtHeadToggleButtonText),
        CreateToggle(Alerttitles.TornadoWarningButtonText),
        CreateToggle(Alerttitles.SevereThunderstormWatchButtonText),
    };

    /// <summary>
    /// Each optional argument gates one step, so a null skips it: text only, bindings only, or any
    /// mix.
    /// </summary>
    private LanviTixToggleButton CreateToggle(string? text, string? isOnPath = null, string? middleTextPath = null)
    {
        var toggle = new LanviTixToggleButton();
        if (text is not null)
        {
            toggle.Text = text;
        }
        if (isOnPath is not null)
        {
            // Because the binding is OneWay, assigning IsOn locally later would replace this
            // binding rather than write back to the view model.
            toggle.SetBinding(LanviTixToggleButton.IsOnProperty, CreateOneWayBinding(isOnPath));
        }
        if (middleTextPath is not null)
        {
            toggle.SetBinding(LanviTixToggleButton.MiddleTextProperty, CreateOneWayBinding(middleTextPath));
        }
        return toggle;
    }

    /// <summary>
    /// A new Binding is built per call so each target property gets its own instance; Source = this
    /// makes every path start at this control.
    /// </summary>
    private Binding CreateOneWayBinding(string path) => new Binding
    {
        Source = this,
        Path = new PropertyPath(path),
        Mode = BindingMode.OneWay,
    };
}
