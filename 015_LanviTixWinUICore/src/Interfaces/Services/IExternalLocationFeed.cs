using Acme.Core;

namespace LanviTix.WinUI.Core.Interfaces.Services;

/// <summary>
/// Source of device location / heading sourced outside the Microsoft device
/// Geolocator. Kept separate from <see cref="IDeviceGeolocatorService"/>.
/// </summary>
public interface IExternalLocationFeed
{
    /// <summary>Most recent externally-sourced position, or <c>null</c>.</summary>
    IPoint? CurrentLocationPoint { get; }

    /// <summary>UTC time of the last accepted external position, or <c>null</c> when none yet received.</summary>
    DateTimeOffset? LastPositionReceivedUtc { get; }

    /// <summary>
    /// Age after which the position is considered stale, or <c>null</c> when
    /// the feed does not track freshness.
    /// </summary>
    TimeSpan? PositionStaleAfter { get; }

    /// <summary>Runtime state of the feed itself.</summary>
    ExternalLocationFeedState State { get; }

    /// <summary>Most recent externally-sourced heading in degrees, or <c>null</c>.</summary>
    double? CurrentHeading { get; }

    /// <summary>Raised when a fresh position arrives.</summary>
    event EventHandler<IPoint>? PositionReceived;

    /// <summary>Raised when a fresh heading arrives (degrees).</summary>
    event EventHandler<double>? HeadingReceived;

    /// <summary>Raised when <see cref="State"/> changes.</summary>
    event EventHandler<ExternalLocationFeedState>? StateChanged;

    /// <summary>Starts the feed.</summary>
    Task StartAsync(CancellationToken cancellationToken = default);

    /// <summary>Stops the feed.</summary>
    Task StopAsync();
}
