namespace LanviTix.Extensibility.Hosting.Loading;

/// <summary> A plugin package didn't satisfy a loading requirement; the message is the user-facing diagnostic. </summary>
public sealed class PluginLoadException : Exception
{
  /// <summary>
  /// The message should read as a diagnostic shown to the user.
  /// </summary>
  public PluginLoadException(string message) : base(message) { }
  public PluginLoadException(string message, Exception innerException) : base(message, innerException) { }
}
