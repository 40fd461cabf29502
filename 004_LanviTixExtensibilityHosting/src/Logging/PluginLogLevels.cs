using LanviTix.Extensibility;

namespace LanviTix.Extensibility.Hosting.Logging;

/// <summary>
/// Helpers for <see cref="PluginLogLevel"/>: ordering and filtering (<see cref="IsEnabled"/>), and the 3-letter tag that log lines carry.
/// </summary>
public static class PluginLogLevels
{
  /// <summary>
  /// Errors only, until raised.
  /// </summary>
  public const PluginLogLevel Default = PluginLogLevel.Error;

  /// <summary>
  /// Anything other than Debug, Information or Warning tags as ERR, including Off.
  /// </summary>
  public static string ToTag(PluginLogLevel level) => level switch
  {
    PluginLogLevel.Debug => "DBG",
    PluginLogLevel.Information => "INF",
    PluginLogLevel.Warning => "WRN",
    _ => "ERR",
  };

  /// <summary>The reverse of <see cref="ToTag"/>; <c>FTL</c> reads as <see cref="PluginLogLevel.Error"/>, an unknown tag as <see cref="PluginLogLevel.Information"/>.</summary>
  public static PluginLogLevel FromTag(string tag) => tag switch
  {
    "DBG" => PluginLogLevel.Debug,
    "INF" => PluginLogLevel.Information,
    "WRN" => PluginLogLevel.Warning,
    "ERR" or "FTL" => PluginLogLevel.Error,
    _ => PluginLogLevel.Information,
  };

  /// <summary>Accepts level names in any case (<c>Debug</c>, <c>all</c>, <c>trace</c>, <c>WARN</c>, <c>FATAL</c>, <c>off</c>), the tag itself, or the level's number; anything else is <paramref name="fallback"/>.</summary>
  public static PluginLogLevel Parse(string? value, PluginLogLevel fallback = PluginLogLevel.Error)
  {
    if (string.IsNullOrWhiteSpace(value))
      return fallback;

    // Input is trimmed and upper-cased, so " warn " reads as Warning; the numbers follow the
    // enum's order, Debug 0 to Off 4.
    return value.Trim().ToUpperInvariant() switch
    {
      "DEBUG" or "TRACE" or "DBG" or "ALL" or "VERBOSE" or "0" => PluginLogLevel.Debug,
      "INF" or "INFORMATION" or "INFO" or "1" => PluginLogLevel.Information,
      "WRN" or "WARNING" or "WARN" or "2" => PluginLogLevel.Warning,
      "ERROR" or "FATAL" or "ERR" or "FTL" or "3" => PluginLogLevel.Error,
      "OFF" or "NONE" or "SILENT" or "4" => PluginLogLevel.Off,
      _ => fallback
    };
  }

  /// <summary>Whether <paramref name="level"/> passes a filter. <see cref="PluginLogLevel.Off"/> passes nothing.</summary>
  public static bool IsEnabled(PluginLogLevel level, PluginLogLevel minimum) => minimum != PluginLogLevel.Off && level >= minimum;

  /// <summary>Splits a leading tag such as <c>DBG </c> off a line. A line that doesn't carry one of our tags is treated as plain text at Information.</summary>
  public static PluginLogLevel SplitTag(string line, out string message)
  {
    // A tag is exactly three characters then a space; "ERR:" or a lowercase "err " is left as
    // plain Information text.
    if (line.Length >= 4 && line[3] == ' ')
    {
      var tag = line[..3];
      if (tag is "DBG" or "INF" or "WRN" or "ERR" or "FTL")
      {
        message = line[4..];
        return FromTag(tag);
      }
    }

    message = line;
    return PluginLogLevel.Information;
  }
}
