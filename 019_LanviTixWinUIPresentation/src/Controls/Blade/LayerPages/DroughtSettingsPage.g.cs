#pragma warning disable 1591

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages
{
    /// <summary>
    /// DroughtSettingsPage
    /// </summary>
    public sealed partial class DroughtSettingsPage : global::LanviTix.WinUI.Presentation.Controls.Blade.BladePage
    {
        public global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.DroughtSettingsPageVM ViewModel
        {
            get
            {
                return (global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.DroughtSettingsPageVM)this.PageViewModel;
            }
        }

        /// <summary>
        /// DroughtSettingsPage
        /// </summary>
        public DroughtSettingsPage()
        {
            this.InitializeComponent();
        }
    }
}

#pragma warning restore 1591
