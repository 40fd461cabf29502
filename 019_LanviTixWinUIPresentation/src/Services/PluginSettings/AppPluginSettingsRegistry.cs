/*
 * Exposes a fixed set of named app settings to plugins as JSON values, read on demand and written
 * through a queue to the UI thread. Each name maps to an Entry whose Read encodes the current
 * value and whose optional Decode turns an incoming JSON value into an action that applies it, or
 * refuses it. WriteAsync decodes on the caller's thread, then queues the apply step and completes
 * its task from inside the queued callback. Property changes on the client and tectonic settings
 * objects are mapped to plugin-facing names and republished through Changed, each with a freshly
 * read value. Dispose detaches those handlers.
 */
using System.Text.Json;
using System.Text.Json.Nodes;
using Acme.Core;
using Acme.Core.Geo;
using LanviTix.Extensibility;
using LanviTix.Extensibility.Hosting.Settings;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;

namespace LanviTix.WinUI.Presentation.Services.PluginSettings;

/// <summary>
/// The main app's implementation of the plugin settings bag: it projects the client and
/// tectonic settings onto named properties and routes every setter through the WinUI sync provider
/// so a plugin write lands on the UI thread.
/// </summary>
public sealed class AppPluginSettingsRegistry : IPluginSettingsRegistry, IDisposable
{
    private readonly IClientSettings _client;
    private readonly ITectonicSettings _tectonic;
    private readonly IWinUISyncProvider _sync;
    private readonly Action<string> _log;
    private readonly Dictionary<string, Entry> _entries;
    private readonly Dictionary<string, string[]> _clientPropertyToNames;
    private readonly Dictionary<string, string[]> _tectonicPropertyToNames;

    /// <summary>
    /// The log callback is optional; every use goes through a null-conditional call, so passing
    /// nothing just silences diagnostics.
    /// </summary>
    public AppPluginSettingsRegistry(IClientSettings client, ITectonicSettings tectonic,
        IWinUISyncProvider sync, Action<string> log = null)
    {
        _client = client;
        _tectonic = tectonic;
        _sync = sync;
        _log = log;

        // Lookups are ordinal and case-sensitive, so "heading" finds nothing and Read returns null
        // while WriteAsync returns false.
        _entries = new Dictionary<string, Entry>(StringComparer.Ordinal)
        {
            // Read-only world state: no Decode, so a write is refused.
            ["CurrentLocationPoint"] = new(() => EncodePoint(_tectonic.CurrentLocationPoint), null),
            ["Heading"] = new(() => EncodeDouble(_tectonic.Heading), null),

            // The enum is read as its own name; it is read-only.
            ["MeasurementSystem"] = new(() => JsonValue.Create(_tectonic.MeasurementSystem.ToString()), null),

            // Latitude/longitude round-trip as one property rather than two.
            ["FixedLocationPoint"] = new(() => EncodePoint(_client.FixedLocationPoint),
                node => TryDecodePoint(node, out double lat, out double lon)
                    ? () => _client.FixedLocationPoint = new Point(lat, lon)
                    : null),

            ["FixedLocationHeading"] = new(() => EncodeDouble(_client.FixedLocationHeading),
                node => TryDecodeDouble(node, out double heading)
                    ? () => _client.FixedLocationHeading = heading : null),

            // A non-bool value decodes to null and the write is refused.
            ["IsFixedLocationEnabled"] = new(() => JsonValue.Create(_client.IsFixedLocationEnabled),
                node => TryDecodeBool(node, out bool value)
                    ? () => _client.IsFixedLocationEnabled = value : null),

            ["ExternalLocationCrosswindEnabled"] = new(() => JsonValue.Create(_client.ExternalLocationCrosswindEnabled),
                node => TryDecodeBool(node, out bool value)
                    ? () => _client.ExternalLocationCrosswindEnabled = value : null),
        };

        // A changed backing setting maps to the property it backs; a latitude or longitude change
        // is reported as a change of the current location point.
        _clientPropertyToNames = new Dictionary<string, string[]>(StringComparer.Ordinal)
        {
            ["FixedLocationPoint"] = [nameof(IClientSettings.FixedLocationPoint)],
            ["FixedLocationHeading"] = [nameof(IClientSettings.FixedLocationHeading)],
            ["IsFixedLocationEnabled"] = [nameof(IClientSettings.IsFixedLocationEnabled)],
            ["ExternalLocationCrosswindEnabled"] = [nameof(IClientSettings.ExternalLocationCrosswindEnabled)],
        };
        // Latitude and longitude both map to CurrentLocationPoint, so a change of each coordinate
        // raises its own CurrentLocationPoint event, each carrying the point as read at that
        // moment.
        _tectonicPropertyToNames = new Dictionary<string, string[]>(StringComparer.Ordinal)
        {
            ["CurrentLocationPoint"] = [nameof(ITectonicSettings.CurrentLocationPoint)],
            ["CurrentLocationLatitude"] = [nameof(ITectonicSettings.CurrentLocationPoint)],
            ["CurrentLocationLongitude"] = [nameof(ITectonicSettings.CurrentLocationPoint)],
            ["Heading"] = [nameof(ITectonicSettings.Heading)],
            ["MeasurementSystem"] = [nameof(ITectonicSettings.MeasurementSystem)],
        };

        // With the seven entries above, all seven are readable and the four with a Decode are
        // writable.
        ReadableNames = _entries.Keys.ToArray();
        WritableNames = _entries.Where(e => e.Value.Decode is not null).Select(e => e.Key).ToArray();

        // Subscribing only after both maps and name lists exist means a change raised right away
        // already finds everything it needs.
        _client.PropertyChanged += OnClientPropertyChanged;
        _tectonic.PropertyChanged += OnTectonicPropertyChanged;
    }

    public IReadOnlyCollection<string> ReadableNames { get; }
    public IReadOnlyCollection<string> WritableNames { get; }

    public event EventHandler<PluginSettingChange> Changed;

    public JsonNode Read(string name)
    {
        if (!_entries.TryGetValue(name, out Entry entry))
            return null;
        try
        {
            // A getter that throws yields null rather than an exception, which also covers the
            // reads made while raising Changed.
            return entry.Read();
        }
        catch (Exception ex)
        {
            _log?.Invoke($"[PluginSettings] reading {name} failed: {ex.Message}");
            return null;
        }
    }

    public Task<bool> WriteAsync(string name, JsonNode value, CancellationToken cancellationToken)
    {
        // An unknown name and a read-only entry are refused alike, before the value is looked at.
        if (!_entries.TryGetValue(name, out Entry entry) || entry.Decode is null)
            return Task.FromResult(false);

        // Decoding runs eagerly, on the caller's thread: a bad or type-mismatched value is refused
        // here without ever hitting the dispatcher.
        Action apply = entry.Decode(value);
        if (apply is null)
        {
            _log?.Invoke($"[PluginSettings] refused write of {name}: {value?.ToJsonString() ?? "null"} is not an acceptable value");
            return Task.FromResult(false);
        }

        // Continuations run asynchronously so that code awaiting the write does not resume inline
        // inside the queued callback on the UI thread.
        TaskCompletionSource<bool> completion = new(TaskCreationOptions.RunContinuationsAsynchronously);
        // The lambda runs later on the queue's thread; a failing setter resolves the task with
        // false instead of faulting it.
        bool queued = _sync.Queue.TryEnqueue(() =>
        {
            try
            {
                apply();
                completion.TrySetResult(true);
            }
            catch (Exception ex)
            {
                _log?.Invoke($"[PluginSettings] applying {name} failed: {ex.Message}");
                completion.TrySetResult(false);
            }
        });
        // If the queue refuses the callback, apply never runs and the write reports false.
        if (!queued)
            return Task.FromResult(false);

        // Cancellation only abandons the wait: once queued, the apply step still runs and the
        // setting may change anyway.
        return completion.Task.WaitAsync(cancellationToken);
    }

    private void OnClientPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        => RaiseFor(_clientPropertyToNames, e.PropertyName);

    private void OnTectonicPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        => RaiseFor(_tectonicPropertyToNames, e.PropertyName);

    /// <summary>
    /// Properties with no mapping, and a null property name, raise nothing; with no subscriber the
    /// value is not even read.
    /// </summary>
    private void RaiseFor(Dictionary<string, string[]> map, string property)
    {
        if (property is null || !map.TryGetValue(property, out string[] names))
            return;
        EventHandler<PluginSettingChange> handler = Changed;
        if (handler is null)
            return;
        foreach (string name in names)
            handler(this, new PluginSettingChange(name, Read(name)));
    }

    /// <summary>
    /// Without unsubscribing, the settings objects keep a reference to this registry and keep
    /// calling its handlers.
    /// </summary>
    public void Dispose()
    {
        _client.PropertyChanged -= OnClientPropertyChanged;
        _tectonic.PropertyChanged -= OnTectonicPropertyChanged;
    }

    /// <summary>
    /// A null Decode marks the entry read-only; Read is always present.
    /// </summary>
    private sealed record Entry(
        Func<JsonNode> Read,
        // Validates + decodes a JsonNode into the action that applies it, or null to refuse.
        Func<JsonNode, Action> Decode);

    // --- Encoding / decoding — everything explicit, nothing reflection-deduced.

    private static JsonNode EncodePoint(IPoint point)
        => point is null || !double.IsFinite(point.Lat) || !double.IsFinite(point.Lon)
            ? null
            : new JsonObject { ["lat"] = point.Lat, ["lon"] = point.Lon };

    /// <summary>
    /// A missing value, NaN or an infinity reads as JSON null; for example a Heading of NaN reaches
    /// a plugin as null, not as a number.
    /// </summary>
    private static JsonNode EncodeDouble(double? value)
        => value is null || !double.IsFinite(value.Value) ? null : JsonValue.Create(value.Value);

    /// <summary>
    /// Infinite or NaN values are refused even when the node holds a number, so a heading write can
    /// only store a finite double.
    /// </summary>
    private static bool TryDecodeDouble(JsonNode node, out double value)
        => JsonScalar.TryGetDouble(node, out value) && double.IsFinite(value);

    private static bool TryDecodeBool(JsonNode node, out bool value)
        => JsonScalar.TryGetBoolean(node, out value);

    private static bool TryDecodePoint(JsonNode node, out double lat, out double lon)
    {
        // Both outs are set first because the chain can stop early and the compiler needs them
        // assigned on every path.
        lat = lon = double.NaN;
        // A node that is not an object fails, as does one missing either key; {"lat": 95, "lon":
        // 10} passes decoding but fails the 90-degree check, so the write is refused.
        return node is JsonObject obj
            && TryDecodeDouble(obj["lat"], out lat)
            && TryDecodeDouble(obj["lon"], out lon)
            && Math.Abs(lat) <= 90 && Math.Abs(lon) <= 180;
    }
}
