using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;

/// <summary>
///     Represents the Live Video Chat Service Tester blade page.
/// </summary>
public sealed partial class LiveVideoChatServiceTesterPage : BladePage
{
    public LiveVideoChatServiceTesterPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Typed view of PageViewModel for the x:Bind paths; the cast throws if another view model type
    /// is assigned.
    /// </summary>
    public LiveVideoChatServiceTesterPageVM ViewModel => (LiveVideoChatServiceTesterPageVM)PageViewModel;
}
