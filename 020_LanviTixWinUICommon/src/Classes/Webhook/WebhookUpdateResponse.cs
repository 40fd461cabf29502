/*
 * Bundles the two possible results of a webhook update: the enable-state change response and the
 * webhook modification response.
 */
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.Webhook;
using System.Net;

namespace LanviTix.WinUI.Common.Classes.Webhook;

public class WebhookUpdateResponse
{
    public HttpStatusCodeResponse<HttpStatusCode>? ChangeEnableStateResponse { get; set; }
    public WebhookHttpStatusCodeResponse<HttpStatusCode>? ModifyWebhookResponse { get; set; }
}
