/*
 * Stores a forecast widget's location and measurement system, which Newtonsoft maps to the JSON
 * keys location and measurementSystemType.
 */
using Newtonsoft.Json;
using LanviTix.WinUI.Core;
using Acme.Core;


namespace LanviTix.WinUI.Common.Models.ForecastWidget;

public class ForecastWidgetInfo
{
    [JsonProperty("location")] public SimpleLocation Location { get; set; }

    [JsonProperty("measurementSystemType")]
    public MeasurementSystemType MeasurementSystemType { get; set; }
}
