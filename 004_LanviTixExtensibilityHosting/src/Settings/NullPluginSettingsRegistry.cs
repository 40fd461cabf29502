using System.Text.Json.Nodes;

namespace LanviTix.Extensibility.Hosting.Settings;

/// <summary>An empty view of the platform settings registry, for hosting constructed without one: nothing readable or writable, every write refused, and a change signal that never fires.</summary>
public sealed class NullPluginSettingsRegistry : IPluginSettingsRegistry
{
  /// <summary>
  /// Shared singleton; the private constructor keeps every caller on this one instance, which holds
  /// no state.
  /// </summary>
  public static NullPluginSettingsRegistry Instance { get; } = new();

  private NullPluginSettingsRegistry() { }

  public IReadOnlyCollection<string> ReadableNames => [];

  public IReadOnlyCollection<string> WritableNames => [];

  public JsonNode? Read(string name) => null;

  /// <summary>
  /// Every write completes synchronously as refused, so callers can await it without a platform
  /// behind it.
  /// </summary>
  public Task<bool> WriteAsync(string name, JsonNode? value, CancellationToken cancellationToken) => Task.FromResult(false);

#pragma warning disable CS0067 // Required by the interface; this view never raises.
  /// <summary>
  /// Empty accessors drop subscribers at once, so handlers attached here are never held or called.
  /// </summary>
  public event EventHandler<PluginSettingChange>? Changed { add { } remove { } }
#pragma warning restore CS0067
}
