/*
 * When the loading page appears, picks the webhook page to show next and navigates to it, calling
 * PopBackStack after each navigation. The checks run in order inside work queued through
 * WinUISyncProvider from a thread-pool task. The welcome page comes first if it hasn't been shown
 * and sign-in, premium licence or an enabled profile is missing. After that come sign-in,
 * purchase, the main webhook page or provisioning. An exception inside the queued work is logged
 * and leads to the error page.
 */
using Acme.Core;
using LanviTix.WinUI.Common.Interfaces.Services;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.Webhook;
using Microsoft.UI.Dispatching;
using Microsoft.Xaml.Interactivity;
using System;
using System.Threading.Tasks;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.Webhook;

public class WebhookLoadingPageVM : BladePageVM
{
    public ILanviTixLogger Logger { get; }
    public IStringResourceObtainer StringResourceObtainer { get; }
    public IClientSettings ClientSettings { get; }
    public IWinUISyncProvider WinUISyncProvider { get; }
    public IWebhookManager WebhookManager { get; }
    public IIdentityServices IdentityServices { get; }

    public WebhookLoadingPageVM(ILanviTixLogger logger,
                                IStringResourceObtainer stringResourceObtainer,
                                IClientSettings clientSettings,
                                IFrameContainer frameContainer,
                                IWinUISyncProvider winUISyncProvider,
                                IWebhookManager webhookManager,
                                IIdentityServices identityServices)
                                : base(frameContainer)
    {
        this.Logger = logger;
        this.StringResourceObtainer = stringResourceObtainer;
        this.ClientSettings = clientSettings;
        this.WinUISyncProvider = winUISyncProvider;

        // Only these two dependencies go through ThrowWhenNull; the logger, settings and sync
        // provider are stored as given.
        webhookManager.ThrowWhenNull();
        identityServices.ThrowWhenNull();
        this.WebhookManager = webhookManager;
        this.IdentityServices = identityServices;
    }

    /// <summary>
    /// Nothing here is awaited, so the returned task completes before the routing has run.
    /// </summary>
    public override async Task OnBladePageLoadedAsync()
    {
        try
        {
            // The work is queued with DispatcherQueuePriority.Normal. Neither the Task.Run task
            // nor the queued task is awaited.
            _ = Task.Run(() =>
            {
                this.WinUISyncProvider.EnqueueAsync(async () =>
                {
                    try
                    {
                        // The welcome page wins only while IsWelcomePageShowed is false and at
                        // least one prerequisite fails; a missing UserAcmeMsalInfo counts as
                        // failed. Because || short-circuits, HasProfileEnabledAsync is awaited
                        // only when sign-in and licence pass. For example, a signed-in premium
                        // user with no enabled profile who hasn't seen the welcome page lands
                        // there.
                        if (this.WebhookManager.IsWelcomePageShowed == false &&
                            (this.ClientSettings == null ||
                             this.ClientSettings.UserAcmeMsalInfo?.IsValid != true ||
                              this.IdentityServices.LicenseService.IsPremiumSubcriptionActive == false ||
                              await this.WebhookManager.HasProfileEnabledAsync() == false))
                        {
                            this.FrameContainer.Navigate<WebhookWelcomePage>();
                            this.FrameContainer.PopBackStack();
                        }
                        else if (this.ClientSettings == null ||
                                this.ClientSettings.UserAcmeMsalInfo?.IsValid != true)
                        {
                            this.FrameContainer.Navigate<WebhookSignInPage>();
                            this.FrameContainer.PopBackStack();
                        }
                        else if (this.IdentityServices.LicenseService.IsPremiumSubcriptionActive == false)
                        {
                            this.FrameContainer.Navigate<WebhookPurchasePage>();
                            this.FrameContainer.PopBackStack();
                        }
                        else if (await this.WebhookManager.HasProfileEnabledAsync() == true)
                        {
                            // Called before opening WebhookPage.
                            this.WebhookManager.TryReleaseMainWebhook();

                            this.FrameContainer.Navigate<WebhookPage>();
                            this.FrameContainer.PopBackStack();
                        }
                        else
                        {
                            this.FrameContainer.Navigate<WebhookProvisionPage>();
                            this.FrameContainer.PopBackStack();
                        }
                    }
                    catch (Exception ex)
                    {
                        this.Logger.LogException(ex);

                        this.FrameContainer.Navigate<WebhookExceptionPage>();
                        this.FrameContainer.PopBackStack();
                    }

                }, DispatcherQueuePriority.Normal);
            });
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// "Webhook Loading" is used when the obtainer is missing or the lookup returns null.
    /// </summary>
    public override string Title =>
        this.StringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault("WebhookLoadingPage", "WebhookLoading", "Webhook Loading")
        ?? "Webhook Loading";
}
