/*
 * Groups Germany's alert toggles into three sub-groups and routes key-based on/off requests to
 * them. The constructor builds each sub-group with the same persistence, client settings, logger
 * and string source, while the base country class receives every dependency except the string
 * source. TryShutOffAlert and TryTurnOnAlertType ask the sub-groups one after another and stop at
 * the first that reports a match. Each sub-group declares boolean toggles whose PhenomProperties
 * attribute carries the phenom key and flags, and whose value is read with a default of true and
 * written back under the property's name.
 */
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Settings.MapAndPushAlerts;
using WinRT;

namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts.De;

public partial class DeAlerts : MapAndPushCountryAlerts
{
    /// <summary>
    /// stringResource is not forwarded to the base; only the three sub-groups receive it.
    /// </summary>
    public DeAlerts(AlertUsageType usage, ISettingPersistence settingPersistence, IClientSettings clientSettings, ILanviTixLogger logger, IStringResourceObtainer stringResource) : base(usage, settingPersistence,
        clientSettings, logger)
    {
        // The three sub-groups are created here and nowhere else, so the get-only properties below
        // are set once per instance.
        Special = new DeSpecialAlerts(usage, settingPersistence, clientSettings, logger, stringResource);
        ThunderSevere = new DeThunderSevereAlerts(usage, settingPersistence, clientSettings, logger, stringResource);
        WinterSnowFreeze = new DeWinterSnowFreezeAlerts(usage, settingPersistence, clientSettings, logger, stringResource);
    }

    /// <summary>
    /// Returns true when some sub-group accepted the key; the change to the setting happens inside
    /// that group.
    /// </summary>
    public override bool TryShutOffAlert(string phenomKey)
    {
        // The || operator short-circuits. A key accepted by Special is never offered to
        // ThunderSevere or WinterSnowFreeze, so a key present in two groups is changed only in the
        // earlier one. False comes back only when all three decline.
        return Special.TryShutOffAlert(phenomKey) ||ThunderSevere.TryShutOffAlert(phenomKey) || WinterSnowFreeze.TryShutOffAlert(phenomKey);
    }

    public override bool TryTurnOnAlertType(string phenomKey)
    {
        // Checks the groups in the same order as TryShutOffAlert, so turning on and shutting off
        // reach the same sub-group first for a given key.
        return Special.TryTurnOnAlertType(phenomKey) || ThunderSevere.TryTurnOnAlertType(phenomKey) || WinterSnowFreeze.TryTurnOnAlertType(phenomKey);
    }

    /// <summary>
    /// Get-only auto-properties assigned in the constructor; callers reach each group's toggles
    /// through them.
    /// </summary>
    public DeSpecialAlerts Special { get; }
    public DeThunderSevereAlerts ThunderSevere { get; }
    public DeWinterSnowFreezeAlerts WinterSnowFreeze { get; }
}

public partial class DeSpecialAlerts : MapAndPushAlertGroupBase
{
    /// <summary>
    /// Like the other German groups, forwards its dependencies to MapAndPushAlertGroupBase
    /// unchanged.
    /// </summary>
    public DeSpecialAlerts(AlertUsageType usage, ISettingPersistence settingsManager, IClientSettings clientSettings, ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer)
        : base(usage, settingsManager, clientSettings, logger, stringResourceObtainer)
    { }

    /// <summary>
    /// The sort order is passed as the seventh positional argument here, while other groups name it
    /// "sortOrder:"; both fill the same parameter, so the order of the earlier arguments must stay as
    /// it is.
    /// </summary>
    [PhenomProperties("de.wind", isMapAlert:true, isPushAlert:true, isNotifyDefaultOn:true, isDisplayDefaultOn:true, isBypassDndDefaultOn: false, 1)]
    public bool IsDeWindEnabled
    {
        // Passes true as the default for the stored flag. The key is the property name via nameof,
        // so renaming the property leaves any value stored under the old name unread.
        get => (bool)GetSettingWithDefault(nameof(IsDeWindEnabled), true);
        set => SetSetting(nameof(IsDeWindEnabled), value);
    }

    [PhenomProperties("de.fog", isMapAlert:true, isPushAlert:true, isNotifyDefaultOn:true, isDisplayDefaultOn:true, isBypassDndDefaultOn: false, 2)]
    public bool IsDeFogEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsDeFogEnabled), true);
        set => SetSetting(nameof(IsDeFogEnabled), value);
    }
    
    [PhenomProperties("de.uv", isMapAlert:true, isPushAlert:true, isNotifyDefaultOn:true, isDisplayDefaultOn:true, isBypassDndDefaultOn: false, 3)]
    public bool IsDeUVEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsDeUVEnabled), true);
        set => SetSetting(nameof(IsDeUVEnabled), value);
    }

    [PhenomProperties("de.heat", isMapAlert:true, isPushAlert:true, isNotifyDefaultOn:true, isDisplayDefaultOn:true, isBypassDndDefaultOn: false, 4)]
    public bool IsDeHeatEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsDeHeatEnabled), true);
        set => SetSetting(nameof(IsDeHeatEnabled), value);
    }
}

public partial class DeThunderSevereAlerts : MapAndPushAlertGroupBase
{
    /// <summary>
    /// Holds the thunderstorm, tornado, rain and hail toggles, with sortOrder 1 to 4 in declaration
    /// order.
    /// </summary>
    public DeThunderSevereAlerts(AlertUsageType usage, ISettingPersistence settingsManager, IClientSettings clientSettings, ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer)
        : base(usage, settingsManager, clientSettings, logger, stringResourceObtainer)
    { }

    /// <summary>
    /// Thunderstorm and tornado are the only German phenoms with isBypassDndDefaultOn set to true;
    /// rain and hail in the same group set it to false.
    /// </summary>
    [PhenomProperties("de.thunderstorm", isMapAlert:true, isPushAlert:true, isNotifyDefaultOn:true, isDisplayDefaultOn:true, isBypassDndDefaultOn: true, sortOrder:1)]
    public bool IsDeThunderstormEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsDeThunderstormEnabled), true);
        set => SetSetting(nameof(IsDeThunderstormEnabled), value);
    }

    [PhenomProperties("de.tornado", isMapAlert: true, isPushAlert: true, isNotifyDefaultOn: true, isDisplayDefaultOn: true, isBypassDndDefaultOn: true, sortOrder: 2)]
    public bool IsDeTornadoEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsDeTornadoEnabled), true);
        set => SetSetting(nameof(IsDeTornadoEnabled), value);
    }
    
    /// <summary>
    /// From here on isBypassDndDefaultOn is false, as it is for every toggle in the Special and
    /// WinterSnowFreeze groups.
    /// </summary>
    [PhenomProperties("de.rain", isMapAlert:true, isPushAlert:true, isNotifyDefaultOn:true, isDisplayDefaultOn:true, isBypassDndDefaultOn: false, sortOrder:3)]
    public bool IsDeRainEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsDeRainEnabled), true);
        set => SetSetting(nameof(IsDeRainEnabled), value);
    }

    /// <summary>
    /// Hail closes the group at sortOrder 4; a new toggle here would take 5.
    /// </summary>
    [PhenomProperties("de.hail", isMapAlert:true, isPushAlert:true, isNotifyDefaultOn:true, isDisplayDefaultOn:true, isBypassDndDefaultOn: false, sortOrder: 4)]
    public bool IsDeHailEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsDeHailEnabled), true);
        set => SetSetting(nameof(IsDeHailEnabled), value);
    }

    
}

public partial class DeWinterSnowFreezeAlerts : MapAndPushAlertGroupBase
{
    /// <summary>
    /// Largest German group: seven toggles with sortOrder 1 to 7, all using the same default flags.
    /// </summary>
    public DeWinterSnowFreezeAlerts(AlertUsageType usage, ISettingPersistence settingsManager, IClientSettings clientSettings, ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer)
        : base(usage, settingsManager, clientSettings, logger, stringResourceObtainer)
    { }

    [PhenomProperties("de.snowfall", isMapAlert:true, isPushAlert:true, isNotifyDefaultOn:true, isDisplayDefaultOn:true, isBypassDndDefaultOn:false, sortOrder:1)]
    public bool IsDeSnowfallEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsDeSnowfallEnabled), true);
        set => SetSetting(nameof(IsDeSnowfallEnabled), value);
    }

    [PhenomProperties("de.snowdrift", isMapAlert: true, isPushAlert: true, isNotifyDefaultOn: true, isDisplayDefaultOn: true, isBypassDndDefaultOn: false, sortOrder: 2)]
    public bool IsDeSnowdriftEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsDeSnowdriftEnabled), true);
        set => SetSetting(nameof(IsDeSnowdriftEnabled), value);
    }

    [PhenomProperties("de.frost", isMapAlert:true, isPushAlert:true, isNotifyDefaultOn:true, isDisplayDefaultOn:true, isBypassDndDefaultOn:false, sortOrder: 3)]
    public bool IsDeFrostEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsDeFrostEnabled), true);
        set => SetSetting(nameof(IsDeFrostEnabled), value);
    }

    [PhenomProperties("de.slipperiness", isMapAlert:true, isPushAlert:true, isNotifyDefaultOn:true, isDisplayDefaultOn:true, isBypassDndDefaultOn:false, sortOrder:4)]
    public bool IsDeSlipperinessEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsDeSlipperinessEnabled), true);
        set => SetSetting(nameof(IsDeSlipperinessEnabled), value);
    }
    
    /// <summary>
    /// Phenom keys are lower case with underscores, such as de.black_ice, while storage keys come
    /// from the Pascal-case property names. The two strings are independent, and both must stay
    /// stable to keep existing settings and lookups working.
    /// </summary>
    [PhenomProperties("de.black_ice", isMapAlert:true, isPushAlert:true, isNotifyDefaultOn:true, isDisplayDefaultOn:true, isBypassDndDefaultOn:false, sortOrder:5)]
    public bool IsDeBlackIceEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsDeBlackIceEnabled), true);
        set => SetSetting(nameof(IsDeBlackIceEnabled), value);
    }
    
    [PhenomProperties("de.rime_ice", isMapAlert:true, isPushAlert:true, isNotifyDefaultOn:true, isDisplayDefaultOn:true, isBypassDndDefaultOn:false, sortOrder:6)]
    public bool IsDeRimeIceEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsDeRimeIceEnabled), true);
        set => SetSetting(nameof(IsDeRimeIceEnabled), value);
    }
    
    /// <summary>
    /// Adding a toggle to this group takes the next sortOrder, 8.
    /// </summary>
    [PhenomProperties("de.thaw", isMapAlert:true, isPushAlert:true, isNotifyDefaultOn:true, isDisplayDefaultOn:true, isBypassDndDefaultOn:false, sortOrder:7)]
    public bool IsDeThawEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsDeThawEnabled), true);
        set => SetSetting(nameof(IsDeThawEnabled), value);
    }
}
