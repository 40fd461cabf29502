namespace LanviTix.Extensibility.Hosting.Logging;

/// <summary>Shared vocabulary for plugin log files so the platform and plugins write to the same folder and name their logs the same way.</summary>
public static class PluginLogFiles
{
  public const string Suffix = "PluginRollingLog";

  // Slugs whose casing can't be derived from a lowercase id.
  private static readonly Dictionary<string, string> KnownNames = new(StringComparer.OrdinalIgnoreCase)
  {
    ["nmeaposition"] = "NmeaPosition",
    ["geojsonposition"] = "GeoJsonPosition",
    ["shiproute"] = "ShipRoute",
  };

  public static string DefaultDirectory
  {
    get
    {
      var root = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
      return Path.Combine(root, "LanviTix", "Enterprise", "Logs");
    }
  }

  /// <summary>A plugin's id or directory to its log file prefix, taken from the last dot-separated segment, e.g. <c>Plugins.ShipRoute</c> to <c>ShipRoutePluginRollingLog</c>.</summary>
  public static string BaseNameFor(string pluginIdOrDirectory)
  {
    // Trailing separators are trimmed first, or a path such as "Plugins/ShipRoute/" would give an
    // empty file name.
    var directoryName = Path.GetFileName(pluginIdOrDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
    var releaseSeparator = directoryName.LastIndexOf('.');
    // A trailing dot keeps the whole name: "Abc." has no segment after its last dot.
    var slug = releaseSeparator >= 0 && releaseSeparator < directoryName.Length - 1 ? directoryName[(releaseSeparator + 1)..] : directoryName;
    // Only letters, digits, dash and underscore survive, so the slug is safe in a file name.
    slug = new string([.. slug.Where(c => char.IsLetterOrDigit(c) || c is '-' or '_')]);
    if (slug.Length == 0)
      slug = "Unknown";

    // Otherwise only the first character is upper-cased, e.g. "weather" becomes "Weather" and the
    // result "WeatherPluginRollingLog".
    var body = KnownNames.TryGetValue(slug, out var known) ? known : $"{char.ToUpperInvariant(slug[0])}{slug[1..]}";
    return body + Suffix;
  }
}
