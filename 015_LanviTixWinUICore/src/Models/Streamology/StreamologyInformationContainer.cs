/*
 * Wraps one camera record, so a body shaped {"data": {...}} deserializes with the record in Data.
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models.Streamology
{
    public class StreamologyInformationContainer
    {
        [JsonProperty("data")]
        public CameraStreamologyInformation Data { get; set; }
    }
}
