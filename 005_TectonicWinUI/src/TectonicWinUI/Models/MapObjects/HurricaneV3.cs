/*
 * Observable hurricane map object built either by JSON deserialization or from a push-notification
 * payload. Every JSON field is a nullable string backed by a ReactiveUI property, so setting one
 * raises a change notification that bound views can follow. Header combines glyph and name for
 * display, and UiElement supplies a fixed-colour rectangle for the map. HurricaneDetails and its
 * downloaded flag hold a separately fetched HurricaneDetailsV3 next to the summary fields.
 */
using Acme.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.UIElements;
using Newtonsoft.Json;
using ReactiveUI;
using Windows.UI;
using UIElement = Microsoft.UI.Xaml.UIElement;

namespace TectonicWinUI.Models.MapObjects;

public class HurricaneV3 : ReactiveObject, IMapObject
{
    [JsonProperty("basin", NullValueHandling = NullValueHandling.Ignore)]
    public string? Basin
    {
        get => field;
        // RaiseAndSetIfChanged writes the C# field-keyword backing store and raises
        // PropertyChanged only when the new value differs from the old one; every property below
        // follows this pattern.
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    [JsonProperty("details", NullValueHandling = NullValueHandling.Ignore)]
    public string? Details
    {
        get => field;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    [JsonProperty("feature_type", NullValueHandling = NullValueHandling.Ignore)]
    public string? FeatureType
    {
        get => field;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    [JsonProperty("fill", NullValueHandling = NullValueHandling.Ignore)]
    public string? Fill
    {
        get => field;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    [JsonProperty("icon_color", NullValueHandling = NullValueHandling.Ignore)]
    public string? IconColor
    {
        get => field;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    [JsonProperty("icon_glyph", NullValueHandling = NullValueHandling.Ignore)]
    public string? IconGlyph
    {
        get => field;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    [JsonProperty("icon_text", NullValueHandling = NullValueHandling.Ignore)]
    public string? IconText
    {
        get => field;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>
    /// Stored as a string, unlike the int? MswKph in HurricaneDetailsV3, so numeric use needs
    /// parsing.
    /// </summary>
    [JsonProperty("msw_kph", NullValueHandling = NullValueHandling.Ignore)]
    public string? MswKph
    {
        get => field;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    [JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
    public string? Name
    {
        get => field;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    [JsonProperty("rotation", NullValueHandling = NullValueHandling.Ignore)]
    public string? Rotation
    {
        get => field;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    [JsonProperty("stroke", NullValueHandling = NullValueHandling.Ignore)]
    public string? Stroke
    {
        get => field;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    [JsonProperty("tectonic_dedup_id", NullValueHandling = NullValueHandling.Ignore)]
    public string? TectonicDedupId
    {
        get => field;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    [JsonProperty("tectonic_geojson_feature_id", NullValueHandling = NullValueHandling.Ignore)]
    public string? TectonicGeojsonFeatureId
    {
        get => field;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>
    /// The tectonic_* flags and colours are strings here, whereas CommonTectonicProps maps the same
    /// keys to bool and long.
    /// </summary>
    [JsonProperty("tectonic_hoverable", NullValueHandling = NullValueHandling.Ignore)]
    public string? TectonicHoverable
    {
        get => field;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    [JsonProperty("tectonic_object_type", NullValueHandling = NullValueHandling.Ignore)]
    public string? TectonicObjectType
    {
        get => field;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    [JsonProperty("tectonic_parsed_fill_color", NullValueHandling = NullValueHandling.Ignore)]
    public string? TectonicParsedFillColor
    {
        get => field;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    [JsonProperty("tectonic_parsed_stroke_color", NullValueHandling = NullValueHandling.Ignore)]
    public string? TectonicParsedStrokeColor
    {
        get => field;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    [JsonProperty("tectonic_tappable", NullValueHandling = NullValueHandling.Ignore)]
    public string? TectonicTappable
    {
        get => field;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    [JsonProperty("ts", NullValueHandling = NullValueHandling.Ignore)]
    public string? TS
    {
        get => field;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    [JsonProperty("utc_offset", NullValueHandling = NullValueHandling.Ignore)]
    public string? UtcOffset
    {
        get => field;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>
    /// Set from payload.IsTestToast by CreateFromPushNotify; it has no JSON mapping.
    /// </summary>
    public bool IsTest { get; set; }
    /// <summary>
    /// C# concatenation treats null as empty, so a missing IconGlyph gives " Name" with a leading
    /// space.
    /// </summary>
    public string Header => IconGlyph + " " + Name;

    public UIElement UiElement
    {
        get
        {
            // The rectangle is always opaque green (A255, R0, G255, B0), whatever IconColor or
            // Fill hold; a new one is built on every read.
            var drawingColor = Color.FromArgb(255, 0, 255, 0);
            return new MapObjectRect(drawingColor);
        }
        // Assignments are accepted but not stored, so the getter result never changes.
        set
        { }
    }

    public HurricaneDetailsV3 HurricaneDetails { get; set; }
    public bool IsHurricaneDetailsDownloaded { get; set; }

    // ── Parsing helpers ───────────────────────────────
    private static Color ParseColorFromHex(string hex)
    {
        // Null, empty or whitespace input yields alpha 0, which is fully transparent.
        if (string.IsNullOrWhiteSpace(hex))
        {
            return Color.FromArgb(0, 0, 0, 1);
        }

        // TrimStart removes every leading '#', not just one.
        hex = hex.TrimStart('#');
        // Only eight hex digits are decoded: "#80FF0000" gives A=128, R=255, G=0, B=0, while a
        // six-digit "#FF0000" takes the transparent fallback below.
        if (hex.Length == 8) // #AARRGGBB
        {
            // Convert.ToByte with base 16 throws FormatException on non-hex characters; nothing
            // here catches it.
            var a = Convert.ToByte(hex.Substring(0, 2), 16);
            var r = Convert.ToByte(hex.Substring(2, 2), 16);
            var g = Convert.ToByte(hex.Substring(4, 2), 16);
            var b = Convert.ToByte(hex.Substring(6, 2), 16);
            return Color.FromArgb(a, r, g, b);
        }
        else
        {
            return Color.FromArgb(0, 0, 0, 1);
        }
    }

    // ── Static factory: build from a push notification payload ──
    public static HurricaneV3? CreateFromPushNotify(
        LanviTix.WinUI.Core.Classes.ToastPush.ToastPayloadBase payload,
        IStringResourceObtainer stringResourceObtainer)
    {
        try
        {
            // The notification carries only a title and body, so only Name, Details and IsTest are
            // filled; all other properties stay null.
            return new HurricaneV3
            {
                Name = payload.Title ?? string.Empty,
                Details = payload.Text ?? string.Empty,
                IsTest = payload.IsTestToast
            };
        }
        catch (Exception ex)
        {
            // The null-conditional call means that with no logger set the exception is dropped
            // silently and null is still returned.
            LoggingExtensions._logger?.LogException(ex);
            return null;
        }
    }
}
