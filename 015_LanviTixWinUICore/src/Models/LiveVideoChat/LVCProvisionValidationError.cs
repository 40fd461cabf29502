/*
 * One validation problem in a provisioning response: a name, a status and optional suggested
 * alternatives, any of which may be null.
 */
using Newtonsoft.Json;

using System.Collections.Generic;

namespace LanviTix.WinUI.Core.Models.LiveVideoChat;

public class LVCProvisionValidationError
{
    [JsonProperty("name")]
    public string? Name { get; set; }

    [JsonProperty("status")]
    public string? Status { get; set; }

    [JsonProperty("suggestions")]
    public List<string>? Suggestions { get; set; }
}
