/*
 * Holds a push notification payload read with Newtonsoft.Json and derives map data from it.
 * Latitude, longitude and zoom are not JSON fields: each is parsed on first read from key=value
 * pairs in DeepLink and then cached behind a flag, so later DeepLink changes are not seen. The
 * Has… properties test those parsed values and the string fields. IsTestToast is worked out once
 * from the text fields and gates the two Set…Directly methods, which override the cached values.
 */
using LanviTix.WinUI.Core.Enums.ToastPush;
using LanviTix.WinUI.Core.StaticHelpers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace LanviTix.WinUI.Core.Classes.ToastPush;

/// <summary>
/// Common APNS & WNS payload response format
/// </summary>
public class ToastPayloadBase
{
    [JsonIgnore]
    public bool IsDeepLink
    {
        get
        {
            return !String.IsNullOrEmpty(DeepLink);
        }
    }

    [JsonIgnore]
    public bool HasLocation
    {
        get
        {
            // Reading Latitude and Longitude triggers their one-time parse. A location of exactly
            // 0,0 counts as absent, as does a missing coordinate.
            return Latitude is not null && Longitude is not null && (Latitude != 0 || Longitude != 0);
        }
    }

    [JsonIgnore]
    public bool HasValidGeographicLocation
    {
        get
        {
            // Rejects missing, NaN or infinite coordinates before the range test, so the
            // comparisons below only see finite numbers.
            if (Latitude is not { } latitude || Longitude is not { } longitude || double.IsNaN(latitude) || double.IsInfinity(latitude) || double.IsNaN(longitude) || double.IsInfinity(longitude))
            {
                return false;
            }

            // Accepts latitude in -90..90 and longitude in -180..180, excluding 0,0; for example
            // lat=95, lng=10 fails, while lat=35.2, lng=-97.4 passes.
            return latitude >= -90.0 && latitude <= 90.0 && longitude >= -180.0 && longitude <= 180.0 && (latitude != 0 || longitude != 0);
        }
    }

    [JsonIgnore]
    public bool HasZoom
    {
        get
        {
            // A parsed zoom of 0 is treated as no zoom.
            return Zoom != null && Zoom != 0;
        }
    }


    [JsonIgnore]
    public bool HasServerOccurredAt
    {
        get
        {
            return !String.IsNullOrEmpty(ServerOccurredAt);
        }
    }

    [JsonIgnore]
    public bool HasLog
    {
        get
        {
            return !String.IsNullOrEmpty(Log);
        }
    }

    [JsonIgnore]
    public bool HasDetailsUrl
    {
        get
        {
            return !String.IsNullOrEmpty(DetailsUrl);
        }
    }

    [JsonIgnore]
    public bool HasDetailsId
    {
        get { return !String.IsNullOrEmpty(DetailsId); }
    }

    [JsonProperty("notif_type")]
    public string NotifType
    {
        get
        {
            // Written as the upper-case enum name, so the setter's case-insensitive parse reads it
            // back to the same value.
            return AlertType.ToString().ToUpper();
        }
        set
        {
            if (Enum.TryParse(value, true, out ToastAlertType eType))
            {
                AlertType = eType;
            }
            else
            {
                // Unrecognised or null text falls back to None rather than throwing during
                // deserialization.
                AlertType = ToastAlertType.None;
            }
        }
    }

    [JsonProperty(PropertyName = "wns_text")]
    public String? Text { get; set; }

    [JsonProperty(PropertyName = "wns_title")]
    public String? Title { get; set; }


    [JsonProperty(PropertyName = "deep_link", NullValueHandling = NullValueHandling.Ignore)]
    public String? DeepLink { get; set; }


    [JsonProperty(PropertyName = "map_object", NullValueHandling = NullValueHandling.Ignore)]
    public String? MapObject { get; set; }

    /// <summary>
    /// Group ID for storage (mapped from notification property for backward compatibility)
    /// </summary>
    [JsonProperty(PropertyName = "notification", NullValueHandling = NullValueHandling.Ignore)]
    public string? Id { get; set; }

    /// <summary>
    /// The date and time that the event / notification occurred as delivered by the server
    /// </summary>
    [JsonProperty(PropertyName = "occurred_at", NullValueHandling = NullValueHandling.Ignore)]
    public string? ServerOccurredAt { get; set; }

    /// <summary>
    /// The date and time of the event (for example tornado detection time)
    /// Used for age-based hiding instead of arrival time
    /// </summary>
    [JsonProperty(PropertyName = "event_datetime", NullValueHandling = NullValueHandling.Ignore)]
    public DateTime? EventDateTime { get; set; }

    [JsonProperty(PropertyName = "log", NullValueHandling = NullValueHandling.Ignore)]
    public string? Log { get; set; }


    [JsonProperty(PropertyName = "details_url", NullValueHandling = NullValueHandling.Ignore)]
    public string? DetailsUrl { get; set; }


    /// <summary>
    /// The JSON field named id maps to DetailsId, not to Id, which reads the notification field.
    /// </summary>
    [JsonProperty(PropertyName = "id", NullValueHandling = NullValueHandling.Ignore)]
    public string? DetailsId { get; set; }
    

    /// <summary>
    /// Has no JSON attribute, so Newtonsoft.Json also handles it under its own name; NotifType
    /// reads and writes this same value.
    /// </summary>
    public ToastAlertType AlertType { get; set; }

    [JsonIgnore]
    public bool IsTestToast
    {
        get
        {
            // The result is cached in isTestToast after the first read, so later changes to the
            // text fields do not change it.
            if (isTestToast != null)
            {
                return isTestToast.GetValueOrDefault();
            }

            isTestToast = TestPayloadDetector.LooksLikeTest(
                Text,
                Title,
                DeepLink,
                MapObject,
                DetailsUrl,
                DetailsId);
            return isTestToast.GetValueOrDefault();
        }
    }

    private double? latitude = null;

    public double? Latitude
    {
        get
        {
            if (isLatitudeCalculated == false)
            {
                if (!string.IsNullOrEmpty(DeepLink))
                {
                    // Takes the first lat= match, with an optional sign and an optional decimal
                    // part; for a DeepLink ending ?lat=35.2&lng=-97.4&zoom=8 this yields 35.2.
                    var latPattern = @"lat=([-+]?[0-9]*\.?[0-9]+)";
                    System.Text.RegularExpressions.Match latMatch = Regex.Match(DeepLink, latPattern);
                    if (latMatch.Success)
                    {
                        string latString = latMatch.Groups[1].Value;
                        // Invariant culture keeps the dot as the decimal separator whatever the
                        // user's locale; a failed parse leaves latitude null.
                        if (double.TryParse(latString, NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double parsedLat))
                        {
                            latitude = parsedLat;
                        }
                    }
                }
                // Set even when nothing was found, so a DeepLink without lat= is not scanned again
                // on later reads.
                isLatitudeCalculated = true;
            }
            return latitude;
        }
    }

    private double? longitude = null;

    public double? Longitude
    {
        get
        {
            if (isLongitudeCalculated == false)
            {
                // Parse longitude from DeepLink
                if (!String.IsNullOrEmpty(DeepLink))
                {
                    // Same scheme as Latitude with the lng= key; the example DeepLink gives -97.4.
                    var lngPattern = @"lng=([-+]?[0-9]*\.?[0-9]+)";
                    System.Text.RegularExpressions.Match lngMatch = Regex.Match(DeepLink, lngPattern);
                    if (lngMatch.Success)
                    {
                        string lngString = lngMatch.Groups[1].Value;
                        if (double.TryParse(lngString, NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double parsedLng))
                        {
                            longitude = parsedLng;
                        }
                    }
                }
                // Marks the value final, so a DeepLink assigned after this first read is ignored.
                isLongitudeCalculated = true;
            }

            return longitude;
        }
    }

    private float? zoom = null;

    /// <summary>
    /// Parsed once per payload instance (same pattern as <see cref="Latitude"/> / <see cref="Longitude"/>).
    /// Invalid-coordinate filtering stays at the storage admission boundary (<see cref="HasValidGeographicLocation"/>),
    /// not duplicated inside notification routing.
    /// </summary>
    public float? Zoom
    {
        get
        {
            if (isZoomCalculated == false)
            {
                // Parse zoom from DeepLink
                if (!String.IsNullOrEmpty(DeepLink))
                {
                    // Parsed as a float with the same pattern; the example DeepLink gives 8.
                    var zoomPattern = @"zoom=([-+]?[0-9]*\.?[0-9]+)";
                    System.Text.RegularExpressions.Match zoomMatch = Regex.Match(DeepLink!, zoomPattern);
                    if (zoomMatch.Success)
                    {
                        string zoomString = zoomMatch.Groups[1].Value;
                        if (float.TryParse(zoomString, NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float parsedZoom))
                        {
                            zoom = parsedZoom;
                        }
                    }
                }
                isZoomCalculated = true;
            }
            return zoom;
        }
    }

    /// <summary>
    /// Sets the location directly (used for testing to bypass DeepLink requirement)
    /// </summary>
    /// <param name="lat"></param>
    /// <param name="lon"></param>
    public void SetLocationDirectly(double lat, double lon)
    {
        // Only test payloads may override the location; for any other payload the call silently
        // does nothing.
        if (IsTestToast == false)
        {
            return;
        }

        latitude = lat;
        longitude = lon;
        // Setting both flags stops the getters from later parsing DeepLink and replacing these
        // values.
        isLatitudeCalculated = true;
        isLongitudeCalculated = true;
    }

    public void SetZoomDirectly(float zoom)
    {
        // As with the location, the zoom override applies only to test payloads.
        if (IsTestToast == false)
        {
            return;
        }

        this.zoom = zoom;
        isZoomCalculated = true;
    }

    /// <summary>
    /// These flags record that the matching lazy getter has already run, whatever it found.
    /// </summary>
    private bool isLatitudeCalculated = false;
    private bool isLongitudeCalculated = false;
    private bool isZoomCalculated = false;
    /// <summary>
    /// Null until IsTestToast is first read.
    /// </summary>
    private bool? isTestToast = null;
}
