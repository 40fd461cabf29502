using System.Text.Json;
using System.Text.Json.Nodes;
using Json.Schema;
using LanviTix.Extensibility.Hosting.Discovery;
using LanviTix.Extensibility.Hosting.Settings;
using LanviTix.Extensibility.Hosting.Transport;

namespace LanviTix.Extensibility.Hosting.Supervision;

/// <summary>
/// One plugin under supervision: it brings the plugin's process up, watches it for the rest of its life, and
/// decides what happens when that process exits — again, or for good.
/// </summary>
/// <remarks>
/// <para>
/// Beyond the proxy it owns, this type keeps <see cref="State"/>, its place in the plugin lifecycle, and
/// <see cref="RestartCount"/>, the circuit breaker's counter. The counter is cleared only when a process has
/// stayed up for at least <see cref="PluginRestartPolicy.HealthResetWindow"/> before it faulted.
/// </para>
/// <para>
/// When a process faults under a policy that does not restart, the state becomes
/// <c>PluginRuntimeState.Faulted</c>. Otherwise it becomes <c>PluginRuntimeState.CircuitOpen</c> once the
/// effective restart ceiling is exceeded, or <c>PluginRuntimeState.Restarting</c> while another attempt is due.
/// </para>
/// </remarks>
internal sealed class ManagedPlugin
{
    /// <summary>
    /// The most entries <see cref="AreaStatuses"/> keeps. A well-behaved plugin reports a single status area, so
    /// this bounds the list against one that reports a new area name on every message — each new key would
    /// otherwise add one, and the list is handed to the UI on every state change.
    /// </summary>
    internal const int MaxStatusAreas = 16;

    private readonly DiscoveredPlugin _plugin;
    private readonly Func<DiscoveredPlugin, IPluginProxy> _proxyFactory;
    private readonly PluginRestartPolicy _policy;
    private readonly Action<ManagedPlugin, string, JsonNode> _forwardValidatedPayload;
    private readonly Action<ManagedPlugin> _stateChanged;
    private readonly Action<PluginUserInputRequest> _forwardUserInput;
    private readonly Action<string> _log;
    private readonly IPluginSettingsRegistry _settingsRegistry;
    private readonly Func<PluginOperatorLimits> _limits;

    private Task? _runLoop;

    /// <remarks>
    /// The proxy that is currently started and up, or <see langword="null"/> between one going faulted and the
    /// next one coming up — which, under the backoff schedule, is whole seconds of wall-clock time on its own.
    /// That gap is exactly why <see cref="StopAsync"/> cannot simply ask it to stop: by the time the
    /// cooperative-stop path runs, it may be the case that there is no proxy at all.
    /// </remarks>
    private IPluginProxy? _currentProxy;

    /// <summary>
    /// The compiled schema of each declared channel, or <see langword="null"/> for a channel whose schema could
    /// not be read. Filled by <see cref="LoadChannelSchemas"/> before the run loop starts and read by
    /// <see cref="OnPayload"/>.
    /// </summary>
    private readonly Dictionary<string, JsonSchema> _channelSchemas = new(StringComparer.Ordinal);

    /// <summary>
    /// Compiles <see cref="PluginStatusPayload.SchemaText"/> the first time a status arrives and reuses it after.
    /// </summary>
    private static readonly Lazy<JsonSchema> StatusSchema = new(() => SchemaCache.Compile(PluginStatusPayload.SchemaText));

    private readonly CancellationTokenSource _stopCts = new();
    private readonly object _gate = new();

    /// <summary>
    /// Guards <see cref="AreaStatuses"/>. Separate from <see cref="_gate"/>, and taken on its own rather than
    /// with anything else held — <see cref="OnStatus"/> runs on a different thread from the run loop.
    /// </summary>
    private readonly object _statusGate = new();

    /// <summary>
    /// Settings changes that arrived while there was no proxy — see <see cref="PushSettingsChangedAsync"/>. The
    /// run loop pushes these to the next proxy before it becomes current, rather than the caller waiting on a
    /// process that might come up far later, or never. Always consume-and-clear under the lock.
    /// </summary>
    private JsonObject? _pendingSettings;

    public ManagedPlugin(
        DiscoveredPlugin plugin,
        Func<DiscoveredPlugin, IPluginProxy> proxyFactory,
        PluginRestartPolicy clampedPolicy,
        Action<ManagedPlugin, string, JsonNode> forwardValidatedPayload,
        Action<ManagedPlugin> stateChanged,
        Action<PluginUserInputRequest> forwardUserInput,
        Action<string> log,
        IPluginSettingsRegistry? settingsRegistry = null,
        Func<PluginOperatorLimits>? limits = null)
    {
        _plugin = plugin;
        _proxyFactory = proxyFactory;
        _policy = clampedPolicy;
        _forwardValidatedPayload = forwardValidatedPayload;
        _stateChanged = stateChanged;
        _forwardUserInput = forwardUserInput;
        _log = log;
        _settingsRegistry = settingsRegistry ?? NullPluginSettingsRegistry.Instance;

        // Optional with a non-limiting default, as the settings registry is just above.
        _limits = limits ?? (static () => PluginOperatorLimits.None);
    }

    public string PluginId => _plugin.Manifest.Id;

    /// <summary>
    /// Whether this plugin's settings declaration names <paramref name="name"/> among the entries it may assign —
    /// the supervisor's check before it forwards a write request ahead of the application's own cross-check.
    /// </summary>
    public bool WritesSetting(string name) =>
        _plugin.Manifest.Settings?.Writes.Contains(name, StringComparer.Ordinal) is true;

    public PluginRuntimeState State { get; private set; }

    /// <summary>
    /// How many times in a row this plugin has faulted. The circuit breaker's counter — cleared only when a
    /// process has stayed up for the policy's health reset window.
    /// </summary>
    public int RestartCount { get; private set; }

    /// <summary>
    /// The most recent failure, or <see langword="null"/> if there has never been one. Kept rather than cleared
    /// on success, so an operator can see <em>why</em> this plugin has restarted as well as what state it is
    /// in now.
    /// </summary>
    public string? LastError { get; private set; }

    /// <summary>
    /// When this plugin last published a valid payload, or <see langword="null"/> if it never has.
    /// </summary>
    public DateTimeOffset? LastPayloadUtc { get; private set; }

    /// <summary>
    /// The most recent sign of life from this plugin: its last heartbeat, its last valid payload, or its last
    /// valid status report, whichever came latest.
    /// </summary>
    public DateTimeOffset? LastHeartbeatUtc { get; private set; }

    /// <summary>
    /// True while this plugin is alive but has published nothing within the staleness limit. The limit is
    /// counted from the plugin's last payload, or from when its current process came up if it has not published
    /// since. Any valid payload clears it.
    /// </summary>
    public bool DataStale { get; private set; }

    /// <summary>
    /// Up to <see cref="MaxStatusAreas"/> status areas this plugin has reported since its current process started,
    /// kept in the order each one first appeared — the current state rather than a log of everything it ever
    /// reported, a fresh snapshot on each change.
    /// </summary>
    /// <remarks>
    /// Cleared when a replacement process is started; not cleared when the plugin goes Faulted, because part of
    /// the transition to unavailable is knowing <em>why</em> it became unavailable.
    /// </remarks>
    public IReadOnlyList<PluginStatusPayload> AreaStatuses { get; private set; } = [];

    public PluginRuntimeInfo Info
    {
        get
        {
            PluginOperatorLimits limits = CurrentLimits;

            return PluginRuntimeInfo.FromDiscovery(_plugin, State, LastError) with
            {
                RestartCount = RestartCount,
                LastPayloadUtc = LastPayloadUtc,
                LastHeartbeatUtc = LastHeartbeatUtc,
                StaleAfterSeconds = limits.StaleAfterSeconds,
                MaxAutomaticRestartsOverride = limits.MaxAutomaticRestarts,
                EffectiveMaxAutomaticRestarts = limits.EffectiveMaxRestarts(_plugin.Manifest.Restart, _policy),
                DataStale = DataStale,
                AreaStatuses = AreaStatuses,
            };
        }
    }

    /// <summary>
    /// The limits reported now, or <see cref="PluginOperatorLimits.None"/> when no reader is wired.
    /// </summary>
    /// <remarks>
    /// A property rather than a snapshot field, so a change reaches the next evaluation.
    /// </remarks>
    private PluginOperatorLimits CurrentLimits => _limits();

    /// <summary>
    /// Whether this plugin's manifest declares a heartbeat channel at all.
    /// </summary>
    private bool DeclaresHeartbeat => _plugin.Manifest.Heartbeat is not null;

    /// <summary>
    /// The restart ceiling that actually applies to this plugin now — the operator's override when there is
    /// one, the manifest's own value when there is not, and the embedder's hard ceiling either way.
    /// </summary>
    private int EffectiveMaxRestarts => CurrentLimits.EffectiveMaxRestarts(_plugin.Manifest.Restart, _policy);

    public void Start()
    {
        lock (_gate)
        {
            // Start is idempotent: a second call, even after the loop has ended, neither reloads
            // schemas nor starts a second loop.
            if (_runLoop is not null)
            {
                return;
            }

            // Schemas are loaded before the loop starts, so OnPayload never sees a half-filled
            // dictionary from the first process onward.
            LoadChannelSchemas();

            _runLoop = Task.Run(RunAsync);
        }
    }

    /// <summary>
    /// Apply new configuration to the running proxy in place, rather than paying for a whole process start on
    /// every edit.
    /// </summary>
    /// <returns>
    /// <see langword="true"/> when the plugin acknowledged — the new configuration is in effect and the process
    /// is untouched. <see langword="false"/> when it did not, and the caller should fall back to a restart:
    /// nothing is running to apply to, the proxy faulted mid-push, or the plugin took longer than
    /// <see cref="PluginRestartPolicy.HeartbeatTimeout"/> to answer.
    /// </returns>
    /// <remarks>
    /// The proxy is captured under the gate and awaited outside it, because the wait can be long. A save that
    /// lands mid-push therefore retargets the <em>next</em> call, not this one.
    /// </remarks>
    public async Task<bool> TryApplyConfigurationAsync(JsonNode configuration)
    {
        IPluginProxy? proxy;
        lock (_gate)
        {
            proxy = _currentProxy;
        }

        // State is read outside the gate, so it can change right after this check. A proxy
        // faulting mid-call then shows up as an exception and returns false.
        if (proxy is null || State is not PluginRuntimeState.Running)
        {
            return false;
        }

        try
        {
            using var applyCts = CancellationTokenSource.CreateLinkedTokenSource(_stopCts.Token);
            applyCts.CancelAfter(_policy.HeartbeatTimeout);
            // A clone is sent so that the proxy never shares nodes with the caller's tree.
            return await proxy.ApplyConfigurationAsync(configuration.DeepClone(), applyCts.Token);
        }
        catch (Exception ex)
        {
            LogError($"\"{PluginId}\" did not apply configuration in place ({ex.Message}) — falling back to restart");
            return false;
        }
    }

    public async Task StopAsync()
    {
        Task? runLoop;
        lock (_gate)
        {
            // Cancelling under the gate pairs with Start's check of _runLoop, so a loop is either
            // seen and awaited here, or started after cancellation and leaves its first pass at
            // once.
            _stopCts.Cancel();
            runLoop = _runLoop;
        }

        if (runLoop is not null)
        {
            try
            {
                // Every exit from RunAsync ends in a state change, so after this await State is
                // one of Stopped, Faulted, CircuitOpen or FailedInitialization.
                await runLoop;
            }
            catch (OperationCanceledException)
            {
            }
        }
    }

    private async Task RunAsync()
    {
        CancellationToken token = _stopCts.Token;

        while (!token.IsCancellationRequested)
        {
            // A fresh process starts out not stale.
            DataStale = false;

            // Status areas belong to the process that reported them.
            lock (_statusGate)
            {
                AreaStatuses = [];
            }

            // Settings held from the old process must not survive into the new one.
            lock (_gate)
            {
                _pendingSettings = null;
            }

            SetState(PluginRuntimeState.Starting);

            // Continuations run asynchronously, so a Faulted event raised on the proxy's thread
            // does not go on to run the rest of the run loop on that thread.
            var faultSignal =
                new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);

            // A fresh proxy for each process.
            IPluginProxy proxy = _proxyFactory.Invoke(_plugin);

            proxy.PayloadPublished += (_, publication) => OnPayload(publication);

            proxy.HeartbeatReceived += (_, _) => LastHeartbeatUtc = DateTimeOffset.UtcNow;

            // TrySetResult tolerates a proxy that raises Faulted more than once; only the first
            // reason counts.
            proxy.Faulted += (_, reason) => faultSignal.TrySetResult(reason);

            proxy.UserInputRequested += (_, request) => _forwardUserInput(request);

            proxy.SettingsSnapshotRequested += (_, request) => request.Complete(BuildSettingsSnapshot());

            // The write is not awaited here. OnSettingWriteRequestedAsync catches its own failures
            // and always completes the request.
            proxy.SettingWriteRequested += (_, request) => _ = OnSettingWriteRequestedAsync(request);

            try
            {
                await proxy.StartAsync(token);
            }
            catch (OperationCanceledException) when (token.IsCancellationRequested)
            {
                await DisposeQuietlyAsync(proxy);
                break;
            }
            catch (Exception ex)
            {
                // Initialization failed outright (bad handshake, schema verification failed, process never
                // came up). That is a broken plugin, so it is terminal rather than subject to the restart
                // budget — and it never stops the host from starting.
                LastError = ex.Message;

                await DisposeQuietlyAsync(proxy);
                SetState(PluginRuntimeState.FailedInitialization);
                LogError($"\"{PluginId}\" failed before initialization completed: {ex.Message}");
                return;
            }

            // Settings that arrived while this proxy was coming up are pushed before it becomes current. A caller
            // that reads _currentProxy before that point queues, and one that reads after sees the new proxy with
            // the buffer already cleared, so nothing is pushed twice and nothing is lost.
            while (true)
            {
                JsonObject? pending;
                lock (_gate)
                {
                    pending = _pendingSettings;
                    _pendingSettings = null;

                    if (pending is null)
                    {
                        // From here on, PushSettingsChangedAsync sends straight to this proxy
                        // instead of buffering.
                        _currentProxy = proxy;
                        break;
                    }
                }

                await PushToProxyAsync(proxy, pending);
            }

            SetState(PluginRuntimeState.Running);
            DateTimeOffset healthySince = DateTimeOffset.UtcNow;

            string faultReason;
            try
            {
                faultReason = await WaitForFaultAsync(proxy, faultSignal, healthySince, token);
            }
            catch (OperationCanceledException) when (token.IsCancellationRequested)
            {
                // The proxy is cleared before it is disposed, so a concurrent settings push or
                // configuration apply buffers or gives up rather than reaching a disposed proxy.
                lock (_gate)
                {
                    _currentProxy = null;
                }
                await DisposeQuietlyAsync(proxy);
                break;
            }

            lock (_gate)
            {
                _currentProxy = null;
            }
            await DisposeQuietlyAsync(proxy);

            LastError = faultReason;

            // A process that stayed healthy for the reset window starts the breaker's count over.
            if (DateTimeOffset.UtcNow - healthySince >= _policy.HealthResetWindow)
            {
                RestartCount = 0;
            }

            // The counter is raised even under a policy that does not restart, so RestartCount
            // still shows how many times in a row the plugin faulted.
            int failures = ++RestartCount;

            if (_policy.Mode is not PluginRestartMode.Automatic)
            {
                SetState(PluginRuntimeState.Faulted);
                LogError($"\"{PluginId}\" faulted ({faultReason}); policy is {_policy.Mode} — not restarting");
                return;
            }

            int max = EffectiveMaxRestarts;
            // Both values are 1-based. With a ceiling of 3, the fourth consecutive fault opens the
            // circuit, and faults one to three each schedule a restart.
            if (failures > max)
            {
                SetState(PluginRuntimeState.CircuitOpen);
                LogError($"\"{PluginId}\" faulted {failures} time(s) ({faultReason}); circuit breaker open at {max} — not restarting");
                return;
            }

            SetState(PluginRuntimeState.Restarting);
            TimeSpan backoff = ComputeBackoff(failures);
            LogError($"\"{PluginId}\" faulted ({faultReason}); restart {failures}/{max} in {backoff.TotalSeconds:0.##}s");

            try
            {
                await Task.Delay(backoff, token);
            }
            catch (OperationCanceledException)
            {
                break;
            }
        }

        SetState(PluginRuntimeState.Stopped);
    }

    /// <summary>
    /// Wait for this process to either exit or stop being heard from.
    /// </summary>
    /// <remarks>
    /// Two checks run here: staleness (for a plugin that declares a heartbeat, nothing heard from it; for one
    /// that does not, nothing published), and a bounded ping, which catches a plugin that is still running but
    /// no longer answering. The check cadence tracks the staleness limit where there is one, so a short limit is
    /// not held up by the heartbeat interval.
    /// </remarks>
    private async Task<string> WaitForFaultAsync(
        IPluginProxy proxy,
        TaskCompletionSource<string> faultSignal,
        DateTimeOffset healthySince,
        CancellationToken token)
    {
        DateTimeOffset nextPingUtc = DateTimeOffset.UtcNow + _policy.HeartbeatInterval;

        while (true)
        {
            // The limits are read again on every pass, so an operator change takes effect at the
            // next tick without a restart. A zero or negative limit counts as no limit.
            TimeSpan? staleAfter = CurrentLimits.StaleAfter is { } configured && configured > TimeSpan.Zero
                ? configured
                : null;
            TimeSpan tickInterval = _policy.HeartbeatInterval;
            if (staleAfter is { } tickLimit)
            {
                // The tick is half the staleness limit, but never below one second and never above
                // the heartbeat interval. With a 5 s interval, a 10 s limit ticks every 5 s and a
                // 1 s limit ticks every 1 s.
                tickInterval = TimeSpan.FromTicks(Math.Min(
                    tickInterval.Ticks,
                    Math.Max(TimeSpan.FromSeconds(1).Ticks, tickLimit.Ticks / 2)));
            }

            Task tickDue = Task.Delay(tickInterval, token);
            Task woke = await Task.WhenAny(faultSignal.Task, tickDue);

            if (woke == faultSignal.Task)
            {
                // The fault signal wins over a tick that finished at the same time, so a real exit
                // is never misreported as silence.
                return await faultSignal.Task;
            }

            // The delay has already completed here, so this await only surfaces cancellation of
            // the stop token as OperationCanceledException to the run loop.
            await tickDue;

            if (staleAfter is { } limit)
            {
                if (DeclaresHeartbeat)
                {
                    // A plugin that has sent no heartbeat since this process came up is timed from
                    // then. Its first heartbeat therefore has the whole limit to arrive.
                    DateTimeOffset heardSince = LastHeartbeatUtc is { } beat && beat > healthySince ? beat : healthySince;
                    TimeSpan silentFor = DateTimeOffset.UtcNow - heardSince;
                    if (silentFor > limit)
                    {
                        return $"plugin stopped responding (no heartbeat for {(int)silentFor.TotalSeconds} s, limit {(int)limit.TotalSeconds} s)";
                    }
                }

                // A plugin with no heartbeat and no declared channels has nothing to be silent
                // about, so only the ping can fault it.
                if (!DeclaresHeartbeat && _plugin.Manifest.Publishes.Count > 0)
                {
                    TimeSpan quietFor = DateTimeOffset.UtcNow - (LastPayloadUtc is { } last && last > healthySince ? last : healthySince);
                    if (quietFor > limit)
                    {
                        return $"no data for {(int)quietFor.TotalSeconds} s (limit {(int)limit.TotalSeconds} s)";
                    }
                }
            }

            // Staleness is recomputed on every tick, so a change is reported as soon as it is seen.
            UpdateDataStale(DeclaresHeartbeat ? staleAfter : null, healthySince);

            if (DateTimeOffset.UtcNow >= nextPingUtc)
            {
                nextPingUtc = DateTimeOffset.UtcNow + _policy.HeartbeatInterval;

                try
                {
                    using var pingCts = CancellationTokenSource.CreateLinkedTokenSource(token);
                    pingCts.CancelAfter(_policy.HeartbeatTimeout);
                    await proxy.PingAsync(pingCts.Token);
                }
                catch (OperationCanceledException) when (token.IsCancellationRequested)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    // A plugin that cannot answer a bounded ping is treated as faulted, and is subject to the
                    // same backoff schedule and circuit breaker an actual exit is.
                    return "heartbeat failed: " + ex.Message;
                }
            }
        }
    }

    /// <summary>
    /// Reconcile <see cref="DataStale"/> with publishing being overdue, telling the session only when it
    /// actually changes.
    /// </summary>
    private void UpdateDataStale(TimeSpan? staleAfter, DateTimeOffset healthySince)
    {
        bool stale = staleAfter is { } limit
                     && _plugin.Manifest.Publishes.Count > 0
                     && DateTimeOffset.UtcNow - (LastPayloadUtc is { } last && last > healthySince ? last : healthySince) > limit;

        if (stale == DataStale)
        {
            return;
        }

        DataStale = stale;
        Log(stale
            ? $"\"{PluginId}\" is alive but has published nothing within the staleness limit — flagged"
            : $"\"{PluginId}\" data resumed");

        _stateChanged(this);
    }

    private TimeSpan ComputeBackoff(int consecutiveFailures)
    {
        // The exponent is capped at MaxStatusAreas (16), so Math.Pow stays at 65536 or less
        // however many failures have piled up. Worked example: base 2 s, third failure gives 2 ×
        // 2² = 8 s, which is then clamped to MaxRestartDelay and jittered to somewhere in 6.4–9.6
        // s.
        int exponent = Math.Min(consecutiveFailures - 1, MaxStatusAreas);
        double delay = _policy.BaseRestartDelay.TotalSeconds * Math.Pow(2, exponent);
        delay = Math.Min(delay, _policy.MaxRestartDelay.TotalSeconds);

        // Jitter (±20%), so two plugins hitting the same fault do not retry against it in lockstep.
        double jittered = delay * (0.8 + (Random.Shared.NextDouble() * 0.4));

        // The floor keeps jitter from taking a delay below 80% of the base delay. With a 2 s base,
        // the result is never under 1.6 s, even if MaxRestartDelay is configured below the base.
        return TimeSpan.FromSeconds(Math.Max(jittered, _policy.BaseRestartDelay.TotalSeconds * 0.8));
    }

    private void OnPayload(PluginChannelPublication publication)
    {
        // Status has its own surface: validated against the host-owned schema and recorded rather than
        // forwarded like the plugin's own channel payloads.
        if (string.Equals(publication.Channel, "status", StringComparison.Ordinal))
        {
            OnStatus(publication.Payload);
            return;
        }

        // Lookup uses ordinal keys. A channel name differing from its declaration only in case
        // counts as undeclared.
        if (!_channelSchemas.TryGetValue(publication.Channel, out JsonSchema? schema))
        {
            LogError($"\"{PluginId}\" published on undeclared channel \"{publication.Channel}\" — dropped");
            return;
        }

        // A null entry means the channel was declared but its schema failed to load or escaped the
        // plugin directory; the channel is kept so it is reported as unusable rather than
        // undeclared.
        if (schema is null)
        {
            LogError($"\"{PluginId}\" channel \"{publication.Channel}\" has no usable schema — payload dropped");
            return;
        }

        EvaluationResults results = schema.Evaluate(
            JsonSerializer.SerializeToElement(publication.Payload));

        if (!results.IsValid)
        {
            LogError($"\"{PluginId}\" payload on \"{publication.Channel}\" failed schema validation — dropped");
            return;
        }

        // The first payload is worth a state notification of its own.
        bool first = LastPayloadUtc is null;

        // Any valid payload ends staleness.
        bool cleared = DataStale;
        LastPayloadUtc = DateTimeOffset.UtcNow;

        // A payload is a sign of life in its own right.
        LastHeartbeatUtc = LastPayloadUtc;
        DataStale = false;

        // Forwarding happens after the timestamps are updated, so a consumer reacting to the
        // payload already sees it counted as a sign of life.
        _forwardValidatedPayload(this, publication.Channel, publication.Payload);

        if (first || cleared)
        {
            _stateChanged(this);
        }
    }

    /// <summary>
    /// The declared settings this plugin is told about — the names its manifest reads, resolved against whatever
    /// this embedder exposes and cloned, so the snapshot is independent of the application's live store.
    /// </summary>
    /// <remarks>
    /// A name the embedder does not expose is omitted rather than sent as a placeholder.
    /// </remarks>
    private JsonObject BuildSettingsSnapshot()
    {
        var snapshot = new JsonObject();

        try
        {
            PluginSettingsDeclaration? declaration = _plugin.Manifest.Settings;
            if (declaration is null)
            {
                return snapshot;
            }

            foreach (string name in declaration.Reads)
            {
                // Only names declared in Reads and exposed by the registry are read. A registry
                // value of null is still sent as an explicit JSON null.
                if (_settingsRegistry.ReadableNames.Contains(name, StringComparer.Ordinal))
                {
                    snapshot[name] = _settingsRegistry.Read(name)?.DeepClone();
                }
            }
        }
        catch (Exception ex)
        {
            // A plugin awaiting this request would otherwise hang, so an unexpected failure degrades to
            // whatever was collected before it.
            LogError($"\"{PluginId}\" settings snapshot failed ({ex.Message}) — serving what was collected");
        }

        return snapshot;
    }

    /// <summary>
    /// Apply a plugin's request to assign one of its declared writable settings, replying either way with the
    /// result.
    /// </summary>
    /// <remarks>
    /// Two refusals here before the embedder is asked at all: a request for a name this plugin never declared,
    /// and a request for a name the embedder does not expose for writing. A refusal from the embedder is logged
    /// and answered with <see langword="false"/>; a throw on either side still settles the request, so a plugin
    /// never hangs on a reply that will not come.
    /// </remarks>
    private async Task OnSettingWriteRequestedAsync(PluginSettingWriteRequest request)
    {
        try
        {
            // Checking the manifest comes first, so an undeclared name is refused without ever
            // touching the registry.
            if (!WritesSetting(request.Name))
            {
                LogError($"\"{PluginId}\" asked to write undeclared setting \"{request.Name}\" — rejected");
                request.Complete(false);
                return;
            }

            if (!_settingsRegistry.WritableNames.Contains(request.Name, StringComparer.Ordinal))
            {
                LogError($"\"{PluginId}\" asked to write setting \"{request.Name}\", which this application does not expose for writing — rejected");
                request.Complete(false);
                return;
            }

            // The write is bounded by the heartbeat timeout and by stop, so a slow registry cannot
            // keep the request pending forever. A timeout lands in the catch and answers false.
            using var writeCts = CancellationTokenSource.CreateLinkedTokenSource(_stopCts.Token);
            writeCts.CancelAfter(_policy.HeartbeatTimeout);

            bool accepted = await _settingsRegistry.WriteAsync(request.Name, request.Value?.DeepClone(), writeCts.Token);

            Log(accepted
                ? $"\"{PluginId}\" wrote setting {request.Name} = {request.Value?.ToJsonString() ?? "null"}"
                : $"\"{PluginId}\" write of setting \"{request.Name}\" was refused by the application");

            request.Complete(accepted);
        }
        catch (Exception ex)
        {
            LogError($"\"{PluginId}\" write of setting \"{request.Name}\" failed ({ex.Message})");
            request.Complete(false);
        }
    }

    /// <summary>
    /// Apply an already-notified batch of settings changes, pushing it to this plugin's running process when it
    /// declares the names and one exists, and buffering it against the next one to start when it does not.
    /// </summary>
    public async Task PushSettingsChangedAsync(JsonObject batch)
    {
        PluginSettingsDeclaration? declaration = _plugin.Manifest.Settings;
        // With no declared reads, nothing is pushed or buffered for this plugin.
        if (declaration is null || declaration.Reads.Count == 0)
        {
            return;
        }

        var wants = new JsonObject();
        foreach ((string name, JsonNode? value) in batch)
        {
            if (declaration.Reads.Contains(name, StringComparer.Ordinal))
            {
                // Each value is cloned so one batch can be handed to several plugins without their
                // trees sharing nodes.
                wants[name] = value?.DeepClone();
            }
        }

        if (wants.Count == 0)
        {
            return;
        }

        IPluginProxy? proxy;
        lock (_gate)
        {
            proxy = _currentProxy;

            if (proxy is null)
            {
                // No process right now. Hold the batch for the run loop, which pushes it to the next process
                // before that one becomes current.
                _pendingSettings ??= new JsonObject();
                foreach ((string name, JsonNode? value) in wants)
                {
                    _pendingSettings[name] = value?.DeepClone();
                }

                return;
            }
        }

        await PushToProxyAsync(proxy, wants);
    }

    private async Task PushToProxyAsync(IPluginProxy proxy, JsonObject changes)
    {
        try
        {
            using var pushCts = CancellationTokenSource.CreateLinkedTokenSource(_stopCts.Token);
            pushCts.CancelAfter(_policy.HeartbeatTimeout);
            await proxy.PushSettingsChangedAsync(changes, pushCts.Token);
        }
        catch (Exception ex)
        {
            // A failed push is only logged; the change is not buffered again, and a later batch or
            // snapshot is what brings the plugin up to date.
            LogError($"\"{PluginId}\" did not receive a settings change ({ex.Message})");
        }
    }

    private void OnStatus(JsonNode? payload)
    {
        // Validated against the schema before `PluginStatusPayload.FromJsonNode` reads it.
        EvaluationResults results = StatusSchema.Value.Evaluate(
            JsonSerializer.SerializeToElement(payload));

        // FromJsonNode is reached only for schema-valid input. Its null result is treated like a
        // validation failure.
        PluginStatusPayload? status = results.IsValid ? PluginStatusPayload.FromJsonNode(payload) : null;
        if (status is null)
        {
            LogError($"\"{PluginId}\" payload on \"{"status"}\" failed schema validation — dropped");
            return;
        }

        // Any valid status is a sign of life, like any payload and a heartbeat.
        LastHeartbeatUtc = DateTimeOffset.UtcNow;

        status = status.WithIssueTextCut();

        string area = status.Area;

        // A notification only when something a display would show has changed: a plugin re-reporting the same
        // condition every few seconds must not tell every session every few seconds.
        bool changed;
        lock (_statusGate)
        {
            // Built as a copy rather than edited in place: `Info` hands `AreaStatuses` out by reference, and a
            // display can hold that value well after this listener has returned.
            List<PluginStatusPayload> areas = [.. AreaStatuses];

            int existing = areas.FindIndex(s => string.Equals(s.Area, area, StringComparison.Ordinal));
            // An area already held can always be updated. Only a new area beyond the 16th is
            // refused, and even then the heartbeat time above has been refreshed.
            if (existing < 0 && areas.Count >= MaxStatusAreas)
            {
                LogError($"\"{PluginId}\" reported a status for area \"{area}\", one more than the {MaxStatusAreas} areas kept — dropped");
                return;
            }

            changed = existing < 0 || !areas[existing].SameConditionAs(status);

            if (existing < 0)
            {
                areas.Add(status);
            }
            else
            {
                areas[existing] = status;
            }

            // Assigning the new list publishes it in one reference write, so a reader never sees a
            // list that is half-edited.
            AreaStatuses = areas;
        }

        if (!changed)
        {
            return;
        }

        // An error becomes the log's error line; other levels share the ordinary one.
        string message = $"\"{PluginId}\" status {status.Area} {status.Level} #{status.IssueId}: {status.IssueText}";
        if (status.Level is PluginStatusLevel.Red)
        {
            LogError(message);
        }
        else
        {
            Log(message);
        }

        // This is called outside _statusGate, so a state listener that reads Info cannot deadlock
        // against the next status.
        _stateChanged(this);
    }

    private void LoadChannelSchemas()
    {
        // The trailing separator makes a sibling directory whose name merely starts with the
        // plugin's name fail the prefix check below.
        string pluginRoot = Path.GetFullPath(_plugin.Directory) + Path.DirectorySeparatorChar;

        foreach (PluginChannelDeclaration channel in _plugin.Manifest.Publishes)
        {
            JsonSchema? schema = null;
            try
            {
                string schemaPath = Path.GetFullPath(Path.Combine(_plugin.Directory, channel.Schema));

                // Defensive: the manifest reader should already have rejected this, but if a channel
                // schema ever does resolve outside the plugin directory it is not read.
                if (!schemaPath.StartsWith(pluginRoot, StringComparison.OrdinalIgnoreCase))
                {
                    Log($"\"{PluginId}\" channel \"{channel.Channel}\" schema path escapes the plugin directory — channel disabled");
                }
                else
                {
                    schema = SchemaCache.Compile(File.ReadAllText(schemaPath));
                }
            }
            catch (Exception ex) when (
                ex is IOException or UnauthorizedAccessException or JsonException or JsonSchemaException)
            {
                LogError($"\"{PluginId}\" channel \"{channel.Channel}\" schema unreadable ({ex.Message}) — channel disabled");
            }

            // An entry is stored even on failure, with null, so the channel counts as declared but
            // unusable.
            _channelSchemas[channel.Channel] = schema;
        }
    }

    private void SetState(PluginRuntimeState state)
    {
        State = state;
        // Every transition notifies, including repeats of the same state.
        _stateChanged(this);
    }

    private static async Task DisposeQuietlyAsync(IPluginProxy proxy)
    {
        try
        {
            await proxy.DisposeAsync();
        }
        catch
        {
        }
    }

    /// <summary>
    /// The null-conditional invoke tolerates a null log callback.
    /// </summary>
    private void Log(string message) => _log?.Invoke($"[PluginSupervisor] {message}");

    private void LogError(string message) => _log?.Invoke($"ERR [PluginSupervisor] {message}");
}
