/*
 * Builds a secondary mini map from the view model's settings when the page loads, then sets its
 * zoom once the map itself has loaded.
 */
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;

public sealed partial class SpcOutlookPage : BladePage
{
    /// <summary>
    /// The direct cast throws if PageViewModel holds a different view model type.
    /// </summary>
    public SpcOutlookPageVM ViewModel => (SpcOutlookPageVM)PageViewModel;

    // ── Constructor ──────────────────────────────────────────────────────────

    public SpcOutlookPage()
    {
        InitializeComponent();
        Loaded += SpcOutlookPage_Loaded;
    }

    // ─────────────────────────────────────────────────────────────────────────
    // Mini map
    // ─────────────────────────────────────────────────────────────────────────
    private void SpcOutlookPage_Loaded(object sender, RoutedEventArgs e)
    {
        InitializeMiniMap();
    }

    private void InitializeMiniMap()
    {
        var map = new TectonicWinUI.Map(ViewModel.MiniMapTectonicSettings, null, false)
        {
            ILogger = ViewModel?.Logger,
            IsPrimaryMap = false,
        };
        // The map appears only after it is added to the grid.
        MiniMapGrid.Children.Add(map);

        // Zoom is set in the map's own Loaded handler, after it has entered the visual tree.
        map.Loaded += (_, _) =>
        {
            map.Zoom = 2.5f;
        };
    }
}
