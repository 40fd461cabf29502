using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;

/// <summary>
/// Blade page showing the details, settings and status of one plugin.
/// </summary>
public sealed partial class PluginDetailPage : BladePage
{
    /// <summary>
    /// Throws InvalidCastException unless the page is given a PluginDetailPageVM; every x:Bind in
    /// the markup reads through this property.
    /// </summary>
    public PluginDetailPageVM ViewModel => (PluginDetailPageVM)PageViewModel;
    public PluginDetailPage()
    {
        InitializeComponent();
    }
}
