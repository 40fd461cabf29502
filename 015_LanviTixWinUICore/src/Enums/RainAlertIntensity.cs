/*
 * Rain intensities from None (0) up to Heavy (5), in declaration order.
 */
namespace LanviTix.WinUI.Core.Enums;

public enum RainAlertIntensity {
    None,
    Indeterminate,
    Drizzle,
    Light,
    Moderate,
    Heavy
}
