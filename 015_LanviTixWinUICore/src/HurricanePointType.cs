/*
 * Track point kinds in order: prior point, storm point, then future path point.
 */
namespace LanviTix.WinUI.Core;

public enum HurricanePointType {
    PriorPoint,
    StormPoint,
    FuturePathPoint
}
