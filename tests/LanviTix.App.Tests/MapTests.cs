/*
 * Tests the app's side of the native map engine without the engine: the settings store that
 * answers the engine's preference lookups, the map delegate that parses the engine's hover JSON
 * into map objects and tooltips, alert and legend parsing, and the zoom view model. Settings come
 * from NewSettings, which builds the real TectonicSettings over stubs. The delegate is built
 * without running its constructor, with only its event subject set, and the engine callbacks are
 * called on it directly.
 */
using System.Reactive.Subjects;
using System.Reflection;
using System.Runtime.CompilerServices;
using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Core.Classes.Tectonic;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Settings;
using Microsoft.Extensions.Logging.Abstractions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TectonicWinRT;
using TectonicWinUI;
using TectonicWinUI.Controls.Models;
using TectonicWinUI.Models.Alerts;
using TectonicWinUI.Models.MapObjects;
using TectonicWinUI.ViewModels.Controls;
using Xunit;

namespace LanviTix.App.Tests;

/// <summary>
/// The map engine (native TectonicWinRT) is absent here: its calls into the app (preference
/// lookups, tapped/hovered JSON) are made directly on the classes it calls.
/// </summary>
public class MapTests
{
    /// <summary>The settings as InitTectonicSettings builds them, keeping values in memory (no persistence); the sync
    /// provider's scheduler is only stored, never run.</summary>
    internal static TectonicSettings NewSettings() => new(Stub<ILanviTixApp>.Of(), Stub<IWinUISyncProvider>.With(("QueueScheduler",
        RuntimeHelpers.GetUninitializedObject(typeof(ReactiveUI.Primitives.Reactive.Concurrency.DispatcherQueueSequencer)))), null!, Stub<IClientSettings>.Of(),
        new SettingNameMapper([typeof(TectonicSettings).GetTypeInfo(), typeof(SettingsManager).GetTypeInfo()]), NullLogger.Instance);

    /// <summary>A map delegate without its native map or WinUI control; only the engine-facing parsing runs.</summary>
    private static MapDelegate NewDelegate()
    {
        // Building the object without its constructor skips the native map and the WinUI control,
        // leaving every field at its default.
        var md = (MapDelegate)RuntimeHelpers.GetUninitializedObject(typeof(MapDelegate));
        // The hover tests subscribe through GraphicEventObservable, which reads this private
        // subject, so it is set by name.
        typeof(MapDelegate).GetField("_graphicEventSubject", BindingFlags.Instance | BindingFlags.NonPublic)!.SetValue(md, new Subject<TectonicGraphicEvent>());
        return md;
    }

    private static List<IMapObject> Hover(MapDelegate md, string json)
    {
        var objects = new List<IMapObject>();
        // Collects the objects of every event raised while the callback runs; the subscription
        // ends when the helper returns.
        using var _ = md.GraphicEventObservable.Subscribe(e => objects.AddRange(e.mapObjects));
        ((TectonicMapDelegate)md).GraphicsMouseHovered(json);
        // The list is complete here, so the events are raised synchronously inside
        // GraphicsMouseHovered.
        return objects;
    }

    [Fact]
    public void Changed_settings_reach_the_engine_under_their_tectonic_keys()
    {
        var settings = NewSettings();
        var sent = new List<string?>();
        // Records the engine key of each change the settings publish.
        using var _ = settings.TectonicPropertyObservable.Subscribe(e => sent.Add(e.MappingAttributes.CppLookupKey));

        // Changing this app-level property publishes the change under the engine's own key for
        // surface analysis.
        settings.IsDisplayingFronts = true;

        // The engine can then find the key and reads it as true.
        Assert.Contains("kSurfaceAnalysisStatusKey", sent);
        Assert.True(settings.HasPref("kSurfaceAnalysisStatusKey"));
        Assert.True(settings.BoolValueForPref("kSurfaceAnalysisStatusKey"));
    }

    [Fact]
    public void Engine_keys_are_trimmed_and_unknown_keys_are_missing()
    {
        var settings = NewSettings();

        // Declared as "kNoJapanRadarPluvialBaseUrl " (trailing space, no Key suffix).
        Assert.Equal("https://hdradcache.example/v2/ref_h_syn/^j", settings.StringValueForPref("kNoJapanRadarPluvialBaseUrlKey"));
        // An unknown key is reported as missing, and its integer lookup returns 0 instead of
        // throwing.
        Assert.False(settings.HasPref("kNoSuchPrefKey"));
        Assert.Equal(0, settings.IntValueForPref("kNoSuchPrefKey"));
    }

    [Fact]
    public void Engine_json_becomes_map_objects()
    {
        // Each entry's tectonic_object_type picks the map object class; the other fields fill that
        // object.
        var objects = Hover(NewDelegate(), """
            [{"tectonic_object_type":"road_forecast","tag":"wet_snow","valid_time":"2024-01-01T00:00:00Z"},
             {"tectonic_object_type":"mesoscale_discussion","id":"md0042","details_url":"https://example/md0042"}]
            """);

        Assert.Equal("wet_snow", Assert.IsType<RoadForecastMapObject>(objects[0]).Tag);
        Assert.Equal("md0042", Assert.IsType<MesoscaleMapObject>(objects[1]).Id);
    }

    [Fact]
    public void Unknown_or_untyped_objects_do_not_stop_the_rest()
    {
        // The first entry has an unknown type and the second has none; both are skipped, and the
        // third still parses.
        var objects = Hover(NewDelegate(), """
            [{"tectonic_object_type":"brand_new_layer"},{"title":"no type"},{"tectonic_object_type":"road_forecast","tag":"dry"}]
            """);

        Assert.IsType<RoadForecastMapObject>(Assert.Single(objects));
    }

    [Fact]
    public void Nws_warning_feature_parses_to_an_alert()
    {
        // A full NWS warning feature; the second argument is null.
        var alert = NWSEvent.ParseNWSEvent(JObject.Parse("""
            {"type":"Feature","geometry":{"type":"Point","coordinates":[-97.5,35.4]},"bbox":[-98,35,-97,36],"tectonic_object_type":"warning",
             "properties":{"id":"nws-1","headline":"Tornado Warning","phenomenon":"TO","significance":"W","phenomenon_string":"Tornado",
                           "significance_string":"Warning","details_url":"https://example/alerts/nws-1","end":1700000000}}
            """), null);
        // A feature with no headline and an empty geometry still parses.
        var untitled = NWSEvent.ParseNWSEvent(JObject.Parse("""{"type":"Feature","geometry":{},"properties":{"phenomenon":"SV"}}"""), null);

        Assert.Equal("Tornado Warning", alert.Header);
        Assert.Equal(("TO", "W"), (alert.Phenomenon, alert.Significance));
        Assert.Equal("https://example/alerts/nws-1", alert.DetailsUrl);
        // The bounding box keeps the order given in bbox.
        Assert.Equal([-98d, 35, -97, 36], alert.BoundingBox);
        Assert.Equal(1700000000, alert.Properties.End);
        // Without a headline the header falls back to "Weather Alert".
        Assert.Equal("Weather Alert", untitled.Header);
    }

    [Fact]
    public void Hover_texts_come_from_the_hovered_item()
    {
        var md = NewDelegate();
        // The private method that sets the tooltip texts from hover JSON is called through
        // reflection.
        var process = typeof(MapDelegate).GetMethod("ProcessMouseHovered", BindingFlags.Instance | BindingFlags.NonPublic)!;

        // The upper-case tag still maps to its display text.
        process.Invoke(md, ["""[{"tectonic_object_type":"road_forecast","tag":"WET_SNOW"}]"""]);
        Assert.Equal(("Wet with snow", "Road Weather"), (md.TooltipTitle, md.TooltipSubtitle));

        // A smoke entry yields a density level as the title and the hazard as the subtitle.
        process.Invoke(md, ["""[{"tectonic_object_type":"smoke","density":16}]"""]);
        Assert.Equal(("Medium", "Smoke Hazard"), (md.TooltipTitle, md.TooltipSubtitle));
    }

    [Fact]
    public void Legend_tooltip_takes_the_span_from_the_position_inside_the_hovered_segment()
    {
        // Two rows of weight 0.5 split the bar in halves; the second row covers 30 to 50 dBZ in
        // two annotated spans.
        var legend = JsonConvert.DeserializeObject<RadarPaletteCollection>("""
            {"properties":{"units":"dbz"},"rows":[
             {"weight":0.5,"spans":[{"min_val_inclusive":0,"max_val_exclusive":30}]},
             {"weight":0.5,"spans":[{"min_val_inclusive":30,"max_val_exclusive":40,"annotation":"light"},
                                    {"min_val_inclusive":40,"max_val_exclusive":50,"annotation":"heavy"}]}]}
            """)!;
        // Links the rows and spans to the objects that contain them; the test calls it before any
        // tooltip lookup.
        legend.SetParents();

        // 0.6 falls in the second half, 0.2 of the way across it: 30 + 0.2 × 20 = 34 dBZ, which
        // lies in the 30–40 span marked "light".
        Assert.Equal($"34 dBZ{Environment.NewLine}(light)", legend.ToolTipAtPercentage(0.6, NewSettings()));
    }

    [Fact]
    public void Zoom_starts_at_its_default_level_and_steps_from_there()
    {
        var zoom = new ZoomVM();
        // A new zoom model starts at level 8.75, and each ZoomIn adds one level.
        Assert.Equal(8.75f, zoom.Level);
        zoom.ZoomIn();
        Assert.Equal(9.75f, zoom.Level);
    }
}
