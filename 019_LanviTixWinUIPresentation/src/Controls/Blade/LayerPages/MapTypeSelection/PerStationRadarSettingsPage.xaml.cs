/*
 * Code-behind for a blade page that loads its XAML content and exposes the base page's view model
 * under its concrete type.
 */
namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.MapTypeSelection
{
    using CommunityToolkit.Mvvm.ComponentModel;
    using CommunityToolkit.WinUI;
    using Microsoft.UI.Xaml.Media;
    using LanviTix.WinUI.Core.Interfaces;
    using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.MapTypeSelection;
    using TectonicWinUI;

    /// <summary>
    /// Per-station radar display settings page for the map layers blade.
    /// </summary>
    public sealed partial class PerStationRadarSettingsPage : BladePage
    {
        /// <summary>
        /// The cast gives null when PageViewModel is null and throws if it holds any other view
        /// model type.
        /// </summary>
        public PerStationRadarSettingsPageVM ViewModel
            => (PerStationRadarSettingsPageVM)PageViewModel;

        public PerStationRadarSettingsPage()
        {
            // Builds the XAML element tree, so named elements exist only after this call.
            this.InitializeComponent();
        }
    }
}
