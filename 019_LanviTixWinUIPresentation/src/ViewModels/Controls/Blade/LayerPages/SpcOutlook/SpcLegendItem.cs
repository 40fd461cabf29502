using Microsoft.UI.Xaml.Media;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.SpcOutlook;

/// <summary>
/// Text/Color pair
/// </summary>
public class SpcLegendItem
{
    /// <summary>
    /// Display text
    /// </summary>
    public string Text { get; set; }
    /// <summary>
    /// Color box color
    /// </summary>
    public Brush Brush { get; set; }
}
