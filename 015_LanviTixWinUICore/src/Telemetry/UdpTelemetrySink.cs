using LanviTix.WinUI.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace LanviTix.WinUI.Core.Telemetry;
public class UdpTelemetrySink : ITelemetrySink
{
    private readonly string _ip;
    private readonly int _port;
    private readonly string _sourceTag;
    private readonly int _maxBatchSize;
    private readonly List<string> _batch = [];
    private readonly UdpClient _client = new();

    public UdpTelemetrySink(string ip, int port, string sourceTag = null, int maxBatchSize = 10)
    {
        _ip = ip;
        _port = port;
        _sourceTag = sourceTag;
        _maxBatchSize = maxBatchSize;
    }

    public void Queue(string json) => Queue(json, false);

    public void Queue(string json, bool flushImmediately)
    {
        var timestamp = DateTime.UtcNow.ToString("o");
        // The payload is inserted verbatim, so json must already be a complete JSON value.
        var envelope = _sourceTag != null
            ? $"{{\"source\":\"{_sourceTag}\",\"timestamp\":\"{timestamp}\",\"payload\":{json}}}"
            : $"{{\"timestamp\":\"{timestamp}\",\"payload\":{json}}}";

        _batch.Add(envelope);

        // With the default size of 10, the tenth queued item triggers a synchronous send.
        if (_batch.Count >= _maxBatchSize || flushImmediately)
        {
            Flush(useAsync: false);
        }
    }

    public void Flush(bool useAsync = false)
    {
        if (!IsValidDestination()) return;

        foreach (var item in _batch)
        {
            var payload = Compress(item);
            // Async sends are fire-and-forget. Their errors are swallowed and only break into an
            // attached debugger, and the batch is cleared without waiting for them.
            if (useAsync)
            {
                _ = Task.Run(async () =>
                {
                    try
                    {
                        await _client.SendAsync(payload, payload.Length, _ip, _port);
                    }
                    catch (Exception)
                    {
                        if (Debugger.IsAttached)
                            Debugger.Break();
                    }
                });
            }
            else
            {
                _client.Send(payload, payload.Length, _ip, _port);
            }
        }

        _batch.Clear();
    }

    public void Close()
    {
        _client.Close();
    }

    private static byte[] Compress(string input)
    {
        var raw = Encoding.UTF8.GetBytes(input);
        using var output = new MemoryStream();
        // leaveOpen is true so the MemoryStream can still be read after the gzip stream is
        // disposed, which flushes the compressed bytes into it.
        using (var gzip = new GZipStream(output, CompressionLevel.Fastest, true))
        {
            gzip.Write(raw, 0, raw.Length);
        }
        return output.ToArray();
    }

    private bool IsValidDestination()
    {
        try
        {
            var addresses = Dns.GetHostAddresses(_ip);
            foreach (var addr in addresses)
            {
                if (addr.ToString() == "0.0.0.0" || addr.ToString() == "127.0.0.1" || IPAddress.IsLoopback(addr))
                    return false;
            }
            return true;
        }
        catch
        {
            return false;
        }
    }
}
