/*
 * Describes one legend span: its value bounds, colors, label and annotation. Its weight is its
 * share of the parent segment's range.
 */
using LanviTix.WinUI.Core.Interfaces;
using Newtonsoft.Json;

namespace TectonicWinUI.Controls.Models
{
    public class Span : ISpan
    {
        [JsonProperty("annotation", NullValueHandling = NullValueHandling.Ignore)]
        public string? Annotation { get; set; }

        [JsonProperty("min_val_inclusive", NullValueHandling = NullValueHandling.Ignore)]
        public double MinValInclusive { get; set; } = double.NaN; // could be nan on purpose

        /// <summary>
        /// As with the minimum, NaN marks a bound that was absent or null in the JSON.
        /// </summary>
        [JsonProperty("max_val_exclusive", NullValueHandling = NullValueHandling.Ignore)]
        public double MaxValExclusive { get; set; } = double.NaN;

        [JsonProperty("debug_desc")]
        public string? Description { get; set; }

        [JsonProperty("start_color_argb")]
        public string? StartColorArgb { get; set; }

        [JsonProperty("end_color_argb")]
        public string? EndColorArgb { get; set; }

        /// <summary>
        /// Taking the absolute difference means reversed bounds still give a positive range; a NaN
        /// bound makes the range NaN.
        /// </summary>
        [JsonIgnore]
        public double Range  => Math.Abs(MaxValExclusive - MinValInclusive);

        [JsonProperty("label_enum", NullValueHandling = NullValueHandling.Ignore)]
        public string LabelEnum { get; set; } = "";

        [JsonIgnore]
        public double Weight
        {
            // Example: a span of 10 inside a segment of range 40 weighs 0.25; with no parent, or a
            // parent whose range is not positive, it weighs 0.
            get
            {
                var retval = 0.0;
                if (Parent is { } parent && parent.Range > 0)
                {
                    retval = this.Range / parent.Range;
                }
                return retval;
            }
        }

        [JsonIgnore]
        public ISegment? Parent { get; set; }
    }
}
