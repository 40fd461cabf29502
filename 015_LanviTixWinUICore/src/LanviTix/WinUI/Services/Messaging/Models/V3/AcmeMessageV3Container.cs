/*
 * Top-level message payload; both lists start empty, but an explicit JSON null replaces them with
 * null.
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Services.Messaging.Models.V3;

public class AcmeMessageV3Container
{
    [JsonProperty("modals")]
    public List<AcmeMessageV3> Modals { get; set; } = new();

    [JsonProperty("banners")]
    public List<AcmeMessageV3> Banners { get; set; } = new();
}
