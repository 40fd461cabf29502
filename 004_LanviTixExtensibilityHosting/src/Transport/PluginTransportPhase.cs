namespace LanviTix.Extensibility.Hosting.Transport;

/// <summary>
/// Identifies the step of bringing a plugin process up that failed (§22.6) — it lets a caller
/// distinguish "could not launch the process at all" from "launched, but never connected back
/// or never initialized", which usually have very different fixes.
/// </summary>
public enum PluginTransportPhase
{
    /// <summary>The plugin process could not be started at all (missing DLL, bad runtimeconfig, OS denied the launch).</summary>
    Spawn,

    /// <summary>The process started but never connected back to its named pipe within the spawn timeout.</summary>
    PipeConnect,

    /// <summary>The pipe connected but the plugin never answered <c>initialize</c> successfully.</summary>
    Initialize,
}
