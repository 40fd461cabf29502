namespace LanviTix.WinUI.Core.Interfaces.Services;

/// <summary>
/// One issue raised by a plugin's diagnostics. Immutable record: a
/// changed issue is published as a new instance.
/// </summary>
/// <param name="IssueId">Id of the issue within its publisher.</param>
/// <param name="Text">The issue text shown to the user.</param>
/// <param name="PluginId">Id of the plugin that raised the issue.</param>
/// <param name="PluginName">Display name of the plugin.</param>
public sealed record CrosswindIssue(
    int IssueId,
    string Text,
    string PluginId,
    string PluginName
);
