/*
 * Hurricane display kinds: Current (0) or Historical (1).
 */
namespace LanviTix.WinUI.Core;

public enum HurricaneDisplayType {
    Current,
    Historical
}
