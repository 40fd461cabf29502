using System.Text.Json.Nodes;

using LanviTix.Extensibility.Hosting.Discovery;
using LanviTix.Extensibility.Hosting.Transport;

namespace LanviTix.Extensibility.Hosting.Supervision;

/// <summary>
/// Per-plugin restart policy (§9.5 #20, §22.11). The default, <see cref="Automatic"/>, makes no
/// policy decision of its own — it only hands control back to the host after a bounded
/// backoff; whether a fresh instance comes up is the host's decision, via
/// <see cref="PluginSupervisor.RestartAsync"/> or <see cref="PluginSupervisor.StartAsync"/>.
/// </summary>
public enum PluginRestartMode
{
    /// <summary>
    /// Automatic is the first member and so the default value of the enum; reordering would change
    /// what an unset policy means.
    /// </summary>
    Automatic,
    ManualOnly,
    DisableOnFirstFailure,
}
