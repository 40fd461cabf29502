/*
 * Blade upload page that loads its XAML layout and exposes the inherited page view model as its
 * own type.
 */
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages;

public sealed partial class UploadPicturePage : UploadOptionsPage
{
    /// <summary>
    /// The cast throws if PageViewModel holds another type, and a null passes through as null.
    /// </summary>
    public UploadPicturePageVM ViewModel =>
        (UploadPicturePageVM)PageViewModel;

    public UploadPicturePage()
    {
        this.InitializeComponent();
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
    }
}
