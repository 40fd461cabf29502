/*
 * Exposes the map alert and push alert settings held by the owner.
 */
namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts;

public interface IAlertSettingsOwner
{
    MapPushAlerts MapAlerts { get; }
    PushAlerts PushAlerts { get; }
}
