/*
 * Models the provisioning error page. It adds only a localized unavailable-status title and keeps
 * the base settings listener, so a sign-in change sends the flow back to loading.
 */
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Settings;
namespace LanviTix.WinUI.Presentation.ViewModels.Video.PlayerChatContainer.Pages;

public class LiveVideoChatProvisionExceptionPageVM(ILanviTixLogger logger,
    IClientSettings clientSettings,
    IFrameContainer frameContainer,
    IWinUISyncProvider winUISyncProvider) : LiveVideoChatProvisionBasePageVM(logger,
        clientSettings,
        frameContainer,
        winUISyncProvider)
{
    public override string Title => Languages.Localized.Chat.Livevideochat.StatusUnavailable!;
}
