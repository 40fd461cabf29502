/*
 * Code-behind for an upload options page that exposes the inherited PageViewModel as its specific
 * view model type; the cast throws if another view model type was assigned.
 */
namespace LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages {
    public sealed partial class PhotoShareDeletedProfileMessagePage : global::LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages.UploadOptionsPage {
        /// <summary>
        /// Gets an instance of the CCE strongly typed view model.
        /// </summary>
        public global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages.PhotoShareDeletedProfileMessagePageVM ViewModel => (global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages.PhotoShareDeletedProfileMessagePageVM)this.PageViewModel;
        public PhotoShareDeletedProfileMessagePage()
        {
            // Loads the page's XAML markup and connects its named elements, so it must run before
            // any code uses them.
            this.InitializeComponent();
        }
    }
}
