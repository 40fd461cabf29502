/*
 * Tests the ship-route plugin from feed to portal. A stub feed server serves one fixed SHIP_DATA
 * XML document, and a stub notify portal records what it receives. One test runs the whole plugin
 * against both stubs through TestHost. The other tests call ShipRouteChannel, NotifyPayloads and
 * ShipRouteReporter directly on Document, the parsed constant, and vary it with record `with`
 * copies. Reporter tests point a ShipRouteReporter at a port from FreePort and start a portal on
 * that port only when they need one to answer.
 */
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text.Json.Nodes;
using LanviTix.Extensibility;
using LanviTix.Extension.LocationBridge.PluginSupport;
using LanviTix.Extension.LocationBridge.Sources.ShipData;
using LanviTix.Plugin.ShipRoute;
using LanviTix.Stubs.FeedServers;
using LanviTix.Stubs.NotifyPortal;
using Xunit;

namespace LanviTix.Plugins.Tests;

public sealed class ShipRouteTests
{
    /// <summary>
    /// This is the asset id expected when none is configured. It matches the IMO attribute of the
    /// own-ship AIS target in the XML.
    /// </summary>
    private const string Imo = "imo:9234567";

    /// <summary>
    /// The middle waypoint has an unparsable LAT, so only Maas and Elbe 1 are expected in the
    /// route. The ETA gives only day/month and a time, with no year.
    /// </summary>
    private const string ShipDataXml = """
        <SHIP_DATA GMT_DATETIME="2025-03-01T10:00:00Z">
          <POSITION TS="2025-03-01T09:59:30Z"><LATITUDE>51.95</LATITUDE><LONGITUDE>4.05</LONGITUDE></POSITION>
          <SHIP_DIRECTION><HEADING>271.5</HEADING></SHIP_DIRECTION>
          <SHIP_SPEED><OVER_GROUND>12.4</OVER_GROUND></SHIP_SPEED>
          <NAUTIC><NEXT_PORT>Hamburg</NEXT_PORT><ETA_DATE>03/03</ETA_DATE><ETA_TIME>14:30</ETA_TIME></NAUTIC>
          <ROUTE TS="2025-03-01T08:00:00Z" TYPE="planned">
            <WAYPOINT LAT="51.95" LON="4.05" WP_NAME="Maas" />
            <WAYPOINT LAT="bad" LON="6.0" />
            <WAYPOINT LAT="53.9" LON="8.6" WP_NAME="Elbe 1" />
          </ROUTE>
          <AIS_TARGET><AIS_TARGET IsAivdo="true" IMO="9234567" NAME="MV Example" /></AIS_TARGET>
        </SHIP_DATA>
        """;

    /// <summary>
    /// Parsed once for all tests; the null-forgiving operator assumes the XML parses, and the out
    /// value is discarded.
    /// </summary>
    private static readonly ShipDataDocument Document = ShipDataXmlParser.TryParseDocument(ShipDataXml, out _)!;

    [Fact]
    public async Task Job4_ShipDataBecomesRoutePayloads_AndPositionAndRouteReachThePortal()
    {
        await using var feed = new ShipDataServer(0, [ShipDataXml]);
        feed.Start();
        await using var portal = new NotifyPortalServer(FreePort(), "key-1");
        // Poll and report intervals of one second keep the waits short. The API base and key point
        // the plugin at the stub portal, which accepts key-1.
        var host = new TestHost(new JsonObject
        {
            ["url"] = feed.BaseUrl + "/ship_data.xml", ["pollSeconds"] = 1, ["reportSeconds"] = 1,
            ["apiBaseUrl"] = portal.BaseUrl + "api/v1", ["apiKey"] = "key-1",
        });

        RouteChannelPayload route;
        PluginStatusPayload report;
        // The plugin is disposed when this block ends, so every payload is captured before the
        // assertions run.
        await using (IPlugin plugin = new ShipRoutePlugin())
        {
            await plugin.InitializeAsync(host, CancellationToken.None);
            // Takes the first route payload and the first status payload whose area is "report",
            // then waits until the portal holds a route under Imo.
            route = RouteChannelPayload.FromJsonNode(await host.NextAsync("route", _ => true))!;
            report = PluginStatusPayload.FromJsonNode(await host.NextAsync("status", s => (string?)s["area"] == "report"))!;
            await HostingFixture.Until(() => portal.Routes.ContainsKey(Imo));
        }

        // Expects the asset id, then the waypoint names in order; the unparsable middle waypoint
        // is absent.
        Assert.Equal([Imo, "Maas", "Elbe 1"], [route.AssetId!, .. route.Waypoints.Select(w => w.Name!)]);
        Assert.Equal("MV Example", (string?)portal.Positions[0]["name"]);
        // The portal's copy of the route also holds just the two valid waypoints.
        Assert.Equal(2, portal.Routes[Imo]["waypoints"]!.AsArray().Count);
        Assert.Equal(PluginStatusLevel.Green, report.Level);
    }

    [Fact]
    public void RoutePayloads_TakeAssetIdNameAndEtaFromConfigOrDocument_AndNoRouteSendsNone()
    {
        var config = ShipRouteConfig.Default;
        // The default config names no asset, so the id comes from the document's own ship.
        // IssuedUtc comes from the ROUTE TS attribute, not from the given time.
        var channel = ShipRouteChannel.Build(config, Document, DateTimeOffset.UnixEpoch);
        Assert.Equal(Imo, channel.AssetId);
        Assert.Equal(new DateTimeOffset(2025, 3, 1, 8, 0, 0, TimeSpan.Zero), channel.IssuedUtc);
        // The destination pairs NEXT_PORT with ETA_DATE and ETA_TIME, read as UTC.
        Assert.Equal(new RouteDestination { Name = "Hamburg", EtaUtc = new DateTimeOffset(2025, 3, 3, 14, 30, 0, TimeSpan.Zero) }, channel.Destination);
        Assert.Equal(12.4, channel.SpeedKnots);

        // A configured AssetId and ShipName take precedence over the values in the document.
        var named = config with { AssetId = "vessel-7", ShipName = "Own Name" };
        Assert.Equal("vessel-7", ShipRouteChannel.Build(named, Document, DateTimeOffset.UnixEpoch).AssetId);
        Assert.Equal("Own Name", NotifyPayloads.ResolveName(named, Document));
        // With no own ship and no configured id, there is no asset id.
        Assert.Null(NotifyPayloads.ResolveAssetId(config, Document with { OwnShip = null }));

        // When no name is passed, the position object has no "name" key at all. Its timestamp is
        // the document's position time.
        var position = NotifyPayloads.Position(Imo, null, Document, DateTimeOffset.UnixEpoch);
        Assert.False(position.ContainsKey("name"));
        Assert.Equal(Document.PositionUtc, position["timestampUtc"]!.GetValue<DateTimeOffset>());

        // The signature tells portals apart, and a document without a route sends none.
        Assert.NotEqual(NotifyPayloads.RouteSignature(new Uri("http://a.example"), Imo, Document, true),
                        NotifyPayloads.RouteSignature(new Uri("http://b.example"), Imo, Document, true));
        // Without a route, the channel gets an empty waypoint list, but the portal route body and
        // its signature are null, so nothing is sent.
        var noRoute = Document with { Route = null };
        Assert.Empty(ShipRouteChannel.Build(config, noRoute, DateTimeOffset.UnixEpoch).Waypoints);
        Assert.Null(NotifyPayloads.Route("x", noRoute, true, DateTimeOffset.UnixEpoch));
        Assert.Null(NotifyPayloads.RouteSignature(config.ApiBaseUrl, Imo, noRoute, true));
    }

    [Fact]
    public async Task Reporter_WarnsOnFailuresInARow_ErrsAtTheThird_AndASuccessClearsTheRun()
    {
        // Nothing listens on this port yet, so the first reports cannot reach a portal.
        var port = FreePort();
        await using var reporter = Reporter(port, PluginSecret.Configured("key-1"));
        var levels = new List<PluginStatusLevel>();
        // Loops FailuresBeforeRed times, and the expected list has three entries, so this relies
        // on that constant being 3.
        for (var i = 0; i < ShipRouteReporter.FailuresBeforeRed; i++)
        {
            await reporter.ReportAsync(Document, CancellationToken.None);
            levels.Add(reporter.Status.Level);
        }

        Assert.Equal([PluginStatusLevel.Yellow, PluginStatusLevel.Yellow, PluginStatusLevel.Red], levels);
        // The test expects issue id 3003 for failed reports.
        Assert.Equal(3003, reporter.Status.IssueId);

        // A portal on the same port lets the next report succeed, and one success returns the
        // status to Green.
        await using (new NotifyPortalServer(port, "key-1"))
        {
            await reporter.ReportAsync(Document, CancellationToken.None);
            Assert.Equal(PluginStatusLevel.Green, reporter.Status.Level);
        }

        // The portal is gone again, so this report fails. A single failure after a success gives
        // Yellow, not Red, which shows the failure run restarted.
        await reporter.ReportAsync(Document with { Route = null }, CancellationToken.None);
        Assert.Equal((PluginStatusLevel.Yellow, 3003), (reporter.Status.Level, reporter.Status.IssueId));
    }

    [Fact]
    public async Task Reporter_KeyRejectedOrMissing_IsAnErrorAtOnce_AndThePortalKeepsNothing()
    {
        var port = FreePort();
        await using var portal = new NotifyPortalServer(port, "key-1");

        // A rejected configured key goes Red on the first report with 3002, and the text asks the
        // user to check the key. A rejected built-in key gets text naming the built-in beta key
        // instead.
        await using var wrong = Reporter(port, PluginSecret.Configured("wrong"));
        await wrong.ReportAsync(Document, CancellationToken.None);
        Assert.Equal((PluginStatusLevel.Red, 3002), (wrong.Status.Level, wrong.Status.IssueId));
        Assert.Contains("check the key", wrong.Status.Text);

        await using var builtIn = Reporter(port, PluginSecret.BuiltIn("wrong"));
        await builtIn.ReportAsync(Document, CancellationToken.None);
        Assert.Contains("built-in beta key", builtIn.Status.Text);

        // No key at all gives Red with 3001 at once.
        await using var none = Reporter(port, PluginSecret.None);
        await none.ReportAsync(Document, CancellationToken.None);
        Assert.Equal((PluginStatusLevel.Red, 3001), (none.Status.Level, none.Status.IssueId));

        // None of the three reports left anything on the portal.
        Assert.Empty(portal.Positions);
        Assert.Empty(portal.Routes);
    }

    [Fact]
    public async Task Reporter_RouteOlderThanThePortals_IsAWarning_AndNotSentAgain()
    {
        var port = FreePort();
        await using var portal = new NotifyPortalServer(port, "key-1");
        var log = new ConcurrentQueue<string>();
        await using var reporter = Reporter(port, PluginSecret.Configured("key-1"), log.Enqueue);
        // A copy of Document whose route is issued one hour later. It is sent first, so the portal
        // holds the newer route.
        var newer = Document with { Route = Document.Route! with { IssuedUtc = Document.Route.IssuedUtc!.Value.AddHours(1) } };

        await reporter.ReportAsync(newer, CancellationToken.None);
        // The original, older route is then refused as Yellow 3007.
        await reporter.ReportAsync(Document, CancellationToken.None);
        Assert.Equal((PluginStatusLevel.Yellow, 3007), (reporter.Status.Level, reporter.Status.IssueId));
        // A repeat of the older route keeps the warning. Only two PUTs are logged, so the third
        // report sends no route, while each of the three reports still posts a position.
        await reporter.ReportAsync(Document, CancellationToken.None);

        Assert.Equal(3007, reporter.Status.IssueId);
        Assert.Equal(2, log.Count(l => l.StartsWith("[Report] PUT", StringComparison.Ordinal)));
        Assert.Equal(3, portal.Positions.Count);
    }

    private static ShipRouteReporter Reporter(int port, PluginSecret key, Action<string>? log = null)
    {
        // Points the API base at loopback on the given port under api/v1, the path the stub portal
        // serves.
        var config = new ShipRouteConfig(new Uri($"http://127.0.0.1:{port}/api/v1"), key, null, null, true);
        return new ShipRouteReporter(() => config, log);
    }

    private static int FreePort()
    {
        // Binding port 0 lets the OS pick a free loopback port. The listener is stopped so the
        // caller can bind that port.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }
}
