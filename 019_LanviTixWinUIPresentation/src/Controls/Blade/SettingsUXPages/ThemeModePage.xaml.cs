using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;

/// <summary>
/// The page for choosing the theme mode.
/// </summary>
public sealed partial class ThemeModePage : BladePage
{
    /// <summary>
    /// Hides the base property so the XAML's x:Bind reaches ThemeModePageVM members; throws
    /// InvalidCastException for any other view model.
    /// </summary>
    public new ThemeModePageVM ViewModel => (ThemeModePageVM)PageViewModel;

    /// <summary>
    /// Initializes a new instance of the <see cref="ThemeModePage"/> class.
    /// </summary>
    public ThemeModePage()
    {
        this.InitializeComponent();
    }
}
