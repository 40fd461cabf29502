/*
 * Drives the webhook settings welcome flow through a flag shared on IWebhookManager. The welcome
 * page marks the welcome as shown, then, on the UI sync queue, navigates to the loading page and
 * pops the back stack. Sub pages subscribe to the frame's going-back event when constructed and
 * clear the flag when that event fires. Navigating away from a sub page drops its subscription.
 */
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.WinUI.Hack;
using LanviTix.WinUI.Common.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.Webhook;
using System.Threading.Tasks;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.Webhook
{
    public partial class WebhookWelcomePageVM : BladePageVM
    {
        public IWebhookManager WebhookManager { get; }

        public IWinUISyncProvider WinUISyncProvider { get; }

        public WebhookWelcomePageVM(IFrameContainer frameContainer, IWinUISyncProvider winUISyncProvider, IWebhookManager webhookManager) : base(frameContainer)
        {
            WinUISyncProvider = winUISyncProvider;
            WebhookManager = webhookManager;
        }

        public override string Title { get { return "Notification Webhook"; } }

        [RelayCommand]
        public async Task CreateWebhookAsync()
        {
            // Set before the navigation is queued, so the flag is already true when the loading
            // page is reached.
            WebhookManager.IsWelcomePageShowed = true;

            // The navigation and the back-stack pop are queued as one unit, so they run in that
            // order on the sync provider's queue.
            await WinUISyncProvider.Queue.EnqueueAsync(() =>
            {
                FrameContainer.Navigate<WebhookLoadingPage>();
                FrameContainer.PopBackStack();
            });
        }
    }

    public abstract partial class WebhookWelcomeSubPage : BladePageVM
    {
        public IWebhookManager WebhookManager { get; }

        public WebhookWelcomeSubPage(IFrameContainer frameContainer, IWebhookManager webhookManager) : base(frameContainer)
        {
            WebhookManager = webhookManager;
            // The frame container keeps calling this handler until one of the two unsubscribe
            // paths below runs.
            FrameContainer.GoingBackEvent += FrameContainer_GoingBackEvent;
        }

        public void FrameContainer_GoingBackEvent(object? sender, System.EventArgs e)
        {
            // Unsubscribing first means the flag is reset once per subscription, even if the event
            // fires again.
            FrameContainer.GoingBackEvent -= FrameContainer_GoingBackEvent;
            WebhookManager.IsWelcomePageShowed = false;
        }

        public override void OnNavigatingFrom()
        {
            // Dropping the handler here stops a later back navigation from another page from
            // clearing the flag through this instance.
            FrameContainer.GoingBackEvent -= FrameContainer_GoingBackEvent;
        }
    }
}
