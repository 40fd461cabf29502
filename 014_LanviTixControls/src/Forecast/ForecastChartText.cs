using Microsoft.UI.Xaml.Media;

namespace LanviTix.Controls.Forecast;

/// <summary>
/// Positions reusable <see cref="Microsoft.UI.Xaml.Controls.TextBlock"/> labels on the overlay
/// canvas.
/// </summary>
internal static class ForecastChartText
{
    /// <summary>
    /// The ui font used for all chart labels.
    /// </summary>
    public static readonly FontFamily LabelFont = new("Segoe UI");

    /// <summary>
    /// A label; <paramref name="AnchorX"/> and <paramref name="AnchorY"/> are fractions of its
    /// size, so 0.5/0.5 centers it on the point.
    /// </summary>
    public readonly record struct Label(string Text, double X, double Y, double AnchorX, double AnchorY);

    /// <summary>
    /// Grows the pool to <paramref name="labels"/> count and reuses it, hiding the spares and
    /// empty labels rather than removing them.
    /// </summary>
    public static void Place(Microsoft.UI.Xaml.Controls.Canvas host, IReadOnlyList<Label> labels, double fontSize, Brush foreground)
    {
        // The pool only grows; spare blocks stay as children so later calls can reuse them.
        while (host.Children.Count < labels.Count) {
            host.Children.Add(new Microsoft.UI.Xaml.Controls.TextBlock { FontFamily = LabelFont, IsHitTestVisible = false });
        }

        for (var i = 0; i < host.Children.Count; i++) {
            // Assumes every child of host is a TextBlock placed here; any other child makes this
            // cast throw.
            var block = (Microsoft.UI.Xaml.Controls.TextBlock)host.Children[i];

            // Empty text is collapsed in place, so the label keeps its index and later labels keep
            // their blocks.
            if (i >= labels.Count || labels[i].Text.Length == 0) {
                block.Visibility = Microsoft.UI.Xaml.Visibility.Collapsed;
                continue;
            }

            var label = labels[i];
            block.Text = label.Text;
            block.FontSize = fontSize;
            block.Foreground = foreground;
            block.Visibility = Microsoft.UI.Xaml.Visibility.Visible;

            // Measured with unlimited space so DesiredSize is the natural text size used for
            // anchoring, e.g. a 40-wide label with AnchorX 0.5 at X 100 gets Left 80.
            block.Measure(new Windows.Foundation.Size(double.PositiveInfinity, double.PositiveInfinity));
            Microsoft.UI.Xaml.Controls.Canvas.SetLeft(block, label.X - block.DesiredSize.Width * label.AnchorX);
            Microsoft.UI.Xaml.Controls.Canvas.SetTop(block, label.Y - block.DesiredSize.Height * label.AnchorY);
        }
    }

    /// <summary>
    /// Measures one label's pixel width.
    /// </summary>
    public static double Width(string text, double fontSize)
    {
        // A throwaway block, not added to any tree, used only for its measured width.
        var block = new Microsoft.UI.Xaml.Controls.TextBlock { FontFamily = LabelFont, FontSize = fontSize, Text = text };
        block.Measure(new Windows.Foundation.Size(double.PositiveInfinity, double.PositiveInfinity));
        return block.DesiredSize.Width;
    }
}
