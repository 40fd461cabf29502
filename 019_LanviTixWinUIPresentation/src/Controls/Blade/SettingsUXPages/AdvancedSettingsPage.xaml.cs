/*
 * Code-behind for a blade settings page that builds its XAML content and exposes the inherited
 * page view model as its advanced-settings view model type.
 */
namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;
#nullable enable
public sealed partial class AdvancedSettingsPage : global::LanviTix.WinUI.Presentation.Controls.Blade.BladePage
{
    /// <summary>
    /// AdvancedSettingsPage Constructor
    /// </summary>
    public AdvancedSettingsPage()
    {
        this.InitializeComponent();
    }

    public LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.AdvancedSettingsPageVM ViewModel 
    {
        // A direct cast returns null if PageViewModel is null, and throws InvalidCastException if
        // it holds any other type.
        get => (LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.AdvancedSettingsPageVM)this.PageViewModel;
    }
}
