namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages
{
    public sealed partial class TemperatureSettingsPage : global::LanviTix.WinUI.Presentation.Controls.Blade.BladePage
    {
        public TemperatureSettingsPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets the ViewModel property
        /// </summary>
        public LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.TemperatureSettingsPageVM ViewModel => (LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.TemperatureSettingsPageVM)this.PageViewModel;
    }
}
