namespace LanviTix.Extensibility.Hosting.Logging;

/// <summary>
/// Turns lines a plugin process writes into host log entries: each line's level tag is read, the line is filtered against a floor, and what passes is routed on untouched.
/// </summary>
public static class PluginLogSink
{
  /// <summary>A per-line callback, or null when <paramref name="route"/> is null. The floor is re-read on each line, so a change applies to an already-running plugin. <paramref name="route"/> is called only for non-empty lines that pass the floor; a faulting route is swallowed.</summary>
  public static Action<string>? Create(Func<PluginLogLevel> minimum, Action<PluginLogLevel, string>? route)
  {
    // Checked even when route is null, so a missing floor throws regardless.
    ArgumentNullException.ThrowIfNull(minimum);

    if (route is null)
      return null;

    return line =>
    {
      // Empty lines are dropped before tagging and never reach the route.
      if (string.IsNullOrEmpty(line))
        return;

      // The route gets the message with the tag stripped.
      var level = PluginLogLevels.SplitTag(line, out var message);

      PluginLogLevel threshold;
      try
      {
        threshold = minimum();
      }
      catch (Exception)
      {
        // The floor can't be read; errors still get through.
        threshold = PluginLogLevel.Error;
      }

      if (!PluginLogLevels.IsEnabled(level, threshold))
        return;

      try
      {
        route(level, message);
      }
      catch (Exception)
      {
        // A failing route must not break the caller's read loop.
      }
    };
  }
}
