/*
 * Kinds of metric adjustment; None is 0 and so is the unset default.
 */
namespace LanviTix.WinUI.Core;

public enum ModifyForMetricType {
    None,
    Temp,
    Knots,
    Inches
}
