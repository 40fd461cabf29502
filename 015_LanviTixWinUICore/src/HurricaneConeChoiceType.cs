/*
 * Two cone choices; Probability is 0 and so is the default.
 */
namespace LanviTix.WinUI.Core;

public enum HurricaneConeChoiceType {
    Probability,
    SpeedForecast
}
