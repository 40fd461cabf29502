/*
 * Reads a viewer_count integer; a missing key leaves ViewerCount at 0.
 */
namespace LanviTix.WinUI.Core.Models.Streamology
{
    public class StreamologyVideoCountInformation
    {
        [Newtonsoft.Json.JsonProperty("viewer_count")]
        public int ViewerCount { get; set; }
    }
}
