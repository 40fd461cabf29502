namespace LanviTix.WinUI.Core;

/// <summary>
/// Values are fixed explicitly; keep them stable if they are stored.
/// </summary>
public enum AlertUsageType
{
    None = 0,
    MapPolygons = 1,
    PushNotifications = 2,
    /// <summary>
    /// Both uses at once.
    /// </summary>
    MapAndPush = MapPolygons | PushNotifications,
}
