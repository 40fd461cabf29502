/*
 * Code-behind for an upload options page that exposes its base view model with a specific type.
 */
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages;

public sealed partial class PhotoShareLoadingPage : UploadOptionsPage
{
    /// <summary>
    /// Hard cast that throws InvalidCastException if PageViewModel holds another view model type.
    /// </summary>
    public PhotoShareLoadingPageVM ViewModel => (PhotoShareLoadingPageVM)PageViewModel;

    public PhotoShareLoadingPage()
    {
        this.InitializeComponent();
    }

}
