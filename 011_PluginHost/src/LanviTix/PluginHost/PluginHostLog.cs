using LanviTix.Extensibility;
using LanviTix.Extensibility.Hosting.Logging;
using System.Reflection;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.Loader;

namespace LanviTix.PluginHost;

/// <summary>The host process's log — a rolling file per plugin folder, written to by this
/// process alone so a crash cannot corrupt what the application wrote. A diagnostic aid
/// that never throws: if the file cannot be written, logging is silently dropped
/// rather than disturb the host.
///
/// <para>Verbosity is the level the application passed on the command line: the default
/// (<see cref="PluginLogLevel.Information"/>) keeps lifecycle and failures; <see cref="PluginLogLevel.Debug"/>
/// adds the plugin's load, config mirror, pipe and host-callback chatter; <see cref="PluginLogLevel.Warning"/>
/// keeps only plugin-reported problems and failures. Nothing is emitted or retained below
/// the level.</para></summary>
internal static class PluginHostLog
{
    // The rolling-file mechanics and the pid line prefix live in RollingFileLog. This class keeps
    // the host identity: opening the per-plugin-folder set once the application says where it
    // lives, and the level filter and sink.

    // The file and the level threshold are both set once, when the application's folder (and
    // the level it asks for) arrive on the command line; lines written before that are dropped.
    // Thread-static guard against re-entrance: a write that triggers an assembly load or a
    // first-chance exception would otherwise log back into itself.
    private static RollingFileLog? _file;
    /// <summary>
    /// Stays Information until Open runs, so the level checks made before then use the default
    /// threshold.
    /// </summary>
    private static PluginLogLevel _minimum = PluginLogLevel.Information;
    /// <summary>
    /// Per thread, so one thread's write does not suppress a concurrent write on another thread;
    /// only re-entry on the same thread is dropped.
    /// </summary>
    [ThreadStatic] private static bool _writing;

    public static string? CurrentPath => _file?.CurrentPath;

    /// <summary>The verbosity in effect — lines below it are skipped without formatting.</summary>
    public static PluginLogLevel Minimum => _minimum;

    /// <summary>True when a line at <paramref name="level"/> would be kept. The callback logger
    /// asks this before formatting a message, so disabled <c>Debug</c> lines — from every plugin,
    /// at the default level — cost one comparison and no string building.</summary>
    public static bool IsEnabled(PluginLogLevel level) => PluginLogLevels.IsEnabled(level, _minimum);

    /// <summary>Names the log after the plugin's folder and opens it in the application's
    /// log folder (or the default plugin log folder when none was given), and adopts
    /// the requested verbosity.</summary>
    public static void Open(PluginHostOptions options)
    {
        // Open takes effect once; a second call keeps the first file and level.
        if (_file is not null)
            return;

        _minimum = options.LogLevel;

        var directory = options.LogDirectory ?? PluginLogFiles.DefaultDirectory;
        _file = new RollingFileLog(
            directory,
            PluginLogFiles.BaseNameFor(options.PluginDirectory),
            linePrefix: $"[pid {Environment.ProcessId}] ");

        // The startup lines bypass the level filter, so they are written even at Warning.
        WriteUnfiltered("INF", $"LanviTix.PluginHost {HostVersion} starting — {RuntimeInformation.FrameworkDescription}, {RuntimeInformation.ProcessArchitecture}, {RuntimeInformation.OSDescription}");
        WriteUnfiltered("INF", $"user {Environment.UserDomainName}\\{Environment.UserName}, command line: {Environment.CommandLine}");
        WriteUnfiltered(
            "INF",
            $"plugin folder \"{options.PluginDirectory}\", pipe \"{options.PipeName}\", log folder \"{directory}\"" +
                $"{(options.LogDirectory is null ? " (default — the application passed none)" : string.Empty)}");
        WriteUnfiltered(
            "INF",
            $"log level {_minimum}{(_minimum == PluginLogLevel.Information ? " (default)" : string.Empty)} — " +
                "only lines at this level or above are kept");

        // The log never throws, so a file failure is only visible here, on standard error, once at
        // startup.
        if (_file.LastError is { } failure)
            Console.Error.WriteLine($"LanviTix.PluginHost: could not write the log in \"{directory}\": {failure}");
    }

    /// <summary>A step within a successful start, and per-message chatter (mirrors, pings, settings
    /// refusals). Written only at Debug — the default Information level drops these.</summary>
    public static void Debug(string message) => Write("DBG", message);

    /// <summary>The normal lifecycle — exchange opened, plugin started or stopped.</summary>
    public static void Information(string message) => Write("INF", message);

    /// <summary>A plugin-reported <i>red</i> status: the transport is losing or refusing data.</summary>
    public static void Warning(string message) => Write("WRN", message);

    public static void Error(string message) => Write("ERR", message);

    public static void Error(string message, Exception exception) =>
        Write("ERR", $"{message}{Environment.NewLine}{exception}");

    /// <summary>A plugin-thrown failure, or a start/stop exception that escaped the host. Always
    /// written, and echoed to standard error.</summary>
    public static void Fatal(string message, object? exception)
    {
        var line = exception is null ? message : $"{message}{Environment.NewLine}{exception}";
        // Unfiltered: a fatal line is kept at every level, including before Open (where it only
        // reaches standard error).
        WriteUnfiltered("FTL", line);
        Console.Error.WriteLine("LanviTix.PluginHost: " + line);
    }

    /// <summary>
    /// Traces what this process loads and why a load fails. At <see cref="PluginLogLevel.Debug"/>
    /// every loaded assembly is logged; when warnings are kept, every assembly that could not be
    /// resolved and every load-related first-chance exception is logged as well.</summary>
    public static void WatchAssemblyLoading()
    {
        // Every assembly this process loads, starting with those already loaded.
        if (IsEnabled(PluginLogLevel.Debug))
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                LogLoaded(assembly, "already loaded");
            AppDomain.CurrentDomain.AssemblyLoad += (_, e) => LogLoaded(e.LoadedAssembly, "loaded");
        }

        // Resolve failures and first-chance load exceptions are logged at Warning, so at any
        // stricter level the handlers are never attached.
        if (!IsEnabled(PluginLogLevel.Warning))
            return;

        AppDomain.CurrentDomain.AssemblyResolve += (_, e) =>
        {
            Warning($"assembly could not be found: {e.Name} (requested by {e.RequestingAssembly?.FullName ?? "unknown"})");
            // Returning null leaves resolution to the runtime's normal failure path; this handler
            // only observes.
            return null; // no resolution
        };

        // Every first-chance exception in the process passes through here; only load-related types
        // are logged, so handled ones appear too.
        AppDomain.CurrentDomain.FirstChanceException += (_, e) =>
        {
            if (e.Exception is FileNotFoundException or FileLoadException
                or BadImageFormatException or TypeLoadException
                or MissingMethodException or MissingFieldException)
                Warning($"load failure (first chance) {e.Exception.GetType().Name}: {e.Exception.Message}");
        };
    }

    /// <summary>The raw sink: <paramref name="message"/> is taken <b>as-is</b>, subject to the
    /// level filter. For a message the caller already sized or sanitized — a plugin
    /// status, a settings payload, a line bound for the application.</summary>
    public static void Write(string level, string message)
    {
        // The tag string decides the level, so callers must pass one of the known tags (DBG, INF,
        // WRN, ERR, FTL).
        if (!PluginLogLevels.IsEnabled(PluginLogLevels.FromTag(level), _minimum))
            return;

        WriteUnfiltered(level, message);
    }

    private static void WriteUnfiltered(string level, string message)
    {
        // A write that reenters on the same thread (through AssemblyLoad or FirstChanceException)
        // is dropped, not recursed into.
        if (_writing) return;
        _writing = true;
        try
        {
            // Before Open, _file is null and the line is discarded.
            _file?.Write(level, message);
        }
        finally
        {
            _writing = false;
        }
    }

    /// <summary>The host's own version — its assembly's informational version.</summary>
    private static string HostVersion =>
        typeof(PluginHostLog).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion
        ?? typeof(PluginHostLog).Assembly.GetName().Version?.ToString()
        ?? "?";

    private static void LogLoaded(Assembly assembly, string verb)
    {
        // Assemblies outside any load context show "no context" rather than failing the line.
        var context = AssemblyLoadContext.GetLoadContext(assembly)?.Name ?? "no context";
        Debug($"assembly {verb}: {assembly.FullName} [{context}] {(assembly.IsDynamic ? "(dynamic)" : assembly.Location)}");
    }
}
