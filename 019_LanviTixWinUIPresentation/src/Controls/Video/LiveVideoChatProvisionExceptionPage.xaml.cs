/*
 * Blade page code-behind, built like its sibling page, that offers the inherited page view model
 * as its exception view model type.
 */
namespace LanviTix.WinUI.Presentation.Controls.Video;

using LanviTix.WinUI.Presentation.Controls.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Video.PlayerChatContainer.Pages;

public sealed partial class LiveVideoChatProvisionExceptionPage : BladePage
{
    public LiveVideoChatProvisionExceptionPageVM ViewModel => (LiveVideoChatProvisionExceptionPageVM)PageViewModel;

    public LiveVideoChatProvisionExceptionPage()
    {
        // Builds the markup-declared elements, so they exist only once this constructor has run.
        this.InitializeComponent();
    }
}
