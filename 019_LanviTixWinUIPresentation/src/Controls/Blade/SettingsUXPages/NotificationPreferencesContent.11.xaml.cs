/*
 * Wires push alert toggle buttons to boolean settings through two-way XAML bindings.
 * BindPushAlertToggles pairs each toggle with a path relative to a shared prefix and passes it to
 * BindToggle. BindToggle builds the full path and attaches the binding, using the control itself
 * as the source. The paths run through this control's ViewModel property, so that chain must
 * resolve for the switches to show or store values.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;

public sealed partial class NotificationPreferencesContent
{
    /// <summary>
    /// This prefix is joined in front of every relative path, so changing it moves all the toggles
    /// at once.
    /// </summary>
    private const string PushAlertsPath = "ViewModel.SettingsManager.PushAlerts";

    /// <summary>
    /// Binds each push alert switch two-way to its setting.
    /// </summary>
    private void BindPushAlertToggles()
    {
        // A group that starts with an AreAnyEnabled path binds that path to a group-level switch,
        // then binds one switch per alert in the same group.
        BindToggle(CanThunderTornadoToggle, "Can.ThunderTornado.AreAnyEnabled");
        BindToggle(CanTornadoWarningToggle, "Can.ThunderTornado.IsCanTornadoWarningEnabled");
        BindToggle(CanTornadoWatchToggle, "Can.ThunderTornado.IsCanTornadoWatchEnabled");
        BindToggle(CanSevereThunderstormWarningToggle, "Can.ThunderTornado.IsCanSevereThunderstormWarningEnabled");
        BindToggle(CanSevereThunderstormWatchToggle, "Can.ThunderTornado.IsCanSevereThunderstormWatchEnabled");
        BindToggle(CanSquallWarningToggle, "Can.ThunderTornado.IsCanSquallWarningEnabled");
        BindToggle(CanSquallWatchToggle, "Can.ThunderTornado.IsCanSquallWatchEnabled");

        BindToggle(OzThunderStormsToggle, "Oz.ThunderStorms.AreAnyEnabled");
        BindToggle(OzSevereWeatherWarningToggle, "Oz.ThunderStorms.IsOzSevereWeatherWarningEnabled");
        BindToggle(OzSevereThunderstormWarningToggle, "Oz.ThunderStorms.IsOzSevereThunderstormWarningEnabled");
        BindToggle(OzSquallWarningToggle, "Oz.ThunderStorms.IsOzSquallWarningEnabled");
        BindToggle(OzRoadWeatherAlertToggle, "Oz.ThunderStorms.IsOzRoadWeatherAlertEnabled");
        BindToggle(OzFrostWarningToggle, "Oz.ThunderStorms.IsOzFrostWarningEnabled");

        BindToggle(OzFloodToggle, "Oz.Flood.AreAnyEnabled");
        BindToggle(OzMarineWindWarningToggle, "Oz.Flood.IsOzMarineWindWarningEnabled");
        BindToggle(OzHazardousSurfWarningToggle, "Oz.Flood.IsOzHazardousSurfWarningEnabled");
        BindToggle(OzFloodWarningToggle, "Oz.Flood.IsOzFloodWarningEnabled");
        BindToggle(OzFloodWatchToggle, "Oz.Flood.IsOzFloodWatchEnabled");

        BindToggle(OzFireToggle, "Oz.Fire.AreAnyEnabled");
        BindToggle(OzFireWeatherWarningToggle, "Oz.Fire.IsOzFireWeatherWarningEnabled");
        BindToggle(OzFireBanAdviceToggle, "Oz.Fire.IsOzFireBanAdviceEnabled");

        // Air quality sits directly under Oz, with no group switch of its own.
        BindToggle(OzAirQualityToggle, "Oz.IsOzAirQualityEnabled");

        // These four settings sit under NotificationAlerts, and no AreAnyEnabled switch is bound
        // for them here.
        BindToggle(SnowAlertsToggle, "NotificationAlerts.IsSnowAlertsEnabled");
        BindToggle(MeteorologyNoteAlertToggle, "NotificationAlerts.IsMeteorologyNoteAlertEnabled");
        BindToggle(MesoscaleDiscussionAlertToggle, "NotificationAlerts.IsMesoscaleDiscussionAlertEnabled");
        BindToggle(SpcAlertToggle, "NotificationAlerts.IsSpcAlertEnabled");

        BindToggle(NwsSpecialToggle, "Nws.Special.AreAnyEnabled");
        BindToggle(VolcanoWarningToggle, "Nws.Special.IsVolcanoWarningEnabled");
        BindToggle(FireWarningToggle, "Nws.Special.IsFireWarningEnabled");
        BindToggle(EvacuationImmediateToggle, "Nws.Special.IsEvacuationImmediateEnabled");
        BindToggle(EarthquakeWarningToggle, "Nws.Special.IsEarthquakeWarningEnabled");
    }

    /// <summary>
    /// For example, the path "Oz.Fire.IsOzFireBanAdviceEnabled" becomes
    /// "ViewModel.SettingsManager.PushAlerts.Oz.Fire.IsOzFireBanAdviceEnabled".
    /// </summary>
    private void BindToggle(LanviTixToggleButton toggle, string path)
    {
        // Setting Source to this control rather than relying on DataContext means the path
        // resolves from the control whatever DataContext it inherits. TwoWay mode writes each
        // change of IsOn back to the setting.
        toggle.SetBinding(LanviTixToggleButton.IsOnProperty, new Binding
        {
            Source = this,
            Path = new PropertyPath(PushAlertsPath + "." + path),
            Mode = BindingMode.TwoWay,
        });
    }
}
