/*
 * Settings group for Canadian alert types outside the other categories, such as heat, fog, wind
 * and weather statements. Each bool property is stored under its own name through the base class
 * helpers, and its PhenomProperties attribute gives the key, map and push flags, default states
 * and a sort order from 1 to 8. No entry here bypasses do-not-disturb by default.
 */
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;

namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can;

public class CanSpecialAlerts : MapAndPushAlertGroupBase
{
    public CanSpecialAlerts(
        AlertUsageType usage,
        ISettingPersistence settingsManager,
        IClientSettings clientSettings,
        ILanviTixLogger logger,
        IStringResourceObtainer stringResourceObtainer
    )
        : base(usage, settingsManager, clientSettings, logger, stringResourceObtainer) { }

    /// <summary>
    /// Getter default true matches the display-on flag in the attribute.
    /// </summary>
    [PhenomProperties("can.ehw", true, true, true, true, false, 1)]
    public bool IsCanExtremeHeatWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanExtremeHeatWarningEnabled), true);
        set => SetSetting(nameof(IsCanExtremeHeatWarningEnabled), value);
    }

    /// <summary>
    /// Fog advisory is one of three entries with display off by default, and its getter likewise
    /// passes false as its default rather than true.
    /// </summary>
    [PhenomProperties("can.fga", true, true, true, false, false, 2)]
    public bool IsCanFogAdvisoryEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanFogAdvisoryEnabled), false);
        set => SetSetting(nameof(IsCanFogAdvisoryEnabled), value);
    }

    [PhenomProperties("can.lww", true, true, true, true, false, 3)]
    public bool IsCanLesSuetesWindWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanLesSuetesWindWarningEnabled), true);
        set => SetSetting(nameof(IsCanLesSuetesWindWarningEnabled), value);
    }

    /// <summary>
    /// Display defaults off and the getter default is false, matching the fog advisory.
    /// </summary>
    [PhenomProperties("can.sps", true, true, true, false, false, 4)]
    public bool IsCanSpecialWeatherStatementEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanSpecialWeatherStatementEnabled), false);
        set => SetSetting(nameof(IsCanSpecialWeatherStatementEnabled), value);
    }

    [PhenomProperties("can.wdw", true, true, true, true, false, 5)]
    public bool IsCanWindWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanWindWarningEnabled), true);
        set => SetSetting(nameof(IsCanWindWarningEnabled), value);
    }

    /// <summary>
    /// Third entry with display off and a false getter default.
    /// </summary>
    [PhenomProperties("can.wha", true, true, true, false, false, 6)]
    public bool IsCanWeatherAdvisoryEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanWeatherAdvisoryEnabled), false);
        set => SetSetting(nameof(IsCanWeatherAdvisoryEnabled), value);
    }

    /// <summary>
    /// Weather warning pairs with the advisory above but keeps display and the getter default on.
    /// </summary>
    [PhenomProperties("can.whw", true, true, true, true, false, 7)]
    public bool IsCanWeatherWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanWeatherWarningEnabled), true);
        set => SetSetting(nameof(IsCanWeatherWarningEnabled), value);
    }

    [PhenomProperties("can.www", true, true, true, true, false, 8)]
    public bool IsCanWreckhouseWindWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanWreckhouseWindWarningEnabled), true);
        set => SetSetting(nameof(IsCanWreckhouseWindWarningEnabled), value);
    }
}
