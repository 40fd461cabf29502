/*
 * Code-behind for a XAML control whose rectangle is tinted from one color.
 */
using Acme.Core;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Windows.UI;

namespace TectonicWinUI.UIElements;

public sealed partial class SpecialStatementIcon : UserControl
{
    public SpecialStatementIcon()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// The fill keeps the RGB but uses alpha 32 of 255, giving a faint interior under a stroke that
    /// keeps the given color, alpha included.
    /// </summary>
    public void SetIconColor(Windows.UI.Color fillColor)
    {
        this.Rectangle.Fill = new SolidColorBrush(Color.FromArgb((byte)32, fillColor.R, fillColor.G, fillColor.B));
        this.Rectangle.Stroke = new SolidColorBrush(fillColor);
    }
}
