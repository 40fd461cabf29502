using LanviTix.Extensibility.Hosting.Logging;

namespace LanviTix.Extensibility.Hosting.Transport;

/// <summary>How the application starts plugin host processes.</summary>
public sealed class PluginHostLaunchOptions
{
    /// <summary>Where the host writes its log (<c>--log-dir</c>); null leaves the host's default.</summary>
    public string? LogDirectory { get; init; }

    /// <summary>Read at each launch (<c>--log-level</c>), so a changed setting reaches the next process.</summary>
    public Func<PluginLogLevel>? LogLevel { get; init; }

    /// <summary>The host executable (<c>LanviTix.PluginHost.exe</c> or <c>.dll</c>); null means beside the application.</summary>
    public string? HostPath { get; init; }
}
