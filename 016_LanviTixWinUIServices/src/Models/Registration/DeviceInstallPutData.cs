/*
 * Newtonsoft models for a device-install registration exchange: a request of four short-keyed
 * strings and a response carrying data and a token.
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Services.Models.Registration
{
    /// <summary>
    /// The JsonProperty keys fix the wire names; the property Adi is written and read as aid, so
    /// renaming C# members leaves the JSON unchanged.
    /// </summary>
    public class DeviceInstallPutData
    {
        /// <summary>
        /// Installation ID
        /// </summary>
        [JsonProperty("iid")]
        public string Iid { get; set; }

        /// <summary>
        /// Calling Product.
        /// </summary>
        [JsonProperty("cid")]
        public string Cid { get; set; }

        /// <summary>
        /// Platform.
        /// </summary>
        [JsonProperty("oid")]
        public string Oid { get; set; }

        /// <summary>
        /// API Key.
        /// </summary>
        [JsonProperty("aid")]
        public string Adi { get; set; }
    }

    public class DeviceInstallResponse
    {
        /// <summary>
        /// Response.
        /// </summary>
        [JsonProperty("data")]
        public DeviceInstallResponseData Data { get; set; }

        /// <summary>
        /// encoded
        /// </summary>
        [JsonProperty("token")]
        public string Token { get; set; }
    }

    /// <summary>
    /// Three strings under the keys rev, endpoint and authorization; each is null when the response
    /// omits it.
    /// </summary>
    public class DeviceInstallResponseData
    {
        [JsonProperty("rev")]
        public string Rev { get; set; }

        [JsonProperty("endpoint")]
        public string Endpoint { get; set; }

        [JsonProperty("authorization")]
        public string Authorization { get; set; }
    }
}
