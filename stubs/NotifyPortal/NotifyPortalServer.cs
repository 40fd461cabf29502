// Stand-in for the Notify portal (an outside web service that cannot be had here), which the ship route
// plug-in (010) reports to. Written from 010's NotifyPortalClient: it takes position POSTs at
// {base}/assets and route PUTs at {base}/assets/{assetId}/route, whatever the base path; it checks the
// X-Api-Key header against the key it was started with and answers 401 to a missing or wrong key; it
// answers 400 to a body it cannot read and 409 to a route older than the one it holds; it keeps what it
// accepted and returns it as JSON to a GET on any path. Loopback (127.0.0.1) only.
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace LanviTix.Stubs.NotifyPortal;

public sealed class NotifyPortalServer : IAsyncDisposable
{
    /// <summary>The header the plug-in's NotifyPortalClient sends its key in.</summary>
    public const string ApiKeyHeader = "X-Api-Key";

    private static readonly Regex RoutePath = new("/assets/([^/]+)/route$", RegexOptions.CultureInvariant);

    private readonly HttpListener _listener = new();
    private readonly string _apiKey;
    private readonly Action<string>? _log;
    private readonly object _gate = new();
    private readonly List<JsonObject> _positions = [];
    private readonly Dictionary<string, JsonObject> _routes = new(StringComparer.Ordinal);
    private readonly Task _loop;

    public NotifyPortalServer(int port, string apiKey, Action<string>? log = null)
    {
        _apiKey = apiKey;
        _log = log;
        BaseUrl = new Uri($"http://127.0.0.1:{port}/");
        _listener.Prefixes.Add(BaseUrl.ToString());
        _listener.Start();
        _loop = Task.Run(RunAsync);
    }

    public Uri BaseUrl { get; }

    /// <summary>Every position accepted, in order.</summary>
    public IReadOnlyList<JsonObject> Positions { get { lock (_gate) return [.. _positions]; } }

    /// <summary>The route held for each asset.</summary>
    public IReadOnlyDictionary<string, JsonObject> Routes { get { lock (_gate) return new Dictionary<string, JsonObject>(_routes); } }

    private async Task RunAsync()
    {
        while (_listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = await _listener.GetContextAsync();
            }
            catch (Exception ex) when (ex is HttpListenerException or ObjectDisposedException or InvalidOperationException)
            {
                return;
            }

            try
            {
                var (status, body) = Handle(context.Request);
                var bytes = Encoding.UTF8.GetBytes(body.ToJsonString());
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                await context.Response.OutputStream.WriteAsync(bytes);
                context.Response.Close();
            }
            catch (Exception ex) when (ex is HttpListenerException or IOException)
            {
                // The client went away; nothing to answer.
            }
        }
    }

    private (int Status, JsonNode Body) Handle(HttpListenerRequest request)
    {
        var path = request.Url!.AbsolutePath;
        if (request.HttpMethod == "GET")
            return (200, Snapshot());

        var isPosition = request.HttpMethod == "POST" && path.EndsWith("/assets", StringComparison.Ordinal);
        var routeMatch = request.HttpMethod == "PUT" ? RoutePath.Match(path) : Match.Empty;
        if (!isPosition && !routeMatch.Success)
            return Answer(404, $"{request.HttpMethod} {path}: no such resource");

        if (!string.Equals(request.Headers[ApiKeyHeader], _apiKey, StringComparison.Ordinal))
            return Answer(401, $"{request.HttpMethod} {path}: API key rejected");

        JsonObject? body;
        try
        {
            using var reader = new StreamReader(request.InputStream, Encoding.UTF8);
            body = JsonNode.Parse(reader.ReadToEnd()) as JsonObject;
        }
        catch (JsonException)
        {
            body = null;
        }

        if (isPosition)
        {
            if (body?["assetId"] is not JsonValue asset || !asset.TryGetValue<string>(out var assetId)
                || !IsNumber(body["latitude"]) || !IsNumber(body["longitude"]))
                return Answer(400, "a position needs assetId, latitude and longitude");
            lock (_gate) _positions.Add(body);
            _log?.Invoke($"POST {path}: {assetId} at {body["latitude"]}, {body["longitude"]}");
            return (201, new JsonObject { ["accepted"] = "position" });
        }

        var id = Uri.UnescapeDataString(routeMatch.Groups[1].Value);
        if (body?["waypoints"] is not JsonArray waypoints)
            return Answer(400, "a route needs waypoints");
        lock (_gate)
        {
            if (_routes.TryGetValue(id, out var held) && Issued(body) < Issued(held))
                return Answer(409, $"the route held for {id} was issued at {held["issuedUtc"]}, after this one");
            _routes[id] = body;
        }

        _log?.Invoke($"PUT {path}: route of {waypoints.Count} waypoints for {id}");
        return (200, new JsonObject { ["accepted"] = "route" });
    }

    private JsonObject Snapshot()
    {
        lock (_gate)
        {
            var routes = new JsonObject();
            foreach (var (id, route) in _routes)
                routes[id] = route.DeepClone();
            return new JsonObject
            {
                ["positions"] = new JsonArray([.. _positions.Select(p => p.DeepClone())]),
                ["routes"] = routes,
            };
        }
    }

    private (int, JsonNode) Answer(int status, string error)
    {
        _log?.Invoke($"{status}: {error}");
        return (status, new JsonObject { ["error"] = error });
    }

    private static bool IsNumber(JsonNode? node) => node is JsonValue value && value.TryGetValue<double>(out _);

    /// <summary>A route without an issue stamp counts as oldest.</summary>
    private static DateTimeOffset Issued(JsonObject route) =>
        route["issuedUtc"] is JsonValue value && value.TryGetValue<DateTimeOffset>(out var issued) ? issued : DateTimeOffset.MinValue;

    public async ValueTask DisposeAsync()
    {
        _listener.Close();
        await _loop;
    }
}
