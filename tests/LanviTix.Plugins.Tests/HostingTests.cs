/*
 * Runs the plug-in supervisor against real LanviTix.PluginHost processes. HostingFixture lays out
 * a temporary plug-in root, with a copy of this test assembly as the entry assembly, and a catalog
 * whose trust check always passes for one pinned certificate. HostingTests starts a supervisor
 * over that catalog and answers each configuration request from a stored JSON value.
 * HostingTestPlugin publishes an "echo" carrying its process id and configuration, so tests can
 * count processes and see what each start received. Tests then wait on those echoes, the
 * supervisor's runtime state and its log lines to check discovery, restarts and operator actions.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using LanviTix.Extensibility;
using LanviTix.Extensibility.Hosting.Discovery;
using LanviTix.Extensibility.Hosting.Forms;
using LanviTix.Extensibility.Hosting.Supervision;
using LanviTix.Extensibility.Hosting.Transport;
using LanviTix.Extensibility.Hosting.Trust;
using Xunit;

namespace LanviTix.Plugins.Tests;

/// <summary>
/// Test plug-in hosted by the real LanviTix.PluginHost: a copy of this test assembly is the plug-in's
/// entry assembly. It asks for its configuration form, echoes what it got on "echo", and with
/// mode "crash" ends its host process 300 ms later.
/// </summary>
public sealed class HostingTestPlugin : IPlugin
{
    /// <summary>
    /// Set only in InitializeAsync; EchoAsync reads it, so initialisation must come before
    /// ApplyConfigurationAsync.
    /// </summary>
    private IPluginHostContext? _host;

    public PluginDescriptor Descriptor { get; } = new() { Id = HostingFixture.PluginId, DisplayName = "Hosting test", ContractApiVersion = 4 };

    public async Task InitializeAsync(IPluginHostContext host, CancellationToken cancellationToken)
    {
        _host = host;
        // Makes "mode" required and limited to three values, so the supervisor's validation
        // against this form decides whether the stored answer is passed on or replaced by null.
        var form = JsonNode.Parse("""{"type":"object","required":["mode"],"properties":{"mode":{"type":"string","enum":["run","crash","again"]}}}""")!;
        JsonNode? configuration = await host.RequestUserInputAsync(form, cancellationToken);
        await EchoAsync(configuration, cancellationToken);
        // The exit is scheduled rather than done inline, so InitializeAsync returns normally after
        // its echo; the supervisor sees a started plug-in that then dies about 300 ms later.
        if ((string?)configuration?["mode"] == "crash")
            _ = Task.Delay(300).ContinueWith(_ => Environment.Exit(9));
    }

    public async Task<bool> ApplyConfigurationAsync(JsonNode configuration, CancellationToken cancellationToken)
    {
        await EchoAsync(configuration, cancellationToken);
        return true;
    }

    /// <summary>
    /// The process id is what lets tests tell one host process from the next. DeepClone is needed
    /// because a JsonNode that already has a parent cannot be added to another object.
    /// </summary>
    private Task EchoAsync(JsonNode? configuration, CancellationToken cancellationToken) =>
        _host!.PublishAsync("echo", new JsonObject { ["pid"] = Environment.ProcessId, ["config"] = configuration?.DeepClone() }, cancellationToken);

    public object? GetProvider(Type contract) => null;

    public ValueTask DisposeAsync() => default;
}

/// <summary>Stands in for a signature check where trust is not what a test is about: every file
/// "is signed" by one self-made certificate, which <see cref="Anchors"/> pins.</summary>
internal sealed class PinnedTestSignerVerifier : IAuthenticodeVerifier
{
    /// <summary>
    /// Created once per test process, so every verification and the pinned anchors agree on the
    /// same subject and thumbprint.
    /// </summary>
    private static readonly X509Certificate2 Signer = CreateSigner();

    public static PluginTrustAnchors Anchors => new([Signer.Subject], [Signer.Thumbprint]);

    /// <summary>
    /// Ignores the path: every file is reported as signed by a fresh certificate object loaded from
    /// the signer's raw bytes.
    /// </summary>
    public AuthenticodeVerificationResult Verify(string filePath) =>
        new(true, 0, X509CertificateLoader.LoadCertificate(Signer.RawData), true, null);

    private static X509Certificate2 CreateSigner()
    {
        using var key = RSA.Create(2048);
        var request = new CertificateRequest("CN=LanviTix Test Signer", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        // Valid from a day back to a day ahead, so clock skew between creation and use does not
        // put "now" outside the window.
        return request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
    }
}

/// <summary>A plug-in root in a temp folder, laid out as <see cref="FolderPluginCatalog"/> expects.</summary>
public sealed class HostingFixture : IDisposable
{
    /// <summary>
    /// Shared by the plug-in's descriptor and the manifest, and used as the default folder name and
    /// as the id for operator calls.
    /// </summary>
    public const string PluginId = "hosting-test";

    /// <summary>
    /// A new uniquely named temporary directory per fixture, so tests running in parallel never
    /// share a plug-in root.
    /// </summary>
    public string Root { get; } = Directory.CreateTempSubdirectory("lanvitix-hosting-").FullName;

    public string LogDirectory => Path.Combine(Root, "logs");

    /// <summary>
    /// The defaults describe HostingTestPlugin as it is. The architecture is taken from the running
    /// process so it always matches. A minimum restart delay of 0 leaves the delay to the test's
    /// policy.
    /// </summary>
    public static JsonObject Manifest(int contractApiVersion = 4) => new()
    {
        ["schemaVersion"] = 1,
        ["id"] = PluginId,
        ["displayName"] = "Hosting test",
        ["version"] = "1.0.0",
        ["contractApiVersion"] = contractApiVersion,
        ["entryAssembly"] = "LanviTix.Plugins.Tests.dll",
        ["entryType"] = typeof(HostingTestPlugin).FullName,
        ["architecture"] = RuntimeInformation.ProcessArchitecture.ToString().ToLowerInvariant(),
        ["publishes"] = new JsonArray(new JsonObject { ["channel"] = "echo", ["schema"] = "schemas/echo.schema.json" }),
        ["restart"] = new JsonObject { ["minimumRestartDelaySeconds"] = 0 },
    };

    /// <summary>
    /// Tests that need several plug-ins pass distinct folder names; the manifest's id is not
    /// changed by this.
    /// </summary>
    public string AddPlugin(JsonObject manifest, string folder = PluginId)
    {
        string directory = Directory.CreateDirectory(Path.Combine(Root, "plugins", folder)).FullName;
        File.Copy(typeof(HostingTestPlugin).Assembly.Location, Path.Combine(directory, "LanviTix.Plugins.Tests.dll"));
        Directory.CreateDirectory(Path.Combine(directory, "schemas"));
        // The echo schema requires an integer pid, which EchoAsync always includes.
        File.WriteAllText(Path.Combine(directory, "schemas", "echo.schema.json"), """{"type":"object","required":["pid"],"properties":{"pid":{"type":"integer"}}}""");
        File.WriteAllText(Path.Combine(directory, "plugin.json"), manifest.ToJsonString());
        return directory;
    }

    /// <summary>
    /// The same log callback goes to the trust policy and to the catalog.
    /// </summary>
    public FolderPluginCatalog Catalog(Action<string>? log = null) =>
        new(Path.Combine(Root, "plugins"), new AuthenticodePluginTrustPolicy(PinnedTestSignerVerifier.Anchors, new PinnedTestSignerVerifier(), log), log);

    /// <summary>
    /// Drains the asynchronous stream into a list in the order the catalog yields entries.
    /// </summary>
    public async Task<List<DiscoveredPlugin>> DiscoverAsync()
    {
        var found = new List<DiscoveredPlugin>();
        await foreach (DiscoveredPlugin plugin in Catalog().DiscoverAsync())
            found.Add(plugin);
        return found;
    }

    /// <summary>
    /// Checks the condition before the deadline, so a condition already true returns at once.
    /// Otherwise it polls every 50 ms and fails through Assert once the time runs out.
    /// </summary>
    public static async Task Until(Func<bool> condition, int seconds = 30)
    {
        var deadline = Stopwatch.StartNew();
        while (!condition())
        {
            Assert.True(deadline.Elapsed < TimeSpan.FromSeconds(seconds), "condition not reached in time");
            await Task.Delay(50);
        }
    }

    /// <summary>
    /// GetProcessById throws ArgumentException for an id with no process. A process that is still
    /// known but has exited counts as not running.
    /// </summary>
    public static bool IsRunning(int pid)
    {
        try
        {
            using var process = Process.GetProcessById(pid);
            return !process.HasExited;
        }
        catch (ArgumentException)
        {
            return false;
        }
    }

    public void Dispose()
    {
        // An IOException, such as a file still held open, is swallowed rather than failing the
        // test.
        try { Directory.Delete(Root, recursive: true); } catch (IOException) { }
    }
}

/// <summary>The supervisor over the real catalog, starting real host processes through
/// <see cref="OutOfProcPluginProxy"/>, and answering configuration requests from a stored
/// configuration the way the application replays one.</summary>
public sealed class HostingTests : IAsyncLifetime
{
    private readonly HostingFixture _fixture = new();
    private readonly ConcurrentQueue<string> _log = new();
    /// <summary>
    /// Fed by the supervisor's "echo" channel subscription; NextEcho takes from it with a timeout.
    /// </summary>
    private readonly BlockingCollection<JsonNode> _echoes = new();
    private PluginSupervisor? _supervisor;
    /// <summary>
    /// The configuration the supervisor hands back each time the plug-in asks for its form. Crash
    /// tests replace it before StartAsync.
    /// </summary>
    private JsonNode _stored = new JsonObject { ["mode"] = "run" };
    /// <summary>
    /// Optional per-test hook called for every supervisor log line, after the line is queued.
    /// </summary>
    private Action<string>? _onLog;

    public Task InitializeAsync() => Task.CompletedTask;

    /// <summary>
    /// The supervisor is stopped first, so no host process is still running from the folder the
    /// fixture deletes.
    /// </summary>
    public async Task DisposeAsync()
    {
        if (_supervisor is not null)
            await _supervisor.StopAsync();
        _fixture.Dispose();
    }

    /// <summary>
    /// The request handler and echo subscription are attached before StartAsync, so the first form
    /// request and first echo are not missed. Each request gets a clone of _stored when it passes
    /// the plug-in's form, otherwise null. Every log line lands in _log, including the proxies'
    /// lines.
    /// </summary>
    private async Task<PluginSupervisor> StartAsync(PluginRestartPolicy policy, JsonObject manifest)
    {
        _fixture.AddPlugin(manifest);
        var options = new PluginHostLaunchOptions { LogDirectory = _fixture.LogDirectory };
        _supervisor = new PluginSupervisor(
            [_fixture.Catalog()], policy, d => new OutOfProcPluginProxy(d, options, _log.Enqueue), line => { _log.Enqueue(line); _onLog?.Invoke(line); });
        _supervisor.UserInputRequested += (_, request) =>
        {
            // The schema the plug-in sends must parse as a supported form, or the test fails
            // inside the handler.
            Assert.True(PluginFormSchema.TryParse(request.Schema, out PluginFormSchema? form, out IReadOnlyList<string> _));
            request.Complete(form!.ValidateResult(_stored).Count == 0 ? _stored.DeepClone() : null);
        };
        _supervisor.GetChannel("echo").Subscribe(_echoes.Add);
        await _supervisor.StartAsync();
        return _supervisor;
    }

    /// <summary>
    /// Single() also asserts that exactly one plug-in is known to the supervisor.
    /// </summary>
    private PluginRuntimeInfo Info => _supervisor!.Plugins.Single();

    private JsonNode NextEcho()
    {
        Assert.True(_echoes.TryTake(out JsonNode? echo, TimeSpan.FromSeconds(30)), "no payload arrived");
        return echo!;
    }

    [Fact]
    public async Task DiscoveryRefusesBadManifestAndWrongContractAndListsTheEligible()
    {
        // The folder names' a-/b-/c- prefixes fix the order the assertion below expects.
        _fixture.AddPlugin(HostingFixture.Manifest(), "a-good");
        _fixture.AddPlugin(HostingFixture.Manifest(contractApiVersion: 3), "b-old-contract");
        // The plug-in is laid out normally, then its plugin.json is overwritten with text that is
        // not JSON.
        File.WriteAllText(Path.Combine(_fixture.AddPlugin(HostingFixture.Manifest(), "c-not-json"), "plugin.json"), "{ not json");

        List<DiscoveredPlugin> found = await _fixture.DiscoverAsync();

        Assert.Equal(
            [PluginDiscoveryState.Eligible, PluginDiscoveryState.IncompatibleContract, PluginDiscoveryState.ManifestInvalid],
            found.Select(p => p.State));
        // found[1] is the b-old-contract folder, whose manifest declares contract version 3.
        Assert.Contains("contract API version 3", found[1].Problems.Single());
    }

    [Fact]
    public async Task CrashingPluginIsRestartedWithGrowingBackoffUntilTheCircuitOpens()
    {
        _stored = new JsonObject { ["mode"] = "crash" };
        // With two automatic restarts allowed, the trace is: start, crash, restart 1/2, crash,
        // restart 2/2, crash, then the circuit opens. That makes three processes in all.
        await StartAsync(new PluginRestartPolicy { BaseRestartDelay = TimeSpan.FromMilliseconds(300), MaxAutomaticRestarts = 2 }, HostingFixture.Manifest());

        await HostingFixture.Until(() => Info.Runtime == PluginRuntimeState.CircuitOpen, 60);

        Assert.Equal(3, Info.RestartCount);
        // Each of the three processes echoes once with its own pid before it exits.
        Assert.Equal(3, new[] { NextEcho(), NextEcho(), NextEcho() }.Select(e => (int)e["pid"]!).Distinct().Count());
        Assert.False(string.IsNullOrEmpty(Info.LastError));
        // Reads the delay from lines like "restart 1/2 in 0.3s". The pattern allows either decimal
        // separator, and parsing uses the current culture.
        double[] backoff = [.. _log.Select(l => Regex.Match(l, @"restart \d/2 in ([\d.,]+)s")).Where(m => m.Success)
            .Select(m => double.Parse(m.Groups[1].Value, CultureInfo.CurrentCulture))];
        Assert.Equal(2, backoff.Length);
        Assert.True(backoff[1] > backoff[0], $"backoff did not grow: {backoff[0]} then {backoff[1]}");
    }

    [Fact]
    public async Task PluginNotSafeToAutoRestartFaultsWithoutRestart()
    {
        _stored = new JsonObject { ["mode"] = "crash" };
        JsonObject manifest = HostingFixture.Manifest();
        // Marks the plug-in as unsafe to restart automatically, which overrides the default
        // policy.
        manifest["restart"]!["safeToAutoRestart"] = false;
        await StartAsync(new PluginRestartPolicy(), manifest);

        await HostingFixture.Until(() => Info.Runtime == PluginRuntimeState.Faulted);

        NextEcho();
        Assert.Equal(1, Info.RestartCount);
        // No second process appears: nothing more is echoed within a second of the fault.
        Assert.False(_echoes.TryTake(out _, TimeSpan.FromSeconds(1)));
    }

    [Fact]
    public async Task OperatorDisableEnableAndRestartReplayTheStoredConfiguration()
    {
        // Each start, whether first, enable or restart, asks for the form again and is answered
        // from _stored. The three echoes below therefore all show "run", each from its own pid.
        PluginSupervisor supervisor = await StartAsync(new PluginRestartPolicy(), HostingFixture.Manifest());
        JsonNode first = NextEcho();
        Assert.Equal("run", (string?)first["config"]!["mode"]);
        await HostingFixture.Until(() => Info.Runtime == PluginRuntimeState.Running);

        await supervisor.DisableAsync(HostingFixture.PluginId);
        Assert.Equal(PluginRuntimeState.Disabled, Info.Runtime);
        // Disabling ends the first host process; this waits up to 10 s for it to go.
        await HostingFixture.Until(() => !HostingFixture.IsRunning((int)first["pid"]!), 10);

        await supervisor.EnableAsync(HostingFixture.PluginId);
        JsonNode enabled = NextEcho();
        await supervisor.RestartAsync(HostingFixture.PluginId);
        JsonNode restarted = NextEcho();

        Assert.Equal("run", (string?)enabled["config"]!["mode"]);
        Assert.Equal("run", (string?)restarted["config"]!["mode"]);
        Assert.Equal(3, new[] { first, enabled, restarted }.Select(e => (int)e["pid"]!).Distinct().Count());
        await HostingFixture.Until(() => Info.Runtime == PluginRuntimeState.Running);
    }

    [Fact]
    public async Task TwoEnablesAtOnceStartOneProcess()
    {
        PluginSupervisor supervisor = await StartAsync(new PluginRestartPolicy(), HostingFixture.Manifest());
        NextEcho();
        await HostingFixture.Until(() => Info.Runtime == PluginRuntimeState.Running);
        await supervisor.DisableAsync(HostingFixture.PluginId);

        // Both calls have found the plugin parked before either goes on to start it.
        using var bothParked = new Barrier(2);
        // Each EnableAsync logs this line and then blocks in the callback until the other call has
        // logged too. The 10 s timeout keeps a lone call from hanging.
        _onLog = line => { if (line.Contains("enabled by the operator")) bothParked.SignalAndWait(TimeSpan.FromSeconds(10)); };
        // Task.Run puts each call on its own thread, so the two barrier waits cannot block each
        // other on one thread.
        await Task.WhenAll(Task.Run(() => supervisor.EnableAsync(HostingFixture.PluginId)), Task.Run(() => supervisor.EnableAsync(HostingFixture.PluginId)));

        NextEcho();
        await Task.Delay(TimeSpan.FromSeconds(2));
        // The 2 s pause gives a duplicate start time to show up. Two starts in all means the first
        // start plus exactly one from the two enables.
        Assert.Equal(2, _log.Count(line => line.Contains("started plugin host pid")));
    }
}
