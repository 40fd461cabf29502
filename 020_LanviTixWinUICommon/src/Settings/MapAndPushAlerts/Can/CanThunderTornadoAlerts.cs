/*
 * Settings group for Canadian squall, thunderstorm and tornado alert types, each a bool property
 * stored under its own name through the base class helpers, with true passed as every getter's
 * default. The attributes mark all six as map and push alerts with notify and display on by
 * default, sorted 1 to 6.
 */
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;

namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can;

public class CanThunderTornadoAlerts : MapAndPushAlertGroupBase
{
    public CanThunderTornadoAlerts(
        AlertUsageType usage,
        ISettingPersistence settingsManager,
        IClientSettings clientSettings,
        ILanviTixLogger logger,
        IStringResourceObtainer stringResourceObtainer
    )
        : base(usage, settingsManager, clientSettings, logger, stringResourceObtainer) { }

    /// <summary>
    /// Squall watch and warning do not bypass do-not-disturb by default.
    /// </summary>
    [PhenomProperties("can.sqv", true, true, true, true, false, 1)]
    public bool IsCanSquallWatchEnabled
    {
        // The setter writes the value under the same property name the getter reads.
        get => (bool)GetSettingWithDefault(nameof(IsCanSquallWatchEnabled), true);
        set => SetSetting(nameof(IsCanSquallWatchEnabled), value);
    }

    [PhenomProperties("can.sqw", true, true, true, true, false, 2)]
    public bool IsCanSquallWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanSquallWarningEnabled), true);
        set => SetSetting(nameof(IsCanSquallWarningEnabled), value);
    }

    /// <summary>
    /// From here on, thunderstorm and tornado entries bypass do-not-disturb by default.
    /// </summary>
    [PhenomProperties("can.stv", true, true, true, true, true, 3)]
    public bool IsCanSevereThunderstormWatchEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanSevereThunderstormWatchEnabled), true);
        set => SetSetting(nameof(IsCanSevereThunderstormWatchEnabled), value);
    }

    [PhenomProperties("can.stw", true, true, true, true, true, 4)]
    public bool IsCanSevereThunderstormWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanSevereThunderstormWarningEnabled), true);
        set => SetSetting(nameof(IsCanSevereThunderstormWarningEnabled), value);
    }

    [PhenomProperties("can.trv", true, true, true, true, true, 5)]
    public bool IsCanTornadoWatchEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanTornadoWatchEnabled), true);
        set => SetSetting(nameof(IsCanTornadoWatchEnabled), value);
    }

    /// <summary>
    /// Tornado warning sorts last at 6; each watch sorts directly before its warning.
    /// </summary>
    [PhenomProperties("can.trw", true, true, true, true, true, 6)]
    public bool IsCanTornadoWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanTornadoWarningEnabled), true);
        set => SetSetting(nameof(IsCanTornadoWarningEnabled), value);
    }
}
