/*
 * Code-behind for a map object detail page that exposes the base page's view model typed as an
 * AirmetSigmetPageVM.
 */
namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages
{
    /// <summary>
    /// AirmetSigmetPage
    /// </summary>
    public sealed partial class AirmetSigmetPage : global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.MapObjectDetailPage
    {
        /// <summary>
        /// A direct cast, so a view model of any other type throws InvalidCastException, while a
        /// null one yields null.
        /// </summary>
        public AirmetSigmetPageVM ViewModel => (AirmetSigmetPageVM)PageViewModel;

        public AirmetSigmetPage()
        {
            this.InitializeComponent();
        }
    }
}
