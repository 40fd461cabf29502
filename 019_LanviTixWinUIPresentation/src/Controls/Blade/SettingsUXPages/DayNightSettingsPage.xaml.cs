namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;

using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

using WinUI;

/// <summary>
///   A dedicated settings blade page for configuring the day/night cycle map
///   styles. Provides map style pickers for day and night, time pickers for
///   configuring when each period starts, and a status display.
/// </summary>
public sealed partial class DayNightSettingsPage : BladePage
{
    /// <summary>
    /// Hides the base property with a typed one so x:Bind can reach the day/night members; the cast
    /// throws if another view model is assigned.
    /// </summary>
    public new DayNightSettingsPageVM ViewModel
        => (DayNightSettingsPageVM)PageViewModel;

    /// <summary>
    /// Sets up the x:Bind bindings.
    /// </summary>
    public DayNightSettingsPage() => InitializeComponent();
}
