/*
 * JSON hover payload for SPC outlook areas, adding a label, day and outlook type to
 * MouseHoverInformation.
 */
using Newtonsoft.Json;
using TectonicWinUI.Controls.Models;

namespace TectonicWinUI.Models;

public class SpcOutlookMouseHoverInformation : MouseHoverInformation
{
    [JsonProperty("label")]
    public string Label { get; set; }

    [JsonProperty("spc_day")]
    public string SpcDay { get; set; }

    [JsonProperty("spc_type")]
    public string SpcType { get; set; }
}
