/*
 * Settings group for Canadian flood, coastal and marine alert types. Each bool property reads and
 * writes a setting named after the property through the MapAndPushAlertGroupBase helpers, and its
 * PhenomProperties attribute records the alert key, map and push flags, default states and a sort
 * order from 1 to 10. Every getter passes true as its default and casts the result to bool.
 */
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;

namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can;

public class CanFloodCoastalMarineAlerts : MapAndPushAlertGroupBase
{
    public CanFloodCoastalMarineAlerts(
        AlertUsageType usage,
        ISettingPersistence settingsManager,
        IClientSettings clientSettings,
        ILanviTixLogger logger,
        IStringResourceObtainer stringResourceObtainer
    )
        : base(usage, settingsManager, clientSettings, logger, stringResourceObtainer) { }

    /// <summary>
    /// Attribute arguments in order: key, map alert, push alert, notify default, display default,
    /// bypass do-not-disturb default, sort order.
    /// </summary>
    [PhenomProperties("can.mwa", true, true, true, true, false, 1)]
    public bool IsCanMarineWeatherAdvisoryEnabled
    {
        // The property name from nameof is the key handed to both helpers, so renaming a property
        // changes the key it passes.
        get => (bool)GetSettingWithDefault(nameof(IsCanMarineWeatherAdvisoryEnabled), true);
        set => SetSetting(nameof(IsCanMarineWeatherAdvisoryEnabled), value);
    }

    [PhenomProperties("can.rfw", true, true, true, true, false, 2)]
    public bool IsCanHeavyRainfallWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanHeavyRainfallWarningEnabled), true);
        set => SetSetting(nameof(IsCanHeavyRainfallWarningEnabled), value);
    }

    [PhenomProperties("can.smv", true, true, true, true, false, 3)]
    public bool IsCanSpecialMarineWatchEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanSpecialMarineWatchEnabled), true);
        set => SetSetting(nameof(IsCanSpecialMarineWatchEnabled), value);
    }

    [PhenomProperties("can.smw", true, true, true, true, false, 4)]
    public bool IsCanSpecialMarineWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanSpecialMarineWarningEnabled), true);
        set => SetSetting(nameof(IsCanSpecialMarineWarningEnabled), value);
    }

    /// <summary>
    /// Bypass do-not-disturb defaults on here, unlike the advisory and marine entries above.
    /// </summary>
    [PhenomProperties("can.tdw", true, true, true, true, true, 5)]
    public bool IsCanStormSurgeWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanStormSurgeWarningEnabled), true);
        set => SetSetting(nameof(IsCanStormSurgeWarningEnabled), value);
    }

    [PhenomProperties("can.tma", true, true, true, true, false, 6)]
    public bool IsCanTsunamiAdvisoryEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanTsunamiAdvisoryEnabled), true);
        set => SetSetting(nameof(IsCanTsunamiAdvisoryEnabled), value);
    }

    /// <summary>
    /// The only entry in this group whose display default is off, while its do-not-disturb bypass
    /// is on.
    /// </summary>
    [PhenomProperties("can.tmv", true, true, true, false, true, 7)]
    public bool IsCanTsunamiWatchEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanTsunamiWatchEnabled), true);
        set => SetSetting(nameof(IsCanTsunamiWatchEnabled), value);
    }

    /// <summary>
    /// Display and do-not-disturb bypass both default on, as for storm surge.
    /// </summary>
    [PhenomProperties("can.tmw", true, true, true, true, true, 8)]
    public bool IsCanTsunamiWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanTsunamiWarningEnabled), true);
        set => SetSetting(nameof(IsCanTsunamiWarningEnabled), value);
    }

    [PhenomProperties("can.wpv", true, true, true, true, true, 9)]
    public bool IsCanWaterspoutWatchEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanWaterspoutWatchEnabled), true);
        set => SetSetting(nameof(IsCanWaterspoutWatchEnabled), value);
    }

    /// <summary>
    /// Last in sort order at 10, with bypass off again.
    /// </summary>
    [PhenomProperties("can.wlw", true, true, true, true, false, 10)]
    public bool IsCanHighWaterLevelWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanHighWaterLevelWarningEnabled), true);
        set => SetSetting(nameof(IsCanHighWaterLevelWarningEnabled), value);
    }
}
