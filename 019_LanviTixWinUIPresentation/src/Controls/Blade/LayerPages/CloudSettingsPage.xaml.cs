/*
 * Code-behind for the cloud settings blade page. ViewModel casts PageViewModel and throws if the
 * page holds another view model type.
 */
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;

public sealed partial class CloudSettingsPage : BladePage
{
    public CloudSettingsPageVM ViewModel => (CloudSettingsPageVM)this.PageViewModel;

    public CloudSettingsPage()
    {
        this.InitializeComponent();
    }
}
