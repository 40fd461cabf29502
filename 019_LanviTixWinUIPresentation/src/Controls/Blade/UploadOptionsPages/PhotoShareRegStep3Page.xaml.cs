/*
 * Code-behind page, derived from UploadOptionsPage, that builds its XAML layout when constructed
 * and exposes the inherited PageViewModel as a PhotoShareRegStep3PageVM.
 */
namespace LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages
{
    /// <summary>
    /// PhotoShareRegStep3Page
    /// </summary>
    public sealed partial class PhotoShareRegStep3Page : global::LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages.UploadOptionsPage
    {
        /// <summary>
        /// ViewModel property.
        /// </summary>
        public global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages.PhotoShareRegStep3PageVM ViewModel
        {
            // A null PageViewModel returns null, while a non-null value of any other type throws
            // InvalidCastException.
            get => (global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages.PhotoShareRegStep3PageVM)PageViewModel;
        }

        /// <summary>
        /// PhotoShareRegStep3Page
        /// </summary>
        public PhotoShareRegStep3Page()
        {
            // Creates the controls declared in the page's XAML, so it must run before any of them
            // are accessed.
            this.InitializeComponent();
        }
    }
}
