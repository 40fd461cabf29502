/*
 * Code-behind for the first registration step page: it loads the XAML layout and exposes the page
 * view model with its step-one type.
 */
using LanviTix.WinUI.Presentation.Controls.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Video.PlayerChatContainer.Pages;

namespace LanviTix.WinUI.Presentation.Controls.Video;

public sealed partial class LiveVideoChatProvisionRegStep1Page
{
    /// <summary>
    /// The explicit cast fails at access time, not construction, if PageViewModel is another type.
    /// </summary>
    public LiveVideoChatProvisionRegStep1PageVM ViewModel =>
        (LiveVideoChatProvisionRegStep1PageVM)PageViewModel;

    public LiveVideoChatProvisionRegStep1Page()
    {
        InitializeComponent();
    }
}
