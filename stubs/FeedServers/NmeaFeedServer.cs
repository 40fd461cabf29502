// STAND-IN (stubs/): not product code. A TCP NMEA 0183 feed on 127.0.0.1, as a gateway would
// publish it: every client gets the given sentences line by line at a fixed interval, from the
// first line on, starting over at the end. Stopping the server drops every client's connection.
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace LanviTix.Stubs.FeedServers;

public sealed class NmeaFeedServer : IAsyncDisposable
{
    private readonly TcpListener _listener;
    private readonly IReadOnlyList<string> _lines;
    private readonly TimeSpan _interval;
    private readonly Action<string>? _log;
    private readonly CancellationTokenSource _stop = new();
    private readonly List<Task> _clients = [];
    private Task? _accept;
    private int _disposed;

    public NmeaFeedServer(int port, IReadOnlyList<string> lines, TimeSpan interval, Action<string>? log = null)
    {
        if (lines.Count == 0) throw new ArgumentException("the feed file holds no sentences", nameof(lines));
        _listener = new TcpListener(IPAddress.Loopback, port);
        _lines = lines;
        _interval = interval;
        _log = log;
    }

    public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

    public void Start()
    {
        _listener.Start();
        _accept = AcceptLoopAsync();
    }

    private async Task AcceptLoopAsync()
    {
        while (!_stop.IsCancellationRequested)
        {
            TcpClient client;
            try { client = await _listener.AcceptTcpClientAsync(_stop.Token); }
            catch (Exception) { return; }
            lock (_clients) _clients.Add(ServeAsync(client));
        }
    }

    private async Task ServeAsync(TcpClient client)
    {
        var peer = client.Client.RemoteEndPoint;
        _log?.Invoke($"client {peer} connected");
        using (client)
        {
            try
            {
                var stream = client.GetStream();
                for (var i = 0; !_stop.IsCancellationRequested; i = (i + 1) % _lines.Count)
                {
                    await stream.WriteAsync(Encoding.ASCII.GetBytes(_lines[i] + "\r\n"), _stop.Token);
                    await Task.Delay(_interval, _stop.Token);
                }
            }
            catch (Exception ex) when (ex is IOException or OperationCanceledException or SocketException)
            {
            }
        }
        _log?.Invoke($"client {peer} disconnected");
    }

    public async ValueTask DisposeAsync()
    {
        if (Interlocked.Exchange(ref _disposed, 1) != 0) return;
        _stop.Cancel();
        _listener.Stop();
        if (_accept is not null) await _accept;
        Task[] clients;
        lock (_clients) clients = [.. _clients];
        await Task.WhenAll(clients);
        _stop.Dispose();
    }
}
