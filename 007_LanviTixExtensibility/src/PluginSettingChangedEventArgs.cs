using System.Text.Json.Nodes;

namespace LanviTix.Extensibility;

/// <summary>Arguments of <see cref="IPluginSettings.Changed" />.</summary>
/// <remarks>
///     Carries <see cref="Value">the new value itself</see>.
/// </remarks>
public sealed class PluginSettingChangedEventArgs : EventArgs
{
    /// <summary>The setting this change concerns.</summary>
    public required string Name { get; init; }

    /// <summary>
    ///     The setting's value after the change, or <c>null</c> when it has none.
    /// </summary>
    public JsonNode? Value { get; init; }
}
