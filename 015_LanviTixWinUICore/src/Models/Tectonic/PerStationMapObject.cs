/*
 * Describes one station on the map as an IMapObject, filled from JSON by ParseJsonObject. Null
 * JSON values are skipped, so optional fields stay null and Status stays 0. Header just mirrors
 * Name, and UiElement is ignored by JSON so the UI can attach a visual element without it being
 * serialized.
 */
using GeoJSON.Net.Geometry;
using LanviTix.WinUI.Core.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Windows.Foundation;

namespace LanviTix.WinUI.Core.Models.Tectonic
{
    public class PerStationMapObject : IMapObject
    {
        [JsonProperty("Location", NullValueHandling = NullValueHandling.Ignore)]
        public float[]? Location { get; set; }

        [JsonProperty("LocationName", NullValueHandling = NullValueHandling.Ignore)]
        public string? LocationName { get; set; }

        [JsonProperty("Name", NullValueHandling = NullValueHandling.Ignore)]
        public string? Name { get; set; }

        [JsonProperty("Products", NullValueHandling = NullValueHandling.Ignore)]
        public string[]? Products { get; set; }

        [JsonProperty("Status", NullValueHandling = NullValueHandling.Ignore)]
        public int Status { get; set; }

        [JsonProperty("tectonic_dedup_id", NullValueHandling = NullValueHandling.Ignore)]
        public string? TectonicDedupId { get; set; }

        [JsonProperty("tectonic_object_type", NullValueHandling = NullValueHandling.Ignore)]
        public string? ObjectTypeName { get; set; }

        [JsonIgnore]
        public string? Header => Name;

        [JsonIgnore]
        public Microsoft.UI.Xaml.UIElement? UiElement { get; set; }

        /// <summary>
        /// Converts the already-parsed JObject with ToObject, using its default serializer, so the
        /// attribute keys above decide which fields are filled.
        /// </summary>
        public static PerStationMapObject ParseJsonObject(JObject obj, IStringResourceObtainer stringResourceObtainer)
        {
            var perStationMapObject = obj.ToObject<PerStationMapObject>();

            return perStationMapObject;
        }
    }
}
