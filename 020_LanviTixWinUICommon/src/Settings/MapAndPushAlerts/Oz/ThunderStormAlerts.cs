/*
 * Declares a group of on/off switches for frost, road weather, severe thunderstorm, severe weather
 * and squall alerts tied to aus-prefixed keys. Each switch is stored through the inherited
 * GetSettingWithDefault/SetSetting pair under the property name and defaults to true.
 */
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;

namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Oz;

/// <summary>
/// The primary constructor forwards every parameter to the base. No member of the class body uses
/// them, so they are not captured into extra fields.
/// </summary>
public class ThunderStormAlerts(AlertUsageType usage, ISettingPersistence settingPersistence,
    IClientSettings clientSettings, ILanviTixLogger logger, IStringResourceObtainer stringResource)
    : MapAndPushAlertGroupBase(usage, settingPersistence, clientSettings, logger, stringResource)
{
    /// <summary>
    /// Attribute arguments must be compile-time constants, which these const strings satisfy. Each
    /// one is used by exactly one PhenomProperties attribute below.
    /// </summary>
    private const string kFrostWarn = "aus.frw.w";
    private const string kRoadWeather = "aus.rwa.a";
    private const string kSevereThunderstorm = "aus.stw.w";
    private const string kSevereWeather = "aus.sww.w";
    private const string kSquallWarn = "aus.sqw.w";

    /// <summary>
    /// These attributes pass only the key, unlike most entries in the Nws groups, which also give
    /// five booleans and an order number. The omitted values fall to whatever the attribute
    /// supplies by default.
    /// </summary>
    [PhenomProperties(kFrostWarn)]
    public bool IsOzFrostWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsOzFrostWarningEnabled), true);
        set => SetSetting(nameof(IsOzFrostWarningEnabled), value);
    }

    [PhenomProperties(kRoadWeather)]
    public bool IsOzRoadWeatherAlertEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsOzRoadWeatherAlertEnabled), true);
        set => SetSetting(nameof(IsOzRoadWeatherAlertEnabled), value);
    }

    [PhenomProperties(kSevereThunderstorm)]
    public bool IsOzSevereThunderstormWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsOzSevereThunderstormWarningEnabled), true);
        set => SetSetting(nameof(IsOzSevereThunderstormWarningEnabled), value);
    }

    [PhenomProperties(kSevereWeather)]
    public bool IsOzSevereWeatherWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsOzSevereWeatherWarningEnabled), true);
        set => SetSetting(nameof(IsOzSevereWeatherWarningEnabled), value);
    }

    [PhenomProperties(kSquallWarn)]
    public bool IsOzSquallWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsOzSquallWarningEnabled), true);
        set => SetSetting(nameof(IsOzSquallWarningEnabled), value);
    }
}
