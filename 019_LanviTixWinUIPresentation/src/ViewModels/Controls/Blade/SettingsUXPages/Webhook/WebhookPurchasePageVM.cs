/*
 * A view model for the webhook purchase step, offering navigation to the premium purchase page or
 * the restore-purchases page. When the page loads and the license service reports an active
 * premium subscription, the continue button is disabled. After a two-second delay off the UI
 * thread, the frame is then moved to the loading page through the UI dispatcher queue.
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

public partial class WebhookPurchasePageVM : WebhookWelcomeSubPage
{
    #region Constructor

    public WebhookPurchasePageVM(
        Mod_PageNavigation.IFrameContainer frameContainer, 
        IWinUISyncProvider winUISyncProvider, 
        IWebhookManager webhookManager, 
        IIdentityServices identityServices) : base(frameContainer, webhookManager)
    {
        this.WinUISyncProvider = winUISyncProvider;
        this.IdentityServices = identityServices;
        // Enabled by default; only the premium check on load turns it off.
        this.IsContinueButtonEnabled = true;
    }
    #endregion

    /// <summary>
    /// Returns a completed task at once, so the load does not wait for the delayed redirect.
    /// </summary>
    public override Task OnBladePageLoadedAsync()
    {

        // Check if user IsPremiumSubcriptionActive, if so, go to loading page.
        if (IdentityServices.LicenseService.IsPremiumSubcriptionActive)
        {
            IsContinueButtonEnabled = false;
            // Task.Run keeps the 2000 ms delay off the UI thread, and EnqueueAsync brings the
            // navigation back onto the UI dispatcher queue, since WinUI objects must be touched on
            // their own thread.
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

    public override string Title => LanviTix.Languages.Localized.Presentation.Webhookpurchasepage.WebhookText;

    private bool isContinueButtonEnabled;

    /// <summary>
    /// Invoked to set this property to false so that it is difficult for user to instantly be redirected to purchase page.
    /// </summary>
    public bool IsContinueButtonEnabled
    {
        get => isContinueButtonEnabled;
        set => this.RaiseAndSetIfChanged(ref isContinueButtonEnabled, value);
    }

    [RelayCommand]
    public void Continue()
    {
        // Throws with an empty message if the frame container is null, before any navigation is
        // attempted.
        ExceptionEmitterHelper.ThrowWhenNull(FrameContainer, "");
        FrameContainer.Navigate<PremiumPurchasePage>();
    }


    public IIdentityServices IdentityServices { get; }

    [RelayCommand]
    public async Task GotoRestorePurchasesPageAsync()
    {
        FrameContainer.Navigate<RestorePurchasesPage>();
    }
    #region Service
    public IWinUISyncProvider WinUISyncProvider { get; }
    #endregion

}
