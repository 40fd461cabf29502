/*
 * Runs one plugin behind a named pipe. RunAsync takes a per-folder mutex, opens a
 * single-connection pipe server, waits up to 30 seconds for the application, then starts a
 * JSON-RPC connection whose local target is a PluginHostSession and whose attached proxy calls
 * back into the application. Once the application calls InitializeAsync, the session reads
 * plugin.json, loads the plugin, checks its id, fills the settings mirror and hands the plugin a
 * HostContext; later calls for configuration, settings changes, pings and stops are relayed to
 * that plugin. RunAsync waits for either StopAsync or the end of the connection, then disposes the
 * plugin through ShutdownAsync. It returns 3 when the folder is busy, 4 when no client connects,
 * and 0 otherwise.
 */
using LanviTix.Extensibility;
using LanviTix.Extensibility.Hosting.Forms;
using LanviTix.Extensibility.Hosting.Loading;
using LanviTix.Extensibility.Hosting.Logging;
using LanviTix.Extensibility.Hosting.Settings;
using LanviTix.Extensibility.Hosting.Transport;
using StreamJsonRpc;
using System.IO.Pipes;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

namespace LanviTix.PluginHost;

/// <summary>Hosts one plugin for the lifetime of the pipe connection.</summary>
internal static class PluginHostRunner
{
    public static async Task<int> RunAsync(PluginHostOptions options)
    {
        // The guard is taken before the pipe is created, so a second host for the same folder
        // exits with 3 without touching the pipe. The using keeps the mutex held until RunAsync
        // returns by any path.
        using var guard = SingleInstanceGuard.TryAcquire(options.PluginDirectory);
        if (guard is null)
        {
            PluginHostLog.Fatal($"another host is already running for \"{options.PluginDirectory}\"; exiting with 3.", null);
            return 3;
        }
        PluginHostLog.Debug("single-instance guard acquired");

        // With one server instance allowed, a second client cannot open another instance of this
        // pipe name.
        await using var server = new NamedPipeServerStream(
            options.PipeName,
            PipeDirection.InOut,
            maxNumberOfServerInstances: 1,
            PipeTransmissionMode.Byte,
            PipeOptions.Asynchronous);

        PluginHostLog.Information($"waiting up to 30s for the application on pipe \"{options.PipeName}\"");
        // The token source cancels itself after 30 seconds. That cancellation surfaces as
        // OperationCanceledException and becomes exit code 4.
        using (var connectCts = new CancellationTokenSource(TimeSpan.FromSeconds(30)))
        {
            try
            {
                await server.WaitForConnectionAsync(connectCts.Token);
            }
            catch (OperationCanceledException)
            {
                PluginHostLog.Fatal("no client connected within 30s; exiting with 4.", null);
                return 4;
            }
        }
        PluginHostLog.Information("application connected");

        // The RPC reader and writer share the pipe stream.
        using var rpc = new JsonRpc(new HeaderDelimitedMessageHandler(server, server));
        // The session is built and registered before StartListening, so no incoming request can
        // arrive before its target exists.
        var callback = rpc.Attach<IPluginHostCallback>();
        var session = new PluginHostSession(options, callback);
        rpc.AddLocalRpcTarget(session);
        rpc.StartListening();
        PluginHostLog.Debug("JSON-RPC listening");

        // The application may stop us (stopAsync) or simply close the pipe (disposal / non-graceful exit).
        var finished = await Task.WhenAny(session.Stopped, rpc.Completion);

        // WhenAny yields whichever task finishes first. Comparing it with session.Stopped
        // separates a requested stop from a closed connection; a faulted Completion is logged with
        // its base exception.
        if (finished == session.Stopped)
        {
            PluginHostLog.Information("the application requested a stop");
        }
        else if (rpc.Completion.Exception is { } fault)
        {
            PluginHostLog.Warning($"the connection to the application ended with an error: {fault.GetBaseException()}");
        }
        else
        {
            PluginHostLog.Warning("the connection to the application closed (the application stopped or went away)");
        }

        // After a StopAsync the plugin field is already null, so this call returns at once and the
        // plugin is disposed only once.
        await session.ShutdownAsync();

        // Allows up to 5 seconds for the connection to finish. A timeout or fault is swallowed, so
        // the exit code stays 0.
        try { await rpc.Completion.WaitAsync(TimeSpan.FromSeconds(5)); }
        catch (Exception) { /* connection is gone; nothing left to confirm */ }

        PluginHostLog.Information("host exiting normally (0)");
        return 0;
    }
}

/// <summary>The JSON-RPC target: loads the plugin once initialized and relays calls to it.</summary>
public sealed class PluginHostSession : IPluginHostRpc
{
    private readonly PluginHostOptions _options;
    private readonly IPluginHostCallback _callback;

    private IPlugin? _plugin;
    private HostContext? _context;
    /// <summary>
    /// RunContinuationsAsynchronously keeps RunAsync's continuation off the thread that calls
    /// TrySetResult inside StopAsync.
    /// </summary>
    private readonly TaskCompletionSource _stopRequested =
        new(TaskCreationOptions.RunContinuationsAsynchronously);
    /// <summary>
    /// Stays Empty unless the manifest declares settings. SettingsChanged applies changes to
    /// whichever mirror is current.
    /// </summary>
    private PluginSettingsMirror _settings = PluginSettingsMirror.Empty;

    public PluginHostSession(PluginHostOptions options, IPluginHostCallback callback)
    {
        _options = options;
        _callback = callback;
    }

    public Task Stopped => _stopRequested.Task;

    public async Task<PluginDescriptorDto> InitializeAsync(CancellationToken cancellationToken)
    {
        PluginHostLog.Information("InitializeAsync requested by the application");
        try
        {
            var descriptor = await InitializeCoreAsync(cancellationToken);
            PluginHostLog.Information($"plugin \"{descriptor.Id}\" ({descriptor.DisplayName}) initialized and running");
            return descriptor;
        }
        catch (Exception ex)
        {
            // The exception is rethrown after logging, so it reaches the application as the failed
            // RPC call.
            PluginHostLog.Error("InitializeAsync failed; the application will see this as a failed start", ex);
            throw;
        }
    }

    private async Task<PluginDescriptorDto> InitializeCoreAsync(CancellationToken cancellationToken)
    {
        // _plugin is assigned only at the end of a successful start, so this check refuses a
        // second call that comes after a completed initialization.
        if (_plugin is not null)
            throw new InvalidOperationException("plugin is already initialized");

        var manifestPath = Path.Combine(_options.PluginDirectory, "plugin.json");
        PluginHostLog.Debug($"reading manifest \"{manifestPath}\"");
        // The manifest is always plugin.json in the plugin folder. A missing file throws here and
        // fails InitializeAsync.
        var json = await File.ReadAllTextAsync(manifestPath, cancellationToken);
        PluginHostLog.Debug($"manifest:{Environment.NewLine}{json}");

        var manifest = PluginManifest.FromJson(json)
            ?? throw new PluginLoadException($"\"{manifestPath}\" is missing or not a valid manifest");

        PluginHostLog.Information($"loading \"{manifest.Id}\" {manifest.Version} from {manifest.EntryAssembly}");
        var plugin = PluginLoader.LoadPlugin(_options.PluginDirectory, manifest);
        PluginHostLog.Debug($"loaded {plugin.GetType().AssemblyQualifiedName}");

        var descriptor = plugin.Descriptor;
        // The comparison is ordinal, so "Foo" against "foo" is a mismatch. The plugin is not
        // stored yet, so it must be disposed here; ShutdownAsync would never see it.
        if (!string.Equals(descriptor.Id, manifest.Id, StringComparison.Ordinal))
        {
            await plugin.DisposeAsync();
            throw new PluginLoadException($"descriptor id \"{descriptor.Id}\" does not match manifest id \"{manifest.Id}\"");
        }

        // A declared settings set gets its mirror before the plugin starts, so the
        // plugin's own first read sees the application's current values.
        if (manifest.DeclaresSettings)
        {
            var declaration = manifest.Settings!;
            // Writes the plugin makes through the mirror are routed to RequestSettingWriteAsync,
            // which asks the application.
            _settings = new PluginSettingsMirror(
                declaration.Reads,
                declaration.Writes,
                RequestSettingWriteAsync);

            // A snapshot is requested only when reads are declared; a write-only declaration
            // starts with an empty mirror.
            if (declaration.Reads.Count > 0)
            {
                try
                {
                    PluginHostLog.Debug($"requesting settings snapshot ({string.Join(", ", declaration.Reads)})");
                    var snapshotJson = await _callback.RequestSettingsSnapshotAsync(cancellationToken);
                    PluginHostLog.Debug($"settings snapshot: {snapshotJson}");
                    // A snapshot that is JSON but not an object, such as an array or the literal
                    // null, loads as an empty object.
                    _settings.Load(JsonNode.Parse(snapshotJson) as JsonObject ?? []);
                }
                catch (Exception snapshotFailure) when (snapshotFailure is RemoteRpcException or System.Text.Json.JsonException)
                {
                    // Settings are nice, not essential to start: a settings failure must not
                    // take the plugin down with it.
                    PluginHostLog.Warning($"the application did not serve settings ({snapshotFailure.Message}); Settings will be empty");
                    // The warning goes both to the host log and to the application's log through
                    // the callback. Failures other than RPC or JSON errors, such as cancellation,
                    // are not caught and fail the start.
                    _callback.Log("WRN", $"[plugin {descriptor.Id}] the application did not serve settings ({snapshotFailure.Message}); Settings will be empty");
                }
            }
        }

        PluginHostLog.Information("calling the plugin's InitializeAsync");
        try
        {
            // Without declared settings the context gets the Empty mirror.
            _context = new HostContext(_callback, descriptor.Id, _settings);
            await plugin.InitializeAsync(_context, cancellationToken);
        }
        catch
        {
            // Any failure in the plugin's own initialization disposes it and then rethrows to
            // InitializeAsync.
            await plugin.DisposeAsync();
            throw;
        }

        // The plugin is published only after it started, so ApplyConfigurationAsync and
        // ShutdownAsync never act on a half-started plugin.
        _plugin = plugin;
        return new PluginDescriptorDto
        {
            Id = descriptor.Id,
            DisplayName = descriptor.DisplayName,
            ContractApiVersion = descriptor.ContractApiVersion,
        };
    }

    public async Task StopAsync()
    {
        PluginHostLog.Information("StopAsync requested by the application");
        await ShutdownAsync();
        // Shutdown runs before the Stopped signal, so RunAsync wakes only after disposal.
        // TrySetResult makes repeated StopAsync calls harmless.
        _stopRequested.TrySetResult();
    }

    /// <summary>Liveness answer — the host's own pid; plugin code is not involved.</summary>
    public Task<int> PingAsync()
    {
        PluginHostLog.Debug("ping");
        return Task.FromResult(Environment.ProcessId);
    }

    public async Task<bool> ApplyConfigurationAsync(string configurationJson, CancellationToken cancellationToken)
    {
        // The configuration is redacted against the form schema the plugin asked for; that schema
        // is null if no form was requested.
        PluginHostLog.Information($"ApplyConfigurationAsync requested by the application: {PluginConfigRedaction.ForLog(configurationJson, _context?.FormSchema)}");
        // The local copy keeps this call on one plugin even if ShutdownAsync clears the field
        // meanwhile.
        var plugin = _plugin;
        if (plugin is null)
        {
            PluginHostLog.Information("declined: no plugin is running");
            return false;
        }

        JsonNode? root;
        try
        {
            // The JSON text "null" parses without error to a null root, which the next check
            // declines.
            root = JsonNode.Parse(configurationJson);
        }
        catch (System.Text.Json.JsonException parseFailure)
        {
            PluginHostLog.Warning($"declined: the configuration is not JSON ({parseFailure.Message})");
            return false;
        }

        if (root is null)
        {
            PluginHostLog.Warning("declined: the configuration is null");
            return false;
        }

        try
        {
            // A false result tells the application to restart the plugin. A throw is logged and
            // rethrown to the application over RPC.
            var applied = await plugin.ApplyConfigurationAsync(root, cancellationToken);
            PluginHostLog.Information(applied ? "configuration applied in place" : "the plugin declined to apply in place; the application will restart it");
            return applied;
        }
        catch (Exception ex)
        {
            PluginHostLog.Error("the plugin threw applying the configuration; the application will restart it", ex);
            throw;
        }
    }

    /// <summary>A notification, not a call: no acknowledgment, no error channel back.</summary>
    public void SettingsChanged(string changesJson)
    {
        PluginHostLog.Debug($"settings changed: {changesJson}");
        // A change that parses to something other than an object, such as an array, is dropped
        // silently.
        JsonObject? changes;
        try
        {
            changes = JsonNode.Parse(changesJson) as JsonObject;
        }
        catch (System.Text.Json.JsonException failure)
        {
            PluginHostLog.Warning($"ignored a settings change that is not JSON ({failure.Message})");
            return;
        }

        if (changes is not null)
            _settings.Apply(changes);
    }

    /// <summary>Sends the plugin's write to the application and returns its answer.</summary>
    private async Task<bool> RequestSettingWriteAsync(string name, JsonNode? value, CancellationToken cancellationToken)
    {
        // A null value is sent to the application as the JSON text "null".
        var valueJson = value?.ToJsonString() ?? "null";
        try
        {
            // Only RemoteRpcException is caught; any other failure propagates to the mirror's
            // caller.
            var accepted = await _callback.RequestSettingWriteAsync(name, valueJson, cancellationToken);
            PluginHostLog.Debug($"setting write {name} = {valueJson}: {(accepted ? "accepted" : "refused")}");
            return accepted;
        }
        catch (RemoteRpcException transport)
        {
            // Only this write failed, so a later one may land. Do not touch the mirror.
            PluginHostLog.Warning($"setting write {name} = {valueJson} failed in transport: {transport.Message}");
            return false;
        }
    }

    public async Task ShutdownAsync()
    {
        // The exchange lets StopAsync and RunAsync race safely: one of them gets the plugin and
        // the other sees null.
        var plugin = Interlocked.Exchange(ref _plugin, null);
        if (plugin is null)
            return;

        PluginHostLog.Information("disposing the plugin");
        try
        {
            await plugin.DisposeAsync();
            PluginHostLog.Information("plugin disposed");
        }
        catch (Exception ex)
        {
            // A disposal failure is logged and echoed to standard error but not rethrown, so
            // RunAsync still exits with 0.
            PluginHostLog.Error("plugin dispose failed", ex);
            Console.Error.WriteLine($"LanviTix.PluginHost: plugin dispose failed: {ex}");
        }
    }

    /// <summary>The context handed to the plugin — forwards calls back through the same JSON-RPC connection.</summary>
    private sealed class HostContext : IPluginHostContext
    {
        private readonly IPluginHostCallback _callback;

        public HostContext(IPluginHostCallback callback, string pluginId, IPluginSettings settings)
        {
            _callback = callback;
            Logger = new CallbackLogger(callback, pluginId);
            Settings = settings;
        }

        public int HostApiVersion => 4;

        public IPluginLogger Logger { get; }

        public IPluginSettings Settings { get; }

        /// <summary>The plugin's declared configuration form, kept so a later log can redact the
        /// credential fields out of the value the form collected (see <see cref="PluginConfigRedaction"/>).</summary>
        public JsonNode? FormSchema { get; private set; }

        public async Task<JsonNode?> RequestUserInputAsync(JsonNode schema, CancellationToken cancellationToken)
        {
            // A copy is kept, so later changes the plugin makes to its schema do not alter what
            // redaction uses.
            FormSchema = schema.DeepClone();
            PluginHostLog.Information("the plugin asked the application for its configuration form");
            var json = await _callback.RequestUserInputAsync(schema.ToJsonString(), cancellationToken);
            // The collected values include credentials — redact before the value reaches the log.
            PluginHostLog.Information(json is null ? "configuration form cancelled (no configuration)" : $"configuration received: {PluginConfigRedaction.ForLog(json, schema)}");
            // A null answer from the application means the form was cancelled, and the plugin
            // receives null.
            return json is null ? null : JsonNode.Parse(json);
        }

        public Task PublishAsync(string channel, JsonNode payload, CancellationToken cancellationToken)
        {
            var json = payload.ToJsonString();

            // A plugin status is the one host call whose content belongs in the host's own
            // log: it is the plugin's voice about why its area is red.
            if (!string.Equals(channel, "status", StringComparison.Ordinal))
            {
                // Non-status payloads are forwarded without a catch, so a delivery failure reaches
                // the plugin. Status delivery failures below are swallowed instead.
                PluginHostLog.Debug($"publish \"{channel}\": {json}");
                _callback.PublishPayload(channel, json);
                return Task.CompletedTask;
            }

            // When the payload cannot be read as a status, the raw JSON is logged instead.
            var status = PluginStatusPayload.FromJsonNode(payload);
            // A red status is logged at Error, so it survives even when the Warning level is in
            // effect.
            if (status is { Level: PluginStatusLevel.Red })
                PluginHostLog.Error($"status {status.Area} red #{status.IssueId}: {status.IssueText}");
            else
                PluginHostLog.Information(status is null ? $"status: {json}" : $"status {status.Area} {status.Level} #{status.IssueId}: {status.IssueText}");

            try
            {
                _callback.PublishPayload(channel, json);
            }
            catch (Exception delivery)
            {
                // The connection may already be gone; the unsent status is discarded.
                PluginHostLog.Debug($"status not delivered: {delivery.Message}");
            }

            return Task.CompletedTask;
        }

        public Task HeartbeatAsync(CancellationToken cancellationToken)
        {
            _callback.Heartbeat();
            return Task.CompletedTask;
        }
    }

    /// <summary>Forwards plugin log lines to the application's own log over the pipe.</summary>
    private sealed class CallbackLogger : IPluginLogger
    {
        private readonly IPluginHostCallback _callback;
        private readonly string _pluginId;

        public CallbackLogger(IPluginHostCallback callback, string pluginId)
        {
            _callback = callback;
            _pluginId = pluginId;
        }

        public void Debug(string messageTemplate, params object?[] args) => Write("DBG", messageTemplate, args);

        public void Information(string messageTemplate, params object?[] args) => Write("INF", messageTemplate, args);

        public void Warning(string messageTemplate, params object?[] args) => Write("WRN", messageTemplate, args);

        public void Error(string messageTemplate, params object?[] args) => Write("ERR", messageTemplate, args);

        public void Error(Exception exception, string messageTemplate, params object?[] args) =>
            Write("ERR", $"{messageTemplate} :: {exception}", args);

        /// <summary>
        /// For example, the template "sent" with args ["a", null, 3] becomes "sent [a, null, 3]".
        /// Placeholders in the template are not substituted.
        /// </summary>
        private void Write(string level, string messageTemplate, object?[] args)
        {
            // Below the host's verbosity the line is dropped here and never reaches the
            // application either.
            if (!PluginHostLog.IsEnabled(PluginLogLevels.FromTag(level)))
                return;

            // The template is kept as written; any arguments are appended in brackets.
            var formatted = args.Length == 0
                ? messageTemplate
                : messageTemplate + " [" + string.Join(", ", args.Select(a => a?.ToString() ?? "null")) + "]";

            // The line also goes to the host's own log, where PluginHostLog.Write checks the same
            // level again.
            PluginHostLog.Write(level, formatted);
            try
            {
                // A callback failure is swallowed after the line is already in the host log, so
                // the plugin never sees it.
                _callback.Log(level, $"[plugin {_pluginId}] {formatted}");
            }
            catch (Exception)
            {
                // Logging must never fail the plugin.
            }
        }
    }
}

/// <summary>Ensures only one host process owns a plugin folder at a time.</summary>
public sealed class SingleInstanceGuard : IDisposable
{
    private readonly Mutex _mutex;

    private SingleInstanceGuard(Mutex mutex)
    {
        _mutex = mutex;
    }

    /// <returns>A guard, or <c>null</c> when another host already owns this plugin folder.</returns>
    public static SingleInstanceGuard? TryAcquire(string pluginDirectory)
    {
        // GetFullPath resolves relative segments and ToUpperInvariant folds case, so different
        // spellings of one folder share a key. The first 16 hex characters keep 8 bytes of the
        // SHA-256 hash.
        var canonical = Path.GetFullPath(pluginDirectory).ToUpperInvariant();
        var hash = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(canonical)))[..16];
        // The Local\ prefix scopes the mutex to the current session. owned is false when the named
        // mutex already existed, and that handle is disposed before returning null.
        var mutex = new Mutex(initiallyOwned: true, name: $@"Local\lanvitix.pluginhost.{hash}", out var owned);
        if (!owned)
        {
            mutex.Dispose();
            return null;
        }

        return new SingleInstanceGuard(mutex);
    }

    public void Dispose() => _mutex.Dispose();
}
