/*
 * Maps a forecast graph point's temperature to a color string through ValueColorMapper's
 * temperature map, in the measurement system given as the converter parameter.
 */
using System;
using Microsoft.UI.Xaml.Data;
using LanviTix.WinUI.Core.Models.ColorMaps;
using LanviTix.WinUI.Core.Models.Forecast;
using LanviTix.WinUI.Core.StaticHelpers;

namespace LanviTix.WinUI.Core.Converters.Forecast;

/// <summary>
/// ArcTemperatureColorConverter
/// </summary>
public class ArcTemperatureColorConverter : IValueConverter {
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        // Imperial is assumed whenever the parameter is missing or of another type.
        var measurementSystem = parameter is MeasurementSystemType param
            ? param
            : MeasurementSystemType.Imperial;

        // A NaN temperature skips the color map, so gaps in the data still get a color.
        if (value is GraphValue graphValue && !double.IsNaN(graphValue.Temperature))
        {
            return ValueColorMapper.GetColorString(graphValue.Temperature,
                MapSource.MapType.Temperature,
                measurementSystem);
        }

        // This fixed fallback color is used for any input that isn't a GraphValue or that has a
        // NaN temperature.
        return "#FFAD99E6";
    }

    /// <summary>
    /// Conversion is one-way, so binding back always throws.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        throw new NotSupportedException();
    }
}
