/*
 * Metric (0) or Imperial (1); an unset value reads as Metric.
 */
namespace LanviTix.WinUI.Core;

public enum MeasurementSystemType {
    Metric,
    Imperial
}
