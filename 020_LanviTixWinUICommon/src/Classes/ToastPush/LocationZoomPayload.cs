/*
 * Holds a map notification's id and map object, and reads latitude, longitude and zoom lazily out
 * of the DeepLink text. Each getter runs a regular expression on the first read, stores any parsed
 * number in its nullable field and sets its flag. Later reads return the stored value without
 * parsing again. Once a getter has run, later changes to DeepLink are not seen, and a missing or
 * unparsable value stays null.
 */
using System.Globalization;
using System.Text.RegularExpressions;

using Newtonsoft.Json;

namespace LanviTix.WinUI.Common.Classes.ToastPush
{
    public class LocationZoomPayload : DeepLinkPayload
    {
        [JsonProperty("notification")]
        public string NotificationId { get; set; }

        [JsonProperty("map_object")]
        public string MapObject { get; set; }

        private double? latitude;

        /// <summary>
        /// Gets the latitude.
        /// </summary>
        /// <value>
        /// The latitude.
        /// </value>
        public double? Latitude
        {
            get
            {
                if (!this.isLatitudeCalculated)
                {
                    if (!string.IsNullOrEmpty(this.DeepLink))
                    {
                        // Takes the first "lat=" followed by an optional sign and a decimal
                        // number, so "?lat=-12.5&lng=3" yields "-12.5".
                        string pattern = @"lat=([-+]?[0-9]*\.?[0-9]+)";
                        Match match = Regex.Match(this.DeepLink, pattern);
                        double latitude;
                        // The invariant culture makes "." the decimal separator whatever the
                        // machine's locale is.
                        if (match.Success && double.TryParse(match.Groups[1].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out latitude))
                        {
                            this.latitude = latitude;
                        }
                    }

                    // Set even when nothing matched, so an empty DeepLink or a failed parse is
                    // kept as null.
                    this.isLatitudeCalculated = true;
                }

                return this.latitude;
            }
        }

        private double? longitude;

        /// <summary>
        /// Gets the longitude.
        /// </summary>
        /// <value>
        /// The longitude.
        /// </value>
        public double? Longitude
        {
            get
            {
                if (!this.isLongitudeCalculated)
                {
                    if (!string.IsNullOrEmpty(this.DeepLink))
                    {
                        // Same as latitude but keyed on "lng=", so "lng=3" yields 3.
                        string pattern = @"lng=([-+]?[0-9]*\.?[0-9]+)";
                        Match match = Regex.Match(this.DeepLink, pattern);
                        double longitude;
                        if (match.Success && double.TryParse(match.Groups[1].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out longitude))
                        {
                            this.longitude = longitude;
                        }
                    }

                    this.isLongitudeCalculated = true;
                }

                return this.longitude;
            }
        }

        private int? zoom;

        /// <summary>
        /// Gets the zoom.
        /// </summary>
        /// <value>
        /// The zoom.
        /// </value>
        public int? Zoom
        {
            get
            {
                if (!this.isZoomCalculated)
                {
                    if (!string.IsNullOrEmpty(this.DeepLink))
                    {
                        // The digits may be empty, so "zoom=" alone matches with an empty group,
                        // TryParse fails and Zoom stays null, while "zoom=12" gives 12.
                        string pattern = @"zoom=([-+]?[0-9]*)";
                        Match match = Regex.Match(this.DeepLink, pattern);
                        int zoom;
                        if (match.Success && int.TryParse(match.Groups[1].Value, out zoom))
                        {
                            this.zoom = zoom;
                        }
                    }

                    this.isZoomCalculated = true;
                }

                return this.zoom;
            }
        }

        /// <summary>
        /// These flags separate "not parsed yet" from "parsed but no value", since the nullable
        /// fields alone cannot tell those apart.
        /// </summary>
        private bool isLatitudeCalculated;
        private bool isLongitudeCalculated;
        private bool isZoomCalculated;
    }
}
