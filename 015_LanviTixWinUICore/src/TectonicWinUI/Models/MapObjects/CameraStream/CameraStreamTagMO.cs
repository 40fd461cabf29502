using Newtonsoft.Json;

namespace TectonicWinUI.Models.MapObjects.CameraStream;

/// <summary>
/// One tag of a camera stream, as the stream's "tags" list carries it.
/// </summary>
public class CameraStreamTagMO
{
    [JsonProperty("name")]
    public string? Name { get; set; }

    [JsonProperty("slug")]
    public string? Slug { get; set; }
}
