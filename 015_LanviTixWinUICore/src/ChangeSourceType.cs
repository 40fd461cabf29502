/*
 * Three change sources; None is 0, so an unset field reads as None.
 */
namespace LanviTix.WinUI.Core;

public enum ChangeSourceType {
    None,
    Tectonic,
    DisplayMap
}
