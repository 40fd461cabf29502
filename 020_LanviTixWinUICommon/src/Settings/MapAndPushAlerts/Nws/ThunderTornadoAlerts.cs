/*
 * Holds on/off switches for thunderstorm and tornado alerts as bool properties on
 * MapAndPushAlertGroupBase. Each getter unboxes the value that GetSettingWithDefault returns for
 * its own name. Each setter stores the value through SetSetting under that same name.
 */
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;

namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws;

public class ThunderTornadoAlerts : MapAndPushAlertGroupBase
{
    /// <summary>
    /// Forwards every dependency unchanged to the base; no state is kept here.
    /// </summary>
    public ThunderTornadoAlerts(
        AlertUsageType usage,
        ISettingPersistence settingPersistence, IClientSettings clientSettings, ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer)
        : base(usage, settingPersistence, clientSettings, logger, stringResourceObtainer)
    {
    }

    /// <summary>
    /// Every property in this class passes true both as its default argument and in all five
    /// boolean attribute arguments, so editing one property's values makes it the single exception.
    /// </summary>
    [PhenomProperties("nws.sv.w", true, true, true, true, true, 1)]
    public bool IsThunderStormWarningEnabled
    {
        // The unboxing cast throws InvalidCastException if the stored value under this name is not
        // a boxed bool.
        get => (bool)GetSettingWithDefault(nameof(IsThunderStormWarningEnabled), true);
        set => SetSetting(nameof(IsThunderStormWarningEnabled), value);
    }

    [PhenomProperties("nws.sv.a", true, true, true, true, true, 2)]
    public bool IsThunderStormWatchEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsThunderStormWatchEnabled), true);
        set => SetSetting(nameof(IsThunderStormWatchEnabled), value);
    }

    [PhenomProperties("nws.to.w", true, true, true, true, true, 3)]
    public bool IsTornadoWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsTornadoWarningEnabled), true);
        set => SetSetting(nameof(IsTornadoWarningEnabled), value);
    }

    [PhenomProperties("nws.to.a", true, true, true, true, true, 4)]
    public bool IsTornadoWatchEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsTornadoWatchEnabled), true);
        set => SetSetting(nameof(IsTornadoWatchEnabled), value);
    }
}
