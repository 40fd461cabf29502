/*
 * Maps one camera record from JSON, including nested CameraStreamTagMO tags, into a plain object
 * with no behaviour; StreamologyInformationContainer wraps it under a data key.
 */
using Newtonsoft.Json;
using TectonicWinUI.Models.MapObjects.CameraStream;

namespace LanviTix.WinUI.Core.Models.Streamology
{
    public class CameraStreamologyInformation
    {
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("title")]
        public string Title { get; set; }
        [JsonProperty("slug")]
        public string Slug { get; set; }
        [JsonProperty("owner_project_id")]
        public string OwnerProjectId { get; set; }
        /// <summary>
        /// Nullable so a camera without a position still deserializes; check both coordinates
        /// before placing it.
        /// </summary>
        [JsonProperty("latitude")]
        public double? Latitude { get; set; }
        [JsonProperty("longitude")]
        public double? Longitude { get; set; }
        [JsonProperty("thumbnail")]
        public string Thumbnail { get; set; }
        [JsonProperty("thumbnail_jpeg")]
        public string ThumbnailJpeg { get; set; }
        [JsonProperty("urlLive")]
        public string UrlLive { get; set; }
        [JsonProperty("urlDVR")]
        public string UrlDVR { get; set; }
        [JsonProperty("tags")]
        public CameraStreamTagMO[] Tags { get; set; }
        [JsonProperty("status")]
        public string Status { get; set; }
        /// <summary>
        /// Each entry is kept as a raw string; null when the key is absent.
        /// </summary>
        [JsonProperty("archive")]
        public string[] Archive { get; set; }
    }
}
