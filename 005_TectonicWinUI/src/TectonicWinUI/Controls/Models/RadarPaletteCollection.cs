/*
 * Turns a 0–1 position along a radar color legend into tooltip text. The legend is a list of
 * segments, each holding spans, and the segment weights split the 0–1 line into consecutive
 * slices. The lookup finds the slice that holds the position, interpolates a value across that
 * segment's numeric range, picks a span for its annotation or hydro-class label, and formats the
 * value and unit for the user's measurement system. Minimum, maximum, range and segment start
 * offsets are cached in Lazy fields on first read, and SetParents must link segments and spans
 * before range-based weights exist.
 */
using System.Diagnostics;
using System.Globalization;
using Acme.Core;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using Newtonsoft.Json;

namespace TectonicWinUI.Controls.Models;

public class RadarPaletteCollection : IRadarPaletteCollection
{
    /// <summary>
    /// Each Lazy value is computed once on first read, so later replacing Palettes or calling
    /// SetParents does not refresh it.
    /// </summary>
    [JsonIgnore] private readonly Lazy<double> _minValInclusive;
    [JsonIgnore] private readonly Lazy<double> _maxValExclusive;
    [JsonIgnore] private readonly Lazy<double> _range;
    private readonly Lazy<List<(double tolerance, Segment palette)>> _palettePercents;

    public RadarPaletteCollection()
    {
        Properties = new Properties();

        Palettes = [];

        // Builds (start offset, segment) pairs from a running sum of weights, treating a NaN
        // weight as 1. Example: weights 0.5, 0.3, 0.4 give starts 0, 0.5 and 0.8; with weights
        // 0.6, 0.4, 0.2 the third segment is dropped because the sum has already reached 1.0.
        _palettePercents = new(() =>
        {
            var sum = 0.0;
            var output = new List<(double tolerance, Segment palette)>();
            foreach (var palette in Palettes)
            {
                if (sum >= 1.0)
                {
                    break;
                }
                var segmentWeight = double.IsNaN(palette.Weight) ? 1.0 : palette.Weight;
                output.Add(new(sum, palette));
                sum += segmentWeight;
            }
            return output;
        });

        _minValInclusive = new Lazy<double>(() =>
        {
            // An empty palette list gives 0 here and 75.0 for the maximum, so Range becomes 75.
            return Palettes.MinBy(segment => segment.MinValInclusive) is { } firstSegment ? firstSegment.MinValInclusive : 0;
        });

        _maxValExclusive = new(() =>
        {
            return Palettes.MaxBy(segment => segment.MaxValExclusive) is { } lastSegment ? lastSegment.MaxValExclusive : 75.0;
        });

        _range = new(() => _maxValExclusive.Value - _minValInclusive.Value);
    }

    public double MinValue => _minValInclusive.Value;
    public double MaxValue => _maxValExclusive.Value;
    public double Range => _range.Value;

    /// <summary>
    /// Until this runs, Segment.Weight falls back to 1.0 for segments without a JSON weight, and
    /// Span.Weight is 0.
    /// </summary>
    public void SetParents()
    {
        if (Palettes is not null)
        {
            foreach (var palette in Palettes)
            {
                palette.SetParents(this);
            }
        }
    }

    [JsonProperty("properties")]
    public Properties Properties { get; set; }

    [JsonProperty("rows")]
    public List<Segment> Palettes { get; set; }

    /// <summary>
    /// The percentage must lie in 0–1. Any exception, such as an out-of-range value or a zero
    /// segment range, is logged, and the method then returns "Range Folded", or an empty string
    /// when a debugger is attached.
    /// </summary>
    public string ToolTipAtPercentage(double percentage, TectonicSettingsBase settings)
    {
        string retval = "Range Folded"; // assume a crash here

        try
        {
            percentage = ValidateRange(percentage, true);
            var paletteList = _palettePercents.Value;
            var chosenPalette = FindRelevantPalette(percentage, paletteList);

            // Validation and lookup run before this check, so a bad percentage is still logged
            // when no tooltip is shown.
            if (settings.AnimationType == AnimationType.NoAnimation)
            {
                return "";
            }
            if (chosenPalette.palette is null && Debugger.IsAttached)
            {
                Debugger.Break();
            }

            // Hydro-class palettes show a label instead of a number; when no segment is found for
            // other palettes, the initial text is returned.
            if (Properties.MapTarget == PaletteMapTargetType.hydro_class)
            {
                retval = ToolTipAtPercentageForHydroClass(percentage, chosenPalette.percentage, chosenPalette.palette);
            }
            else if (chosenPalette.palette is { } palette)
            {
                var valueString = NumericValueForTooltip(percentage, chosenPalette, palette, Properties.Units, settings);

                var span = FindSpan(percentage, chosenPalette.percentage, palette);

                // Only an exact, case-sensitive "range_folded" annotation suppresses the value,
                // which leaves retval at its initial text.
                var isRangeFolded = !string.IsNullOrWhiteSpace(span.Annotation) &&
                    span.Annotation.Equals("range_folded");

                var annotationString = span is not null
                    ? (!string.IsNullOrWhiteSpace(span.Annotation)
                        ? ToolTipForAnnotation(span.Annotation) ?? ""
                        : string.Empty)
                    : string.Empty;
                if (!isRangeFolded)
                {
                    var units = PropertyUnitString(Properties.Units, settings);
                    // Example: "36 dBZ", followed on a new line by "(heavy)" when the span carries
                    // that annotation.
                    retval = $"{valueString} {units}";

                    if (!string.IsNullOrWhiteSpace(annotationString))
                    {
                        retval += $"{Environment.NewLine}{annotationString}";
                    }
                }
            }
        }
        catch (Exception ex)
        {
            LoggingExtensions._logger.LogException(ex);
            if (Debugger.IsAttached)
            {
                retval = "";
                Debugger.Break();
            }
        }
        return retval;
    }

    /// <summary>
    /// Maps a unit code to a display label. For each flag value the label matches the conversion
    /// AdjustForUnits applies: knots with Imperial shows m/s beside a value multiplied by 0.514444.
    /// Unlisted codes show the raw unit text.
    /// </summary>
    private string PropertyUnitString(string? units, TectonicSettingsBase settings)
    {
        string retval = Properties.Units ?? string.Empty;
        bool imperial = settings.MeasurementSystem == MeasurementSystemType.Imperial;
        retval = units switch
        {
            "dbz" => "dBZ",
            "db" => "dB",
            "fahrenheit" => imperial ? "C°" : "F°",
            "celsius" => imperial ? "C°" : "F°",
            "knots" => imperial ? "m/s" : "mph",
            "hydro_class_enum" => "",
            "kilogram_per_square_meter" => "kg/m²",
            "inches" => imperial ? "mm" : "in",
            "inches_per_hour" => imperial ? "mm/h" : "in/h",
            "kilofeet" => imperial ? "km" : "kft",
            "feet" => imperial ? "m" : "ft",
            _ => Properties.Units ?? string.Empty
        };
        return retval;
    }

    /// <summary>
    /// Interpolates linearly across the whole segment, not per span. Example: with segment start
    /// 0.5, weight 0.25, min 20, range 40 and percentage 0.6, the point lies 0.4 of the way along,
    /// giving 20 + 16 = 36.
    /// </summary>
    private static string? NumericValueForTooltip(double percentage, (double percentage, Segment palette) chosenPalette, Segment palette, string? units, TectonicSettingsBase settings)
    {
        var totalRange = palette.Range;
        var valueAtPointInRange = (percentage - chosenPalette.percentage) / palette.Weight;
        var numericRange = totalRange * valueAtPointInRange;
        var rawImperialValueFromTable = palette.MinValInclusive + numericRange;
        var output = AdjustForUnits(rawImperialValueFromTable, units, settings);
        return output;
    }

    /// <summary>
    /// All output uses the invariant culture. Most cases truncate toward zero, but Floor rounds
    /// down, so -3.7 dBZ shows "-4" while -3.77 dB shows "-3.7". Unlisted units, including
    /// hydro_class_enum, fall back to one decimal place.
    /// </summary>
    private static string? AdjustForUnits(double rawImpValue, string? units, TectonicSettingsBase settings)
    {
        string? retval = rawImpValue.ToString("F1", CultureInfo.InvariantCulture);
        bool imperial = settings.MeasurementSystem == MeasurementSystemType.Imperial;

        switch (units)
        {
            case "dbz":
                return Math.Floor(rawImpValue).ToString("F0", CultureInfo.InvariantCulture);
            case "db":
                return Math.Round(rawImpValue, 1, MidpointRounding.ToZero).ToString("F1", CultureInfo.InvariantCulture);
            case "fahrenheit":
                // fahrenheit == imperial, celsius == metric
                if (!imperial)
                {
                    return Math.Floor(rawImpValue).ToString("F0", CultureInfo.InvariantCulture);
                }
                else
                {
                    // Example: 50 with the Imperial flag gives (50 - 32) * 5 / 9 = 10.0.
                    return Math.Round((rawImpValue - 32) * 5 / 9, 1, MidpointRounding.ToZero).ToString("F1", CultureInfo.InvariantCulture);
                }
            case "celsius":
                // celsius == metric for fahrenheit and imperial for celsius
                if (!imperial)
                {
                    return Math.Round((rawImpValue * 9 / 5) + 32, 1, MidpointRounding.ToZero).ToString("F1", CultureInfo.InvariantCulture);
                }
                else
                {
                    return Math.Floor(rawImpValue).ToString("F0", CultureInfo.InvariantCulture);
                }
            case "knots":
                if (!imperial)
                {
                    return Math.Round(rawImpValue * 1.15078, 1, MidpointRounding.ToZero).ToString("F1", CultureInfo.InvariantCulture);
                }
                else
                {
                    return Math.Round(rawImpValue * 0.514444, 1, MidpointRounding.ToZero).ToString("F1", CultureInfo.InvariantCulture);
                }
            case "kilogram_per_square_meter":
                return Math.Round(rawImpValue, 1, MidpointRounding.ToZero).ToString("F1", CultureInfo.InvariantCulture);
            case "inches":
                if (!imperial)
                {
                    return Math.Round(rawImpValue, 1, MidpointRounding.ToZero).ToString("F1", CultureInfo.InvariantCulture);
                }
                else
                {
                    return Math.Floor(rawImpValue * 25.4).ToString("F0", CultureInfo.InvariantCulture);
                }
            case "inches_per_hour":
                if (!imperial)
                {
                    return Math.Round(rawImpValue, 2, MidpointRounding.ToZero).ToString("F2", CultureInfo.InvariantCulture);
                }
                else
                {
                    return Math.Floor(rawImpValue * 25.4).ToString("F0", CultureInfo.InvariantCulture);
                }
            case "kilofeet":
                if (!imperial)
                {
                    return Math.Floor(rawImpValue).ToString("F0", CultureInfo.InvariantCulture);
                }
                else
                {
                    return Math.Floor(rawImpValue * 0.3048).ToString("F0", CultureInfo.InvariantCulture);
                }
            case "coor_coeff":
                return Math.Round(rawImpValue, 3, MidpointRounding.ToZero).ToString("F3", CultureInfo.InvariantCulture);
            case "hydro_class_enum":
            default:
                return retval;
        }
    }

    /// <summary>
    /// Adds segment weights until the running sum reaches the percentage, then returns that entry's
    /// (start, segment). Example: with weights 0.5, 0.3, 0.2 and percentage 0.6, the sum reaches
    /// 0.8 at the second segment, so the method returns start 0.5. An empty list returns (0, null).
    /// </summary>
    private (double percentage, Segment? palette) FindRelevantPalette(double percentage, List<(double tolerance, Segment palette)> paletteList)
    {
        if (paletteList.Count() == 0)
        {
            return (0, default);
        }

        (double percentage, Segment palette) retval = paletteList[0];
        double sum = 0.0;
        for (int i = 0; i < Palettes.Count; ++i)
        {
            retval = paletteList[i];
            sum += retval.palette.Weight;
            if (sum >= percentage)
            {
                break;
            }
        }
        return retval;
    }

    /// <summary>
    /// With no segment the result is empty. A null span falls back to the floored value min + range
    /// × percentage, which uses the overall percentage rather than the offset inside the segment.
    /// Otherwise the span's label_enum, parsed case-insensitively, picks a display name, and an
    /// unparsed label gives Unknown.
    /// </summary>
    private string? ToolTipAtPercentageForHydroClass(double percentage, double segmentStart, Segment? chosenPalette)
    {
        var retval = string.Empty;

        if (chosenPalette is not null)
        {
            var span = FindSpan(percentage, segmentStart, chosenPalette);
            if (span is null)
            {
                var range = chosenPalette.Range;
                var numericValueInRange = range * percentage;
                var temp = Math.Floor(chosenPalette.MinValInclusive + numericValueInRange);
                retval = $"{temp}";
            }
            else
            {
                var hydroClassType = Enum.TryParse(span.LabelEnum, true, out HydroClassType result) ? result : HydroClassType.unknown;
                var temp = hydroClassType switch
                {
                    HydroClassType.biological => "Biological",
                    HydroClassType.anomalous => "Ground Clutter",
                    HydroClassType.ice => "Ice Crystal",
                    HydroClassType.dry_snow => "Dry Snow",
                    HydroClassType.wet_snow => "Wet Snow",
                    HydroClassType.light_moderate_rain => "Light-Mod Rain",
                    HydroClassType.heavy_rain => "Heavy Rain",
                    HydroClassType.big_rain => "Big Drops",
                    HydroClassType.graupel => "Graupel",
                    HydroClassType.hail_poss_rain => "Hail/Rain",
                    HydroClassType.large_hail => "Large Hail",
                    HydroClassType.giant_hail => "Giant Hail",
                    HydroClassType.range_folded => "Range Folded",
                    _ => "Unknown"
                };
                retval = temp;
            }
        }
        return retval;
    }

    /// <summary>
    /// Recognized codes get display text, and text that parses to no enum value is shown unchanged;
    /// a parsed value that is not listed in the switch gives an empty string.
    /// </summary>
    private string? ToolTipForAnnotation(string? annotation)
    {
        var retval = string.Empty;
        if (string.IsNullOrWhiteSpace(annotation))
        {
            return retval;
        }
        if (Enum.TryParse(annotation, true, out AnnotationType annotationType))
        {
            retval = annotationType switch
            {
                AnnotationType.range_folded => "Range Folded",
                AnnotationType.trace => "(trace)",
                AnnotationType.light => "(light)",
                AnnotationType.moderate => "(moderate)",
                AnnotationType.heavy => "(heavy)",
                AnnotationType.extreme => "(extreme)",
                AnnotationType.mixed => "(mixed)",
                AnnotationType.snow => "(snow)",
                AnnotationType.topped => "(topped)",
                _ => string.Empty
            };
        }
        else
        {
            retval = annotation;
        }
        return retval;
    }

    /// <summary>
    /// Spans split the segment into equal slices regardless of their own value ranges, and the
    /// position inside the segment picks the slice. Example: a segment starting at 0.5 with weight
    /// 0.5 and 4 spans, at 0.8 gives index 2; the segment's end is capped at the last index.
    /// </summary>
    private static Span? FindSpan(double percentage, double segmentStart, Segment palette)
    {
        // With no spans and a positive weight, the index becomes -1 and the indexer throws, which
        // ToolTipAtPercentage catches.
        var spanCount = palette.Spans.Count;
        var multipliedByCount = spanCount * (percentage - segmentStart) / palette.Weight;
        var indexPos = Math.Min(Math.Floor(multipliedByCount), spanCount - 1);
        var retval = palette.Spans[(int)indexPos];

        return retval;
    }

    /// <summary>
    /// In 0–1 mode the value is returned unchanged. In 0–100 mode it is truncated to one decimal
    /// place and scaled, so 57.38 becomes 57.3 and then 0.573. Values outside the range throw after
    /// breaking into an attached debugger.
    /// </summary>
    internal static double ValidateRange(double percentage, bool isZeroToOne)
    {
        if (isZeroToOne)
        {
            if (percentage < 0 || percentage > 1)
            {
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
                throw new ArgumentOutOfRangeException(nameof(percentage), "Percentage must be between 0 and 1.");
            }
        }
        else
        {
            if (percentage < 0 || percentage > 100)
            {
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
                throw new ArgumentOutOfRangeException(nameof(percentage), "Percentage must be between 0 and 100.");
            }
            percentage = Math.Round(percentage, 1, MidpointRounding.ToZero) / 100.0; // converted to 0-1 for weight lookup below.
        }

        return percentage;
    }

    List<ISegment> IRadarPaletteCollection.Palettes
    {
        // Each read returns a new list, so adding to it leaves the collection unchanged.
        get => Palettes.Select(p => (ISegment)p).ToList();
        set
        {
            // Null becomes an empty list, items that are not Segment are dropped, and parents are
            // linked afterwards; values already cached in the Lazy fields are kept.
            if (value is null)
            {
                Palettes = [];
            }
            else
            {
                Palettes = value.Select(p => p as Segment)
                    .Where(p => p != null)
                    .Cast<Segment>()
                    .ToList();
            }
            SetParents();
        }
    }

    IProperties IRadarPaletteCollection.Properties
    {
        get => Properties;
        // Any other IProperties implementation is replaced by an empty Properties, and its values
        // are lost.
        set => Properties = value as Properties ?? new Properties();
    }

    /// <summary>
    /// Settings of any type other than TectonicSettingsBase give an empty string.
    /// </summary>
    string? IRadarPaletteCollection.ToolTipAtPercentage(double percentage, ITectonicSettings settings)
    {
        string retval = "";
        if (settings is TectonicSettingsBase)
        {
            retval = ToolTipAtPercentage(percentage, (TectonicSettingsBase)settings);
        }
        else if (Debugger.IsAttached)
        {
            Debugger.Break();
        }
        return retval;
    }
}
