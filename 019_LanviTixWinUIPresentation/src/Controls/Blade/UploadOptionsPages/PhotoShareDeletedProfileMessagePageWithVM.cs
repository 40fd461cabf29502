/*
 * An upload options page whose view model type is PhotoShareDeletedProfileMessagePageVM,
 * inheriting the photo-sharing dependency properties.
 */
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages
{
    public abstract class PhotoShareDeletedProfileMessagePageWithVM : UploadOptionsPage<PhotoShareDeletedProfileMessagePageVM>
    {
    }
}
