/*
 * Detail page that attaches its video player and chat pane to a shared layout and passes the
 * page's activator to its player-chat container once the view model exists.
 */
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages;
using Windows.Foundation;
namespace LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages;
public sealed partial class StormChaserVideoPage : MapObjectDetailPage
{
    public new StormChaserVideoPageVM ViewModel => (StormChaserVideoPageVM)PageViewModel;

    public StormChaserVideoPage()
    {
        InitializeComponent();
        // Must follow InitializeComponent, which assigns the named XAML elements passed here.
        VideoChatBladeLayout.Attach(VideoChatLayout, videoPlayer, ChatPane);
    }
    protected override void OnViewModelCreated()
    {
        base.OnViewModelCreated();
        // Runs on view-model creation, after the base handler, rather than in the constructor.
        playerChatContainer1.PageActivator = PageActivator;
    }
}
