/*
 * Defines shared plugin constants: API version bounds, channel names, status area names, and
 * numeric issue codes grouped by feature in blocks of a thousand.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace LanviTix.Extensibility;

public static class PluginContract
{
    /// <summary>
    /// Both version constants equal 4, so the range they bound admits only one version.
    /// </summary>
    public const int ApiVersion = 4;
    public const int MinimumApiVersion = 4;
    public const string PositionChannel = "position";
    public const string CrosswindChannel = "crosswind";
    public const string RouteChannel = "route";
    public const string StatusChannel = "status";
}

public static class PluginStatusAreas
{
    /// <summary>
    /// The Position and Crosswind area names use the same strings as the matching channels.
    /// </summary>
    public const string Position = "position";
    public const string Crosswind = "crosswind";
    public const string Feed = "feed";
    public const string Report = "report";
}

public static class PluginIssueIds
{
    /// <summary>
    /// Zero means no issue; every other code is a four-digit number.
    /// </summary>
    public const int None = 0;

    public const int PositionSourceUnreachable = 1001;
    public const int PositionSourceError = 1002;
    public const int PositionDataUnreadable = 1003;
    public const int PositionWrongFormat = 1004;

    /// <summary>
    /// Crosswind issues occupy the 2000 block, and the report issues below use the 3000 block.
    /// </summary>
    public const int CrosswindKeyMissing = 2001;
    public const int CrosswindKeyRefused = 2002;
    public const int CrosswindServiceUnreachable = 2003;
    public const int CrosswindServiceError = 2004;
    public const int CrosswindResponseUnreadable = 2005;
    public const int CrosswindNoPosition = 2006;

    public const int ReportKeyMissing = 3001;
    public const int ReportKeyRefused = 3002;
    public const int ReportServiceUnreachable = 3003;
    public const int ReportServiceError = 3004;
    public const int ReportRejected = 3005;
    public const int ReportNoAssetId = 3006;
    public const int ReportRouteOutOfDate = 3007;
}
