/*
 * Declares three hotspot alert switches for one alert usage. Each property carries a
 * PhenomPropertiesAttribute that the base class finds by reflection to track changes, list default
 * keys and match incoming keys. Each property reads and writes through the base, which prefixes
 * the stored key with the usage name.
 */
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;

namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts;

public class HotspotsAlerts : MapAndPushAlertGroupBase
{
    public HotspotsAlerts(AlertUsageType usage, ISettingPersistence settingPersistence, IClientSettings clientSettings, ILanviTixLogger logger,
        IStringResourceObtainer stringResourceObtainer)
        : base(usage, settingPersistence, clientSettings, logger, stringResourceObtainer)
    {
    }

    [PhenomProperties("hotspots.3", false, true, false, true, false, 1)]
    public bool IsHotspots3Enabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsHotspots3Enabled), false);
        set => SetSetting(nameof(IsHotspots3Enabled), value);
    }

    [PhenomProperties("hotspots.4", false, true, false, true, false, 2)]
    public bool IsHotspots4Enabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsHotspots4Enabled), false);
        set => SetSetting(nameof(IsHotspots4Enabled), value);
    }
    [PhenomProperties("hotspots.5", false, true, true, true, false, 3)]
    public bool IsHotspots5Enabled
    {
        // Unlike the other two switches, this one is on when nothing has been stored yet.
        get => (bool)GetSettingWithDefault(nameof(IsHotspots5Enabled), true);
        set => SetSetting(nameof(IsHotspots5Enabled), value);
    }
}
