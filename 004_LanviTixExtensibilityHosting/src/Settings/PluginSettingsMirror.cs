using System.Text.Json.Nodes;

namespace LanviTix.Extensibility.Hosting.Settings;

/// <summary>
/// A plugin's live copy of the settings it may read, looked up by the exact names it declared. Filled from an initial snapshot
/// (<see cref="Load"/>), then kept current by pushed changes (<see cref="Apply"/>), which also raise <see cref="Changed"/>.
/// </summary>
public sealed class PluginSettingsMirror : IPluginSettings
{
  /// <summary>
  /// Declares nothing readable or writable, so every Get returns null and every SetAsync is refused
  /// without calling the writer.
  /// </summary>
  public static PluginSettingsMirror Empty { get; } = new(readable: [], writable: [], write: (_, _, _) => Task.FromResult(false));

  private readonly object _gate = new();
  /// <summary>
  /// Ordinal keys: a setting is found only by the exact casing the plugin declared.
  /// </summary>
  private readonly Dictionary<string, JsonNode?> _values = new(StringComparer.Ordinal);
  private readonly HashSet<string> _readable;
  private readonly HashSet<string> _writable;
  private readonly Func<string, JsonNode?, CancellationToken, Task<bool>> _write;
  /// <summary>
  /// The last queued round of change handlers; each push's handlers run after the previous push's.
  /// </summary>
  private Task _dispatch = Task.CompletedTask;

  public PluginSettingsMirror(IEnumerable<string> readable, IEnumerable<string> writable, Func<string, JsonNode?, CancellationToken, Task<bool>> write)
  {
    _readable = new(readable, StringComparer.Ordinal);
    _writable = new(writable, StringComparer.Ordinal);
    _write = write;
  }

  public IReadOnlyCollection<string> Names
  {
    get
    {
      // Copies the keys under the lock, so callers can enumerate while Apply or Load runs on
      // another thread.
      lock (_gate) return _values.Keys.ToArray();
    }
  }

  /// <summary>Replaces the mirrored values with the snapshot, keeping only names the plugin declared readable. Doesn't raise events.</summary>
  public void Load(JsonObject snapshot)
  {
    lock (_gate)
    {
      // Names missing from the snapshot are dropped, not kept from the previous load.
      _values.Clear();

      foreach (var (name, value) in snapshot)
      {
        if (_readable.Contains(name))
          _values[name] = value?.DeepClone();
      }
    }
  }

  /// <summary>Applies changed values for readable names, then raises <see cref="Changed"/> for each on a background thread.</summary>
  public void Apply(JsonObject changes)
  {
    List<PluginSettingChangedEventArgs> applied = [];

    lock (_gate)
    {
      foreach (var (name, value) in changes)
      {
        if (_readable.Contains(name))
        {
          _values[name] = value?.DeepClone();
          // Each event gets its own clone, so a handler that edits its argument can't alter the
          // stored value.
          applied.Add(new PluginSettingChangedEventArgs { Name = name, Value = value?.DeepClone() });
        }
      }

      // Nothing is applied or no one listens: no background task is started.
      if (applied.Count == 0 || Changed is not { } subscribers)
        return;

      // Subscribers are captured now, so a handler added after this call doesn't see these changes.
      var subscriberDelegates = subscribers.GetInvocationList();
      // Handlers run off the caller's thread and outside the lock; the caller returns before any
      // handler has run. Rounds are queued in the order the values were applied.
      _dispatch = _dispatch.ContinueWith(_ =>
      {
        foreach (var args in applied)
        {
          foreach (EventHandler<PluginSettingChangedEventArgs> subscriber in subscriberDelegates)
          {
            try
            {
              subscriber(this, args);
            }
            catch (Exception)
            {
              // A misbehaving handler doesn't stop the rest.
            }
          }
        }
      }, TaskScheduler.Default);
    }
  }

  public JsonNode? Get(string name)
  {
    lock (_gate)
      return _values.TryGetValue(name, out var value) ? value?.DeepClone() : null;
  }

  public bool? GetBoolean(string name)
  {
    return JsonScalar.TryGetBoolean(Get(name), out var value) ? value : null;
  }

  public double? GetDouble(string name)
  {
    return JsonScalar.TryGetDouble(Get(name), out var value) ? value : null;
  }

  public string? GetString(string name)
  {
    return JsonScalar.TryGetString(Get(name), out var value) ? value : null;
  }

  public PluginGeoPoint? GetPoint(string name)
  {
    // A point needs an object with numeric "lat" and "lon"; a missing or non-numeric part yields
    // null, e.g. {"lat":1} gives null.
    return Get(name) is JsonObject point
        && JsonScalar.TryGetDouble(point["lat"], out var latitude)
        && JsonScalar.TryGetDouble(point["lon"], out var longitude)
        ? new PluginGeoPoint(latitude, longitude)
        : null;
  }

  public event EventHandler<PluginSettingChangedEventArgs>? Changed;

  /// <summary>Writes one declared, writable setting through the platform. Names that aren't writable are refused locally without a round trip.</summary>
  public Task<bool> SetAsync(string name, JsonNode? value, CancellationToken cancellationToken)
  {
    // The writable check is ordinal and local; only declared writable names reach the platform.
    return _writable.Contains(name) ? _write(name, value, cancellationToken) : Task.FromResult(false);
  }
}
