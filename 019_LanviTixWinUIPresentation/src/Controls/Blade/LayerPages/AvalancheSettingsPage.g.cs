#pragma warning disable 1591

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages
{
    /// <summary>
    /// AvalancheSettingsPage
    /// </summary>
    public sealed partial class AvalancheSettingsPage : global::LanviTix.WinUI.Presentation.Controls.Blade.BladePage
    {
        /// <summary>
        /// View model for the page.
        /// </summary>
        public global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.AvalancheSettingsPageVM ViewModel
        {
            get
            {
                return (global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.AvalancheSettingsPageVM)this.PageViewModel;
            }
        }
        /// <summary>
        /// AvalancheSettingsPage
        /// </summary>
        public AvalancheSettingsPage()
        {
            this.InitializeComponent();
        }
    }
}

#pragma warning restore 1591
