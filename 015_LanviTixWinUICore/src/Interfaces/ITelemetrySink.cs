/*
 * Queues JSON telemetry strings, optionally flushing at once; also flushes and closes.
 */
namespace LanviTix.WinUI.Core.Interfaces;

public interface ITelemetrySink
{
    void Queue(string json);

    void Queue(string json, bool flushImmediately);

    void Flush(bool useAsync = false);

    void Close();
}
