/*
 * Holds on/off switches for winter, freeze, cold and avalanche alert types as bool properties on
 * MapAndPushAlertGroupBase. Each getter unboxes the value that GetSettingWithDefault returns for
 * the property's own name. Each setter stores the value through SetSetting under that same name,
 * so renaming a property changes its persisted key. The only link between properties is
 * IsColdWeatherAdvisoryEnabled: its setter also writes IsWindChillAdvisoryEnabled, but not the
 * other way round. Each property carries a PhenomProperties attribute with a separate dotted
 * string and further arguments that this class does not read.
 */
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;

namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws;

public class WinterSnowFreezeAlerts : MapAndPushAlertGroupBase
{
    /// <summary>
    /// Passes every dependency unchanged to the base; the class has no fields, so the only shared
    /// state is what the base's setting calls reach.
    /// </summary>
    public WinterSnowFreezeAlerts(
        AlertUsageType usage,
        ISettingPersistence settingPersistence, IClientSettings clientSettings, ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer)
        : base(usage, settingPersistence, clientSettings, logger, stringResourceObtainer)
    {
    }

    /// <summary>
    /// The setting is stored under the property name IsBlizzardWarningEnabled; the attribute's
    /// dotted string is a separate value and plays no part in the key.
    /// </summary>
    [PhenomProperties("nws.bz.w", true, true, true, true, false, 1)]
    public bool IsBlizzardWarningEnabled
    {
        // The cast fails with InvalidCastException if anything other than a boxed bool is stored
        // under this name.
        get => (bool)GetSettingWithDefault(nameof(IsBlizzardWarningEnabled), true);
        set => SetSetting(nameof(IsBlizzardWarningEnabled), value);
    }

    [PhenomProperties("nws.ec.w", true, true, true, true, false, 2)]
    public bool IsExtremeColdWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsExtremeColdWarningEnabled), true);
        set => SetSetting(nameof(IsExtremeColdWarningEnabled), value);
    }

    [PhenomProperties("nws.ec.a", true, true, true, true, false, 3)]
    public bool IsExtremeColdWatchEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsExtremeColdWatchEnabled), true);
        set => SetSetting(nameof(IsExtremeColdWatchEnabled), value);
    }

    [PhenomProperties("nws.fz.w", true, true, true, true, false, 4)]
    public bool IsFreezeWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsFreezeWarningEnabled), true);
        set => SetSetting(nameof(IsFreezeWarningEnabled), value);
    }

    [PhenomProperties("nws.fz.a", true, true, true, true, false, 5)]
    public bool IsFreezeWatchEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsFreezeWatchEnabled), true);
        set => SetSetting(nameof(IsFreezeWatchEnabled), value);
    }

    [PhenomProperties("nws.fr.y", true, true, true, false, false, 6)]
    public bool IsFrostAdvisoryEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsFrostAdvisoryEnabled), true);
        set => SetSetting(nameof(IsFrostAdvisoryEnabled), value);
    }

    [PhenomProperties("nws.hz.w", true, true, true, true, false, 7)]
    public bool IsHardFreezeWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsHardFreezeWarningEnabled), true);
        set => SetSetting(nameof(IsHardFreezeWarningEnabled), value);
    }

    [PhenomProperties("nws.hz.a", true, true, true, false, false, 8)]
    public bool IsHardFreezeWatchEnabled
    {
        // Passes false as the default argument even though the matching hard freeze warning passes
        // true; IsWindChillWatchEnabled is the only other property here that passes false.
        get => (bool)GetSettingWithDefault(nameof(IsHardFreezeWatchEnabled), false);
        set => SetSetting(nameof(IsHardFreezeWatchEnabled), value);
    }

    [PhenomProperties("nws.is.w", true, true, true, true, false, 9)]
    public bool IsIceStormWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsIceStormWarningEnabled), true);
        set => SetSetting(nameof(IsIceStormWarningEnabled), value);
    }

    [PhenomProperties("nws.le.w", true, true, true, true, false, 10)]
    public bool IsLakeEffectSnowWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsLakeEffectSnowWarningEnabled), true);
        set => SetSetting(nameof(IsLakeEffectSnowWarningEnabled), value);
    }

    [PhenomProperties("nws.sq.w", true, true, true, true, false, 11)]
    public bool IsSnowSquallWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsSnowSquallWarningEnabled), true);
        set => SetSetting(nameof(IsSnowSquallWarningEnabled), value);
    }

    [PhenomProperties("nws.wc.w", true, true, true, true, false, 12)]
    public bool IsWindChillWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsWindChillWarningEnabled), true);
        set => SetSetting(nameof(IsWindChillWarningEnabled), value);
    }

    [PhenomProperties("nws.wc.a", true, true, true, false, false, 13)]
    public bool IsWindChillWatchEnabled
    {
        // Passes false as the default argument, while the wind chill warning and advisory on
        // either side pass true.
        get => (bool)GetSettingWithDefault(nameof(IsWindChillWatchEnabled), false);
        set => SetSetting(nameof(IsWindChillWatchEnabled), value);
    }

    [PhenomProperties("nws.wc.y", true, true, true, false, false, 14)]
    public bool IsWindChillAdvisoryEnabled
    {
        // The setter writes only this key, but IsColdWeatherAdvisoryEnabled's setter also writes
        // it, so this value can change without this property ever being assigned.
        get => (bool)GetSettingWithDefault(nameof(IsWindChillAdvisoryEnabled), true);
        set => SetSetting(nameof(IsWindChillAdvisoryEnabled), value);
    }

    [PhenomProperties("nws.cw.y", true, true, true, false, false, 14)]
    public bool IsColdWeatherAdvisoryEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsColdWeatherAdvisoryEnabled), true);
        // Writes IsWindChillAdvisoryEnabled first, then this property's own key; if the first
        // write throws, the second never runs. Example: assigning false here stores false under
        // both names, and a later assignment of true to IsWindChillAdvisoryEnabled leaves this
        // value false, because this getter reads only its own key.
        set { IsWindChillAdvisoryEnabled = value; SetSetting(nameof(IsColdWeatherAdvisoryEnabled), value); 
        }
    }

    [PhenomProperties("nws.ws.w", true, true, true, true, false, 15)]
    public bool IsWinterStormWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsWinterStormWarningEnabled), true);
        set => SetSetting(nameof(IsWinterStormWarningEnabled), value);
    }

    [PhenomProperties("nws.ws.a", true, true, true, true, false, 16)]
    public bool IsWinterStormWatchEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsWinterStormWatchEnabled), true);
        set => SetSetting(nameof(IsWinterStormWatchEnabled), value);
    }

    [PhenomProperties("nws.ww.y", true, true, true, true, false, 17)]
    public bool IsWinterWeatherAdvisoryEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsWinterWeatherAdvisoryEnabled), true);
        set => SetSetting(nameof(IsWinterWeatherAdvisoryEnabled), value);
    }

    /// <summary>
    /// Passes true as the default argument, like the avalanche warning and bulletin that follow it.
    /// </summary>
    [PhenomProperties("nws.ava", true, true, true, true, false, 18)]
    public bool IsAvalancheWatchEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsAvalancheWatchEnabled), true);
        set => SetSetting(nameof(IsAvalancheWatchEnabled), value);
    }

    /// <summary>
    /// The only property in this class whose fifth boolean attribute argument is true; every other
    /// property here passes false in that position.
    /// </summary>
    [PhenomProperties("nws.avw", true, true, true, true, true, 19)]
    public bool IsAvalancheWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsAvalancheWarningEnabled), true);
        set => SetSetting(nameof(IsAvalancheWarningEnabled), value);
    }

    [PhenomProperties("nws.sab", true, true, true, true, false, 20)]
    public bool IsSpecialAvalancheBulletinEnabled
    {
        // Reads and writes only its own key, so none of the avalanche switches affects another.
        get => (bool)GetSettingWithDefault(nameof(IsSpecialAvalancheBulletinEnabled), true);
        set => SetSetting(nameof(IsSpecialAvalancheBulletinEnabled), value);
    }

}
