/*
 * Models a device endpoint directory in JSON: generation time and revision, then hub, data and
 * edge-ticket groups. Each leaf is a CommonProps with a schema version, endpoint and authorization
 * string. No NullValueHandling is set, so any absent group or field is left null.
 */
using Newtonsoft.Json;
using System;

namespace LanviTix.WinUI.Services.Models.Registration;

public class DeviceInfoEndpoints
{
    /// <summary>
    /// JsonProperty makes Newtonsoft read and write these internal properties despite their
    /// visibility.
    /// </summary>
    [JsonProperty("generated")]
    internal DateTime? GenerationDate { get; set; }

    [JsonProperty("revision_set")]
    internal int? RevisionSet { get; set; }

    [JsonProperty("hubs")]
    public HubEndpoints? Hubs { get; set; }

    [JsonProperty("data")]
    public DataEndpoints? Data { get; set; }

    [JsonProperty("edge_tickets")]
    public CommonProps? EdgeTickets { get; set; }
}

public class HubEndpoints
{
    [JsonProperty("events")]
    public CommonProps? Events { get; set; }

    [JsonProperty("purchases")]
    public CommonProps? Purchases { get; set; }
}

public class DataEndpoints
{
    [JsonProperty("licenses")]
    public CommonProps? Licenses { get; set; }

    [JsonProperty("purchases")]
    public CommonProps? Purchases { get; set; }
}

public class CommonProps
{
    [JsonProperty("schema_version")]
    public string? Rev { get; set; }

    [JsonProperty("endpoint")]
    public string? Endpoint { get; set; }

    [JsonProperty("authorization")]
    public string? Authorization { get; set; }
}
