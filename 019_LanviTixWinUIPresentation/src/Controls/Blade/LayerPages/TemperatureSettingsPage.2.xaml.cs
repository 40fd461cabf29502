/*
 * Builds the toggle buttons for the alert settings page, one per entry in a fixed table of
 * property paths. Each path starts at this control's ViewModel property and leads to one boolean
 * alert setting. Each toggle gets a two-way binding whose source is the control itself, so
 * flipping a toggle writes to its setting and a setting change shows on its toggle.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using LanviTix.Controls;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;

/// <summary>
/// Provides UI organization for weather alert preferences (map alerts and related settings).
/// </summary>
public sealed partial class WeatherAlertSettingsContent : UserControl, INotifyPropertyChanged, IBladeContent<WeatherAlertSettingsPageVM>
{
    /// <summary>
    /// The trailing dot lets each table entry simply append the group and property, giving for
    /// example "ViewModel.SettingsManager.MapAlerts.Nws.Marine.IsGaleWatchEnabled".
    /// </summary>
    private const string NwsAlertsPath = "ViewModel.SettingsManager.MapAlerts.Nws.";

    /// <summary>
    /// Settings each alert toggle is bound to, in both directions.
    /// </summary>
    private static readonly string[] NwsAlertTogglePaths =
    {
        NwsAlertsPath + "Marine.IsHazardousSeasWatchEnabled",
        NwsAlertsPath + "Marine.IsHazardousSeasWarningEnabled",
        NwsAlertsPath + "Marine.IsGaleWatchEnabled",
        NwsAlertsPath + "Marine.IsGaleWarningEnabled",

        NwsAlertsPath + "AirDustSmoke.AreAnyEnabled",
        NwsAlertsPath + "AirDustSmoke.IsDustAdvisoryEnabled",
        NwsAlertsPath + "AirDustSmoke.IsDuststormWarningEnabled",
        NwsAlertsPath + "AirDustSmoke.IsDenseSmokeAdvisoryEnabled",
        NwsAlertsPath + "AirDustSmoke.IsBlowingDustAdvisoryEnabled",
        NwsAlertsPath + "AirDustSmoke.IsBlowingDustWarningEnabled",
        NwsAlertsPath + "AirDustSmoke.IsAshfallAdvisoryEnabled",
        NwsAlertsPath + "AirDustSmoke.IsAshfallWarningEnabled",
        NwsAlertsPath + "AirDustSmoke.IsAirStagnationAdvisoryEnabled",

        NwsAlertsPath + "WinterSnowFreeze.AreAnyEnabled",
        NwsAlertsPath + "WinterSnowFreeze.IsSpecialAvalancheBulletinEnabled",
        NwsAlertsPath + "WinterSnowFreeze.IsAvalancheWarningEnabled",
        NwsAlertsPath + "WinterSnowFreeze.IsAvalancheWatchEnabled",
        NwsAlertsPath + "WinterSnowFreeze.IsWinterWeatherAdvisoryEnabled",
        NwsAlertsPath + "WinterSnowFreeze.IsWinterStormWatchEnabled",
        NwsAlertsPath + "WinterSnowFreeze.IsWinterStormWarningEnabled",
        NwsAlertsPath + "WinterSnowFreeze.IsColdWeatherAdvisoryEnabled",
        NwsAlertsPath + "WinterSnowFreeze.IsWindChillWatchEnabled",
        NwsAlertsPath + "WinterSnowFreeze.IsWindChillWarningEnabled",
        NwsAlertsPath + "WinterSnowFreeze.IsSnowSquallWarningEnabled",
        NwsAlertsPath + "WinterSnowFreeze.IsLakeEffectSnowWarningEnabled",
        NwsAlertsPath + "WinterSnowFreeze.IsIceStormWarningEnabled",
        NwsAlertsPath + "WinterSnowFreeze.IsHardFreezeWatchEnabled",
        NwsAlertsPath + "WinterSnowFreeze.IsHardFreezeWarningEnabled",
        NwsAlertsPath + "WinterSnowFreeze.IsFrostAdvisoryEnabled",
        NwsAlertsPath + "WinterSnowFreeze.IsFreezeWatchEnabled",
        NwsAlertsPath + "WinterSnowFreeze.IsFreezeWarningEnabled",
        NwsAlertsPath + "WinterSnowFreeze.IsExtremeColdWatchEnabled",
        NwsAlertsPath + "WinterSnowFreeze.IsExtremeColdWarningEnabled",
        NwsAlertsPath + "WinterSnowFreeze.IsBlizzardWarningEnabled",

        NwsAlertsPath + "HurricaneTropical.AreAnyEnabled",
        NwsAlertsPath + "HurricaneTropical.IsTyphoonWatchEnabled",
        NwsAlertsPath + "HurricaneTropical.IsTyphoonWarningEnabled",
        NwsAlertsPath + "HurricaneTropical.IsTropicalStormWatchEnabled",
        NwsAlertsPath + "HurricaneTropical.IsTropicalStormWarningEnabled",
    };

    /// <summary>
    /// Creates one toggle per alert setting, each kept in sync with its setting in both directions.
    /// </summary>
    private List<LanviTixToggleButton> CreateNwsAlertToggles()
    {
        // Capacity is preset to the table length (39 paths) so the list never has to grow while
        // toggles are added.
        var toggles = new List<LanviTixToggleButton>(NwsAlertTogglePaths.Length);
        foreach (var path in NwsAlertTogglePaths)
        {
            // A new toggle is created for every path, so repeated calls give new controls rather
            // than reusing earlier ones.
            var toggle = new LanviTixToggleButton();
            // With Source set to this control, the path is resolved from the control itself, so
            // its first segment must be the control's ViewModel property. TwoWay mode writes the
            // toggle's IsOn state back into the setting, and a misspelled path fails without an
            // exception, leaving that toggle unbound.
            toggle.SetBinding(LanviTixToggleButton.IsOnProperty, new Binding
            {
                Source = this,
                Path = new PropertyPath(path),
                Mode = BindingMode.TwoWay,
            });
            toggles.Add(toggle);
        }

        // The list follows the table's order: marine, air, winter and tropical groups, with each
        // group's AreAnyEnabled toggle ahead of its individual alerts, except marine, which has no
        // such entry.
        return toggles;
    }
}
