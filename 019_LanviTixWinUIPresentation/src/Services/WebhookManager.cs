using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

using Acme.Core;

using LanviTix.WinUI.Common.Classes.Webhook;
using LanviTix.WinUI.Common.Interfaces.Services;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Enums.Webhook;
using LanviTix.WinUI.Core.Helpers;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Interfaces.Webhook;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.Webhook;
using LanviTix.WinUI.Core.Settings;
using LanviTix.WinUI.Core.StaticHelpers;

using ReactiveUI;

namespace LanviTix.WinUI.Presentation.Services
{
    /// <summary>
    /// Provides methods to interact with and manage webhooks, including retrieval, modification, and provisioning
    /// operations.
    /// </summary>
    /// <remarks>The WebhookManager class encapsulates logic for working with webhook resources, exposing
    /// properties and methods that simplify common webhook workflows such as tracking modifications, managing invalid
    /// URLs, and handling webhook provisioning. It is typically used by higher-level components that need to coordinate
    /// webhook configuration and status. Consumers should
    /// handle exceptions that may arise from network or service communication as appropriate for their application
    /// context.</remarks>
    public class WebhookManager : ReactiveObject, IWebhookManager
    {
        private readonly ILanviTixLogger logger;
        private readonly IWinUISyncProvider winUISyncProvider;

        private bool isMainWebhookEnabledValueModified;
        private bool isMainWebhookExtraFieldsModified;
        private bool isMainWebhookUploaded;

        private ObservableCollection<string> InvalidURLListInternal { get; } =
            new ObservableCollection<string>();

        /// <summary>
        /// Initializes a new instance of the WebhookManager class with the specified webhook service and client
        /// settings.
        /// </summary>
        /// <param name="webhookService">The service used to manage webhooks.</param>
        /// <param name="clientSettings">The settings used to configure the webhook manager.</param>
        public WebhookManager
        (
            IWebhookService webhookService,
            IClientSettings clientSettings,
            ITectonicSettings tectonicSettings,
            ILanviTixLogger logger,
            IWinUISyncProvider winUISyncProvider
        )
        {
            TectonicSettings = tectonicSettings;
            ClientSettings = clientSettings;
            WebhookService = webhookService;
            this.logger = logger;
            this.winUISyncProvider = winUISyncProvider;
        }

        /// <summary>
        /// Gets the settings used for tectonic operations.
        /// </summary>
        public ITectonicSettings TectonicSettings { get; }

        /// <summary>
        /// Gets the client settings used to configure application behavior.
        /// </summary>
        public IClientSettings ClientSettings { get; }

        /// <summary>
        /// Gets the service responsible for handling webhook operations.
        /// </summary>
        public IWebhookService WebhookService { get; }

        /// <summary>
        /// Asynchronously determines whether the current profile has an enabled webhook configuration.
        /// </summary>
        /// <remarks>If the profile has not yet been retrieved, this method will asynchronously fetch it
        /// when called. Subsequent calls will reuse the cached profile result.</remarks>
        /// <returns>A task that represents the asynchronous operation. The task result is <see langword="true"/> if the
        /// profile is successfully retrieved and has an enabled webhook; otherwise, <see langword="false"/>.</returns>
        public async Task<bool> HasProfileEnabledAsync()
        {
            // Only the first successful or failed result is cached; a failed profile is kept too,
            // so later calls return false without retrying until Profile is reset, e.g. by
            // provisioning.
            if (Profile is null)
            {
                Profile = await WebhookService.GetProfileAsync();
            }

            // Entitlement is read only when the status code is a success, so a failed response
            // with no model is never dereferenced.
            return Profile is { HttpStatusCode: var code } && code.IsSuccessCode()
                   && Profile.Model.Entitled;
        }

        /// <summary>
        /// Gets or sets the result of the webhook profile operation.
        /// </summary>
        public HttpStatusCodeResponse<WebhookProfileResponse> Profile { get; set; }

        /// <summary>
        /// Asynchronously retrieves the webhook provision request configuration.
        /// </summary>
        /// <returns>A task that represents the asynchronous operation. The task result contains the
        /// WebhookProvisionRequest.</returns>
        public async Task<WebhookProvisionRequest> GetWebhookProvisionRequestAsync()
        {
            // Created once and reused, so edits made to the request between calls are kept.
            WebhookProvisionRequest ??= new WebhookProvisionRequest { Label = WebhookHelper.WebhookLabel };

            return WebhookProvisionRequest;
        }

        /// <summary>
        /// Asynchronously executes the specified webhook provisioning request and returns a response containing the
        /// provisioning result.
        /// </summary>
        /// <param name="webhookProvisionRequest">The webhook provisioning request containing information about the webhook to be provisioned. Cannot be null.</param>
        public async Task<WebhookHttpStatusCodeResponse<WebhookProfileResponse>> ExecuteProvisionAsync
        (
            WebhookProvisionRequest webhookProvisionRequest
        )
        {
            RectifyLabelTagsAndLanguage(webhookProvisionRequest);

            WebhookHttpStatusCodeResponse<WebhookProfileResponse> response =
                await WebhookService.PostProvisionAsync(webhookProvisionRequest);

            // The provisioning response replaces the cached profile even on failure, so
            // HasProfileEnabledAsync then reflects this outcome.
            Profile = response;

            // Only a 400 whose details include URL validation failure records the URL; other
            // errors leave the invalid list unchanged.
            if (response is { HttpStatusCode: HttpStatusCode.BadRequest, WebhookProvision400ErrorResponse.Detail: var details } &&
                details?.Contains(WebhookProvisionDetailError.InvalidUrl) == true)
            {
                TryAddInvalidURL(webhookProvisionRequest.Url);
            }

            return response;
        }

        /// <summary>
        /// Attempts to add the specified URL to the list of invalid URLs if it is not already present.
        /// </summary>
        /// <remarks>This method does not add the URL if it is already in the list of invalid URLs. No
        /// exception is thrown for duplicate entries.</remarks>
        /// <param name="url">The URL to add to the invalid URL list. This URL is only added if it is not already present in the list.</param>
        private void TryAddInvalidURL(string url)
        {
            // Keeps the list free of duplicates; comparison is ordinal string equality, so URLs
            // differing only in case are stored separately.
            if (!InvalidURLListInternal.Contains(url))
            {
                InvalidURLListInternal.Add(url);
            }
        }

        /// <summary>
        /// Gets the main webhook associated with the current operation asynchronously.
        /// </summary>
        /// <returns>A task that represents the asynchronous operation. The task result contains the main webhook, or null if no
        /// webhook is available.</returns>
        public async Task<WebhookResponse> GetMainWebhookAsync()
        {
            // On a failed fetch MainWebhook stays null and null is returned; the next call retries
            // because nothing is cached.
            if (MainWebhook is null)
            {
                // Get the user defined webhooks from the service
                HttpStatusCodeResponse<List<WebhookResponse>>
                    webhooksResponse = await WebhookService.GetWebhooksAsync(true);

                // Validate and obtain
                if (webhooksResponse
                    is { HttpStatusCode: var code, Model: var webhooks }
                 && code.IsSuccessCode())
                {
                    // Only the first webhook returned is treated as the main one; any others are
                    // ignored by this manager.
                    MainWebhook = webhooks?.FirstOrDefault();

                    if (MainWebhook is null)
                    {
                        // When the server returns none, an empty local webhook stands in so
                        // callers always get an object to edit; it is marked not uploaded so the
                        // upload path is used instead of update.
                        MainWebhook = new WebhookResponse();
                        IsMainWebhookUploaded = false;
                    }
                    else
                    {
                        IsMainWebhookUploaded = true;

                        if (MainWebhook.UrlStatus == WebhookUrlStatus.Invalid)
                        {
                            TryAddInvalidURL(MainWebhook.Url);
                        }
                        else
                        {
                            // A webhook the server no longer flags as an error clears any earlier
                            // rejection of its URL, so the invalid list only keeps URLs still
                            // failing.
                            InvalidURLListInternal.Remove(MainWebhook.Url);
                        }
                    }

                    // Flags are reset before subscribing so that loading the server copy never
                    // counts as a user edit; reversing the order is harmless here only because
                    // assigning MainWebhook raises no webhook PropertyChanged.
                    SetMainWebhookToNotModified();

                    // Runs on both branches, so an empty placeholder webhook is also tracked and
                    // user edits to it raise the modified flags.
                    SubscribeToWebhookChanges();
                }
            }

            return MainWebhook;
        }

        /// <summary>
        /// Releases the currently assigned main webhook, detaching it and resetting its state.
        /// </summary>
        /// <remarks>Call this method to clean up webhook resources and ensure that webhook
        /// notifications are no longer received. Subsequent operations that require a main webhook will need to assign
        /// a new one.</remarks>
        public void TryReleaseMainWebhook()
        {
            if (MainWebhook is not null)
            {
                // Unsubscribe before clearing the reference, since afterwards the old instance can
                // no longer be reached to detach the handler.
                UnsubscribeToWebhookChanges();

                MainWebhook = null;

                SetMainWebhookToNotModified();

                IsMainWebhookUploaded = false;

                // Clearing here drops every remembered rejected URL, so a later fetch starts with
                // only the server's current error status.
                InvalidURLListInternal.Clear();
            }
        }

        /// <summary>
        /// Subscribes to property change notifications from the webhook, enabling updates when the webhook's state
        /// changes.
        /// </summary>
        /// <remarks>Call this method to ensure that the application receives notifications whenever the
        /// webhook's properties are modified. This is typically required when synchronizing UI or business logic with
        /// webhook state changes.</remarks>
        private void SubscribeToWebhookChanges()
        {
            if (MainWebhook is not null)
            {
                MainWebhook.PropertyChanged += MainWebhook_PropertyChanged;
            }
        }

        /// <summary>
        /// Unsubscribes from property change notifications for the current webhook.
        /// </summary>
        /// <remarks>Call this method to stop receiving notifications when webhook properties change. This
        /// is typically used to prevent memory leaks or unnecessary processing when the webhook is no longer
        /// relevant.</remarks>
        private void UnsubscribeToWebhookChanges()
        {
            if (MainWebhook is not null)
            {
                MainWebhook.PropertyChanged -= MainWebhook_PropertyChanged;
            }
        }

        /// <summary>
        /// Handles property change notifications for the main webhook, updating modification flags based on the changed
        /// property.
        /// </summary>
        /// <param name="sender">The source of the property change event.</param>
        /// <param name="e">Event data containing the name of the property that changed.</param>
        private void MainWebhook_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Enabled changes go through a separate service call, so they are tracked apart from
            // every other property; any other property name, including null, counts as an
            // extra-field edit.
            if (e.PropertyName == nameof(WebhookResponse.Enabled))
            {
                IsMainWebhookEnabledValueModified = true;
            }
            else
            {
                IsMainWebhookExtraFieldsModified = true;
            }
        }

        /// <summary>
        /// Asynchronously updates the main webhook with any applicable modifications.
        /// </summary>
        /// <remarks>If either the webhook's enabled state or other fields have been modified, the method
        /// sends the corresponding update requests. The returned object contains the results of each operation, which
        /// is useful for determining whether the updates were successful.</remarks>
        /// <returns>A task that represents the asynchronous update operation. The task result contains a WebhookUpdateResponse
        /// with details about the update status, including the results of enabling the webhook and modifying its
        /// fields.</returns>
        public async Task<WebhookUpdateResponse> UpdateMainWebhookAsync()
        {
            // Language, tags and label are overwritten from client settings before sending, which
            // raises PropertyChanged and sets the extra-fields flag, so the modify call runs even
            // when the user changed only Enabled.
            RectifyLabelTagsAndLanguage(MainWebhook);

            WebhookUpdateResponse result = new WebhookUpdateResponse();

            // Enabled state is sent first and then other fields; each flag clears only on its own
            // success, so a partial failure leaves the failed part pending for the next call.
            if (IsMainWebhookEnabledValueModified)
            {
                HttpStatusCodeResponse<HttpStatusCode>
                    changeEnableResponse =
                        await WebhookService.ChangeEnableStateAsync(MainWebhook.Id, MainWebhook.Enabled);

                result.ChangeEnableStateResponse = changeEnableResponse;

                if (changeEnableResponse.HttpStatusCode.IsSuccessCode())
                {
                    IsMainWebhookEnabledValueModified = false;
                }
            }

            if (IsMainWebhookExtraFieldsModified)
            {
                WebhookHttpStatusCodeResponse<HttpStatusCode>
                    modifyWebhookResponse = await WebhookService.ModifyWebhookAsync(MainWebhook);

                result.ModifyWebhookResponse = modifyWebhookResponse;

                if (modifyWebhookResponse.HttpStatusCode.IsSuccessCode())
                {
                    IsMainWebhookExtraFieldsModified = false;
                }
                else if (modifyWebhookResponse is
                         {
                             HttpStatusCode: HttpStatusCode.BadRequest, WebhookProvision400ErrorResponse.Detail: var
                                 details
                         } &&
                         details?.Contains(WebhookProvisionDetailError.InvalidUrl) == true)
                {
                    TryAddInvalidURL(MainWebhook.Url);
                }
            }

            return result;
        }

        /// <summary>
        /// Asynchronously uploads the main webhook to the configured service endpoint.
        /// </summary>
        /// <returns>A task that represents the asynchronous upload operation. The task result contains the response from the
        /// webhook service.</returns>
        public async Task<WebhookHttpStatusCodeResponse<WebhookResponse>> UploadMainWebhookAsync()
        {
            // Setting these fields marks the webhook as modified, but a successful upload replaces
            // it and resets the flags.
            RectifyLabelTagsAndLanguage(MainWebhook);

            WebhookHttpStatusCodeResponse<WebhookResponse>
                response = await WebhookService.AddWebhookAsync(MainWebhook);

            if (response.HttpStatusCode.IsSuccessCode())
            {
                // The server copy replaces the local draft so later updates use the
                // server-assigned Id and the draft's subscription is dropped.
                await ReplaceMainWebhookByAsync(response.Model);
            }
            else if (response is { HttpStatusCode: HttpStatusCode.BadRequest } &&
                response?.WebhookProvision400ErrorResponse?.Detail?.Contains(WebhookProvisionDetailError.InvalidUrl) == true)
            {
                TryAddInvalidURL(MainWebhook.Url);
            }

            return response;
        }

        /// <summary>
        /// Asynchronously replaces the main webhook with the specified webhook.
        /// </summary>
        /// <param name="webhook">The webhook to set as the new main webhook. Cannot be null.</param>
        private async Task ReplaceMainWebhookByAsync(WebhookResponse webhook, bool isUploaded = true)
        {
            ExceptionEmitterHelper.ThrowWhenNull(webhook);

            //Dettach and set main webhook
            UnsubscribeToWebhookChanges();

            MainWebhook = webhook;

            IsMainWebhookUploaded = isUploaded;

            // Reset after assignment so the new instance starts clean, then subscribe last so
            // nothing during the swap counts as an edit.
            SetMainWebhookToNotModified();

            SubscribeToWebhookChanges();
        }

        private WebhookProvisionRequest WebhookProvisionRequest { get; set; }

        private WebhookResponse MainWebhook { get; set; }

        /// <summary>
        /// Gets a value indicating whether the main webhook has been modified.
        /// </summary>
        public bool IsMainWebhookModified =>
            IsMainWebhookEnabledValueModified ||
            IsMainWebhookExtraFieldsModified;

        /// <summary>
        /// Resets the modification flags for the main webhook to indicate that no changes are pending.
        /// </summary>
        public void SetMainWebhookToNotModified()
        {
            IsMainWebhookEnabledValueModified = false;

            IsMainWebhookExtraFieldsModified = false;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the enabled state of the main webhook has been modified.
        /// </summary>
        private bool IsMainWebhookEnabledValueModified
        {
            get => isMainWebhookEnabledValueModified;
            set
            {
                // Also notifies IsMainWebhookModified, since that property is computed from both
                // flags and raises nothing by itself.
                this.RaiseAndSetIfChangedAlso(
                    ref isMainWebhookEnabledValueModified,
                    value,
                    new[] { nameof(IsMainWebhookModified) },
                    nameof(IsMainWebhookEnabledValueModified));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the main webhook has been modified with additional fields.
        /// </summary>
        private bool IsMainWebhookExtraFieldsModified
        {
            get => isMainWebhookExtraFieldsModified;
            set
            {
                this.RaiseAndSetIfChangedAlso(
                    ref isMainWebhookExtraFieldsModified,
                    value,
                    new[] { nameof(IsMainWebhookModified) },
                    nameof(IsMainWebhookExtraFieldsModified));
            }
        }

        /// <summary>
        /// Gets a value indicating whether the main webhook has been uploaded.
        /// </summary>
        public bool IsMainWebhookUploaded
        {
            get => isMainWebhookUploaded;
            private set => this.RaiseAndSetIfChanged(ref isMainWebhookUploaded, value);
        }

        /// <summary>
        /// Sets the language, tags and label of the specified webhook from the current client settings.
        /// </summary>
        /// <param name="webhook">The webhook to update.</param>
        private void RectifyLabelTagsAndLanguage(IWebhook webhook)
        {
            webhook.Language = new WebhookLangResponse
            {
                Iso639Code = ((IClientSettingsBase)ClientSettings)?.CurrentLanguage == "es"
                    ? WebhookLangIso639Code.es
                    : WebhookLangIso639Code.en,
                Name = ((IClientSettingsBase)ClientSettings)?.CurrentLanguage == "es"
                    ? WebhookLangName.Spanish
                    : WebhookLangName.English
            };

            // Tags come straight from client settings, replacing whatever tags the webhook had.
            webhook.Tags = ClientSettings.PushNotificationTags;

            webhook.Label = WebhookHelper.WebhookLabel;
        }

        /// <summary>
        /// Asynchronously removes the main webhook.
        /// </summary>
        /// <remarks>This method attempts to remove the webhook via the service. On success, it unsubscribes
        /// from webhook change notifications and refreshes the main webhook state.</remarks>
        public async Task RemoveMainWebhookAsync()
        {
            HttpStatusCodeResponse<HttpStatusCode>
                responseItem = await WebhookService.RemoveWebhookAsync(MainWebhook.Id);

            // On failure MainWebhook and its flags are left untouched so the caller can retry.
            if (responseItem.HttpStatusCode.IsSuccessCode())
            {
                UnsubscribeToWebhookChanges();

                    MainWebhook = null;

                    // Re-fetching yields the next server webhook or a fresh unuploaded
                    // placeholder, with flags reset and a new subscription.
                    await GetMainWebhookAsync();
                
            }
        }

        /// <summary>
        /// Asynchronously refreshes the main webhook by re-fetching its data from the service.
        /// </summary>
        /// <remarks>Use this method to obtain the latest state of the main webhook after any external
        /// changes. Any local modifications to the webhook will be overwritten with the latest data from the
        /// service.</remarks>
        /// <returns>A task that represents the asynchronous operation. The task result contains the refreshed main webhook
        /// response.</returns>
        public async Task<WebhookResponse> RefreshMainWebhookAsync()
        {
            // Detach first because GetMainWebhookAsync only fetches when MainWebhook is null and
            // subscribes to the new instance; local edits are discarded.
            UnsubscribeToWebhookChanges();

            MainWebhook = null;

            WebhookResponse webhook = await GetMainWebhookAsync();

            return webhook;
        }

        /// <summary>
        /// Gets the list of invalid URLs.
        /// </summary>
        public IReadOnlyCollection<string> InvalidURLList => InvalidURLListInternal;

        /// <summary>
        /// Gets or sets a value indicating whether the welcome page has been displayed.
        /// </summary>
        public bool IsWelcomePageShowed { get; set; }
    }
}
