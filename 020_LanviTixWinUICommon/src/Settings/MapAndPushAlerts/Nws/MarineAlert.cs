/*
 * Stores on/off switches for a group of marine alert types as bool properties on top of
 * MapAndPushAlertGroupBase. Each getter reads a setting keyed by the property's own name through
 * GetSettingWithDefault and unboxes it to bool. Each setter writes the value back through
 * SetSetting under that same name. Renaming a property therefore changes its persisted key, and
 * values saved under the old name are no longer found. The PhenomProperties attribute on each
 * property carries a dotted string and further arguments that this class never reads itself.
 */
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;

namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws;

public class MarineAlert : MapAndPushAlertGroupBase
{
    /// <summary>
    /// Hands all five dependencies straight to the base; the class adds no fields, so all state
    /// lives behind the base's setting calls.
    /// </summary>
    public MarineAlert(
        AlertUsageType usage,
        ISettingPersistence settingPersistence, IClientSettings clientSettings, ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer)
        : base(usage, settingPersistence, clientSettings, logger, stringResourceObtainer)
    {
    }
    /// <summary>
    /// The setting is stored under the name IsGaleWarningEnabled, not under the attribute's dotted
    /// string, so the two can change independently without one updating the other.
    /// </summary>
    [PhenomProperties("nws.gl.w", true, true, true, false, false, 1)]
    public bool IsGaleWarningEnabled
    {
        // Passes false as the default argument, unlike most properties here; the unboxing cast
        // throws InvalidCastException if the stored value is anything other than a boxed bool.
        get => (bool)GetSettingWithDefault(nameof(IsGaleWarningEnabled), false);
        set => SetSetting(nameof(IsGaleWarningEnabled), value);
    }

    [PhenomProperties("nws.gl.a", true, true, true, false, false, 2)]
    public bool IsGaleWatchEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsGaleWatchEnabled), false);
        set => SetSetting(nameof(IsGaleWatchEnabled), value);
    }

    [PhenomProperties("nws.se.w", true, true, true, true, false, 3)]
    public bool IsHazardousSeasWarningEnabled
    {
        // Passes true as the default argument, as every property in this class does except the two
        // gale switches and IsSpecialMarineWarningEnabled.
        get => (bool)GetSettingWithDefault(nameof(IsHazardousSeasWarningEnabled), true);
        set => SetSetting(nameof(IsHazardousSeasWarningEnabled), value);
    }

    [PhenomProperties("nws.se.a", true, true, true, true, false, 4)]
    public bool IsHazardousSeasWatchEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsHazardousSeasWatchEnabled), true);
        set => SetSetting(nameof(IsHazardousSeasWatchEnabled), value);
    }

    [PhenomProperties("nws.lw.y", true, true, true, false, false, 5)]
    public bool IsLakeWindAdvisoryEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsLakeWindAdvisoryEnabled), true);
        set => SetSetting(nameof(IsLakeWindAdvisoryEnabled), value);
    }

    [PhenomProperties("nws.lo.y", true, true, true, false, false, 6)]
    public bool IsLowWaterAdvisoryEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsLowWaterAdvisoryEnabled), true);
        set => SetSetting(nameof(IsLowWaterAdvisoryEnabled), value);
    }

    [PhenomProperties("nws.mh.w", true, true, true, true, false, 7)]
    public bool IsMarineAshfallWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsMarineAshfallWarningEnabled), true);
        set => SetSetting(nameof(IsMarineAshfallWarningEnabled), value);
    }

    [PhenomProperties("nws.mh.y", true, true, true, true, false, 8)]
    public bool IsMarineAshfallAdvisoryEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsMarineAshfallAdvisoryEnabled), true);
        set => SetSetting(nameof(IsMarineAshfallAdvisoryEnabled), value);
    }

    [PhenomProperties("nws.mf.y", true, true, true, false, false, 9)]
    public bool IsMarineDenseFogAdvisoryEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsMarineDenseFogAdvisoryEnabled), true);
        set => SetSetting(nameof(IsMarineDenseFogAdvisoryEnabled), value);
    }

    [PhenomProperties("nws.ms.y", true, true, true, true, false, 10)]
    public bool IsMarineDenseSmokeAdvisoryEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsMarineDenseSmokeAdvisoryEnabled), true);
        set => SetSetting(nameof(IsMarineDenseSmokeAdvisoryEnabled), value);
    }

    [PhenomProperties("nws.sc.y", true, true, true, false, false, 11)]
    public bool IsSmallCraftAdvisoryEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsSmallCraftAdvisoryEnabled), true);
        set => SetSetting(nameof(IsSmallCraftAdvisoryEnabled), value);
    }

    [PhenomProperties("nws.ma.w", true, true, true, false, false, 12)]
    public bool IsSpecialMarineWarningEnabled
    {
        // One of only three properties in this class that pass false as the default argument; the
        // other two are the gale warning and gale watch switches.
        get => (bool)GetSettingWithDefault(nameof(IsSpecialMarineWarningEnabled), false);
        set => SetSetting(nameof(IsSpecialMarineWarningEnabled), value);
    }


    [PhenomProperties("nws.sr.w", true, true, true, true, false, 12)]
    public bool IsStormWarningEnabled
    {
        // Writes and reads only its own key; turning the storm warning on or off has no effect on
        // IsStormWatchEnabled.
        get => (bool)GetSettingWithDefault(nameof(IsStormWarningEnabled), true);
        set => SetSetting(nameof(IsStormWarningEnabled), value);
    }

    [PhenomProperties("nws.sr.a", true, true, true, true, false, 13)]
    public bool IsStormWatchEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsStormWatchEnabled), true);
        set => SetSetting(nameof(IsStormWatchEnabled), value);
    }
}
