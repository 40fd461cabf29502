/*
 * An upload options page whose view model, created by CreateVM, is an UploadPictureFinishedPageVM.
 */
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages
{
    public abstract class UploadPictureFinishedPageWithVM : UploadOptionsPage<UploadPictureFinishedPageVM>
    {
    }
}
