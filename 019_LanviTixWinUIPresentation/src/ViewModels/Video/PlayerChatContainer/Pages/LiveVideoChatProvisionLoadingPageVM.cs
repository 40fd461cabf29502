/*
 * Routes the provisioning flow from its loading page. On load, it queues a check of the stored
 * MSAL info and goes to registration step 1 if the info is valid, and to the authentication page
 * otherwise. It clears the back stack on either path. It derives from BladePageVM directly, so it
 * has no settings listener, and its load override never calls the base load.
 */
using Acme.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Settings;
namespace LanviTix.WinUI.Presentation.ViewModels.Video.PlayerChatContainer.Pages;

public class LiveVideoChatProvisionLoadingPageVM(ILanviTixLogger logger,
    IClientSettings clientSettings,
    IFrameContainer frameContainer,
    IWinUISyncProvider winUISyncProvider) : Controls.Blade.BladePageVM(frameContainer)
{
    public ILanviTixLogger Logger { get; } = logger;
    public IClientSettings ClientSettings { get; } = clientSettings;
    public IWinUISyncProvider WinUISyncProvider { get; } = winUISyncProvider;

    public override string Title => Languages.Localized.Chat.Provision.WelcomeTitle!;

    public override async Task OnBladePageLoadedAsync()
    {
        // The load returns at once, and routing happens later through the sync provider's queue.
        _ = Task.Run(() =>
        {
            this.WinUISyncProvider.EnqueueAsync(async () =>
            {
                try
                {
                    // Missing MSAL info counts as not valid and leads to authentication.
                    if (this.ClientSettings.UserAcmeMsalInfo?.IsValid == true)
                    {
                        this.FrameContainer.Navigate<Presentation.Controls.Video.LiveVideoChatProvisionRegStep1Page>();
                        this.FrameContainer.ClearBackStack();
                    }
                    else
                    {
                        this.FrameContainer.Navigate<Presentation.Controls.Video.LiveVideoChatProvisionAuthenticationPage>();
                        this.FrameContainer.ClearBackStack();
                    }
                }
                catch (Exception ex)
                {
                    this.Logger.LogException(ex);
                    // The back stack is not cleared on this path, so the loading page stays behind
                    // the exception page.
                    this.FrameContainer.Navigate<Presentation.Controls.Video.LiveVideoChatProvisionExceptionPage>();
                }
            });
        });
    }
}
