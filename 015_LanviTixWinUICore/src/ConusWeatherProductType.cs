/*
 * Two product kinds; Default is 0, which is the value of an unset field.
 */
namespace LanviTix.WinUI.Core;

public enum ConusWeatherProductType {
    Default,
    WetPatch
}
