/*
 * Alert lifecycle status in which None is 0 and is the value when unset.
 */
namespace TectonicWinUI.Enums.Alerts
{
    public enum AlertStatus
    {
        None,

        Issued,

        Updated,

        Canceled,

        Expired
    }
}
