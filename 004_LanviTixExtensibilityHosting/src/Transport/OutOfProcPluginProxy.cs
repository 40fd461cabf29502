/*
 * Runs one plugin in its own host process and speaks to it over a named pipe. StartAsync starts
 * the process with a fresh pipe name and waits for whichever comes first: the pipe connecting or
 * the process exiting. It then attaches JSON-RPC with a callback target and calls initialize,
 * which replaces the descriptor taken from the manifest. A failing step tears everything down and
 * throws a PluginTransportException tagged with that step. The other calls need StartAsync to have
 * finished. Process exit and connection loss both pass through RaiseFaulted, which StopAsync and
 * DisposeAsync silence by setting _stopping before they tear down.
 */
using System.Diagnostics;
using System.IO.Pipes;
using System.Text.Json.Nodes;

using LanviTix.Extensibility.Hosting.Discovery;
using LanviTix.Extensibility.Hosting.Logging;
using StreamJsonRpc;

namespace LanviTix.Extensibility.Hosting.Transport;

/// <summary>A failed step of bringing a plugin host process up (see <see cref="PluginTransportPhase"/>).</summary>
public sealed class PluginTransportException(PluginTransportPhase phase, string message, Exception? inner = null)
    : Exception($"{phase}: {message}", inner)
{
    /// <summary>
    /// Lets a caller tell which step failed without parsing text. The message still carries the
    /// phase as a prefix, for example "PipeConnect: plugin host exited with code 1 before
    /// connecting".
    /// </summary>
    public PluginTransportPhase Phase { get; } = phase;
}

/// <summary>
/// The application's side of the transport: starts one <c>LanviTix.PluginHost</c> process for the
/// plugin folder, connects to its named pipe, talks JSON-RPC over it, and turns the host's
/// callbacks into this proxy's events. The process exiting or the connection dropping raises
/// <see cref="Faulted"/> once, unless this proxy is being stopped.
/// </summary>
public sealed class OutOfProcPluginProxy : IPluginProxy
{
    /// <summary>
    /// Bounds the whole connect window: the pipe connect and the wait for an early exit share one
    /// linked token that cancels after this time.
    /// </summary>
    private static readonly TimeSpan ConnectTimeout = TimeSpan.FromSeconds(30);
    /// <summary>
    /// Used twice: once for the host's reply to StopAsync, and once for the process exit in
    /// DisposeAsync. A stop can therefore wait about ten seconds in all before the process tree is
    /// killed.
    /// </summary>
    private static readonly TimeSpan ExitTimeout = TimeSpan.FromSeconds(5);

    private readonly PluginHostLaunchOptions _options;
    private readonly Action<string>? _log;
    private Process? _process;
    private NamedPipeClientStream? _pipe;
    private JsonRpc? _rpc;
    private IPluginHostRpc? _host;
    /// <summary>
    /// An int so that Interlocked.Exchange can flip it from 0 to 1. Nothing in this class resets
    /// it, so Faulted is raised at most once per proxy.
    /// </summary>
    private int _faulted;
    /// <summary>
    /// Volatile because the Exited and Disconnected handlers read it on other threads. It is set
    /// before teardown so that exits and disconnects this proxy causes itself are not reported as
    /// faults.
    /// </summary>
    private volatile bool _stopping;

    public OutOfProcPluginProxy(DiscoveredPlugin plugin, PluginHostLaunchOptions? options = null, Action<string>? log = null)
    {
        Plugin = plugin;
        _options = options ?? new PluginHostLaunchOptions();
        _log = log;
        // Until the host answers initialize, the descriptor is what the manifest declares.
        Descriptor = new PluginDescriptor
        {
            Id = plugin.Manifest.Id,
            DisplayName = plugin.Manifest.DisplayName,
            ContractApiVersion = plugin.Manifest.ContractApiVersion,
        };
    }

    public DiscoveredPlugin Plugin { get; }

    public PluginDescriptor Descriptor { get; private set; }

    public event EventHandler<PluginChannelPublication>? PayloadPublished;
    public event EventHandler? HeartbeatReceived;
    public event EventHandler<string>? Faulted;
    public event EventHandler<PluginUserInputRequest>? UserInputRequested;
    public event EventHandler<PluginSettingsSnapshotRequest>? SettingsSnapshotRequested;
    public event EventHandler<PluginSettingWriteRequest>? SettingWriteRequested;

    /// <summary>
    /// Throws both before StartAsync has attached and after DisposeAsync has cleared _host. Ping,
    /// configuration and settings pushes outside that window fail with InvalidOperationException.
    /// </summary>
    private IPluginHostRpc Host => _host ?? throw new InvalidOperationException("the plugin host is not started");

    public async Task StartAsync(CancellationToken cancellationToken = default)
    {
        // The application's process id plus a 32-hex-digit GUID keeps the pipe names of concurrent
        // hosts, from this or another instance, from colliding.
        string pipeName = $"lanvitix.plugin.{Environment.ProcessId}.{Guid.NewGuid():N}";
        ProcessStartInfo startInfo = BuildStartInfo(pipeName);
        var process = new Process { StartInfo = startInfo, EnableRaisingEvents = true };
        // Hooked before Start, and EnableRaisingEvents is set, so an exit at any time, even during
        // the connect, reaches RaiseFaulted.
        process.Exited += (_, _) => RaiseFaulted($"plugin host exited with code {ExitCodeOf(process)}");
        // Standard error is redirected so the host's stderr lines reach the log tagged with the
        // plugin id. Empty lines and the null that ends the stream are skipped.
        process.ErrorDataReceived += (_, e) =>
        {
            if (e.Data is { Length: > 0 } line)
                _log?.Invoke($"ERR [{Plugin.Manifest.Id} host] {line}");
        };

        try
        {
            process.Start();
            process.BeginErrorReadLine();
        }
        catch (Exception ex)
        {
            // A process that failed to start is never stored in _process, so DisposeAsync has
            // nothing to wait on or kill.
            process.Dispose();
            throw new PluginTransportException(PluginTransportPhase.Spawn, $"could not start \"{startInfo.FileName}\": {ex.Message}", ex);
        }

        _process = process;
        Log($"started plugin host pid {process.Id} for \"{Plugin.Directory}\"");

        // The connect is abandoned as soon as the host exits, rather than waiting out the timeout.
        _pipe = new NamedPipeClientStream(".", pipeName, PipeDirection.InOut, PipeOptions.Asynchronous);
        // Cancels when the caller's token does or when ConnectTimeout elapses, whichever comes
        // first.
        using (var connectCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken))
        {
            connectCts.CancelAfter(ConnectTimeout);
            Task exited = process.WaitForExitAsync(connectCts.Token);
            Task connect = _pipe.ConnectAsync(connectCts.Token);
            try
            {
                // WhenAny never throws, so the outcome is checked by hand. If the process has
                // exited while the connect is still pending, the connect is cancelled and the exit
                // code is reported. On a timeout, exited ends cancelled while the process still
                // runs; awaiting connect then throws OperationCanceledException, which the first
                // catch turns into the timeout message.
                await Task.WhenAny(connect, exited);
                if (!connect.IsCompletedSuccessfully && process.HasExited)
                {
                    connectCts.Cancel();
                    throw new PluginTransportException(PluginTransportPhase.PipeConnect, $"plugin host exited with code {ExitCodeOf(process)} before connecting");
                }

                await connect;
            }
            catch (OperationCanceledException) when (!cancellationToken.IsCancellationRequested)
            {
                // DisposeAsync closes the pipe and kills the host if it does not exit within
                // ExitTimeout.
                await DisposeAsync();
                throw new PluginTransportException(PluginTransportPhase.PipeConnect, $"plugin host did not accept a connection within {ConnectTimeout.TotalSeconds:0}s");
            }
            catch (Exception ex) when (ex is not OperationCanceledException)
            {
                await DisposeAsync();
                // The exception thrown for an early exit passes through as it is; any other error,
                // such as an IOException, is wrapped as PipeConnect. Cancellation by the caller
                // matches neither filter and propagates unchanged.
                throw ex as PluginTransportException ?? new PluginTransportException(PluginTransportPhase.PipeConnect, ex.Message, ex);
            }
        }

        // The same pipe serves for reading and writing. Each message is framed with a
        // Content-Length header.
        _rpc = new JsonRpc(new HeaderDelimitedMessageHandler(_pipe, _pipe));
        _host = _rpc.Attach<IPluginHostRpc>();
        // The proxy and the callback target are attached before StartListening. StreamJsonRpc
        // accepts no local targets after listening starts, and this order means no host call can
        // arrive before its target exists.
        _rpc.AddLocalRpcTarget<IPluginHostCallback>(new Callback(this), null);
        _rpc.Disconnected += (_, e) => RaiseFaulted($"connection to the plugin host lost: {e.Description}");
        _rpc.StartListening();

        try
        {
            // The host's answer replaces the manifest's values, so the Id, name and version
            // reported from now on are the host's.
            PluginDescriptorDto descriptor = await Host.InitializeAsync(cancellationToken);
            Descriptor = new PluginDescriptor
            {
                Id = descriptor.Id,
                DisplayName = descriptor.DisplayName,
                ContractApiVersion = descriptor.ContractApiVersion,
            };
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            await DisposeAsync();
            throw new PluginTransportException(PluginTransportPhase.Initialize, ex.Message, ex);
        }

        Log($"\"{Descriptor.Id}\" initialized in plugin host pid {process.Id}");
    }

    /// <summary>
    /// SettingsChanged is a notification with no reply. The token is only checked before sending,
    /// and the returned task is already complete.
    /// </summary>
    public Task PushSettingsChangedAsync(JsonObject changes, CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();
        Host.SettingsChanged(changes.ToJsonString());
        return Task.CompletedTask;
    }

    /// <summary>
    /// The host's ping takes no token, so WaitAsync only stops this wait; the RPC itself keeps
    /// going. The process id it returns is discarded.
    /// </summary>
    public Task PingAsync(CancellationToken cancellationToken) => Host.PingAsync().WaitAsync(cancellationToken);

    public Task<bool> ApplyConfigurationAsync(JsonNode configuration, CancellationToken cancellationToken) =>
        Host.ApplyConfigurationAsync(configuration.ToJsonString(), cancellationToken);

    /// <summary>
    /// Asks the host to stop, gives it ExitTimeout, and logs any failure or timeout instead of
    /// throwing. Teardown then runs in every case.
    /// </summary>
    public async Task StopAsync()
    {
        _stopping = true;
        if (_host is not null)
        {
            try
            {
                await _host.StopAsync().WaitAsync(ExitTimeout);
            }
            catch (Exception ex)
            {
                Log($"\"{Plugin.Manifest.Id}\" did not stop cleanly ({ex.Message})");
            }
        }

        await DisposeAsync();
    }

    /// <summary>
    /// Tears down in a fixed order: the RPC, then the pipe, then waiting for the process. Closing
    /// the pipe first gives the host its cue to exit. The StartAsync failure paths use it too, and
    /// a second call finds every field null and does nothing.
    /// </summary>
    public async ValueTask DisposeAsync()
    {
        _stopping = true;
        _rpc?.Dispose();
        if (_pipe is not null)
            await _pipe.DisposeAsync();

        // Closing the pipe ends the host; one that does not exit in time is killed.
        if (_process is { } process)
        {
            try
            {
                // WaitAsync throws a TimeoutException after ExitTimeout. The catch then kills the
                // whole process tree, and a failed kill is ignored.
                await process.WaitForExitAsync().WaitAsync(ExitTimeout);
            }
            catch (Exception)
            {
                try { process.Kill(entireProcessTree: true); } catch (Exception) { }
            }

            process.Dispose();
        }

        // Clearing the fields makes Host throw again.
        _rpc = null;
        _pipe = null;
        _host = null;
        _process = null;
    }

    /// <summary>The host executable from the options, else beside the application; a
    /// framework-dependent build without its native apphost runs as <c>dotnet LanviTix.PluginHost.dll</c>.</summary>
    private ProcessStartInfo BuildStartInfo(string pipeName)
    {
        // Without HostPath, the default is LanviTix.PluginHost.exe on Windows and an
        // extension-less LanviTix.PluginHost elsewhere, in the application folder.
        string path = _options.HostPath
            ?? Path.Combine(AppContext.BaseDirectory, OperatingSystem.IsWindows() ? "LanviTix.PluginHost.exe" : "LanviTix.PluginHost");
        // If that file is missing, the name is swapped for the .dll: "…\LanviTix.PluginHost.exe"
        // becomes "…\LanviTix.PluginHost.dll", and "…/LanviTix.PluginHost" becomes
        // "…/LanviTix.PluginHost.dll". The .dll itself is not checked for existence.
        if (!File.Exists(path) && !path.EndsWith(".dll", StringComparison.OrdinalIgnoreCase))
            path = (path.EndsWith(".exe", StringComparison.OrdinalIgnoreCase) ? path[..^4] : path) + ".dll";

        // A .dll is run through DOTNET_HOST_PATH, or "dotnet" from PATH, with the dll as the first
        // argument. The host's own options are appended after it.
        ProcessStartInfo info = path.EndsWith(".dll", StringComparison.OrdinalIgnoreCase)
            ? new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet") { ArgumentList = { path } }
            : new ProcessStartInfo(path);
        // Shell execute must be off for standard error to be redirected.
        info.UseShellExecute = false;
        info.CreateNoWindow = true;
        info.RedirectStandardError = true;
        info.ArgumentList.Add("--pipe");
        info.ArgumentList.Add(pipeName);
        info.ArgumentList.Add("--plugin-dir");
        info.ArgumentList.Add(Plugin.Directory);
        if (_options.LogDirectory is { } logDirectory)
        {
            info.ArgumentList.Add("--log-dir");
            info.ArgumentList.Add(logDirectory);
        }

        if (_options.LogLevel is { } level)
        {
            info.ArgumentList.Add("--log-level");
            // The delegate is invoked here, at each launch, so every new host gets the level
            // current at that moment.
            info.ArgumentList.Add(level().ToString());
        }

        return info;
    }

    /// <summary>
    /// Exited and Disconnected can both fire for one crash, on different threads. The Interlocked
    /// exchange lets only the first call through.
    /// </summary>
    private void RaiseFaulted(string reason)
    {
        if (_stopping || Interlocked.Exchange(ref _faulted, 1) != 0)
            return;

        Log($"\"{Plugin.Manifest.Id}\" faulted: {reason}");
        Faulted?.Invoke(this, reason);
    }

    /// <summary>
    /// ExitCode throws InvalidOperationException when the code cannot be read; "?" stands in for it
    /// in messages.
    /// </summary>
    private static string ExitCodeOf(Process process)
    {
        try { return process.ExitCode.ToString(); }
        catch (InvalidOperationException) { return "?"; }
    }

    private void Log(string message) => _log?.Invoke($"[{nameof(OutOfProcPluginProxy)}] {message}");

    /// <summary>The host's calls back into the application, raised as the proxy's events.</summary>
    private sealed class Callback(OutOfProcPluginProxy owner) : IPluginHostCallback
    {
        /// <summary>
        /// Taken from the manifest, not from Descriptor, so requests carry the manifest id even if
        /// the host reported another.
        /// </summary>
        private string PluginId => owner.Plugin.Manifest.Id;

        /// <summary>
        /// Runs on the RPC thread, so PayloadPublished handlers do too. Unparsable JSON is logged
        /// and dropped. A payload of JSON null parses to null and is dropped without a log line.
        /// </summary>
        public void PublishPayload(string channel, string payloadJson)
        {
            JsonNode? payload;
            try
            {
                payload = JsonNode.Parse(payloadJson);
            }
            catch (System.Text.Json.JsonException ex)
            {
                owner.Log($"\"{PluginId}\" published unreadable JSON on \"{channel}\" ({ex.Message}) — dropped");
                return;
            }

            if (payload is not null)
                owner.PayloadPublished?.Invoke(owner, new PluginChannelPublication(channel, payload));
        }

        /// <summary>
        /// Host log lines reach the callback as "level message", without the proxy's prefix.
        /// </summary>
        public void Log(string level, string message) => owner._log?.Invoke($"{level} {message}");

        public void Heartbeat() => owner.HeartbeatReceived?.Invoke(owner, EventArgs.Empty);

        public async Task<string?> RequestUserInputAsync(string schemaJson, CancellationToken cancellationToken)
        {
            // The schema is parsed before the subscriber check, so a malformed schema throws back
            // to the host even when nobody listens.
            var request = new PluginUserInputRequest { PluginId = PluginId, Schema = JsonNode.Parse(schemaJson)! };
            // With no subscriber the host gets null, the same answer as a cancelled form.
            if (owner.UserInputRequested is not { } handler)
                return null;

            handler(owner, request);
            // The handler or whoever it passes the request to must complete Completion. Otherwise
            // the host's call waits until its token is cancelled. A null result goes back as null.
            JsonNode? result = await request.Completion.WaitAsync(cancellationToken);
            return result?.ToJsonString();
        }

        public async Task<string> RequestSettingsSnapshotAsync(CancellationToken cancellationToken)
        {
            var request = new PluginSettingsSnapshotRequest { PluginId = PluginId };
            if (owner.SettingsSnapshotRequested is not { } handler)
                return "{}";

            handler(owner, request);
            return (await request.Completion.WaitAsync(cancellationToken)).ToJsonString();
        }

        public async Task<bool> RequestSettingWriteAsync(string name, string valueJson, CancellationToken cancellationToken)
        {
            var request = new PluginSettingWriteRequest { PluginId = PluginId, Name = name, Value = JsonNode.Parse(valueJson) };
            // With no subscriber the write is refused. A valueJson of "null" gives a null Value.
            if (owner.SettingWriteRequested is not { } handler)
                return false;

            handler(owner, request);
            return await request.Completion.WaitAsync(cancellationToken);
        }
    }
}
