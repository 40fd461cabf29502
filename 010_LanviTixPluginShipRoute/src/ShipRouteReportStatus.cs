using LanviTix.Extensibility;

namespace LanviTix.Plugin.ShipRoute;

/// <summary>
/// One state change of the reporter, for the plug-in host Status view.
/// </summary>
/// <param name="Level">How the badge colours it.</param>
/// <param name="IssueId">The id of the matching reporting issue.</param>
/// <param name="Text">The issue's title.</param>
public sealed record ShipRouteReportStatus(PluginStatusLevel Level, int IssueId, string Text);
