/*
 * Code-behind for the radar forecast settings blade page. ViewModel casts the base PageViewModel,
 * so a view model of another type makes it throw.
 */
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;

public sealed partial class RadarForecastSettingsPage : BladePage
{
    public RadarForecastSettingsPageVM ViewModel => (RadarForecastSettingsPageVM)this.PageViewModel;

    public RadarForecastSettingsPage()
    {
        this.InitializeComponent();
    }
}
