/*
 * Exposes on/off switches for air stagnation, ashfall, blowing dust, dense smoke, duststorm, dust
 * and air quality alert types. Each is a bool property whose getter and setter call the inherited
 * GetSettingWithDefault and SetSetting, using the property's own name as the key. Each property
 * also carries a PhenomProperties attribute that pairs it with a key string. The class declares no
 * fields, so every value is held wherever the base class keeps its settings.
 */
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;

namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws;

public class AirDustSmokeAlerts : MapAndPushAlertGroupBase
{
    /// <summary>
    /// Passes every dependency straight to the base constructor. The body is empty, so all storage
    /// and lookup behaviour comes from MapAndPushAlertGroupBase.
    /// </summary>
    public AirDustSmokeAlerts(AlertUsageType usage, ISettingPersistence settingPersistence,
        IClientSettings clientSettings, ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer)
        : base(usage, settingPersistence, clientSettings, logger, stringResourceObtainer)
    {

    }

    /// <summary>
    /// Unlike the other attributes in this class, this one gives only the key string, so its
    /// remaining attribute values are whatever the attribute supplies when they are omitted. The
    /// trailing integers on the other properties run from 2 to 9.
    /// </summary>
    [PhenomProperties("nws.as.y")]
    public bool IsAirStagnationAdvisoryEnabled
    {
        // nameof makes the storage key equal to the property name, so renaming the property reads
        // and writes a different key from the one used before. The (bool) cast unboxes the
        // returned object and throws if it is null or not a boxed bool.
        get => (bool)GetSettingWithDefault(nameof(IsAirStagnationAdvisoryEnabled), true);
        set => SetSetting(nameof(IsAirStagnationAdvisoryEnabled), value);
    }

    [PhenomProperties("nws.af.w", true, true, true, true, false, 2)]
    public bool IsAshfallWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsAshfallWarningEnabled), true);
        set => SetSetting(nameof(IsAshfallWarningEnabled), value);
    }

    [PhenomProperties("nws.af.y", true, true, true, true, false, 3)]
    public bool IsAshfallAdvisoryEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsAshfallAdvisoryEnabled), true);
        set => SetSetting(nameof(IsAshfallAdvisoryEnabled), value);
    }

    [PhenomProperties("nws.du.w", true, true, true, false, false, 4)]
    public bool IsBlowingDustWarningEnabled
    {
        // The blowing dust warning, the blowing dust advisory and the duststorm warning are the
        // only switches here whose getter default is false. They are also the only ones whose
        // fourth attribute boolean is false.
        get => (bool)GetSettingWithDefault(nameof(IsBlowingDustWarningEnabled), false);
        set => SetSetting(nameof(IsBlowingDustWarningEnabled), value);
    }

    [PhenomProperties("nws.du.y", true, true, true, false, false, 5)]
    public bool IsBlowingDustAdvisoryEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsBlowingDustAdvisoryEnabled), false);
        set => SetSetting(nameof(IsBlowingDustAdvisoryEnabled), value);
    }

    [PhenomProperties("nws.sm.y", true, true, true, true, false, 6)]
    public bool IsDenseSmokeAdvisoryEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsDenseSmokeAdvisoryEnabled), true);
        set => SetSetting(nameof(IsDenseSmokeAdvisoryEnabled), value);
    }

    [PhenomProperties("nws.ds.w", true, true, true, false, false, 7)]
    public bool IsDuststormWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsDuststormWarningEnabled), false);
        set => SetSetting(nameof(IsDuststormWarningEnabled), value);
    }

    [PhenomProperties("nws.ds.y", true, true, true, true, false, 8)]
    public bool IsDustAdvisoryEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsDustAdvisoryEnabled), true);
        set => SetSetting(nameof(IsDustAdvisoryEnabled), value);
    }

    [PhenomProperties("nws.aqa", true, true, true, true, false, 9)]
    public bool IsAirQualityAlertEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsAirQualityAlertEnabled), true);
        set => SetSetting(nameof(IsAirQualityAlertEnabled), value);
    }
}
