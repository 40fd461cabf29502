/*
 * Models one legend segment: a named group of spans whose numeric bounds are the overall minimum
 * and maximum of its spans. Its weight, the share of the legend's 0–1 line it covers, comes from
 * JSON when positive. Otherwise it comes from the segment's range relative to the parent
 * collection's range, which needs SetParents to have run. Bounds and range are cached lazily on
 * first read.
 */
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using Newtonsoft.Json;

namespace TectonicWinUI.Controls.Models
{
    public class Segment : ISegment
    {
        /// <summary>
        /// Newtonsoft binds this private property through the attribute; NaN marks a weight that
        /// was absent or null in the JSON.
        /// </summary>
        [JsonProperty("weight", NullValueHandling = NullValueHandling.Ignore)]
        private double JsonWeight { get; set; } = double.NaN;
        [JsonIgnore] private readonly Lazy<double> _minValInclusive;
        [JsonIgnore] private readonly Lazy<double> _maxValExclusive;
        [JsonIgnore] private readonly Lazy<double> _range;

        [JsonIgnore]
        public RadarPaletteCollection? Parent { get; internal set; }

        public Segment()
        {
            Name = string.Empty;
            Spans = [];
            // Min throws on an empty Spans list and the catch turns that into 0; a NaN minimum in
            // any span makes the result NaN, which Range then rejects.
            _minValInclusive = new Lazy<double>(() =>
            {
                try
                {
                    return Spans.Min(span => { return span.MinValInclusive; });
                }
                catch
                {
                    return 0;
                }
            });
            _maxValExclusive = new Lazy<double>(() =>
            {
                try
                {
                    return Spans.Max(span => { return span.MaxValExclusive; });
                }
                catch
                {
                    return 0;
                }
            });

            _range = new Lazy<double>(() => _maxValExclusive.Value - _minValInclusive.Value);
        }

        [JsonProperty("name")]
        public string? Name { get; set; }

        /// <summary>
        /// A null or unparsed name defaults to Rain.
        /// </summary>
        public PaletteForWeatherType ForWeather => Enum.TryParse(Name, true, out PaletteForWeatherType result)
            ? result : PaletteForWeatherType.Rain;

        [JsonProperty("spans")]
        public List<Span> Spans { get; set; }

        [JsonIgnore]
        public double MinValInclusive => _minValInclusive.Value;

        [JsonIgnore]
        public double MaxValExclusive => _maxValExclusive.Value;

        [JsonIgnore]
        public double Range
        {
            // A segment named range_folded, in any letter case, has range 0. Any other segment
            // whose range is not positive, including NaN, throws DivideByZeroException.
            get
            {
                var retval = 0.0;
                if (!Name.Equals("range_folded", StringComparison.OrdinalIgnoreCase))
                {
                    if (!(this._range.Value > 0))
                    {
                        throw new DivideByZeroException($"the range is 0");
                    }
                    else
                    {
                        retval = this._range.Value;
                    }
                }
                return retval;
            }
        } // this differs between palettes

        public double Weight
        {
            // Example: with no JSON weight, a segment spanning 20 inside a collection spanning 80
            // weighs 0.25. Without a parent, or with a parent range that is not positive, it
            // weighs 1.0. A range_folded segment with a parent and no JSON weight weighs 0.
            get
            {
                var retval = double.NaN;
                if (double.IsNaN(JsonWeight) || !(JsonWeight > 0))
                {
                    if (Parent is { } parent && parent.Range > 0)
                    {
                        retval = (double)this.Range / parent.Range;
                    }
                    else
                    {
                        retval = 1.0;
                    }
                }
                else
                {
                    retval = JsonWeight;
                }
                return retval;
            }
        }

        /// <summary>
        /// Links this segment to the collection and every span to this segment; a null collection
        /// throws.
        /// </summary>
        public void SetParents(RadarPaletteCollection radarPaletteCollection)
        {
            this.Parent = radarPaletteCollection ?? throw new ArgumentNullException(nameof(radarPaletteCollection));
            if (Spans is not null)
            {
                foreach (var span in Spans)
                {
                    span.Parent = this;
                }
            }
        }

        IRadarPaletteCollection? ISegment.Parent => this.Parent;

        List<ISpan> ISegment.Spans
        {
            get => Spans.Select(s => (ISpan)s).ToList();
            // Null throws and items that are not Span are dropped; span parents are not set here,
            // so Span.Weight stays 0 until SetParents runs.
            set
            {
                if (value is null)
                    throw new ArgumentNullException(nameof(value), "Spans cannot be null.");

                Spans = value.Select(s => s as Span)
                    .Where(s => s != null)
                    .Cast<Span>()
                    .ToList();
            }
        }

        void ISegment.SetParents(IRadarPaletteCollection radarPaletteCollection)
        {
            // Only a RadarPaletteCollection is accepted; any other implementation throws
            // InvalidCastException.
            SetParents(radarPaletteCollection as RadarPaletteCollection ?? throw new InvalidCastException("hey there, this IRadarpaletteCollection could not be cast as RadarPaletteCollection"));
        }
    }
}
