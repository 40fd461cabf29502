/*
 * Models one sampled weather data value: the palettized raw value, its decoded value and unit, and
 * the palette row and span it falls in. These JSON properties ignore null, so a null in the
 * payload leaves the initializer value, such as the unit placeholder or an empty palette span, in
 * place.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Microsoft.UI;
using DynamicData;
using Windows.UI;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.UIElements;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
namespace TectonicWinUI.Models.MapObjects
{
    //
    // Summary:
    //     {"palettized_value":15437,"unit":"dBZ","sample_value_extant":true,"sample_value_decoded":50.0,"sample_palette_span":{"debug_desc":"","min_val_inclusive":49.0,"max_val_exclusive":1.7976931348623157E308,"start_color_argb":"#D1A6D3","end_color_argb":"#D1A6D3"},"sample_palette_row":140,"palette_name":"composite_ref","tectonic_object_type":"weather_data_sample"}
    public class WeatherDataSample : IMapObjectV2
    {
        [JsonProperty("palettized_value", NullValueHandling = NullValueHandling.Ignore)]
        public long PalettizedValue { get; set; }
        [JsonProperty("sample_palette_row", NullValueHandling = NullValueHandling.Ignore)]
        public int SamplePaletteRow { get; set; }
        [JsonProperty("sample_value_decoded", NullValueHandling = NullValueHandling.Ignore)]
        public float SampleValueDecoded { get; set; }
        [JsonProperty("sample_value_extant", NullValueHandling = NullValueHandling.Ignore)]
        public bool SampleValueExtant { get; set; }

        [JsonProperty("unit", NullValueHandling = NullValueHandling.Ignore)]
        protected string tecUnit { get; set; } = "Not Specified By Tectonic";

        public string Unit
        {
            get
            {
                var q = tecUnit;
                // Any unit that begins with db in any case is rewritten, so "dbz" becomes "DBZ"
                // and then "dBZ". Every D is lowered, so "dbd" ends as "dBd", and other units pass
                // through unchanged.
                if (q.StartsWith("db", StringComparison.OrdinalIgnoreCase))
                {
                    q = q.ToUpperInvariant().Replace("D", "d");
                }
                return q;
            }
        }

        [JsonProperty("palette_name", NullValueHandling = NullValueHandling.Ignore)]
        public string PaletteName { get; set; } = string.Empty;
        [JsonProperty("sample_palette_span", NullValueHandling = NullValueHandling.Ignore)]
        public SamplePaletteSpan SamplePaletteSpan { get; set; } = new SamplePaletteSpan();
        [JsonProperty("tectonic_object_type", NullValueHandling = NullValueHandling.Ignore)]
        public string TectonicObjectType { get; set; } = string.Empty;

        public string Header { get; }

        public UIElement? UiElement { get; }

        public bool IsAvailableInRequestedLanguage { get; }

    }
    /// <summary>
    /// Describes the palette range that holds the sample: values from min_val_inclusive up to but
    /// not including max_val_exclusive, with the start and end colours kept as strings.
    /// </summary>
    public class SamplePaletteSpan
    {

        /// <summary>
        /// Lacks NullValueHandling.Ignore, so a JSON null replaces the empty default with null.
        /// </summary>
        [JsonProperty("debug_desc")]
        public string DebugDesc { get; set; } = string.Empty;
        [JsonProperty("end_color_argb", NullValueHandling = NullValueHandling.Ignore)]
        public string EndColorArgb { get; set; } = string.Empty;
        [JsonProperty("max_val_exclusive", NullValueHandling = NullValueHandling.Ignore)]
        public double MaxValExclusive { get; set; }
        [JsonProperty("min_val_inclusive", NullValueHandling = NullValueHandling.Ignore)]
        public double MinValInclusive { get; set; }
        [JsonProperty("start_color_argb", NullValueHandling = NullValueHandling.Ignore)]
        public string StartColorArgb { get; set; } = string.Empty;
    }
}
