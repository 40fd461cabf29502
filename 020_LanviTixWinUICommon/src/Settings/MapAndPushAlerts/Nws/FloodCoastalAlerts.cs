/*
 * Holds the on/off switches for beach, wind, coastal flood, flash flood, flood, freezing spray,
 * surf, lakeshore, rip current, tsunami and marine alert types. Each switch is stored through the
 * inherited GetSettingWithDefault/SetSetting pair, keyed by the property's name. Each
 * PhenomProperties attribute ties a property to a key string, five booleans and an integer that
 * rises from 1 to 30 in declaration order. Three setters, for flood warning, flood watch and flood
 * advisory, also write their areal counterpart, so changing the main switch moves the pair
 * together. An areal switch can still be set on its own. The class keeps no state itself.
 */
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;

namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws;

public class FloodCoastalAlerts : MapAndPushAlertGroupBase
{
    /// <summary>
    /// Forwards all dependencies to the base constructor and adds no behaviour of its own.
    /// </summary>
    public FloodCoastalAlerts(AlertUsageType usage, ISettingPersistence settingPersistence,
        IClientSettings clientSettings, ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer)
        : base(usage, settingPersistence, clientSettings, logger, stringResourceObtainer)
    {

    }

    /// <summary>
    /// The fourth attribute boolean differs from entry to entry and does not follow the getter
    /// default. Here it is false while the default passed to GetSettingWithDefault is true, so
    /// changing one does not imply changing the other.
    /// </summary>
    [PhenomProperties("nws.bh.s", true, true, true, false, false, 1)]
    public bool IsBeachHazardEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsBeachHazardEnabled), true);
        set => SetSetting(nameof(IsBeachHazardEnabled), value);
    }

    [PhenomProperties("nws.bw.y", true, true, true, false, false, 2)]
    public bool IsBriskWindAdvisorEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsBriskWindAdvisorEnabled), true);
        set => SetSetting(nameof(IsBriskWindAdvisorEnabled), value);
    }

    [PhenomProperties("nws.cf.w", true, true, true, true, false, 3)]
    public bool IsCoastFloodWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCoastFloodWarningEnabled), true);
        set => SetSetting(nameof(IsCoastFloodWarningEnabled), value);
    }

    [PhenomProperties("nws.cf.a", true, true, true, true, false, 4)]
    public bool IsCoastalFloodWatchEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCoastalFloodWatchEnabled), true);
        set => SetSetting(nameof(IsCoastalFloodWatchEnabled), value);
    }

    [PhenomProperties("nws.cf.y", true, true, true, false, false, 5)]
    public bool IsCoastalFloodAdvisoryEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCoastalFloodAdvisoryEnabled), true);
        set => SetSetting(nameof(IsCoastalFloodAdvisoryEnabled), value);
    }

    [PhenomProperties("nws.cf.s", true, true, true, false, false, 6)]
    public bool IsCoastFloodStatementEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCoastFloodStatementEnabled), true);
        set => SetSetting(nameof(IsCoastFloodStatementEnabled), value);
    }

    [PhenomProperties("nws.ff.w", true, true, true, true, false, 7)]
    public bool IsFlashFloodWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsFlashFloodWarningEnabled), true);
        set => SetSetting(nameof(IsFlashFloodWarningEnabled), value);
    }

    /// <summary>
    /// Because nameof supplies the key, this property's exact spelling, capitalization included, is
    /// the stored key. Renaming it would read and write a different key.
    /// </summary>
    [PhenomProperties("nws.ff.a", true, true, true, true, false, 8)]
    public bool IsFLashFloodWatchEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsFLashFloodWatchEnabled), true);
        set => SetSetting(nameof(IsFLashFloodWatchEnabled), value);
    }

    [PhenomProperties("nws.fl.w", true, true, true, true, false, 9)]
    public bool IsFloodWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsFloodWarningEnabled), true);
        set
        {
            SetSetting(nameof(IsFloodWarningEnabled), value);
            // Stores this switch first, then assigns through the IsArealFloodWarningEnabled
            // setter, so the areal key gets the same value through its own SetSetting call.
            // Example: assigning false writes false under both IsFloodWarningEnabled and
            // IsArealFloodWarningEnabled. The link runs one way only: assigning the areal property
            // directly leaves this one unchanged.
            IsArealFloodWarningEnabled = value;
        }
    }

    [PhenomProperties("nws.fa.w", true, true, true, true, false, 10)]
    public bool IsArealFloodWarningEnabled
    {
        // Read independently of IsFloodWarningEnabled. After a direct assignment to this property,
        // the two getters can return different values.
        get => (bool)GetSettingWithDefault(nameof(IsArealFloodWarningEnabled), true);
        set => SetSetting(nameof(IsArealFloodWarningEnabled), value);
    }

    [PhenomProperties("nws.fl.a", true, true, true, true, false, 11)]
    public bool IsFloodWatchEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsFloodWatchEnabled), true);
        set
        {
            SetSetting(nameof(IsFloodWatchEnabled), value);
            // Same one-way pairing as the flood warning: the watch value is stored under its own
            // key and then written to IsArealFloodWatchEnabled through that property's setter.
            IsArealFloodWatchEnabled = value;
        }
    }

    [PhenomProperties("nws.fa.a", true, true, true, true, false, 12)]
    public bool IsArealFloodWatchEnabled
    {
        // Read from its own key only. Setting IsFloodWatchEnabled updates this value, but setting
        // this property does not update the flood watch switch.
        get => (bool)GetSettingWithDefault(nameof(IsArealFloodWatchEnabled), true);
        set => SetSetting(nameof(IsArealFloodWatchEnabled), value);
    }

    [PhenomProperties("nws.fl.y", true, true, true, false, false, 13)]
    public bool IsFloodAdvisoryEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsFloodAdvisoryEnabled), true);
        set
        {
            SetSetting(nameof(IsFloodAdvisoryEnabled), value);
            // Same one-way pairing for advisories: the advisory value is stored first and then
            // copied into IsArealFloodAdvisoryEnabled through its setter.
            IsArealFloodAdvisoryEnabled = value;
        }
    }

    [PhenomProperties("nws.fa.y", true, true, true, false, false, 14)]
    public bool IsArealFloodAdvisoryEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsArealFloodAdvisoryEnabled), true);
        set => SetSetting(nameof(IsArealFloodAdvisoryEnabled), value);
    }

    [PhenomProperties("nws.fl.s", true, true, true, false, false, 15)]
    public bool IsFloodStatementEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsFloodStatementEnabled), true);
        set => SetSetting(nameof(IsFloodStatementEnabled), value);
    }

    [PhenomProperties("nws.up.w", true, true, true, true, false, 16)]
    public bool IsHeavyFreezingSprayWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsHeavyFreezingSprayWarningEnabled), true);
        set => SetSetting(nameof(IsHeavyFreezingSprayWarningEnabled), value);
    }

    [PhenomProperties("nws.up.a", true, true, true, true, false, 17)]
    public bool IsHeavyFreezingSprayWatchEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsHeavyFreezingSprayWatchEnabled), true);
        set => SetSetting(nameof(IsHeavyFreezingSprayWatchEnabled), value);
    }

    [PhenomProperties("nws.up.y", true, true, true, false, false, 18)]
    public bool IsFreezingSprayAdvisoryEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsFreezingSprayAdvisoryEnabled), true);
        set => SetSetting(nameof(IsFreezingSprayAdvisoryEnabled), value);
    }

    [PhenomProperties("nws.su.w", true, true, true, false, false, 19)]
    public bool IsHighSurfWarningEnabled
    {
        // The high surf warning and advisory are the only switches in this class whose getter
        // default is false. Every other property passes true.
        get => (bool)GetSettingWithDefault(nameof(IsHighSurfWarningEnabled), false);
        set => SetSetting(nameof(IsHighSurfWarningEnabled), value);
    }

    [PhenomProperties("nws.su.y", true, true, true, false, false, 20)]
    public bool IsHighSurfAdvisoryEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsHighSurfAdvisoryEnabled), false);
        set => SetSetting(nameof(IsHighSurfAdvisoryEnabled), value);
    }

    [PhenomProperties("nws.ls.w", true, true, true, true, false, 21)]
    public bool IsLakeshoreFloodWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsLakeshoreFloodWarningEnabled), true);
        set => SetSetting(nameof(IsLakeshoreFloodWarningEnabled), value);
    }

    [PhenomProperties("nws.ls.a", true, true, true, true, false, 22)]
    public bool IsLakeshoreFloodWatchEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsLakeshoreFloodWatchEnabled), true);
        set => SetSetting(nameof(IsLakeshoreFloodWatchEnabled), value);
    }

    [PhenomProperties("nws.ls.y", true, true, true, false, false, 23)]
    public bool IsLakeshoreFloodAdvisoryEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsLakeshoreFloodAdvisoryEnabled), true);
        set => SetSetting(nameof(IsLakeshoreFloodAdvisoryEnabled), value);
    }

    [PhenomProperties("nws.ls.s", true, true, true, false, false, 24)]
    public bool IsLakeshoreFloodStatementEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsLakeshoreFloodStatementEnabled), true);
        set => SetSetting(nameof(IsLakeshoreFloodStatementEnabled), value);
    }

    [PhenomProperties("nws.rp.s", true, true, true, true, false, 25)]
    public bool IsRipCurrentStatementEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsRipCurrentStatementEnabled), true);
        set => SetSetting(nameof(IsRipCurrentStatementEnabled), value);
    }

    [PhenomProperties("nws.ts.w", true, true, true, true, false, 26)]
    public bool IsTsunamiWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsTsunamiWarningEnabled), true);
        set => SetSetting(nameof(IsTsunamiWarningEnabled), value);
    }

    [PhenomProperties("nws.ts.a", true, true, true, true, false, 27)]
    public bool IsTsunamiWatchEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsTsunamiWatchEnabled), true);
        set => SetSetting(nameof(IsTsunamiWatchEnabled), value);
    }

    [PhenomProperties("nws.ts.y", true, true, true, false, false, 28)]
    public bool IsTsunamiAdvisoryEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsTsunamiAdvisoryEnabled), true);
        set => SetSetting(nameof(IsTsunamiAdvisoryEnabled), value);
    }

    [PhenomProperties("nws.mws", true, true, true, true, false, 29)]
    public bool IsMarineWeatherStatementEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsMarineWeatherStatementEnabled), true);
        set => SetSetting(nameof(IsMarineWeatherStatementEnabled), value);
    }

    [PhenomProperties("nws.tib", true, true, true, true, false, 30)]
    public bool IsTsunamiInformationStatementEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsTsunamiInformationStatementEnabled), true);
        set => SetSetting(nameof(IsTsunamiInformationStatementEnabled), value);
    }

}
