/*
 * Code-behind for a page that loads its markup-defined UI and exposes the base page's view model
 * under its concrete type.
 */
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages.V3;

namespace LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages.V3;

public sealed partial class PhotoShareRegStep3ByProfileV3Page : UploadOptionsPage
{
    /// <summary>
    /// The cast runs on each access and throws InvalidCastException if PageViewModel holds another
    /// type.
    /// </summary>
    public PhotoShareRegStep3ByProfileV3PageVM ViewModel => (PhotoShareRegStep3ByProfileV3PageVM)PageViewModel;

    public PhotoShareRegStep3ByProfileV3Page()
    {
        this.InitializeComponent();
    }
}
