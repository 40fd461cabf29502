/*
 * Blade page code-behind that loads its XAML and exposes the inherited view model under its
 * specific type.
 */
namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;

public sealed partial class WildfireSettingsPage : BladePage
{
    public WildfireSettingsPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Hard cast: a view model of another type throws InvalidCastException, while null stays null.
    /// </summary>
    public WildfireSettingsPageVM ViewModel => (WildfireSettingsPageVM)this.PageViewModel;
}
