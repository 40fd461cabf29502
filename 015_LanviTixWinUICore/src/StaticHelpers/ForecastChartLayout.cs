using LanviTix.WinUI.Core.Models.Forecast;

namespace LanviTix.WinUI.Core.StaticHelpers;

/// <summary>
/// The pure geometry and labelling behind the weekly, day and nowcast forecast charts,
/// kept out of the view models so it can be verified without a running app.
/// </summary>
public static class ForecastChartLayout
{
    /// <summary>
    /// One position on a curve.
    /// </summary>
    public readonly record struct PlotPoint(double X, double Y);

    /// <summary>
    /// One Bezier segment of the curve, <see cref="Control1"/> and <see cref="Control2"/>
    /// guiding it onto <see cref="End"/>.
    /// </summary>
    public readonly record struct CurveSegment(PlotPoint Control1, PlotPoint Control2, PlotPoint End);

    /// <summary>
    /// Maps <paramref name="value"/> from the range <paramref name="min"/>..<paramref name="max"/>
    /// onto the range <paramref name="from"/>..<paramref name="to"/>.
    /// </summary>
    /// <remarks>
    /// The two ranges may run in either direction. An empty source range maps everything onto
    /// <paramref name="from"/>.
    /// </remarks>
    public static double Scale(double value, double min, double max, double from, double to)
        => max != min ? from + (value - min) / (max - min) * (to - from) : from;

    /// <summary>
    /// Index into <paramref name="count"/> columns nearest to <paramref name="x"/>, a point on
    /// screen between <paramref name="left"/> and <paramref name="right"/>, read back onto the
    /// range <paramref name="min"/>..<paramref name="max"/> and clamped to a valid column.
    /// Returns -1 when there are no columns or the bounds are empty.
    /// </summary>
    public static int NearestIndex(double x, double left, double right, double min, double max, int count)
    {
        // Guards the Scale division against an empty or inverted screen span.
        if (count <= 0 || right <= left)
            return -1;

        // Example: left 0, right 100, min 0, max 10, x 45 maps to 4.5, rounds away from zero to 5,
        // then is clamped to 0..count-1.
        return (int)Math.Clamp(Math.Round(Scale(x, left, right, min, max), MidpointRounding.AwayFromZero), 0d, count - 1);
    }

    /// <summary>
    /// Builds a smooth curve of Bezier segments that passes through every one of
    /// <paramref name="points"/>.
    ///
    /// Each knot's tangent is taken from the midpoints of its neighbouring runs, weighted by
    /// their lengths, so the two tangents at a joint share a direction and the curve turns
    /// smoothly. The end points reuse themselves as their missing neighbours, and a run of
    /// zero length keeps a zero tangent instead of dividing by zero.
    /// </summary>
    public static IReadOnlyList<CurveSegment> Smooth(IReadOnlyList<PlotPoint> points, double smoothness)
    {
        // Fewer than two points give no segments. Capacity is clamped because a count of zero
        // would ask for -1.
        var segments = new List<CurveSegment>(Math.Max(0, points.Count - 1));
        for (var at = 0; at < points.Count - 1; ++at)
        {
            // At the ends the index is clamped, so the first and last points stand in for their
            // missing neighbours.
            var previous = points[Math.Max(at - 1, 0)];
            var first = points[at];
            var second = points[at + 1];
            var beyond = points[Math.Min(at + 2, points.Count - 1)];

            var controlSlopeFirst = Middle(previous, first);
            var pointSlope = Middle(first, second);
            var controlSlopeSecond = Middle(second, beyond);
            var span = Distance(previous, first);
            var firstSpan = Distance(first, second);
            var nextSpan = Distance(second, beyond);

            // Example: runs of 3 and 1 give t = 0.75, placing the tangent point three quarters of
            // the way toward the next midpoint.
            var tangentFirst = Along(controlSlopeFirst, pointSlope, span + firstSpan == 0
                                                                         ? 0
                                                                         : span / (span + firstSpan));
            var tangentSecond = Along(pointSlope, controlSlopeSecond, firstSpan + nextSpan == 0
                                                                           ? 0
                                                                           : firstSpan / (firstSpan + nextSpan));

            // A smoothness of 0 puts both controls on the knots, which gives straight lines
            // between the points.
            var control1 = new PlotPoint(first.X + (pointSlope.X - tangentFirst.X) * smoothness,
                                         first.Y + (pointSlope.Y - tangentFirst.Y) * smoothness);
            var control2 = new PlotPoint(second.X + (pointSlope.X - tangentSecond.X) * smoothness,
                                         second.Y + (pointSlope.Y - tangentSecond.Y) * smoothness);
            segments.Add(new CurveSegment(control1, control2, second));
        }

        return segments;
    }

    static PlotPoint Middle(PlotPoint a, PlotPoint b) => new((a.X + b.X) / 2d, (a.Y + b.Y) / 2d);

    static PlotPoint Along(PlotPoint a, PlotPoint b, double t) => new(a.X + (b.X - a.X) * t, a.Y + (b.Y - a.Y) * t);

    static double Distance(PlotPoint a, PlotPoint b) => Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y));

    /// <summary>
    /// The weekly graph's hour labels for <paramref name="value"/>, an hour offset from
    /// <paramref name="today"/>: today's hours prefixed with <paramref name="todayWord"/>, the
    /// weekday at each midnight, and the weekday with its hour elsewhere. The origin and
    /// anything from 239 on stay unlabelled.
    /// </summary>
    public static string WeeklyHourLabel(double value, DateTime today, string todayWord, System.Globalization.CultureInfo culture)
    {
        // The cast truncates toward zero, so 25.7 reads as hour 1 here, while the arms below round
        // the raw value down.
        var hour = (int)value % 24;
        return value switch
        {
            0 => "",
            < 24 when hour != 0 => $"{todayWord} {today.AddHours(value):h t}",
            < 239 when hour == 0 => today.AddDays(Math.Round(value / 24, 0, MidpointRounding.ToZero)).ToString("ddd", culture),
            < 239 when hour != 0 => today.AddHours(Math.Round(value, 0, MidpointRounding.ToZero)).ToString("ddd h t", culture),
            _ => ""
        };
    }

    /// <summary>
    /// The day graph's precipitation probabilities from <paramref name="startTime"/> through
    /// the closing hour 24 hours later, inclusive, in time order.
    /// </summary>
    public static IReadOnlyList<double> DayPrecipitationThroughMidnight(IEnumerable<Hour> hours, DateTimeOffset startTime)
    {
        // Both ends are inclusive, so a full series holds 25 values, from the start hour through
        // the same hour the next day.
        var closingMidnight = startTime.AddHours(24);
        return hours.Where(h => h.Time >= startTime && h.Time <= closingMidnight)
                    .OrderBy(h => h.Time)
                    .Select(h => h.PrecipitationProbablity)
                    .ToList();
    }

    /// <summary>
    /// The 24-hour graph's column label for hour <paramref name="value"/>, in a short
    /// twelve-hour form, including the closing 12A.
    /// </summary>
    public static string DayHourLabel(double value)
        => value switch
        {
            0 or 24 => "12A",
            < 12 => $"{value}A",
            12 => $"{value}P",
            > 12 => $"{value - 12}P",
            _ => ""
        };

    /// <summary>
    /// The nowcast graph's horizontal labels, for steps of five minutes.
    /// </summary>
    /// <remarks>
    /// The first step is <paramref name="now"/>; steps 12 and 24 read as one and two
    /// <paramref name="hours"/>; every other whole step below 24 reads as its minutes.
    /// </remarks>
    public static string NowcastStepLabel(double step, string now, string minutes, string hours)
        => step switch
        {
            0 => now,
            12 => "1 " + hours,
            24 => "2 " + hours,
            > 0 and < 24 when step == Math.Floor(step) => $"{step * 5} {minutes}",
            _ => ""
        };

    /// <summary>
    /// The nowcast view's short intensity label: heavy above 45, moderate above 25,
    /// light above 5, and nothing otherwise.
    /// </summary>
    public static string NowcastIntensityLabel(double intensity, string light, string moderate, string heavy)
        => intensity switch
        {
            > 45 => heavy,
            > 25 => moderate,
            > 5 => light,
            _ => string.Empty
        };
}
