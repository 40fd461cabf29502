/*
 * A blade page whose constructor loads its XAML-defined UI and which exposes the base page's
 * PageViewModel as a typed attribution view model.
 */
namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages
{
    /// <summary>
    /// AttributionWebPage.
    /// </summary>
    public sealed partial class AttributionWebPage : global::LanviTix.WinUI.Presentation.Controls.Blade.BladePage
    {
        public global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.AttributionWebPageVM ViewModel
        {
            get
            {
                // Throws InvalidCastException if PageViewModel holds another type; a null
                // PageViewModel yields null.
                return (global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.AttributionWebPageVM)PageViewModel;

            }
        }

        /// <summary>
        /// AttributionWebPage
        /// </summary>
        public AttributionWebPage()
        {
            // Builds the markup's elements, so named elements are unusable before this call.
            this.InitializeComponent();
        }
    }
}
