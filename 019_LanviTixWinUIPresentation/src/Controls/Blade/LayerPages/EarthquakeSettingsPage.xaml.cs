/*
 * Blade page code-behind that loads its XAML and exposes the inherited page view model under its
 * specific type.
 */
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;

public sealed partial class EarthquakeSettingsPage : BladePage
{
    /// <summary>
    /// A direct cast, so this throws if PageViewModel holds any other type.
    /// </summary>
    public EarthquakeSettingsPageVM ViewModel
        => (EarthquakeSettingsPageVM)this.PageViewModel;

    public EarthquakeSettingsPage()
    {
        this.InitializeComponent();
    }
}
