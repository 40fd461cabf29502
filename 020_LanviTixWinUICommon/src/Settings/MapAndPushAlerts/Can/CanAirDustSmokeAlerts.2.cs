/*
 * Part of the Canadian air quality alert group: the constructor hands every dependency to
 * MapAndPushAlertGroupBase, and one bool property exposes a stored setting.
 */
namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can;

using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;

public partial class CanAirDustSmokeAlerts : MapAndPushAlertGroupBase
{
    public CanAirDustSmokeAlerts(
        AlertUsageType usage,
        ISettingPersistence settingsManager,
        IClientSettings clientSettings,
        ILanviTixLogger logger,
        IStringResourceObtainer stringResourceObtainer
    )
        : base(usage, settingsManager, clientSettings, logger, stringResourceObtainer) { }

    /// <summary>
    /// Map and push alert, notify and display on, no do-not-disturb bypass, sort order 1; the
    /// getter passes true as its default.
    /// </summary>
    [PhenomProperties("can.asw", true, true, true, true, false, 1)]
    public bool IsCanAirStagnationWarningEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsCanAirStagnationWarningEnabled), true);
        set => SetSetting(nameof(IsCanAirStagnationWarningEnabled), value);
    }
}
