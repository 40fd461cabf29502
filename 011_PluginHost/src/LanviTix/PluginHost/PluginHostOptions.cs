using LanviTix.Extensibility.Hosting.Logging;
using System.IO;

namespace LanviTix.PluginHost;

/// <summary>The command line the application spawns the host with.</summary>
public sealed class PluginHostOptions
{
    /// <summary>The named pipe the application created before starting this process.</summary>
    public required string PipeName { get; init; }

    /// <summary>The plugin folder (also the single-instance key and the log's name).</summary>
    public required string PluginDirectory { get; init; }

    /// <summary>
    /// Where the log rolls. When <c>null</c> the host falls back to the default plugin log folder.
    /// </summary>
    public string? LogDirectory { get; init; }

    /// <summary>The verbosity the host logs at (default <see cref="PluginLogLevel.Information"/>).</summary>
    public PluginLogLevel LogLevel { get; init; } = PluginLogLevel.Information;

    public static PluginHostOptions? Parse(string[] args)
    {
        string? pipe = null, directory = null, logs = null, logLevel = null;
        // Stops one short of the end so every flag has a following value; a flag given as the last
        // argument is ignored. Unknown arguments are skipped, and a repeated flag keeps its last
        // value.
        for (var i = 0; i < args.Length - 1; i++)
        {
            switch (args[i])
            {
                case "--pipe":
                    pipe = args[++i];
                    break;
                case "--plugin-dir":
                    directory = args[++i];
                    break;
                case "--log-dir":
                    logs = args[++i];
                    break;
                case "--log-level":
                    logLevel = args[++i];
                    break;
            }
        }

        // Only the pipe and plugin folder are required; a whitespace-only value counts as missing.
        if (string.IsNullOrWhiteSpace(pipe) || string.IsNullOrWhiteSpace(directory))
            return null;

        return new PluginHostOptions
        {
            PipeName = pipe,
            PluginDirectory = Path.GetFullPath(directory),
            LogDirectory = string.IsNullOrWhiteSpace(logs) ? null : logs,
            LogLevel = PluginLogLevels.Parse(logLevel, PluginLogLevel.Information),
        };
    }
}
