/*
 * Three emphasis kinds with the implicit values Pds 0, Emergency 1 and Destructive 2.
 */
namespace LanviTix.WinUI.Core.Models.Alerts
{
    public enum AlertEmphasis
    {
        Pds,
        Emergency,
        Destructive
    }
}
