/*
 * Holds the shapes that Newtonsoft.Json fills from reverse-geocoding and place-search responses.
 * AcmeReverseLocationInformation and Address bind through explicit JsonProperty names. Because of
 * DefaultValueHandling.Ignore, their null members are left out when an instance is serialized. The
 * classes in the Maptiler region carry no attributes, so each property binds to the JSON key
 * matching its own name, which Newtonsoft.Json compares case-insensitively. A Maptiler_Raw nests
 * Properties, Geometry and an array of Context, which in turn hold the OsmTags and OsmTags1 tag
 * sets.
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Common.Models
{
    public class AcmeReverseLocationInformation
    {
        /// <summary>
        /// Binds the capitalised "Address" key into the nested Address object; a response without
        /// it leaves the property null, so readers must check it before reaching City or Country.
        /// </summary>
        [JsonProperty("Address", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public Address Address { get; set; }

        [JsonProperty("Authority", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Authority { get; set; }

        /// <summary>
        /// Maps the snake_case display_name key onto a PascalCase property; renaming the property
        /// keeps the binding, but changing the attribute string breaks it.
        /// </summary>
        [JsonProperty("display_name", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string DisplayName { get; set; }
    }

    public class Address
    {
        /// <summary>
        /// A key missing from the response leaves its property null; none of these fields is
        /// required for deserialization to succeed.
        /// </summary>
        [JsonProperty("type", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Type { get; set; }

        [JsonProperty("city", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string City { get; set; }

        [JsonProperty("state", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string State { get; set; }

        [JsonProperty("county", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string County { get; set; }

        [JsonProperty("country_code", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string CountryCode { get; set; }

        [JsonProperty("country", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Country { get; set; }

        [JsonProperty("ocean", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Ocean { get; set; }
    }

    #region Maptiler utility classes

    public class Maptiler_Raw
    {
        public string type { get; set; }
        public Properties properties { get; set; }
        public Geometry geometry { get; set; }
        /// <summary>
        /// bbox and center read JSON number arrays into float[], so the values are held at single
        /// precision.
        /// </summary>
        public float[] bbox { get; set; }
        public float[] center { get; set; }
        public string place_name { get; set; }
        public string[] place_type { get; set; }
        public int relevance { get; set; }
        public string id { get; set; }
        public string text { get; set; }
        public string[] place_type_name { get; set; }
        public Context[] context { get; set; }
        public string language { get; set; }
        public string text_en { get; set; }
        public string language_en { get; set; }
        public string place_name_en { get; set; }
    }

    public class Properties
    {
        /// <summary>
        /// Binds only a JSON key spelled with the leading underscore, since without an attribute
        /// Newtonsoft.Json matches the property name as written.
        /// </summary>
        public string _ref { get; set; }
        public string country_code { get; set; }
        public string wikidata { get; set; }
        public string kind { get; set; }
        public string[] place_type_name { get; set; }
        public string[] categories { get; set; }
        public OsmTags osmtags { get; set; }
    }

    public class OsmTags
    {
        public string population { get; set; }
        public string place { get; set; }
        public string wikipedia { get; set; }
        public string sqkm { get; set; }
    }

    public class Geometry
    {
        public string type { get; set; }
        public float[] coordinates { get; set; }
    }

    public class Context
    {
        public string _ref { get; set; }
        public string id { get; set; }
        public string text { get; set; }
        public string country_code { get; set; }
        public string wikidata { get; set; }
        public string kind { get; set; }
        public string language { get; set; }
        public string text_en { get; set; }
        public string language_en { get; set; }
        public string[] categories { get; set; }
        public OsmTags1 osmtags { get; set; }
    }

    /// <summary>
    /// Repeats the four OsmTags members. Context uses this type and Properties uses OsmTags, so a
    /// change to one tag set does not carry over to the other.
    /// </summary>
    public class OsmTags1
    {
        public string population { get; set; }
        public string place { get; set; }
        public string wikipedia { get; set; }
        public string sqkm { get; set; }
    }
    #endregion //Maptiler utility classes
}
