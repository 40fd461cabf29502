/*
 * Map tool modes; None is 0, so an unset mode means no tool.
 */
namespace LanviTix.WinUI.Core;

public enum MapToolsModeEnum {
    None,
    Inspector,
    Range,
    Draw,
    VerticalSlice
}
