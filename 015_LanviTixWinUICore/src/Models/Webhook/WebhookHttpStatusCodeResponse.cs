/*
 * Extends the generic HTTP status response so that a webhook call can carry either a parsed model
 * or a parsed 400 provisioning error.
 */
using System.Net;

using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models.Webhook;

public class WebhookHttpStatusCodeResponse<TWebhook> : HttpStatusCodeResponse<TWebhook>
{
    /// <summary>
    /// Success path, which leaves WebhookProvision400ErrorResponse null.
    /// </summary>
    public WebhookHttpStatusCodeResponse(HttpStatusCode? httpStatusCode, TWebhook? model = default)
        :base(httpStatusCode, model)
    { }

    /// <summary>
    /// Error path: the base model is set to default, so callers read the error body from the
    /// property below instead.
    /// </summary>
    public WebhookHttpStatusCodeResponse(HttpStatusCode? httpStatusCode, WebhookProvision400ErrorResponse webhookProvision400ErrorResponse)
        :base(httpStatusCode, default)
    {
        WebhookProvision400ErrorResponse = webhookProvision400ErrorResponse;
    }

    public WebhookProvision400ErrorResponse WebhookProvision400ErrorResponse { get; }
}
