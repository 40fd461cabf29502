namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.MapTypeSelection
{
    public sealed partial class TempMapSettingsPage : global::LanviTix.WinUI.Presentation.Controls.Blade.BladePage
    {
        public global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.MapTypeSelection.TempMapSettingsPageVM ViewModel
        {
            get
            {
                return (global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.MapTypeSelection.TempMapSettingsPageVM)this.PageViewModel;
            }
        }
        
        public TempMapSettingsPage()
        {
            this.InitializeComponent();
        }
    }
}
