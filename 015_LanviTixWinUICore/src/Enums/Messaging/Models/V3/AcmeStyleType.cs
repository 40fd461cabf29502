/*
 * Styles with Unknown at -1; an unset value reads as info (0).
 */
namespace LanviTix.WinUI.Core.Enums.Messaging.Models.V3;

public enum AcmeStyleType {
    Unknown = -1,
    info,
    danger,
    warning,
    promo,
    plain,
    inverse
}
