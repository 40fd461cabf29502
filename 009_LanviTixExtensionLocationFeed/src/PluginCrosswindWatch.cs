/*
 * Tracks crosswind reports from a supervisor channel and derives a crosswind status from the
 * settings switch, the engaged publishers, their reported problems and the latest stored report.
 * StartAsync subscribes to the crosswind channel and to plugin state changes. Each mappable
 * payload is stored as the latest report and raises ReportReceived. Payloads and state changes
 * both lead to RaiseStatusIfChanged, which compares a fresh Evaluate result with the last status
 * and issue it raised and fires StatusChanged only on a difference, unless forced. Status and
 * Issue recompute Evaluate on every read.
 */
using System.Text.Json.Nodes;
using LanviTix.Extensibility;
using LanviTix.Extensibility.Hosting.Supervision;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;

namespace LanviTix.Extension.LocationFeed
{
    /// <summary>
    /// Follows crosswind reports from the supervised plugins that publish them.
    /// </summary>
    public sealed class PluginCrosswindWatch : ICrosswindWatch
    {
        private readonly PluginSupervisor _supervisor;
        private readonly IClientSettings _settings;
        private readonly Action<string>? _log;

        /// <summary>
        /// Non-null while subscribed; disposing it ends payload delivery.
        /// </summary>
        private IDisposable? _subscription;
        /// <summary>
        /// Keeps repeated starts from attaching the state-changed handler twice.
        /// </summary>
        private bool _watchingPluginState;
        /// <summary>
        /// Only ever overwritten by a mappable payload, never cleared, so after a stop and restart
        /// the old report still counts until a new one arrives.
        /// </summary>
        private CrosswindChannelPayload? _latest;
        /// <summary>
        /// Starts at the enum's default value, so a first evaluation equal to that default and with
        /// no issue raises nothing unless forced.
        /// </summary>
        private CrosswindStatus _lastRaised;
        private CrosswindIssue? _lastRaisedIssue;
        private readonly object _gate = new object();

        /// <summary>Creates the watch over <paramref name="supervisor"/> and <paramref name="settings"/> (the switch).</summary>
        public PluginCrosswindWatch(PluginSupervisor supervisor, IClientSettings settings, Action<string>? log = null)
        {
            _supervisor = supervisor;
            _settings = settings;
            _log = log;
        }

        /// <inheritdoc />
        public bool IsEnabled => _settings.ExternalLocationCrosswindEnabled && _supervisor.HasInstalledPublisher("crosswind");

        /// <inheritdoc />
        public CrosswindStatus Status => Evaluate().Status;

        /// <inheritdoc />
        public CrosswindIssue? Issue => Evaluate().Issue;

        /// <summary>The latest crosswind report seen from a plugin, or null if none yet.</summary>
        public CrosswindChannelPayload? Current => _latest;

        /// <inheritdoc />
        public DateTimeOffset? LastSuccessUtc => _latest?.ReceivedUtc;

        /// <inheritdoc />
        public event EventHandler<CrosswindStatus>? StatusChanged;

        /// <summary>
        /// Raised on every received report, even when the crosswind status itself does not change.
        /// </summary>
        public event EventHandler<CrosswindChannelPayload>? ReportReceived;

        /// <inheritdoc />
        public Task StartAsync(CancellationToken cancellationToken = default)
        {
            lock (_gate)
            {
                // ??= makes repeated starts keep the existing subscription instead of subscribing
                // again.
                _subscription ??= _supervisor.GetChannel("crosswind")
                    .Subscribe(OnPayload);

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
        public Task SetEnabledAsync(bool enabled)
        {
            // Writing the setting changes IsEnabled at once, and Evaluate reads it on the very
            // next call.
            _settings.ExternalLocationCrosswindEnabled = enabled;
            Log(enabled
                ? "crosswind watch switched on — the position plugins poll"
                : "crosswind watch switched off — the position plugins stop polling");
            // Forced so subscribers hear about the switch even when the status is unchanged, e.g.
            // switching on while no crosswind publisher is installed still yields Disabled but
            // raises StatusChanged.
            RaiseStatusIfChanged(force: true);

            return Task.CompletedTask;
        }

        /// <inheritdoc />
        public void Dispose() => Stop();

        private void OnPayload(JsonNode? payloadNode)
        {
            CrosswindChannelPayload? payload = CrosswindChannelPayload.FromJsonNode(payloadNode);
            // An unmappable payload leaves the previously stored report in place.
            if (payload is null)
            {
                Log("dropped unmappable crosswind payload");
                return;
            }

            // An empty series is still kept as the latest report; it maps to NoCoverage, not
            // Unknown.
            _latest = payload;

            Log(payload.Series.Count == 0
                ? "crosswind: no forecast covers this position"
                : $"crosswind: {payload.Series.Count} intervals, risk level {payload.MaxRiskLevel}");

            // ReportReceived fires before the status check, so its handlers see the new report
            // before any StatusChanged.
            ReportReceived?.Invoke(this, payload);
            RaiseStatusIfChanged();
        }

        /// <summary>
        /// Any plugin's state change triggers a re-evaluation; results that match the last raised
        /// pair are filtered out downstream.
        /// </summary>
        private void OnPluginStateChanged(object? sender, PluginRuntimeInfo info) => RaiseStatusIfChanged();

        private void RaiseStatusIfChanged(bool force = false)
        {
            // Evaluation runs outside the lock; only the compare-and-record of the last raised
            // pair is locked.
            var evaluated = Evaluate();
            CrosswindStatus raised = evaluated.Status;
            CrosswindIssue? issue = evaluated.Issue;

            bool issueChanged;
            lock (_gate)
            {
                // A changed issue alone is enough to raise, so a publisher switching from one
                // problem to another raises Problem again.
                issueChanged = issue != _lastRaisedIssue;
                if (!force && raised == _lastRaised && !issueChanged)
                    return;

                _lastRaised = raised;
                _lastRaisedIssue = issue;
            }

            // The issue is logged only when it changes, so a forced raise with the same issue logs
            // nothing.
            if (issueChanged)
            {
                Log(issue is null
                    ? "crosswind: the supplying plugin no longer reports a problem"
                    : $"crosswind: \"{issue.PluginId}\" reports issue {issue.IssueId}: {issue.Text}");
            }

            StatusChanged?.Invoke(this, raised);
        }

        private (CrosswindStatus Status, CrosswindIssue? Issue) Evaluate()
        {
            // The order of checks sets precedence: switch and installed publisher first, then
            // engaged publishers, then reported problems, then the stored report.
            if (!IsEnabled)
                return (CrosswindStatus.Disabled, null);

            var engaged = _supervisor.EngagedPublishersOf("crosswind");
            if (engaged.Count == 0)
                return (CrosswindStatus.NoPublisher, null);

            // A publisher's reported problem outranks any stored report, so stale data is never
            // shown as Ok.
            var broken = PluginAreaStatuses.NotWorking(engaged, "crosswind");
            if (broken is not null)
            {
                (PluginRuntimeInfo info, PluginStatusPayload status) = broken.Value;

                return (
                    CrosswindStatus.Problem,
                    new CrosswindIssue(status.IssueId, status.IssueText, info.PluginId, info.DisplayName));
            }

            // Read once into a local so the null check and the series count use the same report
            // even if a payload arrives meanwhile.
            CrosswindChannelPayload? latest = _latest;
            if (latest is null)
                return (CrosswindStatus.Unknown, null);

            // A report with zero intervals gives NoCoverage and one with any intervals gives Ok,
            // whatever its risk level.
            return (
                latest.Series.Count == 0 ? CrosswindStatus.NoCoverage : CrosswindStatus.Ok,
                null);
        }

        private void Log(string message) => _log?.Invoke($"[PluginCrosswindWatch] {message}");
    }
}
