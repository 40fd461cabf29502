using LanviTix.Extensibility;
using LanviTix.Extensibility.Hosting.Forms;
using LanviTix.Extensibility.Hosting.Loading;
using LanviTix.Extensibility.Hosting.Logging;
using LanviTix.Extensibility.Hosting.Settings;
using LanviTix.Extensibility.Hosting.Transport;
using LanviTix.PluginHost;
using StreamJsonRpc;
using System.IO.Pipes;
using System.Security.Cryptography;
using System.Text.Json.Nodes;

internal class Program
{
    /// <summary>
    /// Exit codes: 0 normal end, 2 bad command line, 3 folder already hosted, 4 no application
    /// within 30s, 5 anything else that escaped.
    /// </summary>
    private static async Task<int> Main(string[] args)
    {
        // A failure that escapes every handler below would otherwise die silently: record it
        // before the process goes down.
        AppDomain.CurrentDomain.UnhandledException += static (_, e) =>
            PluginHostLog.Fatal($"unhandled exception (terminating: {e.IsTerminating})", e.ExceptionObject);
        TaskScheduler.UnobservedTaskException += static (_, e) =>
            PluginHostLog.Error("unobserved task exception", e.Exception);
        AppDomain.CurrentDomain.ProcessExit += static (_, _) =>
            PluginHostLog.Information($"process exiting (exit code {Environment.ExitCode})");

        // A null result means a required option was missing; exit code 2 marks a usage error,
        // distinct from 3 (folder already hosted), 4 (no connection) and 5 (escaped failure).
        var options = PluginHostOptions.Parse(args);
        if (options == null)
        {
            Console.Error.WriteLine("usage: LanviTix.PluginHost --pipe <name> --plugin-dir <path> [--log-dir <path>]");
            return 2;
        }

        // The log opens here, with the plugin's path already in hand, so every later line —
        // including the loader's and the assembly-loading trace — lands in the plugin's log.
        PluginHostLog.Open(options);
        PluginHostLog.WatchAssemblyLoading();

        try
        {
            // Normal outcomes return their own codes from the runner; only an exception that
            // escapes it ends up as 5.
            return await PluginHostRunner.RunAsync(options);
        }
        catch (Exception ex)
        {
            PluginHostLog.Fatal("fatal; exiting with 5.", ex);
            return 5;
        }
    }
}
