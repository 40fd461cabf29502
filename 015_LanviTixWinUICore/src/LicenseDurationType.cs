/*
 * License durations; None is 0 and so is the unset default.
 */
namespace LanviTix.WinUI.Core;

public enum LicenseDurationType {
    None,
    Durable,
    Monthly,
    Yearly
}
