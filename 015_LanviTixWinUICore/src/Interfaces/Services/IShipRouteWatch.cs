using LanviTix.Extensibility;

namespace LanviTix.WinUI.Core.Interfaces.Services
{
    /// <summary>
    /// Watches a route channel and publishes its latest payload; Current and LastReceivedUtc are
    /// nullable because nothing may have arrived yet.
    /// </summary>
    public interface IShipRouteWatch
    {
        /// <summary>
        /// Fires when a new route payload arrives. Arg is <c>null</c> when the route
        /// is cleared (silence, departure, or manual delete).
        /// </summary>
        event EventHandler<RouteChannelPayload?> RouteChanged;

        /// <summary>Latest route payload, or <c>null</c> if the app has no factual route right now.</summary>
        RouteChannelPayload? Current { get; }

        /// <summary>When the app last received anything from the route channel.</summary>
        DateTimeOffset? LastReceivedUtc { get; }

        /// <summary>
        /// The token is optional; by default the watch runs until StopAsync.
        /// </summary>
        Task StartAsync(CancellationToken cancellationToken = default);
        Task StopAsync();
    }
}
