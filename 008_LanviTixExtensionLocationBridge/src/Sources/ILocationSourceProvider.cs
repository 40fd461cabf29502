using System;
using System.Threading;
using System.Threading.Tasks;

namespace LanviTix.Extension.LocationBridge.Sources;

/// <summary>
///     Where location fixes come from. Consumers subscribe to these events so the
///     source can be swapped without touching them.
/// </summary>
public interface ILocationSourceProvider : IAsyncDisposable {
    /// <summary>One-line description for logs/UI — e.g. <c>"SimConnect: &lt;adapter&gt;"</c>.</summary>
    string Description { get; }

    /// <summary>State/connection transitions.</summary>
    event EventHandler<SourceStatus>? StatusChanged;

    /// <summary>Non-fatal parse problems in the upstream protocol.</summary>
    event EventHandler<string>? ParseError;

    /// <summary>Activity marker — fires on inbound traffic/heartbeats.</summary>
    event EventHandler? Progress;

    /// <summary>Every received position fix.</summary>
    event EventHandler<LocationFix>? FixReceived;

    /// <summary>Heading updates.</summary>
    event EventHandler<double>? HeadingReceived;

    /// <summary>The current position fix, or <c>null</c> before the first one arrives.</summary>
    LocationFix? CurrentFix { get; }

    /// <summary>
    /// Fixes and status transitions are reported through the events above, so subscribers should
    /// attach before starting to see the first ones.
    /// </summary>
    Task StartAsync(CancellationToken cancellationToken = default);
    /// <summary>
    /// Being IAsyncDisposable, a provider is also released through DisposeAsync; stopping alone
    /// does not dispose it.
    /// </summary>
    Task StopAsync();
}
