/*
 * A page derived from MapObjectDetailPage that loads its XAML and exposes the base class's page
 * view model under the narrower PerStationMapObjectPageVM type.
 */
namespace LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages
{
    public sealed partial class PerStationMapObjectPage : global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.MapObjectDetailPage
    {

        /// <summary>
        /// Access the view model for the Page.
        /// </summary>
        public new global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages.PerStationMapObjectPageVM ViewModel
        {
            // An explicit cast, so a null view model stays null, but any view model of another
            // type throws InvalidCastException on access.
            get => (global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages.PerStationMapObjectPageVM)base.PageViewModel;
        }

        public PerStationMapObjectPage()
        {
            // Loads the page's XAML markup.
            this.InitializeComponent();
        }
    }
}
