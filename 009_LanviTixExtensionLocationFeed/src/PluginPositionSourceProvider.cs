/*
 * Adapts the supervisor's position channel into a location source. StartAsync subscribes, and each
 * mappable payload raises a heading when it carries one, then a fix built from latitude, longitude
 * and accuracy. StopAsync and DisposeAsync drop the subscription. The Progress and StatusChanged
 * events accept handlers but never raise them.
 */
using System.Text.Json.Nodes;
using LanviTix.Extension.LocationBridge.Sources;
using LanviTix.Extensibility;
using LanviTix.Extensibility.Hosting.Supervision;

namespace LanviTix.Extension.LocationFeed
{
    /// <summary>
    /// <see cref="ILocationSourceProvider"/> for the plugin-published <c>position</c> stream,
    /// bridged from the plugin contract into the client's source boundary.
    /// </summary>
    public sealed class PluginPositionSourceProvider(
        PluginSupervisor supervisor,
        Action<string>? log = null) : ILocationSourceProvider
    {
        private readonly PluginSupervisor _supervisor = supervisor;
        private readonly Action<string>? _log = log;
        /// <summary>
        /// Set and cleared only under the lock, so starting twice keeps a single subscription.
        /// </summary>
        private IDisposable? _subscription;
        /// <summary>
        /// The last fix delivered; stopping does not reset it.
        /// </summary>
        private LocationFix? _current;
        private readonly object _gate = new object();

        /// <inheritdoc />
        public string Description => "plugin://position";

        /// <inheritdoc />
        public LocationFix? CurrentFix => _current;

        /// <inheritdoc />
        public event EventHandler<LocationFix>? FixReceived;

        /// <inheritdoc />
        public event EventHandler<double>? HeadingReceived;

        /// <inheritdoc />
        public event EventHandler<string>? ParseError;

        /// <inheritdoc />
        public event EventHandler? Progress
        {
            add { }
            remove { }
        }

        /// <inheritdoc />
        public event EventHandler<SourceStatus>? StatusChanged
        {
            add { }
            remove { }
        }

        /// <inheritdoc />
        public Task StartAsync(CancellationToken cancellationToken = default)
        {
            lock (_gate)
            {
                _subscription ??= _supervisor.GetChannel("position")
                    .Subscribe(OnPayload);
            }

            // No asynchronous work is done, so the returned task is already complete.
            return Task.CompletedTask;
        }

        /// <inheritdoc />
        public Task StopAsync()
        {
            lock (_gate)
            {
                _subscription?.Dispose();
                _subscription = null;
            }

            return Task.CompletedTask;
        }

        /// <inheritdoc />
        public async ValueTask DisposeAsync() => await StopAsync();

        private void OnPayload(JsonNode? payloadNode)
        {
            PositionChannelPayload? payload = PositionChannelPayload.FromJsonNode(payloadNode);
            if (payload is null)
            {
                _log?.Invoke("[PluginPositionSourceProvider] dropped unmappable position payload");
                return;
            }

            // The heading is raised before the fix, so a fix handler already has the heading from
            // the same payload.
            if (payload.HeadingTrue is { } heading)
                HeadingReceived?.Invoke(this, heading);

            // A missing accuracy becomes 0 rather than being left out.
            var fix = new LocationFix(payload.Latitude, payload.Longitude, payload.AccuracyMeters ?? 0);
            _current = fix;
            FixReceived?.Invoke(this, fix);
        }
    }
}
