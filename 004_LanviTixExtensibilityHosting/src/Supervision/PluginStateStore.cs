using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace LanviTix.Extensibility.Hosting.Supervision;

/// <summary>
/// All access goes through _gate, and every setter rewrites the whole file.
/// </summary>
public sealed class PluginStateStore
{
    private const string FileName = "plugin-state.json";
    private readonly string _path;
    private Dictionary<string, PluginState>? _states;
    private readonly object _gate = new();
    /// <summary>Set while the file could not be read: it is read again on the next call and not written over.</summary>
    private bool _unread;

    public PluginStateStore(string directory) => _path = Path.Combine(directory, FileName);

    public bool IsEnabled(string pluginId)
    {
        // Unknown add-ons count as enabled, so an absent entry and a default entry answer alike.
        lock (_gate) { Load(); return !_states!.TryGetValue(pluginId, out var state) || state.Enabled; }
    }

    public void SetEnabled(string pluginId, bool enabled)
    {
        lock (_gate) { Load(); GetOrAdd(pluginId).Enabled = enabled; Save(); }
    }

    public bool IsActivated(string pluginId)
    {
        lock (_gate) { Load(); return !_states!.TryGetValue(pluginId, out var state) || state.Activated; }
    }

    public void SetActivated(string pluginId, bool activated)
    {
        lock (_gate) { Load(); GetOrAdd(pluginId).Activated = activated; Save(); }
    }

    public PluginOperatorLimits GetLimits(string pluginId)
    {
        lock (_gate)
        {
            Load();
            if (!_states!.TryGetValue(pluginId, out var state)) return PluginOperatorLimits.None;
            // Zero, negative or missing seconds mean no staleness limit; 90 becomes a 90-second
            // TimeSpan.
            var stale = state.StaleAfterSeconds is > 0 ? TimeSpan.FromSeconds(state.StaleAfterSeconds.Value) : (TimeSpan?)null;
            // Zero restarts is kept as a real limit; only negative or missing values mean none.
            var restarts = state.MaxAutomaticRestarts is >= 0 ? state.MaxAutomaticRestarts : null;
            return new PluginOperatorLimits(stale, restarts);
        }
    }

    public void SetStaleAfterSeconds(string pluginId, int? seconds)
    {
        // Non-positive input is stored as null, matching how GetLimits reads it.
        lock (_gate) { Load(); var state = GetOrAdd(pluginId); state.StaleAfterSeconds = seconds is > 0 ? seconds : null; Save(); }
    }

    public void SetMaxAutomaticRestarts(string pluginId, int? restarts)
    {
        lock (_gate) { Load(); var state = GetOrAdd(pluginId); state.MaxAutomaticRestarts = restarts is >= 0 ? restarts : null; Save(); }
    }

    private PluginState GetOrAdd(string pluginId)
    {
        if (!_states!.TryGetValue(pluginId, out var state)) _states[pluginId] = state = new PluginState();
        return state;
    }

    private void Save()
    {
        // Writing over a file that could not be read would lose every setting it holds.
        if (_unread) throw new IOException($"\"{_path}\" could not be read; the change is not saved");
        Directory.CreateDirectory(Path.GetDirectoryName(_path)!);
        File.WriteAllText(_path, JsonSerializer.Serialize(_states, new JsonSerializerOptions { WriteIndented = true }));
    }

    private void Load()
    {
        // Loads once per instance; later changes to the file on disk are not seen. A file that
        // could not be read is tried again on the next call.
        if (_states is not null && !_unread) return;
        _states = new Dictionary<string, PluginState>(StringComparer.Ordinal);
        _unread = false;
        try
        {
            // A missing or non-object file leaves an empty map, so every add-on reads with
            // defaults.
            if (!File.Exists(_path)) return;
            if (JsonNode.Parse(File.ReadAllText(_path)) is not JsonObject document) return;
            foreach (var (id, node) in document)
            {
                // An older file format stores a bare true/false per add-on, read as the enabled
                // flag with the other settings at their defaults; any other value kind, and an
                // object that does not read as settings, is skipped.
                if (node is JsonValue value && value.TryGetValue<bool>(out var enabled))
                    _states[id] = new PluginState { Enabled = enabled };
                else if (node is JsonObject limits)
                    try { _states[id] = JsonSerializer.Deserialize<PluginState>(limits) ?? new PluginState(); } catch (JsonException) { }
            }
        }
        // A file that cannot be read, or is not JSON, reads with defaults. Only the unreadable one is
        // read again later and kept from being written over.
        catch (Exception exception) when (exception is IOException or UnauthorizedAccessException or JsonException) { _states.Clear(); _unread = exception is not JsonException; }
    }

    private sealed class PluginState
    {
        [JsonPropertyName("staleAfterSeconds")]
        public int? StaleAfterSeconds { get; set; }

        [JsonPropertyName("maxAutomaticRestarts")]
        public int? MaxAutomaticRestarts { get; set; }

        [JsonPropertyName("enabled")]
        public bool Enabled { get; set; } = true;

        [JsonPropertyName("activated")]
        public bool Activated { get; set; } = true;
    }
}
