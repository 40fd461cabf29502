using LanviTix.Extensibility;

namespace LanviTix.Extension.LocationBridge.Crosswind;

/// <summary>
///     An operator health-line condition for the crosswind track. This type carries only the
///     status band, an issue id for a panel row, and a fixed one-line operator-facing text.
/// </summary>
/// <param name="Level">the status band the footer is coloured in.</param>
/// <param name="IssueId">the id naming the condition.</param>
/// <param name="Text">the operator-facing one-liner.</param>
public sealed record CrosswindWatchStatus(PluginStatusLevel Level, int IssueId, string Text);
