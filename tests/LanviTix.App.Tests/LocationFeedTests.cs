/*
 * Runs the position feed, the crosswind watch and the ship-route watch over a PluginSupervisor
 * that loads signed plug-ins from folders the SignedPlugins fixture prepares. The first test
 * starts the NMEA plug-in out of process, answers its configuration request with local server
 * addresses, and waits for a fix, a heading and a crosswind report. The other tests use
 * ScriptedProxy, so a test publishes channel payloads itself and steps the feed and watches
 * through their states. Each test stores its own supervisor in _supervisor for DisposeAsync to
 * stop. The fixture's folder and trust anchors are shared across the class and deleted at the end.
 */
using System.Diagnostics;
using System.Reflection;
using System.Text.Json.Nodes;
using LanviTix.Extensibility;
using LanviTix.Extensibility.Hosting.Discovery;
using LanviTix.Extensibility.Hosting.Settings;
using LanviTix.Extensibility.Hosting.Supervision;
using LanviTix.Extensibility.Hosting.Transport;
using LanviTix.Extensibility.Hosting.Trust;
using LanviTix.Extension.LocationFeed;
using LanviTix.Stubs.Authenticode;
using LanviTix.Stubs.FeedServers;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Presentation.Services.PluginSettings;
using Xunit;

namespace LanviTix.App.Tests;

/// <summary>
/// 009's plug-in channels into the app, made as 018's AppConfigValues makes them, over a real
/// PluginSupervisor with the app's plug-in settings registry: the NMEA position plug-in through the
/// real host, fed by the stand-in NMEA feed and crosswind endpoint (the feed and crosswind jobs), and,
/// for the state rules, the 006/010 plug-ins' own signed manifests and channel
/// schemas with their publications scripted at the proxy (the supervisor validates and fans them out).
/// Needs openssl and osslsigncode (the trust gate stays on).
/// </summary>
public sealed class LocationFeedTests : IClassFixture<LocationFeedTests.SignedPlugins>, IAsyncLifetime
{
    /// <summary>
    /// Manifest IDs used as keys into _proxies to publish as a given plug-in.
    /// </summary>
    private const string NmeaId = "com.acme.lanvitix.plugin.nmeaposition", RouteId = "com.acme.lanvitix.plugin.shiproute";
    private readonly SignedPlugins _plugins;
    /// <summary>
    /// One settings object per test. The feed, the crosswind watch and the registry read the stale
    /// timeout and crosswind switch from it, so assignments in a test reach them.
    /// </summary>
    private readonly IClientSettings _settings = Stub<IClientSettings>.Of();
    /// <summary>
    /// Filled by StartScriptedAsync's proxy factory, keyed by plug-in ID.
    /// </summary>
    private readonly Dictionary<string, ScriptedProxy> _proxies = [];
    /// <summary>
    /// Collects messages from the supervisor, proxies, feed and watches. Log locks it because
    /// messages may arrive from more than one thread.
    /// </summary>
    private readonly List<string> _log = [];
    /// <summary>
    /// Set by whichever code built the supervisor, so DisposeAsync can stop it even after a failed
    /// assertion.
    /// </summary>
    private PluginSupervisor? _supervisor;

    public LocationFeedTests(SignedPlugins plugins) => _plugins = plugins;

    public Task InitializeAsync() => Task.CompletedTask;

    public async Task DisposeAsync()
    {
        if (_supervisor is not null) await _supervisor.StopAsync();
    }

    // ------------------------------------------------------------------ job (real host)

    [Fact]
    public async Task PositionFeedAndCrosswindWatch_FollowTheNmeaPluginThroughTheHost()
    {
        // Nmea adds the "$" and checksum. The GGA fix is 5130.0000 N, i.e. 51° 30' = 51.5, and
        // 00007.5000 W, i.e. 0° 7.5' = 0.125 west, giving -0.125. The HDT sentence gives a true
        // heading of 274.5.
        string[] lines = [Nmea("HEHDT,274.5,T"), Nmea("GPGGA,120000.00,5130.0000,N,00007.5000,W,1,08,0.9,10.0,M,46.0,M,,")];
        // Port 0 lets the system pick a free port, which the configuration later reads as
        // nmea.Port.
        await using var nmea = new NmeaFeedServer(0, lines, TimeSpan.FromMilliseconds(100));
        nmea.Start();
        // The crosswind server reports 10 m/s from 184.5° and is given key "k1", the same value
        // the configuration passes as crosswindSubscriptionKey.
        await using var wind = new CrosswindServer(0, windSpeedMs: 10, windFromDeg: 184.5, key: "k1");
        wind.Start();
        // The feed reads these through its delegates, so the 60 seconds asserted as
        // PositionStaleAfter at the end trace back to this assignment.
        _settings.ExternalLocationStaleTimeoutSeconds = 60;
        _settings.ExternalLocationCrosswindEnabled = true;
        var registry = Registry();
        var launch = new PluginHostLaunchOptions { LogDirectory = Path.Combine(_plugins.Root, "logs") };
        // The real OutOfProcPluginProxy starts the plug-in host, which writes its logs under the
        // fixture folder. The catalog checks the plug-in's signature before it runs.
        var supervisor = _supervisor = new PluginSupervisor([_plugins.Catalog("nmea", registry)], null,
            d => new OutOfProcPluginProxy(d, launch, Log), Log, settingsRegistry: registry);
        // Subscribed before supervisor.StartAsync so the plug-in's configuration request is
        // answered. The reply gives the NMEA server's TCP address plus the crosswind URL, key and
        // a 10-second poll.
        supervisor.UserInputRequested += (_, request) => request.Complete(new JsonObject
        {
            ["mode"] = "TCP subscribe", ["host"] = "127.0.0.1", ["port"] = nmea.Port,
            ["crosswindBaseUrl"] = wind.BaseUrl, ["crosswindSubscriptionKey"] = "k1", ["crosswindPollSeconds"] = 10, // first poll has no fix yet
        });
        IExternalLocationFeed feed = CreateFeed(supervisor);
        var crosswind = new PluginCrosswindWatch(supervisor, _settings, Log);
        // Started ahead of the supervisor, so it is in place before any crosswind publication.
        await crosswind.StartAsync();
        // As AppStartupCoordinator's reconcile: started while a position publisher is engaged.
        supervisor.PluginStateChanged += (_, _) => _ = supervisor.HasEngagedPublisher("position") ? feed.StartAsync() : feed.StopAsync();

        await supervisor.StartAsync();
        // Allowed 60 seconds rather than the default 10, because a host process must start and the
        // crosswind report only arrives on a poll after the fix.
        await Until(() => feed.State == ExternalLocationFeedState.Connected && feed.CurrentHeading is not null
            && crosswind.Status == CrosswindStatus.Ok, 60);

        Assert.Equal((51.5, -0.125), (feed.CurrentLocationPoint!.Lat, feed.CurrentLocationPoint.Lon));
        Assert.Equal(274.5, feed.CurrentHeading);
        Assert.Equal(TimeSpan.FromSeconds(60), feed.PositionStaleAfter);
        // Wind from 184.5° on a 274.5° heading: the whole 10 m/s is crosswind, from port.
        Assert.Equal((2, -10.0), (crosswind.Current!.MaxRiskLevel, Math.Round(crosswind.Current.Series[0].CrosswindComponentMs!.Value, 2)));
        await feed.StopAsync();
        Assert.Equal(ExternalLocationFeedState.Disabled, feed.State);
    }

    // ------------------------------------------------------------------ state rules (scripted publications)

    [Fact]
    public async Task PositionFeed_ConnectsOnAFix_GoesStaleWithoutOne_AndTakesTheLongestPluginStaleLimit()
    {
        // A one-second app limit makes the feed turn stale soon after fixes stop.
        _settings.ExternalLocationStaleTimeoutSeconds = 1;
        // Only this test gives the supervisor a state store, placed under the fixture folder.
        var store = new PluginStateStore(Directory.CreateDirectory(Path.Combine(_plugins.Root, "state")).FullName);
        PluginSupervisor supervisor = await StartScriptedAsync("nmea", store);
        IExternalLocationFeed feed = CreateFeed(supervisor);
        var states = new List<ExternalLocationFeedState>();
        double? headingSeenWithFix = null;
        // Events may be raised off the test thread, so the list is locked both here and where it
        // is read.
        feed.StateChanged += (_, s) => { lock (states) states.Add(s); };
        // Captures CurrentHeading at the moment the fix is reported.
        feed.PositionReceived += (_, _) => headingSeenWithFix = feed.CurrentHeading;

        await feed.StartAsync();
        // ScriptedProxy hands the payload on synchronously, so the fix can be asserted right after
        // Publish without waiting.
        _proxies[NmeaId].Publish("position", Position(53.5, 8.25, heading: 90));
        Assert.Equal((53.5, 8.25), (feed.CurrentLocationPoint!.Lat, feed.CurrentLocationPoint.Lon));
        Assert.Equal(90, headingSeenWithFix);                                       // heading goes out before the fix
        _proxies[NmeaId].Publish("position", new JsonObject { ["latitude"] = "x" }); // fails the schema: dropped
        // With no valid fix for over a second the feed turns Stale. The test allows up to 10
        // seconds for this.
        await Until(() => feed.State == ExternalLocationFeedState.Stale, 10);
        // A fresh fix restores Connected at once.
        _proxies[NmeaId].Publish("position", Position(53.6, 8.3));
        Assert.Equal(ExternalLocationFeedState.Connected, feed.State);
        await feed.StopAsync();
        lock (states)
            Assert.Equal([ExternalLocationFeedState.Connecting, ExternalLocationFeedState.Connected, ExternalLocationFeedState.Stale,
                ExternalLocationFeedState.Connected, ExternalLocationFeedState.Disabled], states);

        Assert.Equal(TimeSpan.FromSeconds(1), feed.PositionStaleAfter);             // publisher without a limit: the app's
        // A plug-in limit of 90 seconds replaces the app's 1 second.
        supervisor.SetStaleLimit(NmeaId, 90);
        Assert.Equal(TimeSpan.FromSeconds(90), feed.PositionStaleAfter);
        _settings.ExternalLocationStaleTimeoutSeconds = 0;
        supervisor.SetStaleLimit(NmeaId, null);
        Assert.Null(feed.PositionStaleAfter);                                       // non-positive default: no limit
        await supervisor.DisableAsync(NmeaId);
        Assert.Null(PluginPositionStaleLimit.Resolve(supervisor, 60));              // no engaged publisher: no limit
    }

    [Fact]
    public async Task CrosswindWatch_StatusFollowsTheSwitch_ReportsAndThePublishersStatusArea()
    {
        // No state store is passed this time.
        PluginSupervisor supervisor = await StartScriptedAsync("nmea");
        var watch = new PluginCrosswindWatch(supervisor, _settings, Log);
        var raised = new List<CrosswindStatus>();
        watch.StatusChanged += (_, s) => raised.Add(s);
        await watch.StartAsync();
        ScriptedProxy plugin = _proxies[NmeaId];

        // The crosswind switch was never turned on in these settings.
        Assert.Equal(CrosswindStatus.Disabled, watch.Status);
        // Turning the watch on also writes the switch to the settings.
        await watch.SetEnabledAsync(true);
        Assert.True(_settings.ExternalLocationCrosswindEnabled);
        Assert.Equal(CrosswindStatus.Unknown, watch.Status);                        // no report yet
        plugin.Publish("crosswind", Crosswind(2));
        Assert.Equal((CrosswindStatus.Ok, 2), (watch.Status, watch.Current!.MaxRiskLevel));
        // A red status in the "crosswind" area with issue 7 moves the watch to Problem. Status
        // changes are polled with Until rather than asserted at once.
        plugin.Publish("status", PluginStatusPayload.Create("crosswind", PluginStatusLevel.Red, 7, "key refused").ToJsonNode());
        await Until(() => watch.Status == CrosswindStatus.Problem);
        Assert.Equal((7, NmeaId), (watch.Issue!.IssueId, watch.Issue.PluginId));
        // A green status in the same area clears the problem.
        plugin.Publish("status", PluginStatusPayload.Create("crosswind", PluginStatusLevel.Green, 0, "ok").ToJsonNode());
        await Until(() => watch.Status == CrosswindStatus.Ok);
        // A null risk level builds an empty series.
        plugin.Publish("crosswind", Crosswind(null));
        Assert.Equal(CrosswindStatus.NoCoverage, watch.Status);                     // an empty series: no forecast here
        // Disabling the only publisher leaves the watch with NoPublisher.
        await supervisor.DisableAsync(NmeaId);
        Assert.Equal(CrosswindStatus.NoPublisher, watch.Status);

        // Disabled, the status before any change, is absent from the list, so StartAsync does not
        // raise it.
        Assert.Equal([CrosswindStatus.Unknown, CrosswindStatus.Ok, CrosswindStatus.Problem, CrosswindStatus.Ok,
            CrosswindStatus.NoCoverage, CrosswindStatus.NoPublisher], raised);
    }

    [Fact]
    public async Task ShipRouteWatch_RaisesOnNewRoutesOnly_HidesTheRouteWhileTheFeedIsBroken_AndClearsAnEmptyOne()
    {
        PluginSupervisor supervisor = await StartScriptedAsync("route");
        var watch = new PluginShipRouteWatch(supervisor, Log);
        var changes = new List<RouteChannelPayload?>();
        watch.RouteChanged += (_, r) => { lock (changes) changes.Add(r); };
        await watch.StartAsync();
        ScriptedProxy plugin = _proxies[RouteId];

        plugin.Publish("route", Route((51.95, 4.05), (53.9, 8.6)));
        // The list at the end shows only one entry of 2 for these two identical publications.
        plugin.Publish("route", Route((51.95, 4.05), (53.9, 8.6)));                 // same route, later: nothing new
        Assert.Equal(2, watch.Current!.Waypoints.Count);
        // A red status in the "feed" area hides the route, so Current becomes null and a null
        // change is raised.
        plugin.Publish("status", PluginStatusPayload.Create("feed", PluginStatusLevel.Red, 3, "document unreachable").ToJsonNode());
        await Until(() => watch.Current is null);
        // The green status brings the kept route back without a new publication.
        plugin.Publish("status", PluginStatusPayload.Create("feed", PluginStatusLevel.Green, 0, "ok").ToJsonNode());
        await Until(() => watch.Current is not null);                               // kept, so it comes back
        // A route with no waypoints clears Current, while LastReceivedUtc still records that it
        // arrived.
        plugin.Publish("route", Route());
        Assert.Null(watch.Current);
        Assert.NotNull(watch.LastReceivedUtc);

        lock (changes)
            Assert.Equal([2, -1, 2, -1], changes.Select(r => r?.Waypoints.Count ?? -1));
    }

    // ------------------------------------------------------------------ helpers

    /// <summary>As AppConfigValues.CreateExternalLocationFeed.</summary>
    private IExternalLocationFeed CreateFeed(PluginSupervisor supervisor) => new ExternalLocationFeed(
        () => new PluginPositionSourceProvider(supervisor, Log),
        () => TimeSpan.FromSeconds(Math.Max(0, _settings.ExternalLocationStaleTimeoutSeconds)),
        Log,
        () => PluginPositionStaleLimit.Resolve(supervisor, _settings.ExternalLocationStaleTimeoutSeconds));

    /// <summary>The app's plug-in settings registry (019) over the settings; no UI queue (the plug-ins here write no settings).</summary>
    private AppPluginSettingsRegistry Registry() =>
        new(_settings, Stub<ITectonicSettings>.Of(), null!, Log);

    /// <summary>
    /// Builds a supervisor over one catalog folder whose proxy factory records each ScriptedProxy
    /// in _proxies. It starts the supervisor and waits until every plug-in reports Running, so
    /// tests can publish immediately.
    /// </summary>
    private async Task<PluginSupervisor> StartScriptedAsync(string catalog, PluginStateStore? store = null)
    {
        var registry = Registry();
        var supervisor = _supervisor = new PluginSupervisor([_plugins.Catalog(catalog, registry)], null,
            d => _proxies[d.Manifest.Id] = new ScriptedProxy(d), Log, stateStore: store, settingsRegistry: registry);
        await supervisor.StartAsync();
        await Until(() => supervisor.Plugins.All(p => p.Runtime == PluginRuntimeState.Running));
        return supervisor;
    }

    private void Log(string message)
    {
        lock (_log) _log.Add(message);
    }

    /// <summary>
    /// TimestampUtc is set to the current time, so each fix is dated at the moment it is published.
    /// </summary>
    private static JsonNode Position(double lat, double lon, double? heading = null) =>
        new PositionChannelPayload { Latitude = lat, Longitude = lon, HeadingTrue = heading, TimestampUtc = DateTimeOffset.UtcNow }.ToJsonNode();

    /// <summary>
    /// A null risk level gives risk 0 and an empty series. A number gives one 10 m/s entry at that
    /// level.
    /// </summary>
    private static JsonNode Crosswind(int? riskLevel) => new CrosswindChannelPayload
    {
        ReceivedUtc = DateTimeOffset.UtcNow, Latitude = 51.5, Longitude = -0.1, HeadingTrue = 270,
        MaxRiskLevel = riskLevel ?? 0, SeriesMaxRiskLevel = riskLevel ?? 0,
        Series = riskLevel is { } level ? [new() { ValidTimeUtc = DateTimeOffset.UtcNow, SpeedMs = 10, RiskLevel = level }] : [],
    }.ToJsonNode();

    /// <summary>
    /// With no points the waypoint list is empty, which is the case that clears the route.
    /// </summary>
    private static JsonNode Route(params (double Lat, double Lon)[] points) => new RouteChannelPayload
    {
        ReceivedUtc = DateTimeOffset.UtcNow, AssetId = "imo:9234567",
        Waypoints = [.. points.Select(p => new RouteWaypoint { Latitude = p.Lat, Longitude = p.Lon })],
    }.ToJsonNode();

    /// <summary>
    /// Builds "$", the body and "*", followed by the XOR of all body characters as two uppercase
    /// hex digits. This is the NMEA 0183 checksum.
    /// </summary>
    private static string Nmea(string body) => $"${body}*{body.Aggregate(0, (x, c) => x ^ c):X2}";

    /// <summary>
    /// Checks the condition every 50 ms and fails the test once the given number of seconds has
    /// passed (10 by default).
    /// </summary>
    private static async Task Until(Func<bool> condition, int seconds = 10)
    {
        var clock = Stopwatch.StartNew();
        while (!condition())
        {
            Assert.True(clock.Elapsed < TimeSpan.FromSeconds(seconds), "condition not reached in time");
            await Task.Delay(50);
        }
    }

    /// <summary>Stands in for the host process where the publication, not the transport, is under test:
    /// what it publishes goes to the supervisor as OutOfProcPluginProxy hands on what the host sends.</summary>
    private sealed class ScriptedProxy(DiscoveredPlugin plugin) : IPluginProxy
    {
        public DiscoveredPlugin Plugin => plugin;
        public PluginDescriptor Descriptor { get; } = new() { Id = plugin.Manifest.Id, DisplayName = plugin.Manifest.DisplayName, ContractApiVersion = 4 };
        public event EventHandler<PluginChannelPublication>? PayloadPublished;
        /// <summary>
        /// The class raises only PayloadPublished, so heartbeats, faults, input requests and
        /// settings requests never occur in scripted tests.
        /// </summary>
        public event EventHandler? HeartbeatReceived;
        public event EventHandler<string>? Faulted;
        public event EventHandler<PluginUserInputRequest>? UserInputRequested;
        public event EventHandler<PluginSettingsSnapshotRequest>? SettingsSnapshotRequested;
        public event EventHandler<PluginSettingWriteRequest>? SettingWriteRequested;
        /// <summary>
        /// Raises the publication on the caller's thread before returning.
        /// </summary>
        public void Publish(string channel, JsonNode payload) => PayloadPublished?.Invoke(this, new(channel, payload));
        public Task PushSettingsChangedAsync(JsonObject changes, CancellationToken cancellationToken) => Task.CompletedTask;
        public Task StartAsync(CancellationToken cancellationToken = default) => Task.CompletedTask;
        public Task PingAsync(CancellationToken cancellationToken) => Task.CompletedTask;
        /// <summary>
        /// Every configuration is accepted.
        /// </summary>
        public Task<bool> ApplyConfigurationAsync(JsonNode configuration, CancellationToken cancellationToken) => Task.FromResult(true);
        public Task StopAsync() => Task.CompletedTask;
        public ValueTask DisposeAsync() => default;
    }

    /// <summary>The 006 and 010 plug-ins' build output laid out as FolderPluginCatalog reads it
    /// (&lt;root&gt;/nmea/nmeaposition, &lt;root&gt;/route/shiproute) and signed with
    /// stubs/Authenticode/sign-plugins.sh, its certificate pinned.</summary>
    public sealed class SignedPlugins : IDisposable
    {
        /// <summary>
        /// A new temporary folder for each fixture instance, removed in Dispose.
        /// </summary>
        public string Root { get; } = Directory.CreateTempSubdirectory("lanvitix-feed-").FullName;
        private readonly PluginTrustAnchors _anchors;

        public SignedPlugins()
        {
            // Walks up from the test binaries to the folder that holds the solution file, the base
            // for the plug-in build outputs.
            string repo = FindUp(AppContext.BaseDirectory, "LanviTix.sln");
            // Uses the test assembly's build configuration so the plug-ins come from the matching
            // bin folder. Debug is used when the attribute is absent.
            string bin = Path.Combine("bin", typeof(SignedPlugins).Assembly.GetCustomAttribute<AssemblyConfigurationAttribute>()?.Configuration ?? "Debug", "net10.0");
            string nmea = Copy(Path.Combine(repo, "006_LanviTixPluginNmeaPosition", bin), Path.Combine(Root, "nmea", "nmeaposition"));
            string route = Copy(Path.Combine(repo, "010_LanviTixPluginShipRoute", bin), Path.Combine(Root, "route", "shiproute"));

            // Both streams are redirected. stderr is read asynchronously while stdout is read to
            // the end, so a full pipe on either side cannot stall the script.
            var start = new ProcessStartInfo("bash") { RedirectStandardOutput = true, RedirectStandardError = true };
            foreach (string arg in new[] { Path.Combine(repo, "stubs", "Authenticode", "sign-plugins.sh"), "--cert-dir", Path.Combine(Root, "cert"), nmea, route })
                start.ArgumentList.Add(arg);
            using Process sign = Process.Start(start)!;
            Task<string> error = sign.StandardError.ReadToEndAsync();
            string output = sign.StandardOutput.ReadToEnd();
            // Waits up to 120 seconds, requires exit code 0, and shows stderr on failure.
            Assert.True(sign.WaitForExit(120_000) && sign.ExitCode == 0, "sign-plugins.sh failed: " + error.Result);
            // Returns the text after "=" on the single stdout line starting "name=". Single throws
            // if the script printed that line twice or not at all.
            string Value(string name) => output.Split('\n').Single(l => l.StartsWith(name + "=", StringComparison.Ordinal))[(name.Length + 1)..];
            // The signing certificate's subject and thumbprint are the only trust anchors, which
            // pins the catalogs to that certificate.
            _anchors = new PluginTrustAnchors([Value("subject")], [Value("thumbprint")]);
        }

        /// <summary>
        /// Each catalog reads one sub-folder, "nmea" or "route", and verifies the signatures
        /// against those anchors.
        /// </summary>
        public FolderPluginCatalog Catalog(string folder, IPluginSettingsRegistry? registry = null) =>
            new(Path.Combine(Root, folder), new AuthenticodePluginTrustPolicy(_anchors, new OsslsigncodeAuthenticodeVerifier()), settingsRegistry: registry);

        private static string Copy(string from, string to)
        {
            // Copies every file while keeping its relative path. File.Copy without overwrite
            // throws if a target already exists.
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(to, Path.GetRelativePath(from, file));
                Directory.CreateDirectory(Path.GetDirectoryName(target)!);
                File.Copy(file, target);
            }
            return to;
        }

        /// <summary>
        /// Recurses into each parent until the file is found. TrimEnd drops a trailing separator so
        /// GetDirectoryName returns the parent rather than the same folder, and a null parent
        /// throws FileNotFoundException.
        /// </summary>
        private static string FindUp(string directory, string file) =>
            File.Exists(Path.Combine(directory, file)) ? directory
                : FindUp(Path.GetDirectoryName(directory.TrimEnd(Path.DirectorySeparatorChar)) ?? throw new FileNotFoundException(file), file);

        public void Dispose()
        {
            // An IOException while deleting, such as a file still in use, is ignored so cleanup
            // cannot fail the run.
            try { Directory.Delete(Root, recursive: true); } catch (IOException) { }
        }
    }
}
