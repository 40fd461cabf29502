/*
 * Code-behind for an upload-options page that loads its XAML content when constructed and exposes
 * the base page's view model as a concrete type.
 */
namespace LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages.V3
{
    /// <summary>
    /// PhotoShareRegInprogressStepV3Page
    /// </summary>
    public sealed partial class PhotoShareRegInprogressStepV3Page : 
        global::LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages.UploadOptionsPage
    {
        /// <summary>
        /// Casts on every read; a null view model yields null, and any other type throws
        /// InvalidCastException.
        /// </summary>
        public global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages.V3.PhotoShareRegInprogressStepV3PageVM ViewModel => (global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages.V3.PhotoShareRegInprogressStepV3PageVM)this.PageViewModel;

        /// <summary>
        /// PhotoShareRegInprogressStepV3Page
        /// </summary>
        public PhotoShareRegInprogressStepV3Page()
        {
            // Named elements from the markup are unset until this runs.
            this.InitializeComponent();
        }
    }
}
