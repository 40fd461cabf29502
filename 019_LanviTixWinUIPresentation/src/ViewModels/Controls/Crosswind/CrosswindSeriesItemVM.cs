/*
 * Holds display-ready values for one crosswind series entry: preformatted time and speed text plus
 * a brush showing its risk.
 */
using Microsoft.UI.Xaml.Media;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Crosswind
{
    public sealed class CrosswindSeriesItemVM
    {
        public required string TimeText { get; init; }   // "17:26Z"
        public required string SpeedText { get; init; }  // "11 kt"
        public required Brush RiskBrush { get; init; }
    }
}
