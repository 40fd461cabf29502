/*
 * Page that surfaces its base page's view model under the concrete view model type that this
 * step's code and markup use.
 */
namespace LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages
{
    /// <summary>
    /// PhotoShareRegStep2Page
    /// </summary>
    public sealed partial class PhotoShareRegStep2Page : global::LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages.UploadOptionsPage
    {
        /// <summary>
        /// ViewModel
        /// </summary>
        public global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages.PhotoShareRegStep2PageVM ViewModel
        {
            // The direct cast throws InvalidCastException if PageViewModel holds another type; a
            // null PageViewModel yields null.
            get => (global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages.PhotoShareRegStep2PageVM)this.PageViewModel;
        }

        /// <summary>
        /// PhotoShareRegStep2Page
        /// </summary>
        public PhotoShareRegStep2Page()
        {
            // Loads the page's XAML markup, which must happen before any named element is used.
            this.InitializeComponent();
        }
    }
}
