/*
 * Four cloud display modes; Normal is 0 and is the unset default.
 */
namespace LanviTix.WinUI.Core;

public enum CloudModeEnum {
    Normal,
    Aviation,
    Rainbow,
    WaterVapor
}
