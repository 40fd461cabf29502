/*
 * Provides on/off switches for extreme wind, hurricane, hurricane-force wind, storm surge,
 * tropical storm and typhoon alert types. Each is read and written through the inherited
 * GetSettingWithDefault/SetSetting pair, with the property name as the key and true as the
 * default. The PhenomProperties integers rise from 1 to 12 in declaration order. No field holds
 * state here; every switch lives in the base class's storage.
 */
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;

namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws;

public class HurricaneTropicalAlerts : MapAndPushAlertGroupBase
{
    /// <summary>
    /// Forwards all dependencies unchanged to MapAndPushAlertGroupBase; the empty body adds
    /// nothing.
    /// </summary>
    public HurricaneTropicalAlerts(AlertUsageType usage, ISettingPersistence settingPersistence,
        IClientSettings clientSettings, ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer)
        : base(usage, settingPersistence, clientSettings, logger, stringResourceObtainer)
    {

    }

    [PhenomProperties("nws.ew.w", true, true, true, true, false, 1)]
    public bool IsExtremeWindWarningEnabled
    {
        // As in every getter here, the (bool) cast unboxes whatever GetSettingWithDefault returns
        // and throws if that object is null or not a bool.
        get => (bool) GetSettingWithDefault(nameof(IsExtremeWindWarningEnabled), true);
        set => SetSetting(nameof(IsExtremeWindWarningEnabled), value);
    }

    /// <summary>
    /// The fifth attribute boolean is true on the hurricane, storm surge, tropical storm and
    /// typhoon warnings and watches. It is false on the extreme wind, hurricane local statement and
    /// hurricane-force wind entries. Every attribute that passes it in AirDustSmokeAlerts and
    /// FloodCoastalAlerts sets it to false.
    /// </summary>
    [PhenomProperties("nws.hu.w", true, true, true, true, true, 2)]
    public bool IsHurricaneWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsHurricaneWarningEnabled), true);
        set => SetSetting(nameof(IsHurricaneWarningEnabled), value);
    }

    [PhenomProperties("nws.hu.a", true, true, true, true, true, 3)]
    public bool IsHurricaneWatchEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsHurricaneWatchEnabled), true);
        set => SetSetting(nameof(IsHurricaneWatchEnabled), value);
    }

    [PhenomProperties("nws.hls", true, true, true, true, false, 4)]
    public bool IsHurricaneLocalStatementEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsHurricaneLocalStatementEnabled), true);
        set => SetSetting(nameof(IsHurricaneLocalStatementEnabled), value);
    }

    [PhenomProperties("nws.hf.w", true, true, true, true, false, 5)]
    public bool IsHurricaneForceWindWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsHurricaneForceWindWarningEnabled), true);
        set => SetSetting(nameof(IsHurricaneForceWindWarningEnabled), value);
    }

    [PhenomProperties("nws.hr.a", true, true, true, true, false, 6)]
    public bool IsHurricaneForceWindWatchEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsHurricaneForceWindWatchEnabled), true);
        set => SetSetting(nameof(IsHurricaneForceWindWatchEnabled), value);
    }

    [PhenomProperties("nws.ss.w", true, true, true, true, true, 7)]
    public bool IsStormSurgeWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsStormSurgeWarningEnabled), true);
        set => SetSetting(nameof(IsStormSurgeWarningEnabled), value);
    }

    [PhenomProperties("nws.ss.a", true, true, true, true, true, 8)]
    public bool IsStormSurgeWatchEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsStormSurgeWatchEnabled), true);
        set => SetSetting(nameof(IsStormSurgeWatchEnabled), value);
    }

    [PhenomProperties("nws.tr.w", true, true, true, true, true, 9)]
    public bool IsTropicalStormWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsTropicalStormWarningEnabled), true);
        set => SetSetting(nameof(IsTropicalStormWarningEnabled), value);
    }

    [PhenomProperties("nws.tr.a", true, true, true, true, true, 10)]
    public bool IsTropicalStormWatchEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsTropicalStormWatchEnabled), true);
        set => SetSetting(nameof(IsTropicalStormWatchEnabled), value);
    }

    [PhenomProperties("nws.ty.w", true, true, true, true, true, 11)]
    public bool IsTyphoonWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsTyphoonWarningEnabled), true);
        set => SetSetting(nameof(IsTyphoonWarningEnabled), value);
    }

    [PhenomProperties("nws.ty.a", true, true, true, true, true, 12)]
    public bool IsTyphoonWatchEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsTyphoonWatchEnabled), true);
        set => SetSetting(nameof(IsTyphoonWatchEnabled), value);
    }

}
