/*
 * Default share options page, built from markup, with PageViewModel cast to
 * ShareOptionsDefaultPageVM for bindings.
 */
namespace LanviTix.WinUI.Presentation.Controls.Blade.ShareOptionsPages;

public sealed partial class ShareOptionsDefaultPage : BladePage
{
    public ShareOptionsDefaultPage()
    {
        InitializeComponent();
    }

    public ViewModels.Controls.Blade.ShareOptionsPages.ShareOptionsDefaultPageVM ViewModel => (ViewModels.Controls.Blade.ShareOptionsPages.ShareOptionsDefaultPageVM)PageViewModel;
}
