/*
 * Theme choice: Dark (0), Light (1) or System (2).
 */
namespace LanviTix.WinUI.Core;

public enum Theme {
    Dark,
    Light,
    System
}
