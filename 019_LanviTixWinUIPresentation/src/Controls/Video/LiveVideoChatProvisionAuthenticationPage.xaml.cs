/*
 * Blade page code-behind that loads its markup and exposes the inherited page view model under its
 * concrete view model type.
 */
namespace LanviTix.WinUI.Presentation.Controls.Video;

using LanviTix.WinUI.Presentation.Controls.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Video.PlayerChatContainer.Pages;

public sealed partial class LiveVideoChatProvisionAuthenticationPage : BladePage
{
    /// <summary>
    /// A direct cast, so a null PageViewModel yields null, but a view model of another type throws
    /// InvalidCastException.
    /// </summary>
    public LiveVideoChatProvisionAuthenticationPageVM ViewModel => (LiveVideoChatProvisionAuthenticationPageVM)PageViewModel;

    public LiveVideoChatProvisionAuthenticationPage()
    {
        this.InitializeComponent();
    }
}
