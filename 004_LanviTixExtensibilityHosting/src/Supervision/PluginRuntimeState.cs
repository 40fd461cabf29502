namespace LanviTix.Extensibility.Hosting.Supervision;

/// <summary>
/// The host-owned lifecycle of one plugin process (§12.3.3). Distinct from operator selection
/// (disabled/enabled), trust eligibility, process life, logical activation, and configuration
/// completeness — though <see cref="Starting"/>/<see cref="Running"/> combine process and
/// activation depending on the plugin's declared <c>ActivationModel</c> (§14.5.8).
/// </summary>
public enum PluginRuntimeState
{
    /// <summary>
    /// NotLoaded is the default value, so a plugin with no recorded state reads as not loaded.
    /// </summary>
    NotLoaded,
    Disabled,
    NeedsConfiguration,
    Starting,
    Running,
    Restarting,
    FailedInitialization,
    Faulted,
    CircuitOpen,
    Stopped,
    Deactivated,
}
