namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;

using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;

/// <summary>
/// Page for lightning settings.
/// </summary>
public sealed partial class LightningSettingsPage : BladePage {
    /// <summary>
    /// View model of the page.
    /// </summary>
    public LightningSettingsPageVM ViewModel => (LightningSettingsPageVM)PageViewModel;

    /// <summary>
    /// Create instance of <see cref="LightningSettingsPage"/>.
    /// </summary>
    public LightningSettingsPage() => this.InitializeComponent();
}
