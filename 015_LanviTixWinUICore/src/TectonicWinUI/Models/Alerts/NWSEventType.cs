/*
 * Two event kinds, with Warning as 0 and therefore the default.
 */
namespace TectonicWinUI.Models.Alerts
{
    public enum NWSEventType
    {
        Warning,
        Watch
    }
}
