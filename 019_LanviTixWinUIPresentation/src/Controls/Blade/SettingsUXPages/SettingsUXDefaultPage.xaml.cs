using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;

/// <summary>First page of the settings section: the list of settings pages and the app's own options.</summary>
public sealed partial class SettingsUXDefaultPage : BladePage
{
    public SettingsUXDefaultPageVM ViewModel => (SettingsUXDefaultPageVM)PageViewModel!;

    public SettingsUXDefaultPage() => InitializeComponent();
}
