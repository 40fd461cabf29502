using System.Threading.Channels;

using LanviTix.Extensibility;
using LanviTix.Extension.LocationBridge.PluginSupport;

namespace LanviTix.Extension.LocationBridge.Crosswind;

/// <summary>
/// The background half of crosswind polling: while the switch is on, it asks the crosswind endpoint about
/// the own aircraft's position, heading included, and hands every answer on.
///
/// The loop polls on a timer whose interval comes from the configuration, and re-requests after a short settle
/// when the request inputs change. The heading is decided by CrosswindHeadingResolver.
///
/// Position comes from the plugin's own direct fix first, then the app's current location setting.
/// </summary>
public sealed class CrosswindPoller : IAsyncDisposable
{
    public const string EnabledSetting = "ExternalLocationCrosswindEnabled";
    public const string CurrentLocationPointSetting = "CurrentLocationPoint";
    public const string HeadingSetting = "Heading";
    public const string FixedLocationPointSetting = "FixedLocationPoint";
    public const string FixedLocationHeadingSetting = "FixedLocationHeading";
    public const string IsFixedLocationEnabledSetting = "IsFixedLocationEnabled";

    /// <summary>The settings the request inputs are read from — registered up front.</summary>
    public static readonly IReadOnlyList<string> SettingsRead =
    [
        CurrentLocationPointSetting, HeadingSetting,
        FixedLocationPointSetting, FixedLocationHeadingSetting, IsFixedLocationEnabledSetting,
        EnabledSetting,
    ];

    /// <summary>
    /// How long to wait after the inputs change before asking again, so that a burst of changes becomes one
    /// request. A change that arrives while the settle is running is not lost: whatever the inputs are when it
    /// elapses is what gets requested.
    /// </summary>
    public static readonly TimeSpan RepollDelay = TimeSpan.FromMilliseconds(300);

    public static readonly CrosswindWatchStatus SwitchedOff =
        new(PluginStatusLevel.Green, 0, "Crosswind Watch is off");

    public static readonly CrosswindWatchStatus ForecastReceived =
        new(PluginStatusLevel.Green, 0, "Crosswind forecast received");

    public static readonly CrosswindWatchStatus NoCoverage =
        new(PluginStatusLevel.Green, 0, "No crosswind forecast covers this position");

    public static readonly CrosswindWatchStatus WaitingForPosition =
        new(PluginStatusLevel.Yellow, 2006, "Waiting for a position to ask the crosswind service about");

    private sealed record OwnPosition(bool HasFix, double Lat, double Lon, double? Heading)
    {
        /// <summary>
        /// HasFix false marks "no position"; its zero coordinates are never used for a request.
        /// </summary>
        public static readonly OwnPosition None = new(false, 0, 0, null);
    }

    private readonly IPluginSettings _settings;
    private readonly Func<CrosswindEndpointConfig> _configFactory;
    private readonly Action<string>? _log;
    private readonly CrosswindEndpointClient _client;

    /// <summary>
    /// Guards _own, _status, _loop, _loopCts, _started and _lifetime; never held across an await.
    /// </summary>
    private readonly object _gate = new();

    // Immutable once published, and taken as a snapshot at the top of each iteration.
    private OwnPosition _own = OwnPosition.None;

    // Linked to the host lifetime at StartAsync. The loop CTS is linked to it and is torn down and rebuilt
    // across a switch-off, under the lifecycle gate together with the loop task.
    private CancellationTokenSource? _lifetime;
    private CancellationTokenSource? _loopCts;
    private Task? _loop;
    private bool _started;
    /// <summary>
    /// 0 or 1, switched only through Interlocked so dispose runs once.
    /// </summary>
    private int _disposed;

    private CrosswindChannelPayload? _latest;
    private CrosswindWatchStatus _status;
    /// <summary>
    /// Touched only from the loop task, which runs one poll at a time.
    /// </summary>
    private int _failuresInARow;

    // Serializes the loop lifecycle, so that starting and stopping the loop never interleave.
    private readonly SemaphoreSlim _lifecycleGate = new(1, 1);

    // A pending "the inputs changed, ask again". Pokes coalesce into one.
    private readonly Channel<bool> _poke = Channel.CreateBounded<bool>(new BoundedChannelOptions(1)
    {
        FullMode = BoundedChannelFullMode.DropWrite,
        SingleReader = true,
    });

    public CrosswindPoller(
        IPluginSettings settings, Func<CrosswindEndpointConfig> configFactory,
        Action<string>? log = null, HttpMessageHandler? handler = null)
    {
        _settings = settings;
        _configFactory = configFactory;
        _log = log;
        _client = new CrosswindEndpointClient(handler);
    }

    /// <summary>A fresh wind payload is up.</summary>
    public event EventHandler<CrosswindChannelPayload>? ReportReady;

    /// <summary>Raised when the poll's own outcome changes — not per tick.</summary>
    public event EventHandler<CrosswindWatchStatus>? StatusChanged;

    /// <summary>Where the poller is — and why, when it is not working.</summary>
    public CrosswindWatchStatus Status
    {
        get { lock (_gate) { return _status; } }
    }

    /// <summary>
    /// Read without the lock; the reference is replaced whole after each successful poll.
    /// </summary>
    public CrosswindChannelPayload? Latest => _latest;

    /// <summary>Whether the poll loop is running.</summary>
    public bool IsPolling
    {
        get { lock (_gate) { return _loop is not null; } }
    }

    private bool IsEnabled => _settings.GetBoolean(EnabledSetting) ?? false;

    /// <summary>A fix from the plugin's own direct provider connection — preferred over the app's location.</summary>
    public void SetOwnFix(double lat, double lon)
    {
        lock (_gate)
        {
            // With a record the update builds a new instance, so a snapshot taken in
            // PollOnceCoreAsync never changes under it.
            _own = _own with { Lat = lat, Lon = lon, HasFix = true };
        }
    }

    /// <summary>Feed from heading ticks so a direct-connection fix always carries a current heading.</summary>
    public void SetOwnHeading(double heading)
    {
        lock (_gate)
        {
            _own = _own with { Heading = heading };
        }
    }

    /// <summary>
    /// Ask for a fresh forecast soon, because the inputs just changed, instead of waiting for the next timer
    /// tick. Never throws and never waits.
    /// </summary>
    public void PollSoon() => _poke.Writer.TryWrite(true);

    public void ClearOwn()
    {
        lock (_gate)
        {
            // Also drops the own heading, so the resolver falls back to the settings.
            _own = OwnPosition.None;
        }
    }

    public async Task StartAsync(CancellationToken lifetime)
    {
        lock (_gate)
        {
            // A second start or a start after disposal is ignored, so the handler is subscribed at
            // most once.
            if (_started || Volatile.Read(ref _disposed) != 0) return;
            _started = true;
            _lifetime = CancellationTokenSource.CreateLinkedTokenSource(lifetime);
        }

        // Subscribed before the first reconcile so a switch change arriving during startup still
        // triggers a reconcile.
        _settings.Changed += OnSettingChanged;

        await ReconcileEnabledAsync();
    }

    private void OnSettingChanged(object? sender, PluginSettingChangedEventArgs e)
    {
        // Switch changes go through the lifecycle gate; input values only poke, which never awaits it.
        switch (e.Name)
        {
            case EnabledSetting:
                // Fire and forget; the reconcile catches disposal itself and serializes through
                // the lifecycle gate.
                _ = ReconcileEnabledAsync();
                break;
            // Current location and heading changes do not poke here; they are picked up on the
            // next tick or through PollSoon.
            case IsFixedLocationEnabledSetting or FixedLocationHeadingSetting or FixedLocationPointSetting:
                _poke.Writer.TryWrite(true);
                break;
        }
    }

    /// <summary>
    /// Bring the poll loop in line with the switch — start it when it is on, stop it when it is off, and do
    /// nothing when it already suits. Serialized, and the run state is decided under the same gate that
    /// publishes the loop task, so back-to-back changes converge instead of interleaving.
    /// </summary>
    private async Task ReconcileEnabledAsync()
    {
        if (Volatile.Read(ref _disposed) != 0) return;

        try
        {
            await _lifecycleGate.WaitAsync();
        }
        catch (ObjectDisposedException)
        {
            return;
        }

        try
        {
            // Checked again after the gate is won, since disposal may have started while waiting.
            if (Volatile.Read(ref _disposed) != 0) return;

            var wantPolling = IsEnabled;

            if (wantPolling)
            {
                CancellationToken token;
                lock (_gate)
                {
                    // Already running, or StartAsync has not set up the lifetime yet: nothing to
                    // start.
                    if (_loop is not null || _lifetime is null) return;
                    _loopCts = CancellationTokenSource.CreateLinkedTokenSource(_lifetime.Token);
                    token = _loopCts.Token;
                    // CancellationToken.None so the task always starts and RunAsync sees
                    // cancellation through its own token.
                    _loop = Task.Run(() => RunAsync(token), CancellationToken.None);
                }

                Log("Crosswind Watch is on — polling");
                return;
            }

            // Read before stopping, only to choose the log wording.
            var wasPolling = IsPolling;
            await StopLoopCoreAsync();
            Log(wasPolling ? "Crosswind Watch switched off — polling stopped" : "not polling — Crosswind Watch is switched off");
            // Reported even when nothing was running, so status reflects the switch.
            SetStatus(SwitchedOff);
        }
        finally
        {
            try
            {
                _lifecycleGate.Release();
            }
            catch (ObjectDisposedException)
            {
                // Disposal won the gate first; this reconcile lost the race and has nothing left to do.
            }
        }
    }

    private async Task StopLoopAsync()
    {
        try
        {
            await _lifecycleGate.WaitAsync();
        }
        catch (ObjectDisposedException)
        {
            return;
        }

        try
        {
            await StopLoopCoreAsync();
        }
        finally
        {
            try
            {
                _lifecycleGate.Release();
            }
            catch (ObjectDisposedException)
            {
                // Disposal won the gate first; this stop lost the race and has nothing left to do.
            }
        }
    }

    /// <summary>
    /// Tear down the current poll loop, if any. The caller holds the lifecycle gate.
    /// </summary>
    private async Task StopLoopCoreAsync()
    {
        CancellationTokenSource? cts;
        Task? loop;
        lock (_gate)
        {
            // Both fields are cleared under the lock so IsPolling turns false before the loop has
            // finished.
            cts = _loopCts;
            loop = _loop;
            _loopCts = null;
            _loop = null;
        }

        if (cts is not null)
        {
            // Cancel before awaiting the loop, otherwise the await could wait out a full poll
            // interval.
            await cts.CancelAsync();
        }

        if (loop is not null)
        {
            try
            {
                await loop;
            }
            catch (OperationCanceledException)
            {
                // Expected when the loop was mid-tick.
            }
        }

        // Disposed only after the loop has ended so no running code observes a disposed token
        // source.
        cts?.Dispose();
    }

    private async Task RunAsync(CancellationToken token)
    {
        var config = _configFactory();
        var interval = config.EffectivePollInterval;
        Log($"polling {config.BaseUrl} every {interval.TotalSeconds:0.#}s");

        // A fresh start earns a fresh judgement.
        _failuresInARow = 0;

        using var timer = new PeriodicTimer(interval);

        // A poke must not wait out the rest of a tick, and a tick must not be lost to a poke — so each round
        // races the two, keeping whichever loser is still pending for the next round. A poke is first allowed
        // to settle for RepollDelay, and whatever has arrived by then is read once, fresh.

        // A poke that landed before the loop started is covered by the first poll: drain it and lead.
        while (_poke.Reader.TryRead(out _)) { }
        // The first poll runs immediately instead of waiting one interval.
        await PollOnceAsync(token);

        Task<bool>? tick = null;
        Task<bool>? poke = null;

        while (!token.IsCancellationRequested)
        {
            // A pending task that lost the previous race is kept, so neither a tick nor a poke is
            // dropped or duplicated.
            tick ??= timer.WaitForNextTickAsync(token).AsTask();
            poke ??= _poke.Reader.WaitToReadAsync(token).AsTask();

            Task<bool> fired;
            try
            {
                fired = await Task.WhenAny(tick, poke);
                // False from the tick means the timer was disposed; false from the poke means the
                // writer was completed during disposal.
                if (!await fired) return; // the channel completed — the host is going away
            }
            catch (OperationCanceledException)
            {
                return;
            }

            if (ReferenceEquals(fired, poke))
            {
                poke = null;

                // The settle: the inputs have just changed; wait for them to come to rest. Two unread pokes
                // are the same request.
                try
                {
                    await Task.Delay(RepollDelay, token);
                }
                catch (OperationCanceledException)
                {
                    return;
                }

                // Pokes that arrived during the settle are covered by this poll; WaitToReadAsync
                // does not consume items, so without this drain the same poke would fire again.
                while (_poke.Reader.TryRead(out _)) { }
                Log("polling now — the request inputs changed");
            }
            else
            {
                tick = null;

                // An interval change re-paces the timer.
                var current = _configFactory().EffectivePollInterval;
                if (current != interval)
                {
                    interval = current;
                    // The new period applies from the next tick on.
                    timer.Period = current;
                    Log($"poll interval changed to {current.TotalSeconds:0.#}s");
                }
            }

            await PollOnceAsync(token);
        }
    }

    /// <summary>
    /// One iteration: gather the inputs, ask the endpoint once, apply the answer and report the status.
    /// </summary>
    private async Task PollOnceAsync(CancellationToken token)
    {
        // One bad poll must never end the loop.
        try
        {
            // Cancellation is swallowed here; the while condition in RunAsync then ends the loop.
            await PollOnceCoreAsync(token);
        }
        catch (OperationCanceledException)
        {
            // Shutdown — the loop condition ends it.
        }
        catch (Exception ex)
        {
            // Counts toward neither the failure streak nor the status; only the log records it.
            Log("poll failed unexpectedly — " + ex.Message);
        }
    }

    private async Task PollOnceCoreAsync(CancellationToken token)
    {
        var config = _configFactory();

        OwnPosition own;
        lock (_gate)
        {
            // One consistent snapshot of position and heading for the whole poll.
            own = _own;
        }

        // Position: the plugin's own fix first, else the app's current location.
        double lat, lon;
        string positionSource;
        if (own.HasFix)
        {
            lat = own.Lat;
            lon = own.Lon;
            positionSource = "plugin";
        }
        else if (_settings.GetPoint(CurrentLocationPointSetting) is { } current)
        {
            lat = current.Lat;
            lon = current.Lon;
            positionSource = "app";
        }
        else
        {
            Log("skipping poll — no position established yet");
            SetStatus(WaitingForPosition);
            return;
        }

        var (heading, headingSource) = CrosswindHeadingResolver.Resolve(new CrosswindHeadingInputs(
            _settings.GetBoolean(IsFixedLocationEnabledSetting) ?? false,
            _settings.GetDouble(FixedLocationHeadingSetting),
            own.Heading,
            _settings.GetDouble(HeadingSetting)));

        var url = CrosswindEndpointClient.BuildUrl(config.BaseUrl, lat, lon, heading, config.EffectiveForecastHours);
        var key = config.Key;
        // The key is interpolated via its own ToString, which decides what appears in the log.
        Log($"GET {url} (position from {positionSource}, heading {heading:0.#} from {headingSource}, {key})");

        var fetched = await _client.FetchAsync(url, key, token);

        var result = fetched;
        if (!result.Ok)
        {
            Log("unable to retrieve data — " + result.FailureReason);
            if (result.RawBody is { Length: > 0 } body) Log("response: " + body);

            // Consecutive failures escalate the status to an error once FailuresBeforeRed is
            // reached.
            _failuresInARow++;
            SetStatus(DescribeFailure(result, key, _failuresInARow));
            return;
        }

        // Any success resets the streak, even if the previous status was an error.
        _failuresInARow = 0;

        var payload = CrosswindReportBuilder.Build(
            result.Response!, lat, lon, heading, DateTimeOffset.UtcNow, Log);

        Log(payload.Series.Count == 0
            ? "no crosswind forecast covers this position"
            : $"forecast received — risk level {payload.MaxRiskLevel}, {payload.Series.Count} intervals");

        _latest = payload;
        ReportReady?.Invoke(this, payload);

        // An empty series still counts as a success but is reported as no coverage.
        SetStatus(payload.Series.Count == 0 ? NoCoverage : ForecastReceived);
    }

    /// <summary>
    /// The message for a key problem. Whether a key is present and whether it is the built-in one decides the
    /// wording.
    /// </summary>
    public static string DescribeKeyProblem(PluginSecret key, string? failureReason)
    {
        var reason = string.IsNullOrEmpty(failureReason) ? string.Empty : " (" + failureReason + ")";
        // With no key at all the wording asks for one instead of calling it refused.
        if (!key.HasValue) return
            "The crosswind service needs a subscription key" + reason
            + " — enter one in this plugin's settings";
        return key.IsBuiltIn
            ? "The crosswind service refused the built-in beta key" + reason
              + " — enter the key you were given in this plugin's settings"
            : "The crosswind service refused the subscription key" + reason
              + " — check the key in this plugin's settings";
    }

    /// <summary>
    /// What to tell the user when a poll comes back without a forecast. An HTTP error, a dead connection or an
    /// unreadable answer is a warning until it has persisted for FailuresBeforeRed polls in a row, then an error.
    ///
    /// A refused key is always an error. See DescribeKeyProblem.
    /// </summary>
    public static CrosswindWatchStatus DescribeFailure(
        CrosswindFetchResult result, PluginSecret key, int failuresInARow)
    {
        // A rejected key skips the streak and is an error on the first occurrence; code 2001 means
        // no key, 2002 a refused one.
        if (result.KeyRejected)
            return new CrosswindWatchStatus(
                PluginStatusLevel.Red,
                key.HasValue ? 2002 : 2001,
                DescribeKeyProblem(key, result.FailureReason));

        // E.g. with FailuresBeforeRed at 3, polls one and two warn and the third turns red.
        var level = failuresInARow >= FailuresBeforeRed ? PluginStatusLevel.Red : PluginStatusLevel.Yellow;
        var reason = string.IsNullOrEmpty(result.FailureReason) ? string.Empty : " (" + result.FailureReason + ")";

        // A status code means the service answered; no raw body means no answer arrived; otherwise
        // the body could not be read.
        if (result.StatusCode is not null)
            return new CrosswindWatchStatus(level, 2004,
                "The crosswind service answered with an error" + reason);

        if (result.RawBody is null)
            return new CrosswindWatchStatus(level, 2003,
                "The crosswind service cannot be reached" + reason);

        return new CrosswindWatchStatus(level, 2005,
            "The crosswind service sent something that is not a forecast" + reason);
    }

    public const int FailuresBeforeRed = 3;

    private void SetStatus(CrosswindWatchStatus status)
    {
        lock (_gate)
        {
            // Equal statuses raise no event, so StatusChanged fires only on a change, not per
            // tick.
            if (_status == status) return;
            _status = status;
        }

        // Raised outside the lock so handlers can read Status without deadlock.
        StatusChanged?.Invoke(this, status);
    }

    private void Log(string message) => _log?.Invoke("[Crosswind] " + message);

    public async ValueTask DisposeAsync()
    {
        // Only the first caller proceeds; later calls return at once.
        if (Interlocked.Exchange(ref _disposed, 1) != 0) return;

        _settings.Changed -= OnSettingChanged;

        // The loop first, under the gate, so no ReconcileEnabledAsync or poke path is mid-flight when the
        // resources go away.
        await StopLoopAsync();

        // Completing the writer makes a pending WaitToReadAsync return false.
        _poke.Writer.TryComplete();
        _lifetime?.Dispose();
        // Disposed last; reconciles still queued on it catch ObjectDisposedException and quit.
        _lifecycleGate.Dispose();
        _client.Dispose();
    }
}
