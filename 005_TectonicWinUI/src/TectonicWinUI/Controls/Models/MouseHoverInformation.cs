/*
 * Holds one hover result that Newtonsoft.Json deserializes from several payload shapes, and
 * MouseHoverList gives a named type for a JSON array of them. Different payloads use different
 * keys for the same idea, so several keys share one value: two object-type keys feed
 * ObjectTypeName, hover_text writes Title, and hover_title writes DisplayLabel. The nested
 * HoverItemProperties holds the "properties" object. Most setters are internal, so code outside
 * this assembly can read the values but cannot assign them.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using TectonicWinUI.Models.Helpers;

namespace TectonicWinUI.Controls.Models
{
    /// <summary>
    /// Empty subclass that gives callers a concrete, named list type to deserialize a JSON array
    /// into.
    /// </summary>
    public class MouseHoverList : List<MouseHoverInformation> { }
    public class MouseHoverInformation
    {
        [JsonProperty("ID")]
        public string Id { get; set; }

        /// <summary>
        /// Protected, but Newtonsoft.Json still reads and writes it because of its JsonProperty
        /// attribute. It writes straight through, so a later tectonic_object_type replaces whatever
        /// object_type stored.
        /// </summary>
        [JsonProperty("tectonic_object_type")]
        protected string TectonicObjectType
        {
            get => ObjectTypeName;
            set => ObjectTypeName = value;
        }

        [JsonProperty("object_type")]
        protected string GenericObjectType
        {
            get => ObjectTypeName;
            set
            {
                // This write only fills an empty or whitespace ObjectTypeName, so a non-empty
                // tectonic_object_type wins in either key order. Read first, it blocks this write;
                // read later, it overwrites it. Example: object_type "a" then tectonic_object_type
                // "b" gives "b", and the reverse order also gives "b".
                if (string.IsNullOrWhiteSpace(ObjectTypeName))
                {
                    ObjectTypeName = value;
                }
            }
        }

        /// <summary>
        /// Starts as an empty string rather than null, so on a fresh instance the whitespace check
        /// in GenericObjectType lets the first object_type through.
        /// </summary>
        private string _objectTypeName = string.Empty;

        public string ObjectTypeName
        {
            get => _objectTypeName;
            set
            {
                _objectTypeName = value;
            }
        }

        [JsonProperty("category")]
        public string Category { get; set; }

        [JsonProperty("color")]
        public string ColorString { get; set; }

        [JsonProperty("rank")]
        public int Rank { get; set; } = 0;

        [JsonProperty("tectonic_dedup_id")]
        public string DedupId { get; set; }

        [JsonProperty("tectonic_group_title")]
        public string GroupTitle { get; set; }

        [JsonProperty("tectonic_object_title")]
        public string ObjectTitle { get; set; }

        /// <summary>
        /// Both parsed colors stay 0 when the payload omits their keys.
        /// </summary>
        [JsonProperty("tectonic_parsed_fill_color")]
        public long FillColorLong { get; set; } = 0;

        [JsonProperty("tectonic_parsed_stroke_color")]
        public long StrokeColorLong { get; set; } = 0;

        [JsonProperty("tectonic_tappable")]
        public bool IsTappable { get; set; } = false;

        [JsonProperty("density")]
        public int Density { get; set; }

        [JsonProperty("progress")]
        public string ProgressMessage { get; internal set; }

        [JsonProperty("description")]
        public string Description { get; internal set; }

        // Tecn sends a plain string; Cyc sends { "@type": ..., "text": "plain text" } or { "@type": ..., "text_object_ref": "..." }.
        // FlexibleLocalizedStringConverter handles both so title is always a plain string after deserialization.
        [JsonProperty("title")]
        [JsonConverter(typeof(FlexibleLocalizedStringConverter))]
        public string Title { get; internal set; }

        // Cyc sends display_label at the top level; Tecn nests it under properties.
        [JsonProperty("display_label")]
        public string DisplayLabel { get; internal set; }

        // hover_text / hover_title are used in AreaOf and CYC dict responses (top-level keys).
        [JsonProperty("hover_text")]
        public string HoverText { get => Title; internal set => Title = value; }

        /// <summary>
        /// Shares its value with display_label, so whichever of the two keys is read last decides
        /// DisplayLabel. In the same way, hover_text shares Title, but it is read as a plain string
        /// because the converter is attached only to title.
        /// </summary>
        [JsonProperty("hover_title")]
        public string HoverTitle { get => DisplayLabel; internal set => DisplayLabel = value; }



        // Cyc snowfall info properties
        [JsonProperty("headline")]
        public string Headline { get; internal set; }

        [JsonProperty("snowfall")]
        public double SnowfallInches { get; internal set; }



        // Cyc storm wind info has display_label and hover_title which are the same as cyclone and tornado, so we can use the same properties for storm wind info as well
        // Cyc. Just proxy.
        public string StormWindLabel { get => DisplayLabel; internal set => throw new System.NotImplementedException("Can't set StormWindLabel"); }

        // Cyc - display_color
        [JsonProperty("display_color")]
        public string StormWindColor { get; internal set; }


        
        // Cyc probability info properties
        [JsonProperty("percentage_high")]
        public string HighPercentage { get; internal set; }
        [JsonProperty("percentage_low")]
        public string LowPercentage { get; internal set; }



        // fronts info
        [JsonProperty("forecast")]
        public long ForecastTime { get; internal set; }
        [JsonProperty("tag")]
        public string ForecastTag { get; internal set; }
        /// <summary>
        /// Unlike the string colors in this class, this value arrives through
        /// FlexibleColorLongConverter and is stored as a long.
        /// </summary>
        [JsonProperty("hover_swatch_color")]
        [JsonConverter(typeof(FlexibleColorLongConverter))]
        public long HoverSwatchColor { get; internal set; }
        [JsonProperty("metaphor")]
        public string HailMetaphor { get; internal set; }
        /// <summary>
        /// Inches and millimeters come from separate keys and neither is computed from the other. A
        /// payload that sends only one of them leaves the other at 0.
        /// </summary>
        [JsonProperty("in")]
        public double HailInches { get; internal set; }
        [JsonProperty("mm")]
        public double HailMillimeters { get; internal set; }
        [JsonProperty("fill")]
        public string HailFillColor { get; internal set; }



        // Matcher output data
        [JsonProperty("properties")]
        public HoverItemProperties Properties { get; internal set; }

        /// <summary>
        /// Shape of the nested properties object. Its member names keep the JSON spelling, and its
        /// Headline and Tag are separate from the top-level Headline and ForecastTag. End is read
        /// as an int.
        /// </summary>
        public class HoverItemProperties
        {
            [JsonProperty("color")]
            public string Color { get; set; }

            [JsonProperty("details_url")]
            public string Details_url { get; set; }

            [JsonProperty("end")]
            public int End { get; set; }

            [JsonProperty("headline")]
            public string Headline { get; set; }

            [JsonProperty("id")]
            public string Id { get; set; }

            [JsonProperty("phenomenon")]
            public string Phenomenon { get; set; }

            [JsonProperty("phenomenon_string")]
            public string Phenomenon_string { get; set; }

            [JsonProperty("significance")]
            public string Significance { get; set; }

            [JsonProperty("significance_string")]
            public string Significance_string { get; set; }

            [JsonProperty("tag")]
            public string Tag { get; set; }
        }
    }
}
