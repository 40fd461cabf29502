/*
 * Code-behind for the loading page: it loads the XAML layout on construction and exposes the page
 * view model with its loading-page type.
 */
using LanviTix.WinUI.Presentation.ViewModels.Video.PlayerChatContainer.Pages;
using LanviTix.WinUI.Presentation.Controls.Blade;

namespace LanviTix.WinUI.Presentation.Controls.Video;

public sealed partial class LiveVideoChatProvisionLoadingPage
{
    /// <summary>
    /// The cast throws if PageViewModel holds another type; a null value stays null.
    /// </summary>
    public LiveVideoChatProvisionLoadingPageVM ViewModel =>
        (LiveVideoChatProvisionLoadingPageVM)PageViewModel;

    public LiveVideoChatProvisionLoadingPage()
    {
        InitializeComponent();
    }
}
