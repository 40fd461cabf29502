/*
 * Builds the wind settings page from its markup and exposes its page view model typed as
 * WindSettingsPageVM.
 */
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;

public sealed partial class WindSettingsPage : BladePage
{
    public WindSettingsPageVM ViewModel => (WindSettingsPageVM)this.PageViewModel;

    public WindSettingsPage()
    {
        this.InitializeComponent();
    }
}
