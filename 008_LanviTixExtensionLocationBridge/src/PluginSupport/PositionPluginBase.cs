using System.Text.Json.Nodes;
using LanviTix.Extension.LocationBridge.Crosswind;
using LanviTix.Extension.LocationBridge.Sources;
using LanviTix.Extensibility;

namespace LanviTix.Extension.LocationBridge.PluginSupport;

/// <summary>
/// Base for plugins that carry the position channel: the same feed plumbing as
/// <see cref="FeedPluginBase"/> plus the crosswind channel and its poller.
/// </summary>
/// <remarks>
/// The crosswind fields are read by <see cref="CrosswindConfigurationFields"/> when the configuration
/// is validated; the poller's reports are published on the crosswind channel.
/// </remarks>
public abstract class PositionPluginBase : FeedPluginBase
{
    /// <summary>
    /// Volatile because the poller reads this through its delegate on its own thread while the
    /// apply action swaps it.
    /// </summary>
    private volatile CrosswindEndpointConfig _crosswindConfig = CrosswindEndpointConfig.Default;

    /// <inheritdoc />
    protected sealed override string SourceStatusArea => "position";

    /// <inheritdoc />
    protected sealed override Action? ValidateConfiguration(JsonNode? configuration, IPluginHostContext host)
    {
        // Parsing happens here so a bad value throws during validation; nothing is applied until
        // the returned action runs.
        CrosswindEndpointConfig crosswind = CrosswindConfigurationFields.Read(configuration, GetType().Assembly,
            message => host.Logger.Information(message));
        return () =>
        {
            // Record equality compares every field, so only a real change of URL, window, interval
            // or key triggers an early poll.
            bool changed = crosswind != _crosswindConfig;
            _crosswindConfig = crosswind;
            if (changed) _crosswind?.PollSoon();                            // re-attach/re-key polls at once
        };
    }

    /// <inheritdoc />
    /// <remarks>
    /// Heading and formatting diagnostics are tied to the current source's events, so they are
    /// cleared before the new source is attached.
    /// </remarks>
    protected sealed override void OnSourceAttaching(ILocationSourceProvider source)
    {
        // Cleared before the new handlers attach, so the first fix from the new source never
        // carries the old heading.
        _lastHeading = null;                                                // a new source — its heading is separate
        lock (_positionGate)
        {
            _sourceStatus = null;
            _wrongFormat = false;
        }
        // Runs before the new handlers attach, so the poller never mixes the old source's position
        // or heading with the new one's.
        _crosswind?.ClearOwn();                                             // never borrow the old source's position/heading
        source.HeadingReceived += OnHeadingReceived;
        source.FixReceived += OnFixReceived;
        source.ParseError += OnSourceParseError;
    }

    /// <inheritdoc />
    protected sealed override void OnSourceDetached(ILocationSourceProvider source)
    {
        source.HeadingReceived -= OnHeadingReceived;
        source.FixReceived -= OnFixReceived;
        source.ParseError -= OnSourceParseError;
    }

    /// <inheritdoc />
    protected sealed override Task OnStartedAsync(IPluginHostContext host) => StartCrosswindAsync(host);

    /// <inheritdoc />
    protected sealed override Task OnStoppingAsync() => StopCrosswindAsync();

    /// <inheritdoc />
    protected sealed override void OnSourceStatusChanged(SourceStatus status)
    {
        // A fresh status from the source supersedes any wrong-format warning; both fields change
        // under the same lock that OnFixReceived reads.
        lock (_positionGate) { _sourceStatus = status; _wrongFormat = false; }
        base.OnSourceStatusChanged(status);
    }

    // ------------------------------------------------------------------ crosswind channel

    private async Task StartCrosswindAsync(IPluginHostContext host)
    {
        var crosswind = new CrosswindPoller(
            host.Settings,
            () => _crosswindConfig,
            message => host.Logger.Information(message));
        // Handlers attach before the poller is published to _crosswind and started, so the first
        // report or status is not lost.
        crosswind.ReportReady += OnCrosswindReport;
        crosswind.StatusChanged += OnCrosswindStatusChanged;
        _crosswind = crosswind;
        await crosswind.StartAsync(Lifetime);
    }

    private void OnCrosswindStatusChanged(object? sender, CrosswindWatchStatus status) =>
        ReportStatusAsync("crosswind", status.Level, status.IssueId, status.Text);

    /// <summary>
    /// The feed arrived but <b>wrong</b>: the source parsed nothing from it and carried on receiving.
    /// </summary>
    private void OnSourceParseError(object? sender, string line)
    {
        // Only the first non-blank character is quoted, e.g. "  $GPGGA..." reports '$'; an empty
        // or all-blank line reports '?'.
        string first = line.TrimStart();                                    // a captured line may keep the boundary blanks it arrived with
        string lead = first.Length > 0 ? first[0].ToString() : "?";
        // The flag lets the next parsed fix clear the warning (see OnFixReceived).
        lock (_positionGate) { _wrongFormat = true; }
        ReportStatusAsync("position",
            PluginStatusLevel.Yellow,
            PluginIssueIds.PositionWrongFormat,
            $"the feed is sending data in another format (lines begin with '{lead}') — check the source mode");
    }

    private async Task StopCrosswindAsync()
    {
        // The field is cleared before disposal so heading and fix handlers stop feeding a poller
        // that is shutting down.
        CrosswindPoller? crosswind = _crosswind;
        _crosswind = null;
        if (crosswind is null) return;
        crosswind.ReportReady -= OnCrosswindReport;
        crosswind.StatusChanged -= OnCrosswindStatusChanged;
        await crosswind.DisposeAsync();
    }

    private void OnCrosswindReport(object? sender, CrosswindChannelPayload payload) =>
        PublishAsync("crosswind", payload.ToJsonNode());

    // ------------------------------------------------------------------ own-ship reports

    private void OnHeadingReceived(object? sender, double heading)
    {
        _lastHeading = heading;
        _crosswind?.SetOwnHeading(heading);
    }

    private void OnFixReceived(object? sender, LocationFix fix)
    {
        // A non-positive accuracy is published as null (unknown) rather than zero.
        var payload = new PositionChannelPayload
        {
            Latitude = fix.Lat,
            Longitude = fix.Lon,
            HeadingTrue = _lastHeading,
            AccuracyMeters = fix.Accuracy > 0 ? fix.Accuracy : null,
            TimestampUtc = DateTimeOffset.UtcNow,
        };
        _crosswind?.SetOwnFix(fix.Lat, fix.Lon);
        PublishAsync("position", payload.ToJsonNode());
        SourceStatus? current;
        lock (_positionGate)
        {
            // Most fixes stop here; the status is re-reported only on the first good fix after a
            // parse error.
            if (!_wrongFormat) return;
            _wrongFormat = false;
            current = _sourceStatus;
        }
        // Restores the source's last status, or a generic receiving status when the source never
        // reported one.
        ReportSourceStatus(current ?? new SourceStatus(true, "receiving positions"));   // the feed arrived and parsed: the format issue is over
    }

    private readonly object _positionGate = new();
    private double? _lastHeading;

    private CrosswindPoller? _crosswind;
    private SourceStatus? _sourceStatus;
    private bool _wrongFormat;                                              // a feed arrived but none of it parses (see OnSourceParseError)
}
