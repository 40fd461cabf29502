using LanviTix.WinUI.Core.StaticHelpers;

using SkiaSharp;
using SkiaSharp.Views.Windows;

namespace LanviTix.Controls.Forecast;

/// <summary>
/// Builds smooth paths and paints for <see cref="WeatherForecastChart"/> plots. Operates on the
/// logical (DIP) surface, since xaml sizes do not follow the dpi.
/// </summary>
internal static class ForecastChartPainter
{
    /// <summary>
    /// Clears the surface, reports the logical pixel area, and scales the canvas to logical
    /// pixels. Returns <see langword="false"/> and leaves the transform untouched while the
    /// canvas has no area.
    /// </summary>
    public static bool BeginPaint(SKPaintSurfaceEventArgs e, Microsoft.UI.Xaml.FrameworkElement canvas, out float width, out float height)
    {
        // Cleared before the size check, so a canvas with no area still shows nothing instead of
        // the last frame.
        e.Surface.Canvas.Clear(SKColors.Transparent);

        width = (float)canvas.ActualWidth;
        height = (float)canvas.ActualHeight;

        if (width <= 0 || height <= 0) {
            return false;
        }

        // Maps device pixels onto logical units, e.g. a 300x150 DIP canvas at 150% has a 450x225
        // surface, giving a scale of 1.5 on both axes.
        e.Surface.Canvas.Scale(e.Info.Width / width, e.Info.Height / height);
        return true;
    }

    /// <summary>
    /// Builds the stroked path through the given points, smoothed by
    /// <see cref="ForecastChartLayout.Smooth"/>.
    /// </summary>
    public static SKPath LinePath(IReadOnlyList<ForecastChartLayout.PlotPoint> points, double smoothness)
    {
        using var builder = new SKPathBuilder();

        // An empty list gives an empty path rather than a stray MoveTo.
        if (points.Count > 0) {
            builder.MoveTo((float)points[0].X, (float)points[0].Y);
            AddLine(builder, points, smoothness);
        }

        return builder.Detach();
    }

    /// <summary>
    /// Builds the filled path under the line, dropping to the given baseline y. <paramref name="points"/>
    /// must be ordered by x, which is what creates the vertical edges at both ends.
    /// </summary>
    public static SKPath AreaPath(IReadOnlyList<ForecastChartLayout.PlotPoint> points, double smoothness, float baseline)
    {
        using var builder = new SKPathBuilder();

        if (points.Count > 0) {
            // Starts on the baseline under the first point, so the fill's left edge is vertical.
            builder.MoveTo((float)points[0].X, baseline);
            builder.LineTo((float)points[0].X, (float)points[0].Y);
            AddLine(builder, points, smoothness);
            // Drops back to the baseline under the last point; Close then runs the bottom edge
            // back to the start.
            builder.LineTo((float)points[^1].X, baseline);
            builder.Close();
        }

        return builder.Detach();
    }

    /// <summary>
    /// Draws a vertical line at each x between the given bounds.
    /// </summary>
    public static void DrawVerticalLines(SKCanvas canvas, IEnumerable<float> xs, float top, float bottom, SKPaint paint)
    {
        foreach (var x in xs) {
            canvas.DrawLine(x, top, x, bottom, paint);
        }
    }

    /// <summary>
    /// Draws a horizontal line at each y between the given bounds.
    /// </summary>
    public static void DrawHorizontalLines(SKCanvas canvas, IEnumerable<float> ys, float left, float right, SKPaint paint)
    {
        foreach (var y in ys) {
            canvas.DrawLine(left, y, right, y, paint);
        }
    }

    /// <summary>
    /// A stroke-mode paint for axes and curves.
    /// </summary>
    public static SKPaint Stroke(SKColor color, float width) => new()
    {
        Style = SKPaintStyle.Stroke,
        StrokeWidth = width,
        Color = color,
        IsAntialias = true
    };

    /// <summary>
    /// A fill-mode paint for points and legend swatches.
    /// </summary>
    public static SKPaint Fill(SKColor color) => new()
    {
        Style = SKPaintStyle.Fill,
        Color = color,
        IsAntialias = true
    };

    /// <summary>
    /// Converts to the xaml color type for brushes.
    /// </summary>
    public static Windows.UI.Color ToColor(SKColor color) => Windows.UI.Color.FromArgb(color.Alpha, color.Red, color.Green, color.Blue);

    /// <summary>
    /// Continues from the current point, which must already sit on points[0]; only the points after
    /// it are added.
    /// </summary>
    private static void AddLine(SKPathBuilder builder, IReadOnlyList<ForecastChartLayout.PlotPoint> points, double smoothness)
    {
        // Zero or negative smoothness draws straight segments between the points.
        if (smoothness <= 0) {
            for (var i = 1; i < points.Count; i++) {
                builder.LineTo((float)points[i].X, (float)points[i].Y);
            }
            return;
        }

        // Each segment is one cubic ending at its End, starting from where the previous one ended.
        foreach (var segment in ForecastChartLayout.Smooth(points, smoothness)) {
            builder.CubicTo(
                (float)segment.Control1.X, (float)segment.Control1.Y,
                (float)segment.Control2.X, (float)segment.Control2.Y,
                (float)segment.End.X, (float)segment.End.Y
            );
        }
    }
}
