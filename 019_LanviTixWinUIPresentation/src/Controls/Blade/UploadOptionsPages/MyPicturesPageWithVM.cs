/*
 * An upload options page whose CreateVM builds a MyPicturesPageVM and which inherits the
 * photo-sharing properties.
 */
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages
{
    public abstract class MyPicturesPageWithVM : UploadOptionsPage<MyPicturesPageVM>
    {

    }
}
