/*
 * Builds the weather outlook settings page from its markup and exposes its page view model as
 * WeatherOutlookSettingsPageVM for bindings.
 */
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;

public sealed partial class WeatherOutlookSettingsPage : BladePage
{
    public WeatherOutlookSettingsPageVM ViewModel => (WeatherOutlookSettingsPageVM)this.PageViewModel;

    public WeatherOutlookSettingsPage()
    {
        this.InitializeComponent();
    }
}
