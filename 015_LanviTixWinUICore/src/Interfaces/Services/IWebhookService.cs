/*
 * Declares the webhook client contract: list, read, add, modify, remove and enable webhooks,
 * manage their tags and signing keys, send a test, and inspect activities with their delivery
 * attempts and payloads. Every method is asynchronous and returns a response wrapper. Provision,
 * add and modify use WebhookHttpStatusCodeResponse, and the rest use HttpStatusCodeResponse.
 */
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.Webhook;

namespace LanviTix.WinUI.Core.Interfaces.Services
{
    public interface IWebhookService
    {
         /// <summary>
         /// includeTags and includeKey default to false, so a bare call passes false for both.
         /// </summary>
         Task<HttpStatusCodeResponse<List<WebhookResponse>>> GetWebhooksAsync(bool includeTags = false, bool includeKey = false);

        Task<HttpStatusCodeResponse<WebhookEntitledResponse>> GetEntitledAsync();

        Task<HttpStatusCodeResponse<WebhookProfileResponse>> GetProfileAsync();

        Task<WebhookHttpStatusCodeResponse<WebhookProfileResponse>> PostProvisionAsync(WebhookProvisionRequest provision);

        Task<HttpStatusCodeResponse<System.Net.HttpStatusCode>> ChangeEnableStateAsync(string webhookId, bool enabled);

        /// <summary>
        /// Unlike the other reads, the wrapper itself is nullable, so callers must check for null
        /// before reading its status.
        /// </summary>
        Task<HttpStatusCodeResponse<WebhookResponse>?> GetWebhookDetailsAsync(string webhookId, bool includeTags = false, bool includeKey = false);

        Task<WebhookHttpStatusCodeResponse<WebhookResponse>> AddWebhookAsync(WebhookResponse webhook);

        Task<HttpStatusCodeResponse<System.Net.HttpStatusCode>> RemoveWebhookAsync(string webhookId);

        Task<WebhookHttpStatusCodeResponse<System.Net.HttpStatusCode>> ModifyWebhookAsync(WebhookResponse webhook);

        Task<HttpStatusCodeResponse<string[]>> GetWebhookTagsAsync(string webhookId);

        Task<HttpStatusCodeResponse<System.Net.HttpStatusCode>> ModifyWebhookTagsAsync(string webhookId, string[] tags);

        Task<HttpStatusCodeResponse<WebhookActiveKey>> GetWebhookActiveKeyAsync(string webhookId);

        Task<HttpStatusCodeResponse<WebhookActiveKey>> RotateWebhookActiveKeyAsync(string webhookId);

        Task<HttpStatusCodeResponse<WebhookActiveKey>> GetKeybyHandleAsync(string webhookId, string handle);
         
        Task<HttpStatusCodeResponse<WebhookActiveKey>> GetKeySigningSecretAsync(string webhookId, string keyId);

        Task<HttpStatusCodeResponse<System.Net.HttpStatusCode>> SendTestNotificationToWebhookAsync(string webhookId);

        Task<HttpStatusCodeResponse<WebhookActivity[]>> GetWebhookActivitiesAsync(string webhookId);

        /// <summary>
        /// limit is optional, and null leaves the number of attempts to the implementation.
        /// </summary>
        Task<HttpStatusCodeResponse<WebhookActivityDeliveryAttempt[]>> GetWebhookActivityDeliveryAttemptsAsync(string webhookId, string activityId, int? limit = null);

        Task<HttpStatusCodeResponse<WebhookActivityPayload>> GetWebhookActivityPayloadAsync(string webhookId, string activityId);

        Task<HttpStatusCodeResponse<System.Net.HttpStatusCode>> TryDeliverActivityAsync(string webhookId, string activityId);
    }
}
