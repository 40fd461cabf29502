/*
 * Wraps a remote webhook REST API behind IWebhookService. Each method gets a bearer token, builds
 * a URL, sends one GET, POST, PUT or DELETE through IHttpClientService, and turns the returned
 * status and JSON body into a typed response. The three provisioning calls (entitled, profile,
 * provision) use the provisioning scope and base URL. Every other call uses the webhook scope and
 * base URL under a /v2/webhooks path. Success bodies are read with Newtonsoft.Json, a few methods
 * return a 400 or 403 as a value, and any other status goes to
 * ExceptionEmitterHelper.ThrowExceptionBasedOn, whose result the method returns.
 */
using Acme.Core;
using Acme.Core.Helpers;
using LanviTix.WinUI.Core.Classes.Services;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.Webhook;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using ILanviTixLogger = LanviTix.WinUI.Core.Interfaces.ILanviTixLogger;

namespace LanviTix.WinUI.Services.Classes
{
    /// <summary>
    /// The implementation of functionality for accessing the LanviTix
    /// webhook service used for managing webhooks and provisioning processes.
    /// </summary>
    public class WebhookService : IWebhookService
    {
        /// <summary>
        /// Transport used by every call; each method expects it to return the response body text
        /// together with the HttpStatusCode.
        /// </summary>
        private readonly IHttpClientService httpClientService;
        /// <summary>
        /// Token scope for every /v2/webhooks call, kept apart from the provisioning scope so each
        /// API gets its own access token.
        /// </summary>
        private readonly string webhooksScope;
        private readonly IClientSettings clientSettings;
        private readonly IMSAuthService mSAuthService;
        private readonly ILanviTixLogger logger;
        /// <summary>
        /// Base for all /v2/webhooks paths; the paths are appended with a leading slash, so a base
        /// B gives URLs such as B/v2/webhooks.
        /// </summary>
        private readonly string webhooksBaseUrl;
        /// <summary>
        /// Base for the provisioning endpoints /entitled, /profile and /provision.
        /// </summary>
        private readonly string webhooksProvisionBaseUrl;
        /// <summary>
        /// Token scope paired with webhooksProvisionBaseUrl; only the three provisioning methods
        /// request tokens for it.
        /// </summary>
        private readonly string webhooksProvisioningScope;

        /// <summary>
        /// Initializes a new instance of the <see cref="WebhookService"/> class.
        /// </summary>
        public WebhookService(
            IHttpClientService httpClientService,
            string webhooksScope,
            string webhooksProvisioningScope,
            string webhooksProvisionBaseUrl,
            string webhooksBaseUrl,
            IClientSettings clientSettings,
            IMSAuthService mSAuthService,
            ILanviTixLogger logger)
        {
            // All eight reference arguments are checked before any field is assigned, so a missing
            // dependency stops construction instead of failing later inside a request.
            ExceptionEmitterHelper.ThrowWhenNull(httpClientService);
            ExceptionEmitterHelper.ThrowWhenNull(clientSettings);
            ExceptionEmitterHelper.ThrowWhenNull(mSAuthService);
            ExceptionEmitterHelper.ThrowWhenNull(logger);
            ExceptionEmitterHelper.ThrowWhenNull(webhooksBaseUrl);
            ExceptionEmitterHelper.ThrowWhenNull(webhooksProvisionBaseUrl);
            ExceptionEmitterHelper.ThrowWhenNull(webhooksProvisioningScope);
            ExceptionEmitterHelper.ThrowWhenNull(webhooksScope);

            // All fields are readonly and set only here, so instances hold no per-call state and
            // methods can be called in any order.
            this.httpClientService = httpClientService;
            this.clientSettings = clientSettings;
            this.mSAuthService = mSAuthService;
            this.logger = logger;
            this.webhooksBaseUrl = webhooksBaseUrl;
            this.webhooksProvisionBaseUrl = webhooksProvisionBaseUrl;
            this.webhooksProvisioningScope = webhooksProvisioningScope;
            this.webhooksScope = webhooksScope;
        }

        /// <inheritdoc />
        public async Task<HttpStatusCodeResponse<WebhookEntitledResponse>> GetEntitledAsync()
        {
            // A fresh token is requested on every call and nothing is cached in this class; the
            // request is only built after the token is obtained.
            var token = await mSAuthService.GetAccessTokenForScopeAsync(webhooksProvisioningScope);
            var apiUrl = $"{webhooksProvisionBaseUrl}/entitled";

            // The tuple gives the raw body string and the status; the token travels as an
            // Authorization: Bearer header.
            var (response, status) = await httpClientService.GetDataCodeAsync(
                apiUrl,
                httpRequestHeaderSet: new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token));

            // Both a success status and a non-null body are required; a success status with a null
            // body falls through to the helper below with that success status.
            if (status.IsSuccessCode() && response != null)
            {
                // The JSON body is mapped onto WebhookEntitledResponse and returned with the
                // status that produced it.
                var responseData = JsonConvert.DeserializeObject<WebhookEntitledResponse>(response);

                return new HttpStatusCodeResponse<WebhookEntitledResponse>(status, responseData);
            }

            // Every non-success status, and a success without a body, is passed to the helper,
            // which chooses its outcome from the status alone.
            return ExceptionEmitterHelper.ThrowExceptionBasedOn<HttpStatusCodeResponse<WebhookEntitledResponse>>(status);
        }

        /// <inheritdoc />
        public async Task<HttpStatusCodeResponse<WebhookProfileResponse>> GetProfileAsync()
        {
            // Same token, request and result handling as GetEntitledAsync, with only the /profile
            // path and the result type changed.
            var token = await mSAuthService.GetAccessTokenForScopeAsync(webhooksProvisioningScope);
            var apiUrl = $"{webhooksProvisionBaseUrl}/profile";

            var (response, status) = await httpClientService.GetDataCodeAsync(
                apiUrl,
                httpRequestHeaderSet: new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token));

            if (status.IsSuccessCode() && response != null)
            {
                // A successful profile body is read as WebhookProfileResponse.
                var responseData = JsonConvert.DeserializeObject<WebhookProfileResponse>(response);

                return new HttpStatusCodeResponse<WebhookProfileResponse>(status, responseData);
            }

            return ExceptionEmitterHelper.ThrowExceptionBasedOn<HttpStatusCodeResponse<WebhookProfileResponse>>(status);
        }

        /// <inheritdoc />
        public async Task<WebhookHttpStatusCodeResponse<WebhookProfileResponse>> PostProvisionAsync(WebhookProvisionRequest provision)
        {
            // Provisioning is the only call on the provisioning base URL that sends a body, and it
            // uses the same provisioning scope as the reads.
            var token = await mSAuthService.GetAccessTokenForScopeAsync(webhooksProvisioningScope);
            var apiUrl = $"{webhooksProvisionBaseUrl}/provision";

            // The whole request object is serialized with default Newtonsoft settings and sent as
            // the JSON payload.
            var content = JsonConvert.SerializeObject(provision);

            var (response, status) = await httpClientService.PostDataCodeAsync(
                apiUrl,
                jsonPayload: content,
                httpRequestHeaderSet: new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token));

            // On success the server's reply is read as the same WebhookProfileResponse type that
            // GetProfileAsync returns.
            if (status.IsSuccessCode() && response != null)
            {
                var responseData = JsonConvert.DeserializeObject<WebhookProfileResponse>(response);

                return new WebhookHttpStatusCodeResponse<WebhookProfileResponse>(status, responseData);
            }
            else if (status == HttpStatusCode.BadRequest)
            {
                // A 400 is treated as an expected answer: its body is read as
                // WebhookProvision400ErrorResponse and returned rather than handed to the
                // exception helper.
                var responseData = JsonConvert.DeserializeObject<WebhookProvision400ErrorResponse>(response);
                // The constructor overload taking the error body is used, so callers must check
                // the status to know whether profile data or error data is filled.
                return new WebhookHttpStatusCodeResponse<WebhookProfileResponse>(status, responseData);
            }
            else
            {
                // Any status other than success or 400 goes to the helper.
                return ExceptionEmitterHelper.ThrowExceptionBasedOn<WebhookHttpStatusCodeResponse<WebhookProfileResponse>>(status);
            }
        }

        /// <inheritdoc />
        public async Task<HttpStatusCodeResponse<List<WebhookResponse>>> GetWebhooksAsync(bool includeTags = false, bool includeKey = false)
        {
            // From here on every method uses webhooksScope and webhooksBaseUrl.
            var token = await mSAuthService.GetAccessTokenForScopeAsync(webhooksScope);
            var apiUrl = $"{webhooksBaseUrl}/v2/webhooks";

            // Each query parameter is given as (default, actual value); both flags default to
            // false here, matching the method's optional parameter defaults.
            apiUrl = UriHelper.CreateUriWithParameterAvoidDefaultValues(apiUrl,
                new Dictionary<string, (object DefaultValue, object Value)>
                {
                    { "include-tags", (false, includeTags) },
                    { "include-key", (false, includeKey) }
                });

            var (response, status) = await httpClientService.GetDataCodeAsync(
                apiUrl,
                httpRequestHeaderSet: new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token));

            // The reply is a JSON array, read into a List of WebhookResponse.
            if (status.IsSuccessCode() && response != null)
            {
                var responseData = JsonConvert.DeserializeObject<List<WebhookResponse>>(response);

                return new HttpStatusCodeResponse<List<WebhookResponse>>(status, responseData);
            }

            return ExceptionEmitterHelper.ThrowExceptionBasedOn<HttpStatusCodeResponse<List<WebhookResponse>>>(status);
        }

        /// <inheritdoc />
        public async Task<HttpStatusCodeResponse<HttpStatusCode>> ChangeEnableStateAsync(string webhookId, bool enabled)
        {
            var token = await mSAuthService.GetAccessTokenForScopeAsync(webhooksScope);
            // webhookId is placed in the path without encoding, so it must already be a valid path
            // segment.
            var apiUrl = $"{webhooksBaseUrl}/v2/webhooks/{webhookId}/enabled";

            // The anonymous object serializes as {"enabled":true} or {"enabled":false}, using the
            // parameter name as the JSON key.
            var raw = new { enabled };
            var content = JsonConvert.SerializeObject(raw);

            var (response, status) = await httpClientService.PutDataCodeAsync(
                apiUrl,
                jsonPayload: content,
                httpRequestHeaderSet: new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token));

            // Unlike the other PUT methods, this one also requires a non-null body, though the
            // body is never read.
            if (status.IsSuccessCode() && response != null)
            {
                // No data comes back, so the status code is returned both as the status and as the
                // payload.
                return new HttpStatusCodeResponse<HttpStatusCode>(status, status);
            }

            return ExceptionEmitterHelper.ThrowExceptionBasedOn<HttpStatusCodeResponse<HttpStatusCode>>(status);
        }

        /// <inheritdoc />
        public async Task<HttpStatusCodeResponse<WebhookResponse>> GetWebhookDetailsAsync(
            string webhookId, bool includeTags = false, bool includeKey = false)
        {
            var token = await mSAuthService.GetAccessTokenForScopeAsync(webhooksScope);
            // Same query-flag handling as GetWebhooksAsync, but for a single webhook addressed by
            // id.
            var apiUrl = $"{webhooksBaseUrl}/v2/webhooks/{webhookId}";

            apiUrl = UriHelper.CreateUriWithParameterAvoidDefaultValues(apiUrl,
                new Dictionary<string, (object DefaultValue, object Value)>
                {
                    { "include-tags", (false, includeTags) },
                    { "include-key", (false, includeKey) }
                });

            var (response, status) = await httpClientService.GetDataCodeAsync(
                apiUrl,
                httpRequestHeaderSet: new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token));

            if (status.IsSuccessCode() && response != null)
            {
                // A single object is expected here, not the array returned by the list call.
                var responseData = JsonConvert.DeserializeObject<WebhookResponse>(response);

                return new HttpStatusCodeResponse<WebhookResponse>(status, responseData);
            }

            return ExceptionEmitterHelper.ThrowExceptionBasedOn<HttpStatusCodeResponse<WebhookResponse>>(status);
        }

        /// <inheritdoc />
        public async Task<WebhookHttpStatusCodeResponse<WebhookResponse>> AddWebhookAsync(WebhookResponse webhook)
        {
            var token = await mSAuthService.GetAccessTokenForScopeAsync(webhooksScope);
            // This collection URL ends with a trailing slash, unlike the other /v2/webhooks paths.
            var apiUrl = $"{webhooksBaseUrl}/v2/webhooks/";
            // The full WebhookResponse object is sent as the creation payload.
            var content = JsonConvert.SerializeObject(webhook);

            var (response, status) = await httpClientService.PostDataCodeAsync(
                apiUrl,
                jsonPayload: content,
                httpRequestHeaderSet: new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token));

            if (status.IsSuccessCode() && response != null)
            {
                // The created webhook as returned by the server is deserialized and handed back.
                var responseData = JsonConvert.DeserializeObject<WebhookResponse>(response);

                return new WebhookHttpStatusCodeResponse<WebhookResponse>(status, responseData);
            }
            else if (status == HttpStatusCode.BadRequest)
            {
                // As in PostProvisionAsync, a 400 body is read as WebhookProvision400ErrorResponse
                // and returned as a value.
                var responseData = JsonConvert.DeserializeObject<WebhookProvision400ErrorResponse>(response);
                return new WebhookHttpStatusCodeResponse<WebhookResponse>(status, responseData);
            }
            else
            {
                return ExceptionEmitterHelper.ThrowExceptionBasedOn<WebhookHttpStatusCodeResponse<WebhookResponse>>(status);
            }
        }

        /// <inheritdoc />
        public async Task<HttpStatusCodeResponse<HttpStatusCode>> RemoveWebhookAsync(string webhookId)
        {
            var token = await mSAuthService.GetAccessTokenForScopeAsync(webhooksScope);
            var apiUrl = $"{webhooksBaseUrl}/v2/webhooks/{webhookId}";

            // The delete helper returns only a status, so there is no body to check or read.
            var status = await httpClientService.DeleteDataCodeAsync(
                apiUrl,
                httpRequestHeaderSet: new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token));

            if (status.IsSuccessCode())
            {
                // Success is reported by echoing the status as the payload.
                return new HttpStatusCodeResponse<HttpStatusCode>(status, status);
            }

            return ExceptionEmitterHelper.ThrowExceptionBasedOn<HttpStatusCodeResponse<HttpStatusCode>>(status);
        }

        /// <inheritdoc />
        public async Task<WebhookHttpStatusCodeResponse<HttpStatusCode>> ModifyWebhookAsync(WebhookResponse webhook)
        {
            var token = await mSAuthService.GetAccessTokenForScopeAsync(webhooksScope);
            // webhook.Id is read before anything else, so a null webhook fails here; the same
            // object is then serialized whole as the PUT body.
            var apiUrl = $"{webhooksBaseUrl}/v2/webhooks/{webhook.Id}";
            var content = JsonConvert.SerializeObject(webhook);

            var (response, status) = await httpClientService.PutDataCodeAsync(
                apiUrl,
                jsonPayload: content,
                httpRequestHeaderSet: new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token));

            // Only the status decides success here; the body is not required, unlike in
            // ChangeEnableStateAsync.
            if (status.IsSuccessCode())
            {
                return new WebhookHttpStatusCodeResponse<HttpStatusCode>(status, status);
            }
            else if (status == HttpStatusCode.BadRequest)
            {
                // A 400 is returned with its parsed error body, using the same error type as the
                // add and provision calls.
                var responseData = JsonConvert.DeserializeObject<WebhookProvision400ErrorResponse>(response);
                return new WebhookHttpStatusCodeResponse<HttpStatusCode>(status, responseData);
            }
            else
            {
                return ExceptionEmitterHelper.ThrowExceptionBasedOn<WebhookHttpStatusCodeResponse<HttpStatusCode>>(status);
            }
        }

        /// <inheritdoc />
        public async Task<HttpStatusCodeResponse<string[]>> GetWebhookTagsAsync(string webhookId)
        {
            var token = await mSAuthService.GetAccessTokenForScopeAsync(webhooksScope);
            var apiUrl = $"{webhooksBaseUrl}/v2/webhooks/{webhookId}/tags";

            var (response, status) = await httpClientService.GetDataCodeAsync(
                apiUrl,
                httpRequestHeaderSet: new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token));

            if (status.IsSuccessCode() && response != null)
            {
                // The tags endpoint returns a bare JSON array of strings.
                var responseData = JsonConvert.DeserializeObject<string[]>(response);

                return new HttpStatusCodeResponse<string[]>(status, responseData);
            }

            return ExceptionEmitterHelper.ThrowExceptionBasedOn<HttpStatusCodeResponse<string[]>>(status);
        }

        /// <inheritdoc />
        public async Task<HttpStatusCodeResponse<HttpStatusCode>> ModifyWebhookTagsAsync(string webhookId, string[] tags)
        {
            var token = await mSAuthService.GetAccessTokenForScopeAsync(webhooksScope);
            var apiUrl = $"{webhooksBaseUrl}/v2/webhooks/{webhookId}/tags";

            // Serializes as {"tags":[...]}; with default Newtonsoft settings a null array is sent
            // as {"tags":null}.
            var raw = new { tags };
            var content = JsonConvert.SerializeObject(raw);

            var (response, status) = await httpClientService.PutDataCodeAsync(
                apiUrl,
                jsonPayload: content,
                httpRequestHeaderSet: new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token));

            // Success is judged by status only, and the status is echoed back as the payload.
            if (status.IsSuccessCode())
            {
                return new HttpStatusCodeResponse<HttpStatusCode>(status, status);
            }

            return ExceptionEmitterHelper.ThrowExceptionBasedOn<HttpStatusCodeResponse<HttpStatusCode>>(status);
        }

        /// <inheritdoc />
        public async Task<HttpStatusCodeResponse<WebhookActiveKey>> GetWebhookActiveKeyAsync(string webhookId)
        {
            var token = await mSAuthService.GetAccessTokenForScopeAsync(webhooksScope);
            // Reads the current key of one webhook; the reply shape is shared with the rotate,
            // by-handle and secret calls.
            var apiUrl = $"{webhooksBaseUrl}/v2/webhooks/{webhookId}/active-key";

            var (response, status) = await httpClientService.GetDataCodeAsync(
                apiUrl,
                httpRequestHeaderSet: new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token));

            if (status.IsSuccessCode() && response != null)
            {
                var responseData = JsonConvert.DeserializeObject<WebhookActiveKey>(response);

                return new HttpStatusCodeResponse<WebhookActiveKey>(status, responseData);
            }

            return ExceptionEmitterHelper.ThrowExceptionBasedOn<HttpStatusCodeResponse<WebhookActiveKey>>(status);
        }

        /// <inheritdoc />
        public async Task<HttpStatusCodeResponse<WebhookActiveKey>> RotateWebhookActiveKeyAsync(string webhookId)
        {
            var token = await mSAuthService.GetAccessTokenForScopeAsync(webhooksScope);
            var apiUrl = $"{webhooksBaseUrl}/v2/webhooks/{webhookId}/active-key/rotate";

            // Rotation is a POST with no payload; the new active key is read from the reply.
            var (response, status) = await httpClientService.PostDataCodeAsync(
                apiUrl,
                jsonPayload: null,
                httpRequestHeaderSet: new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token));

            if (status.IsSuccessCode() && response != null)
            {
                var responseData = JsonConvert.DeserializeObject<WebhookActiveKey>(response);

                return new HttpStatusCodeResponse<WebhookActiveKey>(status, responseData);
            }

            return ExceptionEmitterHelper.ThrowExceptionBasedOn<HttpStatusCodeResponse<WebhookActiveKey>>(status);
        }

        /// <inheritdoc />
        public async Task<HttpStatusCodeResponse<WebhookActiveKey>> GetKeybyHandleAsync(
            string webhookId, string handle)
        {
            var token = await mSAuthService.GetAccessTokenForScopeAsync(webhooksScope);
            // Both webhookId and handle are interpolated without encoding, so they must already be
            // valid path segments.
            var apiUrl = $"{webhooksBaseUrl}/v2/webhooks/{webhookId}/keys/{handle}";

            var (response, status) = await httpClientService.GetDataCodeAsync(
                apiUrl,
                httpRequestHeaderSet: new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token));

            if (status.IsSuccessCode() && response != null)
            {
                var responseData = JsonConvert.DeserializeObject<WebhookActiveKey>(response);

                return new HttpStatusCodeResponse<WebhookActiveKey>(status, responseData);
            }

            return ExceptionEmitterHelper.ThrowExceptionBasedOn<HttpStatusCodeResponse<WebhookActiveKey>>(status);
        }

        /// <inheritdoc />
        public async Task<HttpStatusCodeResponse<WebhookActiveKey>> GetKeySigningSecretAsync(
            string webhookId, string keyId)
        {
            var token = await mSAuthService.GetAccessTokenForScopeAsync(webhooksScope);
            // The secret endpoint's reply is read into the same WebhookActiveKey type as the other
            // key calls.
            var apiUrl = $"{webhooksBaseUrl}/v2/webhooks/{webhookId}/keys/{keyId}/secret";

            var (response, status) = await httpClientService.GetDataCodeAsync(
                apiUrl,
                httpRequestHeaderSet: new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token));

            if (status.IsSuccessCode() && response != null)
            {
                var responseData = JsonConvert.DeserializeObject<WebhookActiveKey>(response);

                return new HttpStatusCodeResponse<WebhookActiveKey>(status, responseData);
            }

            return ExceptionEmitterHelper.ThrowExceptionBasedOn<HttpStatusCodeResponse<WebhookActiveKey>>(status);
        }

        /// <inheritdoc />
        public async Task<HttpStatusCodeResponse<HttpStatusCode>> SendTestNotificationToWebhookAsync(string webhookId)
        {
            var token = await mSAuthService.GetAccessTokenForScopeAsync(webhooksScope);
            var apiUrl = $"{webhooksBaseUrl}/v2/webhooks/{webhookId}/test";

            // The test call posts no payload and ignores any response body.
            var (response, status) = await httpClientService.PostDataCodeAsync(
                apiUrl,
                jsonPayload: null,
                httpRequestHeaderSet: new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token));

            if (status.IsSuccessCode())
            {
                return new HttpStatusCodeResponse<HttpStatusCode>(status, status);
            }
            else if (status == HttpStatusCode.Forbidden)
            {
                return new HttpStatusCodeResponse<HttpStatusCode>(status, status);
            }
            else
            {
                // Every status other than success or 403 goes to the helper.
                return ExceptionEmitterHelper.ThrowExceptionBasedOn<HttpStatusCodeResponse<HttpStatusCode>>(status);
            }
        }

        /// <inheritdoc />
        public async Task<HttpStatusCodeResponse<WebhookActivity[]>> GetWebhookActivitiesAsync(string webhookId)
        {
            var token = await mSAuthService.GetAccessTokenForScopeAsync(webhooksScope);
            // The list endpoint uses the plural segment "activities"; the per-activity endpoints
            // below use the singular "activity".
            var apiUrl = $"{webhooksBaseUrl}/v2/webhooks/{webhookId}/activities";

            var (response, status) = await httpClientService.GetDataCodeAsync(
                apiUrl,
                httpRequestHeaderSet: new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token));

            if (status.IsSuccessCode() && response != null)
            {
                // The activity list is read into an array.
                var responseData = JsonConvert.DeserializeObject<WebhookActivity[]>(response);

                return new HttpStatusCodeResponse<WebhookActivity[]>(status, responseData);
            }

            return ExceptionEmitterHelper.ThrowExceptionBasedOn<HttpStatusCodeResponse<WebhookActivity[]>>(status);
        }

        /// <inheritdoc />
        public async Task<HttpStatusCodeResponse<WebhookActivityDeliveryAttempt[]>> GetWebhookActivityDeliveryAttemptsAsync(
            string webhookId, string activityId, int? limit = default)
        {
            var token = await mSAuthService.GetAccessTokenForScopeAsync(webhooksScope);
            // activityId picks one activity under the webhook; both ids go into the path
            // unencoded.
            var apiUrl = $"{webhooksBaseUrl}/v2/webhooks/{webhookId}/activity/{activityId}/attempts";

            // limit's default is null, the same as the parameter's own default, so a call without
            // a limit passes the same null as the default.
            apiUrl = UriHelper.CreateUriWithParameterAvoidDefaultValues(apiUrl,
                new Dictionary<string, (object DefaultValue, object Value)>
                {
                    { "limit", (null, limit) }
                });

            var (response, status) = await httpClientService.GetDataCodeAsync(
                apiUrl,
                httpRequestHeaderSet: new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token));

            if (status.IsSuccessCode() && response != null)
            {
                // Delivery attempts come back as a JSON array.
                var responseData = JsonConvert.DeserializeObject<WebhookActivityDeliveryAttempt[]>(response);

                return new HttpStatusCodeResponse<WebhookActivityDeliveryAttempt[]>(status, responseData);
            }

            return ExceptionEmitterHelper.ThrowExceptionBasedOn<HttpStatusCodeResponse<WebhookActivityDeliveryAttempt[]>>(status);
        }

        /// <inheritdoc />
        public async Task<HttpStatusCodeResponse<WebhookActivityPayload>> GetWebhookActivityPayloadAsync(
            string webhookId, string activityId)
        {
            var token = await mSAuthService.GetAccessTokenForScopeAsync(webhooksScope);
            // Returns the payload of one activity; the result type is WebhookActivityPayload.
            var apiUrl = $"{webhooksBaseUrl}/v2/webhooks/{webhookId}/activity/{activityId}/payload";

            var (response, status) = await httpClientService.GetDataCodeAsync(
                apiUrl,
                httpRequestHeaderSet: new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token));

            if (status.IsSuccessCode() && response != null)
            {
                // The payload reply is deserialized into WebhookActivityPayload.
                var responseData = JsonConvert.DeserializeObject<WebhookActivityPayload>(response);

                return new HttpStatusCodeResponse<WebhookActivityPayload>(status, responseData);
            }

            return ExceptionEmitterHelper.ThrowExceptionBasedOn<HttpStatusCodeResponse<WebhookActivityPayload>>(status);
        }

        /// <inheritdoc />
        public async Task<HttpStatusCodeResponse<HttpStatusCode>> TryDeliverActivityAsync(string webhookId, string activityId)
        {
            var token = await mSAuthService.GetAccessTokenForScopeAsync(webhooksScope);
            // The resend path asks the server to deliver the activity again; the POST carries no
            // payload.
            var apiUrl = $"{webhooksBaseUrl}/v2/webhooks/{webhookId}/activity/{activityId}/resend";

            var (response, status) = await httpClientService.PostDataCodeAsync(
                apiUrl,
                jsonPayload: null,
                httpRequestHeaderSet: new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token));

            // Only the status is checked; any reply body is ignored and the status is echoed as
            // the payload.
            if (status.IsSuccessCode())
            {
                return new HttpStatusCodeResponse<HttpStatusCode>(status, status);
            }

            return ExceptionEmitterHelper.ThrowExceptionBasedOn<HttpStatusCodeResponse<HttpStatusCode>>(status);
        }
    }
}
