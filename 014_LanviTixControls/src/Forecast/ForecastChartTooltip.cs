/*
 * Shows a tooltip box on a chart overlay canvas, holding an optional title and a pooled list of
 * rows, each with an optional colour swatch and right-aligned text. The constructor adds the
 * collapsed box to the host once. Each Show call refills the title and rows and reuses the row
 * grids, collapsing any that aren't needed. It then measures the box and places it beside the
 * given point. Hide collapses the box and leaves its contents in place for the next Show.
 */
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace LanviTix.Controls.Forecast;

/// <summary>
/// A hover readout, built element by element; the rows are pooled and hidden rather than recreated.
/// </summary>
internal sealed class ForecastChartTooltip
{
    /// <summary>
    /// Vertical distance between the point and the nearest edge of the box, used on both sides.
    /// </summary>
    private const double Gap = 6;

    private readonly Border _box;
    private readonly TextBlock _title;
    private readonly StackPanel _rows;
    private readonly double _fontSize;

    public ForecastChartTooltip(Microsoft.UI.Xaml.Controls.Canvas host, Microsoft.UI.Xaml.Media.Brush background, double fontSize)
    {
        _fontSize = fontSize;

        _title = new TextBlock
        {
            FontFamily = ForecastChartText.LabelFont,
            FontSize = fontSize,
            FontWeight = FontWeights.SemiBold,
            Margin = new Thickness(0, 0, 0, 4)
        };

        _rows = new StackPanel { Spacing = 2 };

        _box = new Border
        {
            Background = background,
            CornerRadius = new CornerRadius(4),
            Padding = new Thickness(8, 5, 10, 6),
            IsHitTestVisible = false,
            Visibility = Visibility.Collapsed,
            Child = new StackPanel { Children = { _title, _rows } }
        };

        host.Children.Add(_box);
    }

    public void Show(string title, IReadOnlyList<Row> rows, double x, double y, bool above, double minX, double maxX, double maxY)
    {
        _title.Text = title;
        _title.Visibility = title.Length == 0 ? Visibility.Collapsed : Visibility.Visible;

        // With no rows, the title keeps whatever foreground it had from the previous call.
        if (rows.Count > 0) {
            _title.Foreground = rows[0].Foreground;
        }

        while (_rows.Children.Count < rows.Count) {
            _rows.Children.Add(NewRow());
        }

        for (var i = 0; i < _rows.Children.Count; i++) {
            // The casts here and the child indices below rely on NewRow adding the swatch first
            // and the text second.
            var row = (Grid)_rows.Children[i];

            if (i >= rows.Count) {
                row.Visibility = Visibility.Collapsed;
                continue;
            }

            var border = (Border)row.Children[0];
            var text = (TextBlock)row.Children[1];

            border.Background = rows[i].Swatch;
            border.Visibility = rows[i].Swatch is null ? Visibility.Collapsed : Visibility.Visible;

            text.Text = rows[i].Text;
            text.Foreground = rows[i].Foreground;

            row.Visibility = Visibility.Visible;
        }

        // The box is made visible before it is measured, because a collapsed element measures as
        // zero size and the placement would use that.
        _box.Visibility = Visibility.Visible;

        // the box centers on the point and flips to the other side when there is no room on the requested one;
        // x is clamped inside the plot and y inside the canvas
        _box.Measure(new Windows.Foundation.Size(double.PositiveInfinity, double.PositiveInfinity));
        var size = _box.DesiredSize;
        var top = above ? y - Gap - size.Height : y + Gap;

        // Example: y = 20 with a 50-high box gives 20 - 6 - 50 = -36, so the box flips below to
        // top = 26.
        if (above && top < 0) {
            top = y + Gap;
        }
        else if (!above && top + size.Height > maxY) {
            top = y - Gap - size.Height;
        }

        // Math.Max keeps the upper bound at or above minX, because Math.Clamp throws when min
        // exceeds max. For example, minX 40, maxX 300 and width 300 give a bound of 40, so the box
        // pins to 40.
        Microsoft.UI.Xaml.Controls.Canvas.SetLeft(_box, Math.Clamp(x - size.Width / 2, minX, Math.Max(minX, maxX - size.Width)));
        Microsoft.UI.Xaml.Controls.Canvas.SetTop(_box, Math.Clamp(top, 0, Math.Max(0, maxY - size.Height)));
    }

    public void Hide() => _box.Visibility = Visibility.Collapsed;

    private Grid NewRow()
    {
        var grid = new Grid { ColumnSpacing = 8 };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

        var swatch = new Border { Width = 12, Height = 2.5, VerticalAlignment = VerticalAlignment.Center };

        var text = new TextBlock
        {
            FontFamily = ForecastChartText.LabelFont,
            FontSize = _fontSize,
            FontWeight = FontWeights.SemiBold,
            HorizontalAlignment = HorizontalAlignment.Right
        };
        Grid.SetColumn(text, 1);

        grid.Children.Add(swatch);
        grid.Children.Add(text);
        return grid;
    }

    /// <summary>
    /// A null Swatch hides that row's swatch. The first row's Foreground also colours the title.
    /// </summary>
    public readonly record struct Row(string Text, Microsoft.UI.Xaml.Media.Brush Foreground, Microsoft.UI.Xaml.Media.Brush? Swatch);
}
