/*
 * Presentation kinds; Unknown is -1, so an unset value reads as layer_banner (0).
 */
namespace LanviTix.WinUI.Core.Enums.Messaging.Models.V3;

public enum AcmePresentationV3Type {
    Unknown = -1,
    layer_banner,
    banner,
    modal
}
