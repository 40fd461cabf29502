/*
 * Models an earthquake map marker built from a GeoJSON-style JObject whose "properties" supply
 * magnitude and detail link. The constructor fixes Header, Magnitude and DetailsUrl once.
 * UiElement picks a sized, colored icon from Magnitude. CreateFromPushNotify feeds the same
 * constructor a synthetic JObject built from notification text.
 */
using System.Globalization;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Core.Classes.ToastPush;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Models.Earthquake;
using Newtonsoft.Json.Linq;
using Acme.Core.Geo;
using Acme.Core;
namespace TectonicWinUI.Models;

public class Earthquake : IMapObject
{
    private readonly string _header;
    private readonly string _detailsUrl;
    public double Magnitude { get; }

    public Earthquake(JObject earthQuakeJObject, IStringResourceObtainer stringResourceObtainer)
    {
        // A null obtainer or a null lookup falls back to the plain English word.
        _header = stringResourceObtainer?.GetStringLanguageValueByCallingAssembly("Earthquake", "EarthquakeHeader") ?? "Earthquake";

        // With no properties, Magnitude stays 0 and _detailsUrl stays null, so the smallest icon
        // is shown.
        if (!earthQuakeJObject["properties"].IsJTokenNullOrEmpty())
        {
            var properties = earthQuakeJObject["properties"];

            if (!properties["magnitude"].IsJTokenNullOrEmpty())
            {
                Magnitude = properties.Value<double>("magnitude");
                // For example, a magnitude of 3.2 gives a header of "Earthquake M 3.2".
                _header = $"{_header} M {Magnitude}";
            }

            if (!properties["detail"].IsJTokenNullOrEmpty())
            {
                _detailsUrl = properties.Value<string>("detail");
            }
        }
    }

    public string Header => _header;

    public UIElement UiElement
    {
        get
        {
            // This base icon is built on every read, even when a larger tier replaces it.
            var earthquakeIcon = new global::TectonicWinUI.UIElements.EarthquakeIcon();
            earthquakeIcon.SetDimensions(18, 18);
            earthquakeIcon.SetBackground("#FFAFD3FD");
            // Tiers: below 1 gives 18 px, 1 to 2.5 inclusive gives 24 px, above 2.5 and below 4
            // gives 30 px, and 4 or more gives 36 px.
            if (Magnitude < 1)
            {
                return earthquakeIcon;
            }

            if (Magnitude >= 1 && Magnitude <= 2.5)
            {
                var earthquakeIcon2 = new global::TectonicWinUI.UIElements.EarthquakeIcon();
                earthquakeIcon2.SetDimensions(24, 24);
                earthquakeIcon2.SetBackground("#FF7AFD91");
                return earthquakeIcon2;
            }

            if (Magnitude > 2.5 && Magnitude < 4.0)
            {
                var earthquakeIcon3 = new global::TectonicWinUI.UIElements.EarthquakeIcon();
                earthquakeIcon3.SetDimensions(30, 30);
                earthquakeIcon3.SetBackground("#FFFDC600");
                return earthquakeIcon3;
            }

            if (Magnitude >= 4.0)
            {
                var earthquakeIcon4 = new global::TectonicWinUI.UIElements.EarthquakeIcon();
                earthquakeIcon4.SetDimensions(36, 36);
                earthquakeIcon4.SetBackground("#FFFD0000");
                return earthquakeIcon4;
            }

            // Reached only when Magnitude is NaN, because every comparison above is false for it.
            return earthquakeIcon;
        }
    }

    public string DetailsUrl => _detailsUrl;
    public bool IsTest { get; set; }
    public bool AreDetailsAlreadyRetrieved { get; set; } = false;

    /// <summary>
    /// Builds a minimal <see cref="Earthquake"/> from a toast/foreground activation
    /// payload, taking the magnitude from the payload text when present.
    /// </summary>
    public static Earthquake? CreateFromPushNotify(ToastPayloadBase payload, IStringResourceObtainer stringResourceObtainer)
    {
        try
        {
            var properties = new JObject();
            // A payload with no magnitude token leaves properties empty, which gives the default
            // header and magnitude 0.
            double? magnitude = TryExtractMagnitudeFromText(payload.Text);
            if (magnitude.HasValue)
                properties["magnitude"] = magnitude.Value;

            // The constructor reads only "properties", so this wrapper is all it needs. DetailsUrl
            // stays null for notification-built instances.
            var jObject = new JObject
            {
                ["properties"] = properties,
            };

            var model = new Earthquake(jObject, stringResourceObtainer)
            {
                IsTest = payload.IsTestToast,
            };

            return model;
        }
        catch (Exception ex)
        {
            // Any failure is logged when a logger exists, and the caller gets null instead of an
            // exception.
            LoggingExtensions._logger?.LogException(ex);
            return null;
        }
    }

    private static double? TryExtractMagnitudeFromText(string text)
    {
        if (string.IsNullOrWhiteSpace(text)) return null;

        // The magnitude is expected as a token "M{value}" in the text. Parse defensively.
        var match = System.Text.RegularExpressions.Regex.Match(
            text, @"M\s*(\d+(?:\.\d+)?)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        // Invariant culture keeps "." as the decimal separator whatever the user's locale is.
        if (match.Success
            && double.TryParse(match.Groups[1].Value,
                               NumberStyles.Float,
                               System.Globalization.CultureInfo.InvariantCulture,
                               out var value))
        {
            return value;
        }
        return null;
    }

    #region ===========================================================

    /// <summary>
    /// Not filled by the constructor or the factory. It stays null until other code assigns it.
    /// </summary>
    public EarthquakeInfo EarthquakeInfo { get; set; }

    #endregion ===========================================================
}
