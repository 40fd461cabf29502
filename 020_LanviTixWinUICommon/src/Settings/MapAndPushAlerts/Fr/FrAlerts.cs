/*
 * Groups France's alert toggles into four sub-groups and routes key-based on/off requests through
 * them. The constructor builds each sub-group with the same persistence, client settings, logger
 * and string source, and hands the base country class all but the string source. TryShutOffAlert
 * and TryTurnOnAlertType try the sub-groups in a fixed order and stop at the first match. Each
 * sub-group exposes boolean toggles tagged with a PhenomProperties key and flags, read with a
 * default of true and stored under the property's name.
 */
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Settings.MapAndPushAlerts;
using WinRT;

namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Fr;

#pragma warning disable MVVMTK0033
#pragma warning disable CS0067

public partial class FrAlerts : MapAndPushCountryAlerts
{
    /// <summary>
    /// stringResource reaches only the sub-groups; the base constructor takes four arguments.
    /// </summary>
    public FrAlerts(AlertUsageType usage, ISettingPersistence settingPersistence, IClientSettings clientSettings, ILanviTixLogger logger, IStringResourceObtainer stringResource) : base(usage,
        settingPersistence, clientSettings, logger)
    {
        // Lookups follow the order written in TryShutOffAlert and TryTurnOnAlertType, not the
        // order of these assignments.
        ThunderSevere = new FrThunderSevereAlerts(usage, settingPersistence, clientSettings, logger, stringResource);
        WinterSnowFreeze = new FrWinterSnowFreezeAlerts(usage, settingPersistence, clientSettings, logger, stringResource);
        FloodCoastalMarine = new FrFloodCoastalMarineAlerts(usage, settingPersistence, clientSettings, logger, stringResource);
        Special = new FrSpecialAlerts(usage, settingPersistence, clientSettings, logger, stringResource);
    }

    /// <summary>
    /// Returns whether any sub-group accepted the key; the change to the setting happens inside
    /// that group.
    /// </summary>
    public override bool TryShutOffAlert(string phenomKey)
    {
        // The || operator short-circuits, so ThunderSevere is asked first and Special last. A key
        // that two groups accept is changed only in the earlier one, and false means none of the
        // four accepted it.
        return ThunderSevere.TryShutOffAlert(phenomKey) || WinterSnowFreeze.TryShutOffAlert(phenomKey) || FloodCoastalMarine.TryShutOffAlert(phenomKey) || Special.TryShutOffAlert(phenomKey);
    }

    public override bool TryTurnOnAlertType(string phenomKey)
    {
        // Checks the groups in the same order as TryShutOffAlert, so turning on and shutting off
        // try the same group first for a given key.
        return ThunderSevere.TryTurnOnAlertType(phenomKey) || WinterSnowFreeze.TryTurnOnAlertType(phenomKey) || FloodCoastalMarine.TryTurnOnAlertType(phenomKey) || Special.TryTurnOnAlertType(phenomKey);
    }

    /// <summary>
    /// Set once in the constructor and never reassigned.
    /// </summary>
    public FrThunderSevereAlerts ThunderSevere { get; }
    public FrWinterSnowFreezeAlerts WinterSnowFreeze { get; }
    public FrFloodCoastalMarineAlerts FloodCoastalMarine { get; }
    public FrSpecialAlerts Special { get; }
}

public partial class FrFloodCoastalMarineAlerts : MapAndPushAlertGroupBase
{
    /// <summary>
    /// Forwards its dependencies to the base group unchanged.
    /// </summary>
    public FrFloodCoastalMarineAlerts(AlertUsageType usage, ISettingPersistence settingsManager, IClientSettings clientSettings, ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer) : base(usage, settingsManager, clientSettings, logger,
        stringResourceObtainer)
    {
    }

    [PhenomProperties("fr.flooding", isMapAlert: true, isPushAlert: true, isNotifyDefaultOn: true, isDisplayDefaultOn: true, isBypassDndDefaultOn: false, sortOrder: 1)]
    public bool IsFrFloodingEnabled
    {
        // Every getter in this file passes true as the default and uses the property's own name as
        // the storage key.
        get => (bool)GetSettingWithDefault(nameof(IsFrFloodingEnabled), true);
        set => SetSetting(nameof(IsFrFloodingEnabled), value);
    }

    [PhenomProperties("fr.coastalevent", isMapAlert: true, isPushAlert: true, isNotifyDefaultOn: true, isDisplayDefaultOn: true, isBypassDndDefaultOn: false, sortOrder: 2)]
    public bool IsFrCoastalEventEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsFrCoastalEventEnabled), true);
        set => SetSetting(nameof(IsFrCoastalEventEnabled), value);
    }

    /// <summary>
    /// Each sortOrder is unique within its own group (1 to 4 here) and restarts at 1 in every group, so
    /// it orders entries inside a group, not across the country.
    /// </summary>
    [PhenomProperties("fr.marine_hazard", isMapAlert: true, isPushAlert: true, isNotifyDefaultOn: true, isDisplayDefaultOn: true, isBypassDndDefaultOn: false, sortOrder: 3)]
    public bool IsFrMarineHazardEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsFrMarineHazardEnabled), true);
        set => SetSetting(nameof(IsFrMarineHazardEnabled), value);
    }

    /// <summary>
    /// fr.rain_flood is a different string from fr.rain in FrSpecialAlerts, and the two are stored
    /// under different property names.
    /// </summary>
    [PhenomProperties("fr.rain_flood", isMapAlert: true, isPushAlert: true, isNotifyDefaultOn: true, isDisplayDefaultOn: true, isBypassDndDefaultOn: false, sortOrder: 4)]
    public bool IsFrRainFloodEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsFrRainFloodEnabled), true);
        set => SetSetting(nameof(IsFrRainFloodEnabled), value);
    }
}

public partial class FrSpecialAlerts : MapAndPushAlertGroupBase
{
    /// <summary>
    /// Six toggles with sortOrder 1 to 6, all with isBypassDndDefaultOn false.
    /// </summary>
    public FrSpecialAlerts(AlertUsageType usage, ISettingPersistence settingsManager, IClientSettings clientSettings, ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer) : base(usage, settingsManager, clientSettings,
        logger, stringResourceObtainer)
    {
    }
    
    [PhenomProperties("fr.avalanches", isMapAlert: true, isPushAlert: true, isNotifyDefaultOn: true, isDisplayDefaultOn: true, isBypassDndDefaultOn: false, sortOrder: 1)]
    public bool IsFrAvalanchesEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsFrAvalanchesEnabled), true);
        set => SetSetting(nameof(IsFrAvalanchesEnabled), value);
    }

    [PhenomProperties("fr.rain", isMapAlert: true, isPushAlert: true, isNotifyDefaultOn: true, isDisplayDefaultOn: true, isBypassDndDefaultOn: false, sortOrder: 2)]
    public bool IsFrRainEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsFrRainEnabled), true);
        set => SetSetting(nameof(IsFrRainEnabled), value);
    }

    [PhenomProperties("fr.drought", isMapAlert: true, isPushAlert: true, isNotifyDefaultOn: true, isDisplayDefaultOn: true, isBypassDndDefaultOn: false, sortOrder: 3)]
    public bool IsFrDroughtEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsFrDroughtEnabled), true);
        set => SetSetting(nameof(IsFrDroughtEnabled), value);
    }

    [PhenomProperties("fr.fog", isMapAlert: true, isPushAlert: true, isNotifyDefaultOn: true, isDisplayDefaultOn: true, isBypassDndDefaultOn: false, sortOrder: 4)]
    public bool IsFrFogEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsFrFogEnabled), true);
        set => SetSetting(nameof(IsFrFogEnabled), value);
    }

    /// <summary>
    /// Keys use underscores, such as fr.forest_fire, while the storage key is the Pascal-case
    /// property name via nameof. The attribute key and the stored setting name are therefore
    /// independent strings.
    /// </summary>
    [PhenomProperties("fr.forest_fire", isMapAlert: true, isPushAlert: true, isNotifyDefaultOn: true, isDisplayDefaultOn: true, isBypassDndDefaultOn: false, sortOrder: 5)]
    public bool IsFrForestFireEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsFrForestFireEnabled), true);
        set => SetSetting(nameof(IsFrForestFireEnabled), value);
    }
        
    /// <summary>
    /// High temperature sits in this group while low temperature is in FrWinterSnowFreezeAlerts, so
    /// the two share no group or sortOrder sequence.
    /// </summary>
    [PhenomProperties("fr.high_temperature", isMapAlert: true, isPushAlert: true, isNotifyDefaultOn: true, isDisplayDefaultOn: true, isBypassDndDefaultOn: false, sortOrder: 6)]
    public bool IsFrHighTemperatureEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsFrHighTemperatureEnabled), true);
        set => SetSetting(nameof(IsFrHighTemperatureEnabled), value);
    }
}
    
public partial class FrThunderSevereAlerts : MapAndPushAlertGroupBase
{
    public FrThunderSevereAlerts(AlertUsageType usage, ISettingPersistence settingsManager, IClientSettings clientSettings, ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer) : base(usage, settingsManager, clientSettings, logger,
        stringResourceObtainer)
    {
    }

    /// <summary>
    /// Only the thunder/severe groups set isBypassDndDefaultOn to true; every other French phenom
    /// sets it to false.
    /// </summary>
    [PhenomProperties("fr.thunderstorm", isMapAlert: true, isPushAlert: true, isNotifyDefaultOn: true, isDisplayDefaultOn: true, isBypassDndDefaultOn: true, sortOrder: 1)]
    public bool IsFrThunderstormEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsFrThunderstormEnabled), true);
        set => SetSetting(nameof(IsFrThunderstormEnabled), value);
    }
    
    /// <summary>
    /// Wind shares the thunderstorm's do-not-disturb bypass default and takes sortOrder 2.
    /// </summary>
    [PhenomProperties("fr.wind", isMapAlert: true, isPushAlert: true, isNotifyDefaultOn: true, isDisplayDefaultOn: true, isBypassDndDefaultOn: true, sortOrder: 2)]
    public bool IsFrWindEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsFrWindEnabled), true);
        set => SetSetting(nameof(IsFrWindEnabled), value);
    }
}
    
public partial class FrWinterSnowFreezeAlerts : MapAndPushAlertGroupBase
{
    /// <summary>
    /// Two toggles with sortOrder 1 and 2; adding one here takes sortOrder 3.
    /// </summary>
    public FrWinterSnowFreezeAlerts(AlertUsageType usage, ISettingPersistence settingsManager, IClientSettings clientSettings, ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer) : base(usage, settingsManager, clientSettings,
        logger, stringResourceObtainer)
    {
    }

    [PhenomProperties("fr.snow_ice", isMapAlert: true, isPushAlert: true, isNotifyDefaultOn: true, isDisplayDefaultOn: true, isBypassDndDefaultOn: false, sortOrder: 1)]       
    public bool IsFrSnowIceEnabled
    {
        // Renaming this property changes the nameof key and leaves any value stored under the old
        // name unread.
        get => (bool)GetSettingWithDefault(nameof(IsFrSnowIceEnabled), true);
        set => SetSetting(nameof(IsFrSnowIceEnabled), value);
    }
    
    [PhenomProperties("fr.low_temperature", isMapAlert: true, isPushAlert: true, isNotifyDefaultOn: true, isDisplayDefaultOn: true, isBypassDndDefaultOn: false, sortOrder: 2)]
    public bool IsFrLowTemperatureEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsFrLowTemperatureEnabled), true);
        set => SetSetting(nameof(IsFrLowTemperatureEnabled), value);
    }
}
