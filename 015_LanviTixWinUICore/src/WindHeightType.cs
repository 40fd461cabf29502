/*
 * Wind height: Ground (0) or JetStream (1).
 */
namespace LanviTix.WinUI.Core;

public enum WindHeightType {
    Ground,
    JetStream
}
