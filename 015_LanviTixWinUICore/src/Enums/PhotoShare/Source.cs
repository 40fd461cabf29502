/*
 * Photo origins with explicit values; Unknown is 0 and so is the unset default.
 */
namespace LanviTix.WinUI.Core.Enums.PhotoShare;

public enum Source {
    Unknown = 0,
    Camera = 1,
    DeviceRoll = 2
}
