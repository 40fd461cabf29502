using System.Collections.Generic;
using LanviTix.Extensibility.Hosting.Trust;

namespace LanviTix.Extensibility.Hosting.Discovery;

/// <summary>A plugin package found on disk, with its discovery state.</summary>
public sealed class DiscoveredPlugin
{
    /// <summary>The package directory.</summary>
    public required string Directory { get; init; }

    /// <summary>The discovery state.</summary>
    public required PluginDiscoveryState State { get; init; }

    /// <summary>Present when the manifest parsed.</summary>
    public PluginManifest? Manifest { get; init; }

    /// <summary>Per-package problems.</summary>
    public required IReadOnlyList<string> Problems { get; init; }

    /// <summary>The trust verdict when the manifest parsed and trust was evaluated.</summary>
    public PluginTrustResult? Trust { get; init; }

    /// <summary>True for packages that may be registered.</summary>
    public bool IsEligible => State == PluginDiscoveryState.Eligible;
}
