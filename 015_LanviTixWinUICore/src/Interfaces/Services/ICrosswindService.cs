using LanviTix.Extensibility;

namespace LanviTix.WinUI.Core.Interfaces.Services;

/// <summary>
/// Runtime-information contract for the CrossWind background channel.
/// Exposes a coarse status the UI consumes.
/// </summary>
public interface ICrosswindService
{
    /// <summary>
    /// Current runtime status of the CrossWind channel (best-effort snapshot).
    /// </summary>
    CrosswindStatus Status { get; }

    /// <summary>
    /// Why the channel is in its current state.
    /// </summary>
    CrosswindIssue Issue { get; }

    /// <summary>
    /// The most recent received payload, or <c>null</c> until one arrives.
    /// </summary>
    CrosswindChannelPayload? Current { get; }

    /// <summary>
    /// UTC time of the last success, or <c>null</c> before any success.
    /// </summary>
    DateTimeOffset? LastSuccessUtc { get; }

    /// <summary>
    /// Raised when <see cref="Status"/> changes.
    /// </summary>
    event EventHandler<CrosswindStatus>? StatusChanged;

    /// <summary>
    /// Raised when a payload is received.
    /// </summary>
    event EventHandler<CrosswindChannelPayload>? ReportReceived;
}
