/*
 * Exposes a single read-only AlertUsage value of type AlertUsageType.
 */
namespace LanviTix.WinUI.Core.Interfaces;

public interface IAlertUsageContainer {
    AlertUsageType AlertUsage { get; }
}
