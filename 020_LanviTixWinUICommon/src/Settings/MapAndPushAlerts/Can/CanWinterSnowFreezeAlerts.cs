/*
 * Settings group for Canadian winter, snow, cold and freeze alert types. Each of the thirteen bool
 * properties is stored under its own property name through the MapAndPushAlertGroupBase helpers,
 * and every getter passes true as its default and casts the result to bool. The PhenomProperties
 * attributes mark all entries as map and push alerts with notify on and do-not-disturb bypass off
 * by default, sorted 1 to 13; apart from key and sort order, only the display default differs
 * between entries.
 */
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;

namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can;

public class CanWinterSnowFreezeAlerts : MapAndPushAlertGroupBase
{
    public CanWinterSnowFreezeAlerts(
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
    [PhenomProperties("can.aow", true, true, true, true, false, 1)]
    public bool IsCanArcticOutflowWarningEnabled
    {
        // The property name from nameof is the key given to both helpers, so renaming a property
        // changes the key it reads and writes.
        get => (bool)GetSettingWithDefault(nameof(IsCanArcticOutflowWarningEnabled), true);
        set => SetSetting(nameof(IsCanArcticOutflowWarningEnabled), value);
    }

    /// <summary>
    /// Blowing snow advisory has display off by default in its attribute, while its getter passes
    /// true; the two defaults are set separately.
    /// </summary>
    [PhenomProperties("can.bsa", true, true, true, false, false, 2)]
    public bool IsCanBlowingSnowAdvisoryEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanBlowingSnowAdvisoryEnabled), true);
        set => SetSetting(nameof(IsCanBlowingSnowAdvisoryEnabled), value);
    }

    [PhenomProperties("can.bzw", true, true, true, true, false, 3)]
    public bool IsCanBlizzardWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanBlizzardWarningEnabled), true);
        set => SetSetting(nameof(IsCanBlizzardWarningEnabled), value);
    }

    [PhenomProperties("can.ecw", true, true, true, true, false, 4)]
    public bool IsCanExtremeColdWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanExtremeColdWarningEnabled), true);
        set => SetSetting(nameof(IsCanExtremeColdWarningEnabled), value);
    }

    /// <summary>
    /// Freezing drizzle advisory also has display off by default.
    /// </summary>
    [PhenomProperties("can.fda", true, true, true, false, false, 5)]
    public bool IsCanFreezingDrizzleAdvisoryEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanFreezingDrizzleAdvisoryEnabled), true);
        set => SetSetting(nameof(IsCanFreezingDrizzleAdvisoryEnabled), value);
    }

    [PhenomProperties("can.ffw", true, true, true, true, false, 6)]
    public bool IsCanFlashFreezeWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanFlashFreezeWarningEnabled), true);
        set => SetSetting(nameof(IsCanFlashFreezeWarningEnabled), value);
    }

    [PhenomProperties("can.frw", true, true, true, true, false, 7)]
    public bool IsCanFreezingRainWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanFreezingRainWarningEnabled), true);
        set => SetSetting(nameof(IsCanFreezingRainWarningEnabled), value);
    }

    /// <summary>
    /// Frost advisory is the third and last entry with display off; the advisories share this
    /// pattern, while the warnings and watches keep display on.
    /// </summary>
    [PhenomProperties("can.fta", true, true, true, false, false, 8)]
    public bool IsCanFrostAdvisoryEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanFrostAdvisoryEnabled), true);
        set => SetSetting(nameof(IsCanFrostAdvisoryEnabled), value);
    }

    [PhenomProperties("can.sfw", true, true, true, true, false, 9)]
    public bool IsCanSnowfallWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanSnowfallWarningEnabled), true);
        set => SetSetting(nameof(IsCanSnowfallWarningEnabled), value);
    }

    /// <summary>
    /// Snow squall watch and warning sit together at 10 and 11, watch first, as do the winter storm
    /// pair at 12 and 13.
    /// </summary>
    [PhenomProperties("can.ssv", true, true, true, true, false, 10)]
    public bool IsCanSnowSquallWatchEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanSnowSquallWatchEnabled), true);
        set => SetSetting(nameof(IsCanSnowSquallWatchEnabled), value);
    }

    [PhenomProperties("can.ssw", true, true, true, true, false, 11)]
    public bool IsCanSnowSquallWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanSnowSquallWarningEnabled), true);
        set => SetSetting(nameof(IsCanSnowSquallWarningEnabled), value);
    }

    [PhenomProperties("can.wsv", true, true, true, true, false, 12)]
    public bool IsCanWinterStormWatchEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanWinterStormWatchEnabled), true);
        set => SetSetting(nameof(IsCanWinterStormWatchEnabled), value);
    }

    /// <summary>
    /// Last entry, at sort order 13.
    /// </summary>
    [PhenomProperties("can.wsw", true, true, true, true, false, 13)]
    public bool IsCanWinterStormWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanWinterStormWarningEnabled), true);
        set => SetSetting(nameof(IsCanWinterStormWarningEnabled), value);
    }
}
