/*
 * Position warning state in which None is 0 and the default, followed by NeverReceived and Stale.
 */
namespace LanviTix.WinUI.Core.Models
{
    public enum PositionWarning
    {
        None,
        NeverReceived,
        Stale
    }
}
