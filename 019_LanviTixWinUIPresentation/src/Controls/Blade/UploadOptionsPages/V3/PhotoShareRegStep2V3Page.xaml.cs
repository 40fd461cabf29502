using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages.V3;
using Windows.Foundation;
using Windows.Foundation.Collections;

namespace LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages.V3
{
    /// <summary>
    /// Photo share terms of service and legal age confirmation page.
    /// </summary>
    public sealed partial class PhotoShareRegStep2V3Page : UploadOptionsPage
    {
        /// <summary>
        /// PageViewModel must hold a PhotoShareRegStep2V3PageVM; any other type makes this cast
        /// throw InvalidCastException.
        /// </summary>
        public new PhotoShareRegStep2V3PageVM ViewModel
            => (PhotoShareRegStep2V3PageVM)PageViewModel;

        public PhotoShareRegStep2V3Page()
        {
            // Builds the XAML tree, including the x:Bind connections to ViewModel; those bindings
            // need PageViewModel set before they update.
            InitializeComponent();
        }
    }
}
