/*
 * Declares counting available monitors, detecting and recording count changes, and checking where
 * the app window sits among the monitors.
 */
namespace LanviTix.WinUI.Core.Interfaces.Services;

public interface IDisplayMonitorManager
{
    void CheckMonitorCountChanges();

    int GetAvailableMonitorAmount();

    bool HasMonitorCountChanged();

    void UpdateDisplayMonitorCount();

    void CheckAppWindowVisibilityOnRealMonitors();
}
