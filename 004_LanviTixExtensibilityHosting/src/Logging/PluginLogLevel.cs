using StreamJsonRpc;

using System.Text.Json.Nodes;

namespace LanviTix.Extensibility.Hosting.Logging;

/// <summary>
/// The levels a plugin may write at (§14.2.7, §23.7).
/// </summary>
public enum PluginLogLevel
{
    Debug,
    Information,
    Warning,
    Error,
    /// <summary>
    /// Off sits last, so a check of the form "level at or above the threshold" never lets a message
    /// through at Off.
    /// </summary>
    Off,
}
