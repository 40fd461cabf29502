// STAND-IN (stubs/): not product code. Starts one of the plug-in side's stand-in servers on 127.0.0.1
// until Ctrl+C:
//   nmea      --file SENTENCES [--port 10110] [--interval-ms 1000]
//   shipdata  --file DOC.xml [--file DOC2.xml ...] [--port 8080]
//   crosswind --wind-speed M_PER_S --wind-dir DEG_FROM [--port 8081] [--key SUBSCRIPTION_KEY]
using System.Globalization;
using LanviTix.Stubs.FeedServers;

var options = new Dictionary<string, List<string>>(StringComparer.Ordinal);
for (var i = 1; i + 1 < args.Length; i += 2)
{
    if (!args[i].StartsWith("--", StringComparison.Ordinal)) return Usage($"unexpected \"{args[i]}\"");
    (options.TryGetValue(args[i], out var values) ? values : options[args[i]] = []).Add(args[i + 1]);
}
if (args.Length == 0 || args.Length % 2 == 0) return Usage(args.Length == 0 ? "no mode given" : $"\"{args[^1]}\" has no value");

string? One(string name) => options.TryGetValue(name, out var v) ? v[^1] : null;
double Number(string name, double? fallback = null) =>
    One(name) is { } text ? double.Parse(text, CultureInfo.InvariantCulture)
    : fallback ?? throw new ArgumentException($"{name} is required");
void Log(string message) => Console.WriteLine($"{DateTime.Now:HH:mm:ss.fff} {message}");
IReadOnlyList<string> Files() => options.TryGetValue("--file", out var f) ? f : throw new ArgumentException("--file is required");

IAsyncDisposable server;
try
{
    switch (args[0])
    {
        case "nmea":
            var lines = Files().SelectMany(File.ReadAllLines).Where(l => !string.IsNullOrWhiteSpace(l)).ToList();
            var feed = new NmeaFeedServer((int)Number("--port", 10110), lines, TimeSpan.FromMilliseconds(Number("--interval-ms", 1000)), Log);
            feed.Start();
            Log($"NMEA 0183 feed of {lines.Count} sentences on tcp://127.0.0.1:{feed.Port}");
            server = feed;
            break;
        case "shipdata":
            var documents = Files().Select(File.ReadAllText).ToList();
            var ship = new ShipDataServer((int)Number("--port", 8080), documents, Log);
            ship.Start();
            Log($"SHIP_DATA server with {documents.Count} document(s) on {ship.BaseUrl}/");
            server = ship;
            break;
        case "crosswind":
            var wind = new CrosswindServer((int)Number("--port", 8081), Number("--wind-speed"), Number("--wind-dir"), One("--key"), Log);
            wind.Start();
            Log($"crosswind endpoint on {wind.BaseUrl} ({(One("--key") is null ? "no key required" : "Subscription-Key required")})");
            server = wind;
            break;
        default:
            return Usage($"unknown mode \"{args[0]}\"");
    }
}
catch (Exception ex) when (ex is ArgumentException or FormatException or IOException)
{
    return Usage(ex.Message);
}

var stop = new TaskCompletionSource();
Console.CancelKeyPress += (_, e) => { e.Cancel = true; stop.TrySetResult(); };
AppDomain.CurrentDomain.ProcessExit += (_, _) => stop.TrySetResult();
await stop.Task;
await server.DisposeAsync();
return 0;

static int Usage(string problem)
{
    Console.Error.WriteLine($"""
        {problem}
        usage: LanviTix.Stubs.FeedServers nmea --file SENTENCES [--port 10110] [--interval-ms 1000]
               LanviTix.Stubs.FeedServers shipdata --file DOC.xml [--file DOC2.xml ...] [--port 8080]
               LanviTix.Stubs.FeedServers crosswind --wind-speed M_PER_S --wind-dir DEG_FROM [--port 8081] [--key KEY]
        """);
    return 2;
}
