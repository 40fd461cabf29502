using System.Text.Json.Nodes;
using LanviTix.Extensibility;

namespace LanviTix.Extension.LocationBridge.PluginSupport;

/// <summary>
/// <see cref="IsBuiltIn" /> is <c>true</c> only for a fallback shipped inside this build.
/// </summary>
public sealed record PluginSecret
{
    /// <summary>
    /// The cast picks the private constructor.
    /// </summary>
    public static readonly PluginSecret None = new((string?)null, false);

    private PluginSecret(string? value, bool isBuiltIn)
    {
        Value = value;
        IsBuiltIn = isBuiltIn;
    }

    public static PluginSecret Configured(string value) => new(value, false);

    public static PluginSecret BuiltIn(string value) => new(value, true);

    public string? Value { get; }

    public bool IsBuiltIn { get; }

    public bool HasValue => Value is not null;

    /// <summary>
    /// The key value itself is never rendered, only which kind is in use, so the string can be
    /// logged.
    /// </summary>
    public override string ToString() => HasValue ? IsBuiltIn ? "the built-in beta key" : "the configured key" : "no key";
}

/// <summary>
/// Delivers the <c>config.schema.json</c> a plugin embeds, so the host can load the form without the
/// plugin having to know where its own <c>schemas\</c> folder sits in a given install.
/// </summary>
public static class EmbeddedConfigSchema
{
    public const string ResourceName = "config.schema.json";

    public static JsonNode Read(System.Reflection.Assembly pluginAssembly)
    {
        // A project declares its form with:
        //   <EmbeddedResource Include="schemas\config.schema.json" LogicalName="config.schema.json" />
        using var stream = pluginAssembly.GetManifestResourceStream(ResourceName)
            ?? throw new InvalidOperationException(
                $"\"{pluginAssembly.GetName().Name}\" does not embed {ResourceName}; " +
                $"declare schemas\\config.schema.json as an EmbeddedResource with LogicalName \"{ResourceName}\"");

        using var reader = new StreamReader(stream);
        // JsonNode.Parse returns null for the JSON literal null.
        return JsonNode.Parse(reader.ReadToEnd()) ?? throw new InvalidOperationException(
            $"{ResourceName} in {pluginAssembly.GetName().Name} is empty");
    }
}

/// <summary>
/// Everything a feed plugin shares, whatever its transport. A plugin supplies only its form, its display
/// strings, and a factory that turns validated configuration into an
/// <see cref="Sources.ILocationSourceProvider"/>.
///
/// Everything downstream of a source is one code path: subscribing to its events, publishing status, the
/// lifetime CTS, and the best-effort heartbeat. So is the shutdown order: the lifetime is cancelled, the
/// feed's <see cref="OnStoppingAsync"/> runs, and only then is the source detached, stopped and disposed.
/// </summary>
/// <remarks>
/// A <see cref="JsonNode"/> is passed, not a parsed endpoint type, so each plugin parses its own schema into
/// its own type.
/// </remarks>
public abstract class FeedPluginBase : IPlugin, IAsyncDisposable
{
    // Issue reported for a failed source that named none of its own.
    private const int ConnectionFailedIssueId = 1001;

    /// <summary>
    /// One token spans every source this plugin ever runs; it is cancelled only on dispose, not on
    /// reconfiguration.
    /// </summary>
    private readonly CancellationTokenSource _lifetime = new();
    private IPluginHostContext? _host;
    private Sources.ILocationSourceProvider? _source;
    private int _disposed;
    // Interlocked-read CAS throttle on the producer path: one heartbeat per second however many
    // sentences arrive, with no lock inside a source's read loop. Initialised so the first source
    // progress always heartbeats.
    private long _lastHeartbeatTicks = -1000;

    // The last status published per area. A payload describing the same condition is not republished.
    // Forgotten when a source is attached, so a reconnect that repeats its failure into a fresh source
    // still speaks.
    private readonly object _statusGate = new();
    private readonly Dictionary<string, PluginStatusPayload> _lastStatus = new(StringComparer.Ordinal);

    public abstract PluginDescriptor Descriptor { get; }

    /// <summary>The form the host shows when it asks the user for this plugin's configuration.</summary>
    protected abstract JsonNode FormSchema { get; }

    /// <summary>
    /// The message a user sees when activating with no configuration. Not phrased as a demand, so a fresh
    /// activation reads as a dialog waiting on input rather than an error.
    /// </summary>
    protected abstract string ConfigurationRequiredMessage { get; }

    protected LanviTix.Extensibility.IPluginHostContext Host => _host!;

    protected CancellationToken Lifetime => _lifetime.Token;

    /// <summary>
    /// <c>true</c> from the moment <see cref="DisposeAsync" /> claims the instance, so a feed's own publisher
    /// can refuse a straggling publish from the dying source.
    /// </summary>
    protected bool IsDisposed => Volatile.Read(ref _disposed) != 0;

    public async Task InitializeAsync(LanviTix.Extensibility.IPluginHostContext host, CancellationToken cancellationToken)
    {
        _host = host;

        // A null result is the dialog being dismissed; there is no configuration to apply and the only
        // honest answer is to fail the activation rather than guess at an endpoint or a device.
        var configuration = await host.RequestUserInputAsync(FormSchema.DeepClone(), cancellationToken)
                            ?? throw new InvalidOperationException(ConfigurationRequiredMessage);

        // Create and validate everything that can fail before the first connection attempt.
        var validateConfiguration = ValidateConfiguration(configuration, host);
        // CreateSource may throw; the deferred validation action runs only once the source exists,
        // so a failed construction applies nothing.
        var source = CreateSource(configuration, LogFromSource);
        validateConfiguration?.Invoke();
        await ConnectAsync(source);
        await OnStartedAsync(host);
    }

    /// <summary>
    /// Validates the settled configuration and returns state to apply only after the source has been
    /// constructed. Defaults to none.
    /// </summary>
    protected virtual Action? ValidateConfiguration(JsonNode configuration, IPluginHostContext host) => null;

    public virtual object? GetProvider(Type contract) => null;

    /// <returns><c>false</c> when the plugin disposes while the new source is still being started.</returns>
    public async Task<bool> ApplyConfigurationAsync(JsonNode configuration, CancellationToken cancellationToken)
    {
        if (IsDisposed || _host is null)
        {
            return false;
        }

        var host = _host;
        var validateConfiguration = ValidateConfiguration(configuration, host);
        var next = CreateSource(configuration, LogFromSource);
        host.Logger.Information(Descriptor.DisplayName + " reconfigured — switching to " + next.Description);

        // The validated state is applied only after a replacement has been proven constructible.
        validateConfiguration?.Invoke();
        // The old source is fully stopped before the new one attaches; both are never subscribed
        // at the same time.
        await DisconnectAsync();

        // A dispose can claim the instance while the old source is stopping; the unattached
        // replacement must then be disposed here, because DisconnectAsync will not see it.
        if (IsDisposed)
        {
            await next.DisposeAsync();
            return false;
        }

        await ConnectAsync(next);
        return true;
    }

    /// <summary>The transport-specific status-badge area.</summary>
    protected abstract string SourceStatusArea { get; }

    /// <summary>Wired into the source before it runs, so nothing it observes goes unlogged.</summary>
    protected abstract Sources.ILocationSourceProvider CreateSource(JsonNode configuration, Action<string> log);

    /// <summary>Called before a source is subscribed to and started.</summary>
    protected virtual void OnSourceAttaching(Sources.ILocationSourceProvider source)
    {
    }

    /// <summary>Called after a source has been unsubscribed, before it is stopped and disposed.</summary>
    protected virtual void OnSourceDetached(Sources.ILocationSourceProvider source)
    {
    }

    /// <summary>
    /// Called once during activation, after the first source has been started. Default hook for
    /// independent lifecycle work such as a feed's informative heartbeat; must not throw for a recoverable
    /// reason.
    /// </summary>
    protected virtual Task OnStartedAsync(IPluginHostContext host) => Task.CompletedTask;

    /// <summary>
    /// Called before the active source is detached during disposal, so a feed's periodic self-reporters can
    /// withdraw their own block. Only called when <see cref="DisposeAsync"/> actually claims the instance,
    /// after the lifetime has been cancelled and before <see cref="DisconnectAsync"/>. Nothing about the
    /// source is guaranteed here; it may be mid-attempt.
    /// </summary>
    protected virtual Task OnStoppingAsync() => Task.CompletedTask;

    /// <summary>
    /// Called for every status change the source raises. Defaults to <see cref="ReportSourceStatus"/>.
    /// </summary>
    protected virtual void OnSourceStatusChanged(Sources.SourceStatus status) => ReportSourceStatus(status);

    /// <summary>
    /// The shared status feedback: an OK status publishes as OK, anything else as an error carrying the
    /// source's issue, or a connection failure when it named none.
    /// </summary>
    protected void ReportSourceStatus(Sources.SourceStatus status)
    {
        if (status.Ok)
        {
            ReportStatusAsync(SourceStatusArea, PluginStatusLevel.Green, 0, status.Message);
            return;
        }

        // An issue id of 0 means the source named none, which would otherwise publish as "no
        // issue".
        var issueId = status.IssueId == 0 ? ConnectionFailedIssueId : status.IssueId;
        ReportStatusAsync(SourceStatusArea, PluginStatusLevel.Red, issueId, status.Message);
    }

    /// <summary>
    /// The single publisher of status — every feed plugin routes through it. A source that re-reports the
    /// same condition for an area does not republish it; a different condition publishes, and so does a
    /// return to OK, so the status badge goes green again.
    /// </summary>
    protected Task ReportStatusAsync(string area, PluginStatusLevel level, int issueId, string text)
    {
        var model = PluginStatusPayload.Create(area, level, issueId, text);
        lock (_statusGate)
        {
            // The comparison and the store happen under one lock, so two racing reports of the
            // same condition publish only once.
            if (_lastStatus.TryGetValue(area, out var sentModel) && sentModel.SameConditionAs(model))
            {
                return Task.CompletedTask;
            }

            _lastStatus[area] = model;
        }

        // The publish runs outside the lock, so a slow host never blocks other status reporters.
        return PublishAsync("status", model.ToJsonNode());
    }

    /// <summary>
    /// Evicts the memoised per-area status so returning to an already-reported condition publishes again
    /// rather than being swallowed against the last attempt's report.
    /// </summary>
    protected void ForgetStatus(string area)
    {
        lock (_statusGate)
        {
            _lastStatus.Remove(area);
        }
    }

    protected async Task PublishAsync(string channel, JsonNode payload)
    {
        var host = _host;
        if (host is null)
        {
            return;
        }

        try
        {
            // Lifetime cancellation aborts an in-flight publish during shutdown.
            await host.PublishAsync(channel, payload, _lifetime.Token);
        }
        catch (OperationCanceledException)
        {
            // Expected during shutdown.
        }
        catch (Exception exception)
        {
            host.Logger.Warning("{Channel} publish failed: {Message}", channel, exception.Message);
        }
    }

    /// <summary>
    /// Attaches a source and starts it.
    /// </summary>
    private async Task ConnectAsync(Sources.ILocationSourceProvider source)
    {
        // A fresh connection gets a fresh status context: a transport that fails immediately must publish
        // regardless of what an earlier (possibly identical) attempt reported.
        ForgetStatus(SourceStatusArea);
        OnSourceAttaching(source);
        source.Progress += OnSourceProgress;
        source.StatusChanged += OnSourceStatusChangedCore;
        // _source is set before StartAsync, so a dispose during the start still finds and stops
        // this source.
        _source = source;
        _host?.Logger.Information(Descriptor.DisplayName + " source: " + source.Description);
        await source.StartAsync(_lifetime.Token);
    }

    private async Task DisconnectAsync()
    {
        var source = _source;
        // The field is cleared before awaiting, so a concurrent second call does not stop the same
        // source twice.
        _source = null;
        if (source is null)
        {
            return;
        }

        source.Progress -= OnSourceProgress;
        source.StatusChanged -= OnSourceStatusChangedCore;
        OnSourceDetached(source);
        await source.StopAsync();
        await source.DisposeAsync();
    }

    private void LogFromSource(string message) => _host?.Logger.Debug(message);

    /// <summary>
    /// The producer-path heartbeat throttle — at most one fire-and-forget heartbeat per second, however hot
    /// the source runs. Interlocked-read CAS: no lock inside a stream's read loop.
    /// </summary>
    private void OnSourceProgress(object? sender, EventArgs e)
    {
        var now = Environment.TickCount64;
        var last = Interlocked.Read(ref _lastHeartbeatTicks);
        // The CAS lets only one racing thread win a given second; the losers skip without
        // retrying.
        if (now - last >= 1000 && Interlocked.CompareExchange(ref _lastHeartbeatTicks, now, last) == last)
        {
            // The heartbeat is not awaited, so the source's read loop never waits on the host.
            // HeartbeatAsync swallows its own exceptions.
            _ = HeartbeatAsync();
        }
    }

    private async Task HeartbeatAsync()
    {
        var host = _host;
        if (host is null)
        {
            return;
        }

        try
        {
            await host.HeartbeatAsync(_lifetime.Token);
        }
        catch (OperationCanceledException)
        {
            // Expected during shutdown — the lifetime token is cancelled before disposal.
        }
        catch (Exception exception)
        {
            host.Logger.Debug("heartbeat failed: {Message}", exception.Message);
        }
    }

    private void OnSourceStatusChangedCore(object? sender, Sources.SourceStatus status) => OnSourceStatusChanged(status);

    /// <summary>
    /// <see cref="Interlocked.Exchange"/> is what makes this idempotent, so a double dispose cannot run the
    /// teardown twice. The lifetime is cancelled first; the bound source is detached only <em>after</em>
    /// <see cref="OnStoppingAsync"/> returns, so it outlives that callback.
    /// </summary>
    public async ValueTask DisposeAsync()
    {
        if (Interlocked.Exchange(ref _disposed, 1) != 0)
        {
            return;
        }

        // The token is cancelled first, so in-flight publishes and heartbeats abort before
        // teardown.
        _lifetime.Cancel();

        // Let the feed withdraw its lifecycle blocks before the source stops.
        await OnStoppingAsync();
        await DisconnectAsync();
        // The token is disposed last, after every awaited user of the lifetime has finished.
        _lifetime.Dispose();
    }
}
