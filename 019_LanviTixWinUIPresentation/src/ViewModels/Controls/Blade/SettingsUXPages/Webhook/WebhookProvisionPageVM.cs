/*
 * A view model for the webhook provisioning step: it loads a provision request from the webhook
 * manager, submits it, and routes the frame according to the response. A successful status code
 * leads to the loading page. A bad request whose details include the invalid-URL marker reveals an
 * inline message. Any other outcome, including an exception, clears the welcome-page flag and goes
 * to the exception page. Creation is started from AllFieldsAreCorrect turning true, which reloads
 * the request first, since CreateButtonVisibility is fixed at collapsed.
 */
using System.Net;
using System.Runtime.CompilerServices;
using Acme.Core;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Common.Interfaces.Services;
using LanviTix.WinUI.Core.Enums.Webhook;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Models.Webhook;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.Webhook;
using ReactiveUI;
using Mod_PageNavigation = LanviTix.WinUI.Core.Interfaces.PageNavigation;
using Mod_Models_Webhook = LanviTix.WinUI.Core.Models.Webhook;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.Webhook;

public partial class WebhookProvisionPageVM : WebhookWelcomeSubPage
{
    #region Constructor

    public WebhookProvisionPageVM(
        ILanviTixLogger logger,
        IStringResourceObtainer stringResourceObtainer, 
        Mod_PageNavigation.IFrameContainer frameContainer, IWebhookManager webhookManager) : base(frameContainer, webhookManager)
    {
        Logger = logger;
        StringResourceObtainer = stringResourceObtainer;
    }

    #endregion

    public ILanviTixLogger Logger { get; }

    public IStringResourceObtainer StringResourceObtainer { get; }

    /// <summary>
    /// Failures are only logged, so WebhookProvisionRequest keeps whatever it held before, which is
    /// null on first load.
    /// </summary>
    public override async Task OnBladePageLoadedAsync()
    {
        try
        {
            WebhookProvisionRequest = await WebhookManager.GetWebhookProvisionRequestAsync();
        }
        catch (Exception ex)
        {
            Logger.LogException(ex);
        }
    }

    /// <summary>
    /// The trailing fallback covers a null result from the resource lookup, giving the same English
    /// text as the lookup's own default.
    /// </summary>
    public override string Title => StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(nameof(WebhookProvisionPage), "WebhookSettings", "Webhook Settings") ?? "Webhook Settings";

    public IIdentityServices IdentityServices { get; }

    #region Create command

    /// <summary>
    /// Exactly one of three outcomes is taken per call, and every exception ends on the exception
    /// page rather than propagating to the command.
    /// </summary>
    [RelayCommand]
    public async Task CreateAsync()
    {
        try
        {
            var result = await WebhookManager.ExecuteProvisionAsync(WebhookProvisionRequest);

            // The property pattern requires both a non-null result and a non-null status code
            // before the success check runs.
            if (result is { HttpStatusCode: {} httpStatusCode} && Acme.Core.HttpExtensions.IsSuccessCode(httpStatusCode))
            {

                FrameContainer.Navigate<WebhookLoadingPage>();
                FrameContainer.PopBackStack();

            }
            else if (result?.HttpStatusCode == HttpStatusCode.BadRequest && result?.WebhookProvision400ErrorResponse?.Detail?.Contains(WebhookProvisionDetailError.InvalidUrl) == true)
            {
                InvalidMessageVisibility = Visibility.Visible;
            }
            else
            {

                // For details ["a","b"] this builds "a|b|", and the log reads "CreateAsync
                // HttpStatusCode: BadRequest detail: a|b|"; with no details the detail part is
                // omitted.
                string detailStr = "";
                foreach (var detail in (result?.WebhookProvision400ErrorResponse?.Detail ?? []))
                {
                    detailStr += $"{detail}|";
                }
                Logger.Log($"CreateAsync HttpStatusCode: {result?.HttpStatusCode} {(string.IsNullOrEmpty(detailStr) ? string.Empty : "detail: " + detailStr)}", LogLevel.Trace);
                // The welcome-page flag is reset on both failure paths before showing the
                // exception page.
                WebhookManager.IsWelcomePageShowed = false;
                FrameContainer.Navigate<WebhookExceptionPage>();
                FrameContainer.PopBackStack();
            }

        }
        catch (Exception ex)
        {
            Logger.LogException(ex);

            WebhookManager.IsWelcomePageShowed = false;
            FrameContainer.Navigate<WebhookExceptionPage>();
            FrameContainer.PopBackStack();

        }
    }
    #endregion

    #region WebhookProvisionRequest

    private Mod_Models_Webhook.WebhookProvisionRequest webhookProvisionRequest;

    public Mod_Models_Webhook.WebhookProvisionRequest WebhookProvisionRequest
    {
        get => webhookProvisionRequest;
        // Change notification is raised only when a different request object is assigned.
        set => this.RaiseAndSetIfChanged(ref webhookProvisionRequest, value, nameof(WebhookProvisionRequest));
    }
    #endregion

    #region Message

    private const string urlInvalidMessage = "Webhook URL is invalid. Please verify and update.";
    public string InvalidMessageText
    {
        // The key is the constant's name, "urlInvalidMessage", looked up under the WebhookPage
        // section, with the English constant as the default.
        get => StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(nameof(WebhookPage), nameof(urlInvalidMessage), urlInvalidMessage);
    }

    /// <summary>
    /// Starts collapsed and is made visible only by the invalid-URL branch of CreateAsync.
    /// </summary>
    private Visibility invalidMessageVisibility = Visibility.Collapsed;
    public Visibility InvalidMessageVisibility
    {
        get => invalidMessageVisibility;
        set => this.RaiseAndSetIfChanged(ref invalidMessageVisibility, value);
    }
    #endregion

    #region Implementation inheritance

    private bool allFieldsAreCorrect;
    public bool AllFieldsAreCorrect
    {
        get => allFieldsAreCorrect;
        set
        {
            // Returning early on an unchanged value means setting true twice does not start a
            // second creation.
            if (EqualityComparer<bool>.Default.Equals(allFieldsAreCorrect, value))
            {
                return;
            }
            // The changed-handler runs after the field is set but before PropertyChanged, so
            // creation begins before listeners see the new value.
            this.RaisePropertyChanging(nameof(AllFieldsAreCorrect));

            allFieldsAreCorrect = value;
            OnAllFieldsAreCorrectChanged(value);
            this.RaisePropertyChanged(nameof(AllFieldsAreCorrect));

        }
    }
    private void OnAllFieldsAreCorrectChanged(bool value)
    {
        if (value)
        {
            // The returned task is not awaited; its own try/catch logs failures.
            TryCreateWhileAllFieldsAreCorrectAsync();

        }
    }

    public async Task TryCreateWhileAllFieldsAreCorrectAsync()
    {
        try
        {
            WebhookProvisionRequest = await WebhookManager.GetWebhookProvisionRequestAsync();
            // The flag is checked again after the await because it may have been set back to false
            // while the request was loading.
            if (AllFieldsAreCorrect)
            {
                await CreateAsync();
            }

        }
        catch (Exception ex)
        {
            Logger.LogException(ex);
        }
    }
    #endregion

    /// <summary>
    /// Always collapsed, so the view offers no manual create button.
    /// </summary>
    public Visibility CreateButtonVisibility => Visibility.Collapsed;
}
