/*
 * Code-behind for the satellite settings blade page. ViewModel casts PageViewModel and throws if
 * another view model type is set.
 */
using LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;

public sealed partial class SatelliteSettingsPage : BladePage
{
    public SatelliteSettingsPageVM ViewModel => (SatelliteSettingsPageVM)this.PageViewModel;

    public SatelliteSettingsPage()
    {
        this.InitializeComponent();
    }
}
