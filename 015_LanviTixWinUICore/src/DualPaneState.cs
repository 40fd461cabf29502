/*
 * Dual-pane states; Off is 0, so an unset value reads as Off.
 */
namespace LanviTix.WinUI.Core;

public enum DualPaneState {
    Off,
    Linked,
    Unlinked
}
