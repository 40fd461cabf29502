/*
 * Location accuracy levels, with Manual last at 4.
 */
namespace LanviTix.WinUI.Core;

public enum LocationAccuracy {
    Unknown,
    Low,
    Medium,
    High,
    Manual
}
