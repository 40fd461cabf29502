using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models.EdgeTicket;

/// <summary>
/// The edge ticket the registration service hands out (snake_case keys); ExpirationDatetime is
/// worked out by the caller from ExpiresIn when the ticket arrives and kept with the cached copy.
/// </summary>
public class EdgeTicketInfo
{
    [JsonProperty("edge_ticket")]
    public string? EdgeTicket { get; set; }

    /// <summary>Lifetime of the ticket in seconds.</summary>
    [JsonProperty("expires_in")]
    public long ExpiresIn { get; set; }

    [JsonProperty("expiration_datetime")]
    public DateTime? ExpirationDatetime { get; set; }
}
