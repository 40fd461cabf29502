/*
 * Response body holding the string array found under the JSON key ids.
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Services.Models.Registration.EndpointResponses
{
    internal class DataLicenseResult
    {
        [JsonProperty("ids")]
        public string[] IdList { get; set; }
    }
}
