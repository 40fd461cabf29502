/*
 * A view model for the webhook sign-in step, offering a command that opens the account page. On
 * load, if the stored MSAL user info is present and valid, the get-start button is disabled. Two
 * seconds later, on a background task, navigation to the loading page is queued on the UI
 * dispatcher. Missing client settings or user info count as not signed in.
 */
using Acme.Core;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.WinUI.Hack;
using Microsoft.UI.Dispatching;
using Mod_PageNavigation = LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Common.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.Webhook;
using ReactiveUI;
using System.Runtime.CompilerServices;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.Webhook;

public partial class WebhookSignInPageVM : WebhookWelcomeSubPage
{
    public WebhookSignInPageVM(IClientSettings clientSettings, 
        Mod_PageNavigation.IFrameContainer frameContainer, 
        IWinUISyncProvider winUISyncProvider, 
        IWebhookManager webhookManager) : base(frameContainer, webhookManager)
    {
        ClientSettings = clientSettings;
        WinUISyncProvider = winUISyncProvider;
        // Enabled by default; only the signed-in check on load turns it off.
        IsGetStartButtonEnabled = true;
    }

    /// <summary>
    /// Returns immediately, and the redirect runs later, independently of the page load.
    /// </summary>
    public override Task OnBladePageLoadedAsync()
    {

        // Check if already signed in, go to Loading page.
        if (ClientSettings?.UserAcmeMsalInfo?.IsValid ?? false)
        {
            IsGetStartButtonEnabled = false;
            // The delay runs on the thread pool for 2000 ms, and the frame change is then queued
            // on the UI dispatcher at normal priority.
            _ = Task.Run(async () =>
            {
                await Task.Delay(2000);

                await WinUISyncProvider.Queue.EnqueueAsync(() =>
                {

                    FrameContainer.Navigate<WebhookLoadingPage>();
                    FrameContainer.PopBackStack();


                }, DispatcherQueuePriority.Normal);
            });
            
        }
        return Task.CompletedTask;


    }
    #region Service
    public IClientSettings ClientSettings { get; }
    public IWinUISyncProvider WinUISyncProvider { get; }
    #endregion

    public override string Title => LanviTix.Languages.Localized.Presentation.WebhooksignInpage.WebhookText;

    #region GotoLanviTixAccountPage command
    [RelayCommand]
    public void GotoLanviTixAccountPage()
    {
        // Throws with an empty message if the frame container is null, before navigating.
        ExceptionEmitterHelper.ThrowWhenNull(FrameContainer, "");
        FrameContainer.Navigate<LanviTixAccountPage>();
    }
    #endregion

    #region Start Button implementation and click go to Account Page

    private bool isGetStartButtonEnabled;

    /// <summary>
    /// Invoked to set this property to false so that it is difficult for user to instantly be redirected to account page.
    /// </summary>
    public bool IsGetStartButtonEnabled
    {
        get => isGetStartButtonEnabled;
        set => this.RaiseAndSetIfChanged(ref isGetStartButtonEnabled, value);
    }
    #endregion
}
