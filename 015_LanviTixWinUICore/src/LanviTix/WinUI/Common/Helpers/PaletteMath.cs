/*
 * Turns a radar palette collection into a horizontal gradient. Each span of each segment whose
 * Range and Weight are not NaN adds a start stop and an end stop, and offsets are chained so one
 * span's end is the next span's start. Span width is either equal within a segment or weighted,
 * chosen by the product type's attribute, and BuildGradientBrushFromStops wraps the stops in a
 * left-to-right brush.
 */
using Acme.Core;
using Microsoft.UI.Xaml.Media;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Attributes;
using LanviTix.WinUI.Core.Interfaces;
using Windows.UI;


namespace LanviTix.WinUI.Common.Helpers
{
    public static class PaletteMath
    {
        public static GradientStopCollection BuildGradientStops(IRadarPaletteCollection palettes)
        {
            // Fixed width gives 1/Spans.Count of the segment, e.g. 4 spans give 0.25 each;
            // otherwise span weight times segment weight, e.g. 0.5 × 0.4 = 0.2.
            double CalculateEnd(ISegment segment, ISpan span, double startOffset)
            {
                double end = 0;
                if (IsSpanWidthFixed(palettes.Properties.PerStationProductType))
                {
                    end = startOffset + ((100d / segment.Spans.Count) * .01);
                }
                else
                {
                    end = (startOffset + (span!.Weight * segment.Weight));
                }
                // Offsets past 1 are truncated to five decimals, so 1.0000049 becomes 1, while
                // larger overshoots such as 1.2 stay above 1.
                if (end > 1)
                {
                    end = Math.Round(end, 5, MidpointRounding.ToZero);
                }
                return end;
            }
            var gradientStops = new GradientStopCollection();

            double lastEndOffset = 0;
            foreach (var segment in palettes.Palettes)
            {
                var spansWithRange = segment.Spans.Where(sp => !double.IsNaN(sp.Range) && !double.IsNaN(sp.Weight));
                foreach (var span in spansWithRange)
                {
                    Color startColor = ColorExtensions.GetColorFromHexString(span.StartColorArgb, false);
                    Color endColor = ColorExtensions.GetColorFromHexString(span.EndColorArgb, false);


                    double start = lastEndOffset;

                    double end = lastEndOffset = CalculateEnd(segment, span, start);


                    // Neighbouring spans share an offset, so one span's end color and the next
                    // span's start color meet at the same point and form a hard edge.
                    gradientStops.Add(new GradientStop
                    {
                        Color = startColor.SetOpacity(100),
                        Offset = start
                    });

                    gradientStops.Add(new GradientStop
                    {
                        Color = endColor.SetOpacity(100),
                        Offset = end
                    });
                }
            }
            return gradientStops;
        }
        /// <summary>
        /// Returns false when the product type has no PerStationProductInfoAttribute, so weighted
        /// widths are the default.
        /// </summary>
        public static bool IsSpanWidthFixed(PerStationProductType item)
        {
            var attr = item.Attribute<PerStationProductType, PerStationProductInfoAttribute>();
            if (attr == null)
            {
                return false;
            }
            return attr.IsSpanWidthFixed;
        }
        public static LinearGradientBrush BuildGradientBrushFromStops(GradientStopCollection gradientStops)
        {
            // Relative points (0,0) to (1,0) run the gradient across the full width, left to
            // right.
            var gradientBrush = new LinearGradientBrush
            {
                GradientStops = gradientStops,
                StartPoint = new Windows.Foundation.Point(0, 0),
                EndPoint = new Windows.Foundation.Point(1, 0)
            };

            return gradientBrush;
        }
    }
}
