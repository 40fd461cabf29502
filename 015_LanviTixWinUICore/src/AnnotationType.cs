/*
 * Named annotation kinds, numbered by declaration order from range_folded (0) to topped (8).
 */
namespace LanviTix.WinUI.Core;

public enum AnnotationType {
    range_folded,
    trace,
    light,
    moderate,
    heavy,
    extreme,
    mixed,
    snow,
    topped
}
