// STAND-IN (stubs/): not product code. The SHIP_DATA XML server on 127.0.0.1: every GET is
// answered with the next of the given documents (in turn, starting over after the last), as the
// ship's gateway answers a poll with its current snapshot.
namespace LanviTix.Stubs.FeedServers;

public sealed class ShipDataServer : LoopbackHttpServer
{
    private readonly IReadOnlyList<string> _documents;
    private int _next = -1;

    public ShipDataServer(int port, IReadOnlyList<string> documents, Action<string>? log = null)
        : base(port, log)
    {
        if (documents.Count == 0) throw new ArgumentException("no SHIP_DATA documents given", nameof(documents));
        _documents = documents;
    }

    protected override (int Status, string ContentType, string Body) Answer(
        string method, Uri url, IReadOnlyDictionary<string, string> headers)
    {
        if (method != "GET") return (400, "text/plain", "only GET is served");
        var index = (int)((uint)Interlocked.Increment(ref _next) % (uint)_documents.Count);
        return (200, "application/xml", _documents[index]);
    }
}
