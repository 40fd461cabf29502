// Stand-in Notify portal, command line: --port N --api-key KEY (see NotifyPortalServer.cs). The plug-in's
// apiBaseUrl is then e.g. http://127.0.0.1:N/api/v1. Runs until Ctrl+C or SIGTERM.
using LanviTix.Stubs.NotifyPortal;

int port = 0;
string? key = null;
for (var i = 0; i + 1 < args.Length; i += 2)
{
    switch (args[i])
    {
        case "--port": int.TryParse(args[i + 1], out port); break;
        case "--api-key": key = args[i + 1]; break;
    }
}

if (port is < 1 or > 65535 || string.IsNullOrEmpty(key))
{
    Console.Error.WriteLine("usage: LanviTix.Stubs.NotifyPortal --port N --api-key KEY");
    return 2;
}

var stop = new TaskCompletionSource();
Console.CancelKeyPress += (_, e) => { e.Cancel = true; stop.TrySetResult(); };
AppDomain.CurrentDomain.ProcessExit += (_, _) => stop.TrySetResult();

await using var server = new NotifyPortalServer(port, key, Console.WriteLine);
Console.WriteLine($"Notify portal stand-in on {server.BaseUrl} (plug-in apiBaseUrl e.g. {server.BaseUrl}api/v1; GET any path for what it got)");
await stop.Task;
return 0;
