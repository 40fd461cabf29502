/*
 * Maps one storm chaser live stream record from JSON, turning lowercase wire keys such as
 * httplivestreamurl into Pascal-case properties; it has no behaviour or change notification.
 */
namespace LanviTix.WinUI.Core.Models.StormChaserVideo
{
    public class StormChaserVideoInformation
    {
        [Newtonsoft.Json.JsonProperty("id")]
        public string Id { get; set; }
        /// <summary>
        /// Nullable, so a record with a null or missing position deserializes with no coordinates
        /// instead of failing or defaulting to 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("latitude")]
        public double? Latitude { get; set; }
        [Newtonsoft.Json.JsonProperty("longitude")]
        public double? Longitude { get; set; }
        [Newtonsoft.Json.JsonProperty("httplivestreamurl")]
        public string HttpLiveStreamUrl { get; set; }
        [Newtonsoft.Json.JsonProperty("streamerorganization")]
        public string StreamerOrganization { get; set; }
        [Newtonsoft.Json.JsonProperty("thumbnailimage")]
        public string ThumbnailImage { get; set; }
        [Newtonsoft.Json.JsonProperty("thumbnailimage52")]
        public string ThumbnailImage52 { get; set; }
        [Newtonsoft.Json.JsonProperty("thumbnailimage104")]
        public string ThumbnailImage104 { get; set; }
        /// <summary>
        /// A plain int: a missing key leaves 0, while an explicit null in the JSON cannot be
        /// converted and makes deserialization throw.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("currentviewercount")]
        public int Currentviewercount { get; set; }
        /// <summary>
        /// Kept as the raw string from the feed; no date parsing happens here.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("lastupdated")]
        public string LastUpdated { get; set; }
        [Newtonsoft.Json.JsonProperty("approximateviewercount")]
        public int ApproximateViewerCount { get; set; }
        [Newtonsoft.Json.JsonProperty("locality")]
        public string Locality { get; set; }
        [Newtonsoft.Json.JsonProperty("streamerfirstname")]
        public string StreamerFirstName { get; set; }
        [Newtonsoft.Json.JsonProperty("streamerlastname")]
        public string StreamerLastName { get; set; }
        [Newtonsoft.Json.JsonProperty("streamerusername")]
        public string StreamerUserName { get; set; }
        [Newtonsoft.Json.JsonProperty("streamerwebsiteurl")]
        public string StreamerWebSiteUrl { get; set; }
    }
}
