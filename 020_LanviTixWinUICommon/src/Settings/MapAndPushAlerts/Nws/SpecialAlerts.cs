/*
 * Holds on/off switches for a mixed set of alert types that fit none of the other groups, built on
 * MapAndPushAlertGroupBase. Each bool property reads its stored value through
 * GetSettingWithDefault, keyed by its own name via nameof, and unboxes it. Each property writes
 * through SetSetting under that same name, so the property name is the persisted key. A
 * PhenomProperties attribute on each property carries a separate dotted string and further
 * arguments that the class does not read. Properties do not touch one another, so every switch is
 * set and read independently.
 */
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;

namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws;

public class SpecialAlerts : MapAndPushAlertGroupBase
{
    /// <summary>
    /// Passes every dependency unchanged to the base; the class declares no fields of its own.
    /// </summary>
    public SpecialAlerts(
        AlertUsageType usage,
        ISettingPersistence settingPersistence, IClientSettings clientSettings, ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer)
        : base(usage, settingPersistence, clientSettings, logger, stringResourceObtainer)
    {
    }

    /// <summary>
    /// Passes false as the default argument; five properties here do so (both fog advisories, the
    /// extreme heat watch, the heat advisory and the high wind watch), and the rest pass true.
    /// </summary>
    [PhenomProperties("nws.fg.y", true, true, true, false, false, 1)]
    public bool IsDenseFogAdvisoryEnabled
    {
        // The unboxing cast requires the stored value to be a boxed bool; any other stored type
        // throws InvalidCastException here.
        get => (bool)GetSettingWithDefault(nameof(IsDenseFogAdvisoryEnabled), false);
        set => SetSetting(nameof(IsDenseFogAdvisoryEnabled), value);
    }

    [PhenomProperties("nws.zf.y", true, true, true, false, false, 2)]
    public bool IsFreezingFogAdvisoryEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsFreezingFogAdvisoryEnabled), false);
        set => SetSetting(nameof(IsFreezingFogAdvisoryEnabled), value);
    }

    [PhenomProperties("nws.xh.w", true, true, true, true, false, 3)]
    public bool IsExtremeHeatWarningEnabled
    {
        // The warning passes true as its default argument while the matching watch passes false,
        // so the pair can start out different from each other.
        get => (bool)GetSettingWithDefault(nameof(IsExtremeHeatWarningEnabled), true);
        set => SetSetting(nameof(IsExtremeHeatWarningEnabled), value);
    }

    [PhenomProperties("nws.xh.a", true, true, true, false, false, 4)]
    public bool IsExtremeHeatWatchEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsExtremeHeatWatchEnabled), false);
        set => SetSetting(nameof(IsExtremeHeatWatchEnabled), value);
    }

    [PhenomProperties("nws.ht.y", true, true, true, false, false, 5)]
    public bool IsHeatAdvisoryEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsHeatAdvisoryEnabled), false);
        set => SetSetting(nameof(IsHeatAdvisoryEnabled), value);
    }

    [PhenomProperties("nws.hw.w", true, true, true, true, false, 6)]
    public bool IsHighWindWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsHighWindWarningEnabled), true);
        set => SetSetting(nameof(IsHighWindWarningEnabled), value);
    }

    [PhenomProperties("nws.hw.a", true, true, true, false, false, 7)]
    public bool IsHighWindWatchEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsHighWindWatchEnabled), false);
        set => SetSetting(nameof(IsHighWindWatchEnabled), value);
    }

    [PhenomProperties("nws.fw.w", true, true, true, true, false, 8)]
    public bool IsRedFlagWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsRedFlagWarningEnabled), true);
        set => SetSetting(nameof(IsRedFlagWarningEnabled), value);
    }

    [PhenomProperties("nws.fw.a", true, true, true, true, false, 9)]
    public bool IsFireWeatherWatchEnabled
    {
        // Unlike the heat and high wind pairs, the fire weather watch passes the same default
        // argument (true) as its matching warning.
        get => (bool)GetSettingWithDefault(nameof(IsFireWeatherWatchEnabled), true);
        set => SetSetting(nameof(IsFireWeatherWatchEnabled), value);
    }

    /// <summary>
    /// The attribute string here has only two dot-separated parts, like the four that follow it,
    /// while every earlier key in this class has three.
    /// </summary>
    [PhenomProperties("nws.sps", true, true, true, true, false, 10)]
    public bool IsSpecialWeatherAdvisoryEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsSpecialWeatherAdvisoryEnabled), true);
        set => SetSetting(nameof(IsSpecialWeatherAdvisoryEnabled), value);
    }

    [PhenomProperties("nws.wi.y", true, true, true, false, false, 11)]
    public bool IsWindAdvisoryEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsWindAdvisoryEnabled), true);
        set => SetSetting(nameof(IsWindAdvisoryEnabled), value);
    }

    /// <summary>
    /// The fifth boolean attribute argument is true only on the last four properties of this class,
    /// starting with this one; every earlier property passes false there.
    /// </summary>
    [PhenomProperties("nws.eqw", true, true, true, true, true, 12)]
    public bool IsEarthquakeWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsEarthquakeWarningEnabled), true);
        set => SetSetting(nameof(IsEarthquakeWarningEnabled), value);
    }

    [PhenomProperties("nws.evi", true, true, true, true, true, 13)]
    public bool IsEvacuationImmediateEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsEvacuationImmediateEnabled), true);
        set => SetSetting(nameof(IsEvacuationImmediateEnabled), value);
    }

    [PhenomProperties("nws.frw", true, true, true, true, true, 14)]
    public bool IsFireWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsFireWarningEnabled), true);
        set => SetSetting(nameof(IsFireWarningEnabled), value);
    }

    [PhenomProperties("nws.vow", true, true, true, true, true, 15)]
    public bool IsVolcanoWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsVolcanoWarningEnabled), true);
        // Reads and writes only its own key, like every other property in this class, so no switch
        // here cascades into another.
        set => SetSetting(nameof(IsVolcanoWarningEnabled), value);
    }

}
