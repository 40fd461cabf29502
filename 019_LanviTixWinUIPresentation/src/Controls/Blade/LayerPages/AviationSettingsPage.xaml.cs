/*
 * A blade page whose constructor loads its XAML markup and whose typed ViewModel property is the
 * base page's view model cast to AviationSettingsPageVM.
 */
namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages
{
    public sealed partial class AviationSettingsPage : global::LanviTix.WinUI.Presentation.Controls.Blade.BladePage
    {
        /// <summary>
        /// A direct cast gives null when no view model is set, but throws if the base holds another
        /// type.
        /// </summary>
        public global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.AviationSettingsPageVM? ViewModel => ((global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.AviationSettingsPageVM?)base.PageViewModel);
        /// <summary>
        /// AviationSettingsPage
        /// </summary>
        public AviationSettingsPage()
        {
            this.InitializeComponent();
        }
    }
}
