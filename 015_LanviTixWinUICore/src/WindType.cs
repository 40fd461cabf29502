/*
 * Three wind styles; Noaa is 0 and so is the default.
 */
namespace LanviTix.WinUI.Core;

public enum WindType {
    Noaa,
    GreenRed,
    BlueRed
}
