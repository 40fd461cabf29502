/*
 * Tracks the ship's route from the supervisor's route channel and exposes it only while at least
 * one route publisher is engaged and none reports a problem. Payloads update the receive time and
 * the stored route, and both payloads and plugin state changes call Evaluate. Evaluate picks the
 * route to expose, stores it as current and raises RouteChanged only when it differs from the
 * previous one. Current and LastReceivedUtc are read under the same lock that OnPayload and
 * Evaluate write under.
 */
using System.Text.Json.Nodes;
using LanviTix.Extensibility;
using LanviTix.Extensibility.Hosting.Supervision;
using LanviTix.WinUI.Core.Interfaces.Services;

namespace LanviTix.Extension.LocationFeed
{
    /// <summary>
    /// Follows the ship's route published by the supervised plugins — plugin-owned, like the
    /// crosswind report of <see cref="PluginCrosswindWatch"/>.
    /// </summary>
    public sealed class PluginShipRouteWatch : IShipRouteWatch
    {
        private readonly PluginSupervisor _supervisor;
        private readonly Action<string>? _log;

        private IDisposable? _subscription;
        private bool _watchingPluginState;
        /// <summary>
        /// Last route received, or null after a payload without one or after every publisher left;
        /// kept while a publisher is broken so it can reappear once that publisher works again.
        /// </summary>
        private RouteChannelPayload? _latest;
        /// <summary>
        /// The route last exposed to callers; it is null while a publisher reports a problem even
        /// if _latest holds a route.
        /// </summary>
        private RouteChannelPayload? _current;
        /// <summary>
        /// Updated for every mappable payload, including ones that carry no route.
        /// </summary>
        private DateTimeOffset? _lastReceivedUtc;
        private readonly object _gate = new object();

        /// <summary>Creates the watch over <paramref name="supervisor"/>.</summary>
        public PluginShipRouteWatch(PluginSupervisor supervisor, Action<string>? log = null)
        {
            _supervisor = supervisor;
            _log = log;
        }

        /// <inheritdoc />
        public RouteChannelPayload? Current
        {
            get { lock (_gate) return _current; }
        }

        /// <inheritdoc />
        public DateTimeOffset? LastReceivedUtc
        {
            get { lock (_gate) return _lastReceivedUtc; }
        }

        /// <inheritdoc />
        public event EventHandler<RouteChannelPayload?>? RouteChanged;

        /// <inheritdoc />
        public Task StartAsync(CancellationToken cancellationToken = default)
        {
            lock (_gate)
            {
                _subscription ??= _supervisor.GetChannel("route").Subscribe(OnPayload);

                if (!_watchingPluginState)
                {
                    _supervisor.PluginStateChanged += OnPluginStateChanged;
                    _watchingPluginState = true;
                }
            }

            return Task.CompletedTask;
        }

        /// <inheritdoc />
        public Task StopAsync()
        {
            Stop();
            return Task.CompletedTask;
        }

        private void Stop()
        {
            lock (_gate)
            {
                _subscription?.Dispose();
                _subscription = null;

                if (_watchingPluginState)
                {
                    _supervisor.PluginStateChanged -= OnPluginStateChanged;
                    _watchingPluginState = false;
                }
            }
        }

        /// <inheritdoc />
        public void Dispose() => Stop();

        private void OnPayload(JsonNode? payloadNode)
        {
            RouteChannelPayload? payload = RouteChannelPayload.FromJsonNode(payloadNode);
            if (payload is null)
            {
                Log("dropped unmappable route payload");
                return;
            }

            lock (_gate)
            {
                _lastReceivedUtc = payload.ReceivedUtc;
                // A payload without a route clears the stored one rather than being ignored.
                _latest = payload.HasRoute ? payload : null;
            }

            Evaluate();
        }

        private void OnPluginStateChanged(object? sender, PluginRuntimeInfo info)
        {
            // A publisher may have changed state: re-evaluate the route.
            Evaluate();
        }

        private void Evaluate()
        {
            // Problems of the route publishers are looked up under the "feed" area.
            IReadOnlyList<PluginRuntimeInfo> engaged = _supervisor.EngagedPublishersOf("route");
            (PluginRuntimeInfo Plugin, PluginStatusPayload Status)? notWorking =
                PluginAreaStatuses.NotWorking(engaged, "feed");

            RouteChannelPayload? next;
            string reason;
            lock (_gate)
            {
                if (engaged.Count == 0)
                {
                    // Losing every publisher forgets the stored route, so a returning publisher
                    // must send a new one before a route shows again.
                    _latest = null;
                    reason = "no plugin is publishing the route any more";
                }
                else if (notWorking is { } broken)
                {
                    // The reason only reaches the log when the exposed route is null; with healthy
                    // publishers, null means the last payload had no route.
                    reason = $"{broken.Plugin.DisplayName} is not getting the ship's document [issue {broken.Status.IssueId}]";
                }
                else
                {
                    reason = "the ship has no route";
                }

                // A broken publisher hides the route without discarding it: stored route plus a
                // reported issue gives null and RouteChanged(null), and once the issue clears the
                // stored route is exposed again.
                next = notWorking is null ? _latest : null;

                // Two nulls count as unchanged; otherwise SameRouteAs decides, so a repeated
                // payload with the same route raises nothing.
                bool unchanged = next is null ? _current is null : next.SameRouteAs(_current);
                _current = next;

                if (unchanged)
                    return;
            }

            Log(next is null
                ? $"route: none ({reason})"
                : $"route: {next.Waypoints.Count} waypoints{(next.Destination?.Code is { } code ? " to " + code : string.Empty)}");

            // Raised after the lock is released, with the value just stored, so handlers get this
            // route even if Current changes again meanwhile.
            RouteChanged?.Invoke(this, next);
        }

        private void Log(string message) => _log?.Invoke($"[PluginShipRouteWatch] {message}");
    }
}
