/*
 * Settings group for Canadian hurricane and tropical alert types, each a bool property stored
 * under its own name through the base class helpers with true passed as the getter default. All
 * five entries are map and push alerts with notify, display and do-not-disturb bypass on by
 * default, differing only in key and sort order 1 to 5.
 */
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;

namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can;

public class CanHurricaneTropicalAlerts : MapAndPushAlertGroupBase
{
    public CanHurricaneTropicalAlerts(
        AlertUsageType usage,
        ISettingPersistence settingsManager,
        IClientSettings clientSettings,
        ILanviTixLogger logger,
        IStringResourceObtainer stringResourceObtainer
    )
        : base(usage, settingsManager, clientSettings, logger, stringResourceObtainer) { }

    /// <summary>
    /// Sort order puts the hurricane watch before its warning, then the cyclone statement and the
    /// tropical storm entries.
    /// </summary>
    [PhenomProperties("can.hrv", true, true, true, true, true, 1)]
    public bool IsCanHurricaneWatchEnabled
    {
        // The getter casts the returned object to bool; the setter writes the new value under the
        // same name.
        get => (bool)GetSettingWithDefault(nameof(IsCanHurricaneWatchEnabled), true);
        set => SetSetting(nameof(IsCanHurricaneWatchEnabled), value);
    }

    [PhenomProperties("can.hrw", true, true, true, true, true, 2)]
    public bool IsCanHurricaneWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanHurricaneWarningEnabled), true);
        set => SetSetting(nameof(IsCanHurricaneWarningEnabled), value);
    }

    [PhenomProperties("can.tcs", true, true, true, true, true, 3)]
    public bool IsCanTropicalCycloneStatementEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanTropicalCycloneStatementEnabled), true);
        set => SetSetting(nameof(IsCanTropicalCycloneStatementEnabled), value);
    }

    [PhenomProperties("can.tsv", true, true, true, true, true, 4)]
    public bool IsCanTropicalStormWatchEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanTropicalStormWatchEnabled), true);
        set => SetSetting(nameof(IsCanTropicalStormWatchEnabled), value);
    }

    [PhenomProperties("can.tsw", true, true, true, true, true, 5)]
    public bool IsCanTropicalStormWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanTropicalStormWarningEnabled), true);
        set => SetSetting(nameof(IsCanTropicalStormWarningEnabled), value);
    }
}
