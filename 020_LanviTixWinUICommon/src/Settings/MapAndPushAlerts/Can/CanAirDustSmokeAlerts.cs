/*
 * Holds four on/off alert settings for one group. Each property carries a PhenomProperties
 * attribute with its phenom key, map and push flags, notify, display and do-not-disturb defaults,
 * and a sort order. Its value is read through the base class's GetSettingWithDefault and written
 * through SetSetting, keyed by the property's own name.
 */
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Settings.MapAndPushAlerts;
using WinRT;

namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can;

#pragma warning disable MVVMTK0033
#pragma warning disable CS0067

public partial class CanAirDustSmokeAlerts : MapAndPushAlertGroupBase
{
    /// <summary>
    /// Passes every dependency straight to the base group; no group-specific state is set up here.
    /// </summary>
    public CanAirDustSmokeAlerts(AlertUsageType usage, ISettingPersistence
        settingsManager, IClientSettings clientSettings, ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer)
        : base(usage, settingsManager, clientSettings, logger, stringResourceObtainer)
    {

    }

    /// <summary>
    /// This is the only phenom in the group with isDisplayDefaultOn set to false; the other three set
    /// it to true.
    /// </summary>
    [PhenomProperties("can.aqw", isMapAlert: true, isPushAlert: true, isNotifyDefaultOn: true, isDisplayDefaultOn: false, isBypassDndDefaultOn: false, sortOrder:1)]
    public bool IsCanAirQualityWarningEnabled
    {
        // The true passed here is the default for the stored enable flag and is separate from the
        // attribute's isDisplayDefaultOn false. Because nameof supplies the storage key, renaming
        // this property changes the key and leaves earlier stored values unread.
        get => (bool)GetSettingWithDefault(nameof(IsCanAirQualityWarningEnabled), true);
        set => SetSetting(nameof(IsCanAirQualityWarningEnabled), value);
    }

    [PhenomProperties("can.dsw", isMapAlert: true, isPushAlert: true, isNotifyDefaultOn: true, isDisplayDefaultOn: true, isBypassDndDefaultOn: false, sortOrder:2)]
    public bool IsCanDustStormWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanDustStormWarningEnabled), true);
        set => SetSetting(nameof(IsCanDustStormWarningEnabled), value);
    }

    [PhenomProperties("can.sas", isMapAlert: true, isPushAlert: true, isNotifyDefaultOn: true, isDisplayDefaultOn: true, isBypassDndDefaultOn: false, sortOrder:3)]
    public bool IsCanSpecialAirQualityStatementEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanSpecialAirQualityStatementEnabled), true);
        set => SetSetting(nameof(IsCanSpecialAirQualityStatementEnabled), value);
    }

    /// <summary>
    /// sortOrder runs 1 to 4 across the four properties in declaration order.
    /// </summary>
    [PhenomProperties("can.sgw", isMapAlert: true, isPushAlert: true, isNotifyDefaultOn: true, isDisplayDefaultOn: true, isBypassDndDefaultOn: false, sortOrder:4)]
    public bool IsCanSmogWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanSmogWarningEnabled), true);
        set => SetSetting(nameof(IsCanSmogWarningEnabled), value);
    }
}
