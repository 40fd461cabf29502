namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages
{
    public sealed partial class SatelliteImagerySettingsPage : global::LanviTix.WinUI.Presentation.Controls.Blade.BladePage
    {
        public global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.SatelliteImagerySettingsPageVM ViewModel
        {
            get => (global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.SatelliteImagerySettingsPageVM) PageViewModel;
        }

        public SatelliteImagerySettingsPage() => this.InitializeComponent();
    }
}
