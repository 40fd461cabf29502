/*
 * Pointer and reticle event kinds; None is 0 and so is the unset default.
 */
namespace LanviTix.WinUI.Core;

public enum GraphicEventType {
    None,
    Tapped,
    RightTapped,
    ReticleHovered,
    MouseHovered,
    LongPressed
}
