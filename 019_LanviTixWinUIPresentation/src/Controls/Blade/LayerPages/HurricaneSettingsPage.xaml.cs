/*
 * Code-behind for the hurricane settings blade page. ViewModel casts PageViewModel, and
 * ListVisibility turns the list state into a Visibility. Every state other than Shown collapses
 * the list.
 */
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;

public sealed partial class HurricaneSettingsPage : BladePage
{
    public HurricaneSettingsPageVM ViewModel => (HurricaneSettingsPageVM)this.PageViewModel;

    public HurricaneSettingsPage()
    {
        this.InitializeComponent();
    }

    /// <summary>Shows the historical storm list once it is loaded.</summary>
    public Visibility ListVisibility(HistoricalHurricaneListState state) => state == HistoricalHurricaneListState.Shown ? Visibility.Visible : Visibility.Collapsed;
}
