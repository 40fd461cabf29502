// STAND-IN (stubs/): not product code. A minimal HTTP/1.1 server on 127.0.0.1 shared by the
// SHIP_DATA and crosswind stand-ins: one GET per connection, answered with Content-Length and closed.
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace LanviTix.Stubs.FeedServers;

public abstract class LoopbackHttpServer : IAsyncDisposable
{
    private readonly TcpListener _listener;
    private readonly CancellationTokenSource _stop = new();
    private Task? _accept;
    private int _disposed;

    protected LoopbackHttpServer(int port, Action<string>? log)
    {
        _listener = new TcpListener(IPAddress.Loopback, port);
        Log = log;
    }

    protected Action<string>? Log { get; }

    public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

    public string BaseUrl => $"http://127.0.0.1:{Port}";

    public void Start()
    {
        _listener.Start();
        _accept = AcceptLoopAsync();
    }

    /// <summary>The answer to one request: status code, content type and body.</summary>
    protected abstract (int Status, string ContentType, string Body) Answer(
        string method, Uri url, IReadOnlyDictionary<string, string> headers);

    private async Task AcceptLoopAsync()
    {
        while (!_stop.IsCancellationRequested)
        {
            TcpClient client;
            try { client = await _listener.AcceptTcpClientAsync(_stop.Token); }
            catch (Exception) { return; }
            _ = ServeAsync(client);
        }
    }

    private async Task ServeAsync(TcpClient client)
    {
        using (client)
        {
            try
            {
                var stream = client.GetStream();
                using var reader = new StreamReader(stream, Encoding.ASCII, false, 4096, leaveOpen: true);
                var requestLine = await reader.ReadLineAsync(_stop.Token);
                if (string.IsNullOrEmpty(requestLine)) return;
                var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                for (var line = await reader.ReadLineAsync(_stop.Token); !string.IsNullOrEmpty(line); line = await reader.ReadLineAsync(_stop.Token))
                {
                    var colon = line.IndexOf(':');
                    if (colon > 0) headers[line[..colon].Trim()] = line[(colon + 1)..].Trim();
                }

                var parts = requestLine.Split(' ');
                var (status, type, body) = parts.Length < 2
                    ? (400, "text/plain", "bad request line")
                    : Answer(parts[0], new Uri(new Uri(BaseUrl), parts[1]), headers);
                Log?.Invoke($"{requestLine} -> {status}");
                var content = Encoding.UTF8.GetBytes(body);
                var head = $"HTTP/1.1 {status} {Reason(status)}\r\nContent-Type: {type}; charset=utf-8\r\nContent-Length: {content.Length}\r\nConnection: close\r\n\r\n";
                await stream.WriteAsync(Encoding.ASCII.GetBytes(head), _stop.Token);
                await stream.WriteAsync(content, _stop.Token);
                await stream.FlushAsync(_stop.Token);
            }
            catch (Exception ex) when (ex is IOException or OperationCanceledException or SocketException)
            {
                // The client went away or the server is stopping.
            }
        }
    }

    private static string Reason(int status) => status switch
    {
        200 => "OK", 400 => "Bad Request", 401 => "Unauthorized", 403 => "Forbidden", 404 => "Not Found", _ => "Error",
    };

    public async ValueTask DisposeAsync()
    {
        if (Interlocked.Exchange(ref _disposed, 1) != 0) return;
        _stop.Cancel();
        _listener.Stop();
        if (_accept is not null) await _accept;
        _stop.Dispose();
    }
}
