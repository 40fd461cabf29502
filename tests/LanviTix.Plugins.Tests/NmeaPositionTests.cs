using System.Text.Json.Nodes;
using System.Threading.Channels;
using LanviTix.Extensibility;
using LanviTix.Extensibility.Hosting.Settings;
using LanviTix.Extension.LocationBridge.Crosswind;
using LanviTix.Extension.LocationBridge.PluginSupport;
using LanviTix.Extension.LocationBridge.Sources.Nmea;
using LanviTix.Extension.LocationBridge.Sources.ShipData;
using LanviTix.Plugin.NmeaPosition;
using LanviTix.Stubs.FeedServers;
using Xunit;

namespace LanviTix.Plugins.Tests;

/// <summary>The NMEA position plug-in driven through its IPlugin surface against the stand-in servers, and the rules it rests on.</summary>
public sealed class NmeaPositionTests
{
    // ------------------------------------------------------------------ jobs

    [Fact]
    public async Task TcpMode_PublishesFixesWithHeading_CrosswindWhileEnabled_AndReportsDroppedFeed()
    {
        // A heading sentence, two fix sentences and one line that is JSON rather than NMEA. The
        // last is what the wrong-format status below is about.
        string[] lines =
        [
            Nmea("HEHDT,274.5,T"),
            Nmea("GPGGA,120000.00,5130.0000,N,00007.5000,W,1,08,0.9,10.0,M,46.0,M,,"),
            Nmea("GPGLL,5130.6000,N,00007.8000,W,120001.00,A,A"),
            """{"lat":51.5,"lon":-0.1}""",
        ];
        // Port 0 lets the server take a free port, read back through feed.Port.
        var feed = new NmeaFeedServer(0, lines, TimeSpan.FromMilliseconds(50));
        feed.Start();
        await using var wind = new CrosswindServer(0, windSpeedMs: 10, windFromDeg: 184.5, key: "k1");
        wind.Start();
        // The host value carries spaces on both sides; the connection still succeeding shows it is
        // trimmed.
        var host = new TestHost(new JsonObject
        {
            ["mode"] = NmeaPositionPlugin.ModeTcpSubscribe, ["host"] = " 127.0.0.1 ", ["port"] = feed.Port,
            ["crosswindBaseUrl"] = wind.BaseUrl, ["crosswindSubscriptionKey"] = "k1",
        });
        await using var plugin = new NmeaPositionPlugin();
        // The feed is disposed inside the test to simulate a dropped source. The finally block
        // disposes it again so a failure earlier still closes it.
        try
        {
            await plugin.InitializeAsync(host, CancellationToken.None);

            // 5130.0000 N is 51 + 30/60 = 51.5, and 00007.5000 W is -(7.5/60) = -0.125. The
            // heading comes from the HDT sentence sent before.
            var gga = await host.NextAsync("position", p => Near(p["latitude"], 51.5));
            Assert.Equal(-0.125, gga["longitude"]!.GetValue<double>(), 9);
            Assert.Equal(274.5, gga["headingTrue"]!.GetValue<double>());
            // The GLL fix: 5130.6000 N is 51 + 30.6/60 = 51.51, and 00007.8000 W is -(7.8/60) =
            // -0.13.
            await host.NextAsync("position", p => Near(p["latitude"], 51.51) && Near(p["longitude"], -0.13));
            await host.NextAsync("status", s => Is(s, "position", "yellow", PluginIssueIds.PositionWrongFormat));

            // Turning the crosswind setting on through the settings mirror starts the poller,
            // which publishes on "crosswind".
            host.Settings.Apply(new JsonObject { [CrosswindPoller.EnabledSetting] = true });
            var crosswind = await host.NextAsync("crosswind", _ => true);
            Assert.Equal(274.5, crosswind["headingTrue"]!.GetValue<double>());
            // Wind from 184.5° on a 274.5° heading comes from 90° to port: the whole 10 m/s is crosswind.
            Assert.Equal(-10, crosswind["series"]![0]!["crosswindComponentMs"]!.GetValue<double>(), 2);
            Assert.Equal(2, crosswind["maxRiskLevel"]!.GetValue<int>());
            host.Settings.Apply(new JsonObject { [CrosswindPoller.EnabledSetting] = false });
            // Switching it off gives a green crosswind status with issue 0 and the poller's
            // switched-off text.
            await host.NextAsync("status", s => Is(s, "crosswind", "green", 0) && (string?)s["issueText"] == CrosswindPoller.SwitchedOff.Text);

            await feed.DisposeAsync();
            await host.NextAsync("status", s => Is(s, "position", "red", PluginIssueIds.PositionSourceUnreachable));
        }
        finally
        {
            await feed.DisposeAsync();
        }
    }

    [Fact]
    public async Task HttpPollMode_ShipDataBecomesPositions_AndAnUnreadableAnswerIsReported()
    {
        // The server answers first with a valid document and then with HTML, giving first a green
        // and then an unreadable-data status.
        await using var server = new ShipDataServer(0, [ShipData("53.5", "8.25", "360"), "<html>maintenance</html>"]);
        server.Start();
        var host = new TestHost(new JsonObject
        {
            ["mode"] = NmeaPositionPlugin.ModeHttpPoll, ["url"] = server.BaseUrl + "/ship_data.xml", ["pollSeconds"] = 1,
        });
        await using var plugin = new NmeaPositionPlugin();
        await plugin.InitializeAsync(host, CancellationToken.None);

        var position = await host.NextAsync("position", _ => true);
        Assert.Equal(53.5, position["latitude"]!.GetValue<double>());
        Assert.Equal(8.25, position["longitude"]!.GetValue<double>());
        // A heading of 360 comes out as 0.
        Assert.Equal(0, position["headingTrue"]!.GetValue<double>());
        await host.NextAsync("status", s => Is(s, "position", "green", 0));
        await host.NextAsync("status", s => Is(s, "position", "red", PluginIssueIds.PositionDataUnreadable));
    }

    // ------------------------------------------------------------------ rules

    [Fact]
    public async Task Configuration_IsRefusedBeforeAnyConnection()
    {
        // Each configuration is invalid in exactly one way, and InitializeAsync must throw
        // InvalidOperationException for it. The limits crossed include a poll of 3601 s and a
        // 100-hour forecast.
        JsonObject?[] refused =
        [
            null,                                                                        // the form was cancelled
            new() { ["mode"] = "tcp subscribe", ["host"] = "h", ["port"] = 1 },          // mode is matched exactly
            new() { ["host"] = "127.0.0.1", ["port"] = 70000 },                          // default mode, port out of range
            new() { ["mode"] = NmeaPositionPlugin.ModeHttpPoll, ["url"] = "ftp://h/x" }, // not http(s)
            new() { ["mode"] = NmeaPositionPlugin.ModeHttpPoll, ["url"] = "http://h/x", ["pollSeconds"] = 3601 },
            new() { ["host"] = "127.0.0.1", ["port"] = 1, ["crosswindForecastHours"] = 100 },
            new() { ["host"] = "127.0.0.1", ["port"] = 1, ["crosswindBaseUrl"] = "ftp://x" },
        ];
        foreach (var configuration in refused)
        {
            await using var plugin = new NmeaPositionPlugin();
            await Assert.ThrowsAsync<InvalidOperationException>(() => plugin.InitializeAsync(new TestHost(configuration), CancellationToken.None));
        }
    }

    [Fact]
    public void NmeaSentences_AreReadOnlyWithAMatchingChecksum()
    {
        // GGA in the N/W quadrant: 5130.0000 N is 51.5 and 00007.5000 W is -0.125.
        Assert.Equal(new(51.5, -0.125, 0), NmeaSentenceParser.TryParse(Nmea("GPGGA,1,5130.0000,N,00007.5000,W,1,08,0.9,10,M,46,M,,")));
        var gll = Nmea("GNGLL,3330.0000,S,15115.0000,E,1,A");
        // Leading space, lowercase checksum digits and a trailing carriage return are all
        // tolerated. 3330.0000 S is -33.5 and 15115.0000 E is 151 + 15/60 = 151.25.
        Assert.Equal(new(-33.5, 151.25, 0), NmeaSentenceParser.TryParse(" " + gll[..^2] + gll[^2..].ToLowerInvariant() + "\r"));
        Assert.NotNull(NmeaSentenceParser.TryParse("$GPGLL,3330.0000,S,15115.0000,E"));                     // no checksum: accepted
        // flip: 1 XORs an extra bit into the checksum, so it no longer matches the body.
        Assert.Null(NmeaSentenceParser.TryParse(Nmea("GPGGA,1,5130.0000,N,00007.5000,W,1,08", flip: 1)));        // wrong checksum
        Assert.Null(NmeaSentenceParser.TryParse(Nmea("GPGGA,1,5130.0000,N,00007.5000,W,0,00")));           // no fix
        Assert.Null(NmeaSentenceParser.TryParse(Nmea("GPGLL,3330.0000,S,15115.0000,E,1,V")));              // void
        Assert.Null(NmeaSentenceParser.TryParse(Nmea("GPRMC,1,A,3330.0000,S,15115.0000,E")));              // not a fix sentence
        Assert.Null(NmeaSentenceParser.TryParse("GPGGA,1,5130.0000,N,00007.5000,W,1"));                    // no '$'
        Assert.Equal(274.5, NmeaSentenceParser.TryParseHeading(Nmea("HEHDT,274.5,T")));
        // flip: 0x10 spoils the checksum of the heading sentence the same way.
        Assert.Null(NmeaSentenceParser.TryParseHeading(Nmea("HEHDT,274.5,T", flip: 0x10)));
        Assert.Null(NmeaSentenceParser.TryParseHeading(Nmea("GPGGA,1,5130.0000,N,00007.5000,W,1")));
    }

    [Fact]
    public void ShipData_IsReadFieldByField_AndRefusedWithoutAUsablePosition()
    {
        // Each element tests one rule: heading 361, a negative speed, a bare '&', an empty and an
        // out-of-range waypoint name and latitude, a padded port name, and an ETA written without
        // a year.
        var xml = ShipData("51.95", "4.05", "361", """
            <SHIP_SPEED><OVER_GROUND>-1</OVER_GROUND></SHIP_SPEED>
            <NAUTIC NODE_ID="244123456"><NEXT_PORT> Hamburg </NEXT_PORT><ETA_DATE>02/01</ETA_DATE><ETA_TIME>18:30</ETA_TIME></NAUTIC>
            <ROUTE TYPE="R&D"><WAYPOINT LAT="52" LON="4.5" WP_NAME=""/><WAYPOINT LAT="95" LON="1"/><WAYPOINT LAT="53" LON="5" WP_NAME="B"/></ROUTE>
            """, rootAttributes: """GMT_DATETIME="2024-12-30T10:00:00Z" """);
        var document = ShipDataXmlParser.TryParseDocument(xml, out var error)!;
        Assert.Null(error);
        Assert.Equal(new ShipDataFix(51.95, 4.05, null), document.Fix);                 // heading past 360 dropped
        Assert.Null(document.SpeedOverGroundKnots);                                     // negative = not yet known
        Assert.Equal("R&D", document.Route!.Type);                                      // bare '&' in an attribute tolerated
        Assert.Equal(new ShipDataWaypoint[] { new(52, 4.5, null), new(53, 5, "B") }, document.Route.Waypoints);  // out-of-range waypoint skipped
        // The port name is trimmed. The yearless day/month ETA takes the year after GMT_DATETIME,
        // because its day and month fall just after that time at the turn of the year.
        Assert.Equal(("Hamburg", new DateTime(2025, 1, 2, 18, 30, 0)), (document.Voyage!.NextPort, document.Voyage.EtaAsWritten));
        // The MMSI is read from the NAUTIC element's NODE_ID attribute.
        Assert.Equal("244123456", document.OwnShip!.Mmsi);

        // Three refusals, each with its own error text: a wrong root element, a latitude of 91,
        // and no POSITION element.
        Assert.Null(ShipDataXmlParser.TryParseDocument("<SHIP>x</SHIP>", out error));
        Assert.Contains("not a SHIP_DATA document", error);
        Assert.Null(ShipDataXmlParser.TryParseDocument(ShipData("91", "4", "0"), out error));
        Assert.Contains("out of range", error);
        Assert.Null(ShipDataXmlParser.TryParseDocument("<SHIP_DATA/>", out error));
        Assert.Contains("no POSITION", error);
    }

    [Fact]
    public async Task CrosswindEndpoint_KeyRefusalAndReport()
    {
        await using var server = new CrosswindServer(0, windSpeedMs: 20, windFromDeg: 10, key: "k1");
        server.Start();
        using var client = new CrosswindEndpointClient();
        var url = CrosswindEndpointClient.BuildUrl(new Uri(server.BaseUrl + "/api/"), 51.5, -0.125, 350, 2);
        // BuildUrl appends layers/crosswind/{lat}/{lon}/{heading} to the base path and puts the
        // forecast hours in the query string.
        Assert.Equal($"{server.BaseUrl}/api/layers/crosswind/51.5/-0.125/350?hours=2", url.ToString());

        var wrongKey = await client.FetchAsync(url, PluginSecret.Configured("nope"), CancellationToken.None);
        Assert.Equal((PluginStatusLevel.Red, PluginIssueIds.CrosswindKeyRefused), Describe(wrongKey, PluginSecret.Configured("nope")));
        var noKey = await client.FetchAsync(url, PluginSecret.None, CancellationToken.None);
        Assert.Equal((PluginStatusLevel.Red, PluginIssueIds.CrosswindKeyMissing), Describe(noKey, PluginSecret.None));
        var unreachable = CrosswindFetchResult.Failure("refused", null);
        Assert.Equal(PluginStatusLevel.Yellow, CrosswindPoller.DescribeFailure(unreachable, PluginSecret.None, 2).Level);
        // An unreachable endpoint is yellow after 2 failures and turns red at FailuresBeforeRed.
        Assert.Equal(PluginStatusLevel.Red, CrosswindPoller.DescribeFailure(unreachable, PluginSecret.None, CrosswindPoller.FailuresBeforeRed).Level);

        var fetched = await client.FetchAsync(url, PluginSecret.Configured("k1"), CancellationToken.None);
        var response = fetched.Response!;
        response.MaxRiskLevel = 3;
        // The two added entries are unreadable, one for its time text. Their risk of 3 is skipped
        // with them, so SeriesMaxRiskLevel stays 1 while MaxRiskLevel keeps the response's 3.
        response.Series = [.. response.Series, new() { ValidTime = "soon", WindSpeedMs = 50, RiskLevel = 3 }, new() { ValidTime = "20250101.0000", RiskLevel = 3 }];
        var skipped = new List<string>();
        var report = CrosswindReportBuilder.Build(response, 51.5, -0.125, 350, DateTimeOffset.UnixEpoch, skipped.Add);
        Assert.Equal(2, report.Series.Count);                                            // the two unreadable entries skipped
        Assert.Equal(2, skipped.Count);
        Assert.Equal((3, 1), (report.MaxRiskLevel, report.SeriesMaxRiskLevel));
        // 20 m/s from 10° on a 350° heading: 20° off the starboard bow, sin 20° × 20 ≈ 6.84 m/s.
        var (side, component) = CrosswindReportBuilder.ResolveSide(10, 350, 20);
        Assert.Equal((CrosswindReportBuilder.SideStarboard, 6.84), (side, Math.Round(component!.Value, 2)));
        // Wind from 330° on a 350° heading is 20° off the port bow.
        Assert.Equal(CrosswindReportBuilder.SidePort, CrosswindReportBuilder.ResolveSide(330, 350, 20).Item1);
        // Without a wind direction there is no side and no component.
        Assert.Equal((CrosswindReportBuilder.SideNone, (double?)null), CrosswindReportBuilder.ResolveSide(null, 350, 20));
    }

    // ------------------------------------------------------------------ helpers

    private static (PluginStatusLevel, int) Describe(CrosswindFetchResult result, PluginSecret key)
    {
        // Both key cases must be flagged as a key rejection before they are described, with a
        // failure count of 1.
        Assert.True(result.KeyRejected);
        var status = CrosswindPoller.DescribeFailure(result, key, 1);
        return (status.Level, status.IssueId);
    }

    /// <summary>
    /// The checksum is the XOR of every character between '$' and '*', seeded with flip and written
    /// as two uppercase hex digits. A nonzero flip gives a sentence whose checksum cannot match.
    /// </summary>
    private static string Nmea(string body, int flip = 0) => $"${body}*{body.Aggregate(flip, (x, c) => x ^ c):X2}";

    /// <summary>
    /// Builds a SHIP_DATA document with POSITION and HEADING. Extra elements and root attributes
    /// are inserted verbatim.
    /// </summary>
    private static string ShipData(string lat, string lon, string heading, string more = "", string rootAttributes = "") =>
        $"""<SHIP_DATA {rootAttributes}><POSITION><LATITUDE>{lat}</LATITUDE><LONGITUDE>{lon}</LONGITUDE></POSITION><SHIP_DIRECTION><HEADING>{heading}</HEADING></SHIP_DIRECTION>{more}</SHIP_DATA>""";

    /// <summary>
    /// Compares to within 1e-9, because coordinates come from minute fractions such as 30.6/60.
    /// </summary>
    private static bool Near(JsonNode? value, double expected) => Math.Abs(value!.GetValue<double>() - expected) < 1e-9;

    /// <summary>
    /// A status matches only on area, level and issue id together; for a green status the issue id
    /// is 0.
    /// </summary>
    private static bool Is(JsonNode status, string area, string level, int issueId) =>
        (string?)status["area"] == area && (string?)status["level"] == level && (int?)status["issueId"] == issueId;
}

/// <summary>What the application's plug-in host gives a plug-in (in the NMEA position and ship route tests): the answer
/// to its form, a settings view, and the channels it publishes on.</summary>
internal sealed class TestHost(JsonNode? configuration) : IPluginHostContext, IPluginLogger
{
    /// <summary>
    /// Every published payload goes here, whatever the channel. Being unbounded, writes never wait.
    /// </summary>
    private readonly Channel<(string Channel, JsonNode Payload)> _published = Channel.CreateUnbounded<(string, JsonNode)>();

    public int HostApiVersion => 4;
    public IPluginLogger Logger => this;
    /// <summary>
    /// A settings mirror over the crosswind poller's readable settings. Its write callback always
    /// reports false.
    /// </summary>
    public PluginSettingsMirror Settings { get; } = new(CrosswindPoller.SettingsRead, [], (_, _, _) => Task.FromResult(false));
    IPluginSettings IPluginHostContext.Settings => Settings;

    /// <summary>
    /// A null configuration comes back as null, which the plug-in treats as a cancelled form.
    /// </summary>
    public Task<JsonNode> RequestUserInputAsync(JsonNode schema, CancellationToken cancellationToken) =>
        Task.FromResult<JsonNode>(configuration?.DeepClone()!);

    public Task PublishAsync(string channel, JsonNode payload, CancellationToken cancellationToken)
    {
        // The payload is stored as a deep copy, so later changes by the plug-in do not alter what
        // tests read.
        _published.Writer.TryWrite((channel, payload.DeepClone()));
        return Task.CompletedTask;
    }

    public Task HeartbeatAsync(CancellationToken cancellationToken) => Task.CompletedTask;

    /// <summary>The next payload on <paramref name="channel"/> that matches, passing over the others; at most 20 s.</summary>
    public async Task<JsonNode> NextAsync(string channel, Func<JsonNode, bool> match)
    {
        // When the 20 s run out, ReadAsync throws OperationCanceledException. Non-matching
        // payloads read on the way are dropped for good.
        using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(20));
        while (true)
        {
            var (name, payload) = await _published.Reader.ReadAsync(timeout.Token);
            if (name == channel && match(payload)) return payload;
        }
    }

    /// <summary>
    /// The logger discards every message.
    /// </summary>
    public void Debug(string messageTemplate, params object[] args) { }
    public void Information(string messageTemplate, params object[] args) { }
    public void Warning(string messageTemplate, params object[] args) { }
    public void Error(string messageTemplate, params object[] args) { }
    public void Error(Exception exception, string messageTemplate, params object[] args) { }
}
