/*
 * Colors an hourly forecast by its temperature. The CoreHourly's Temp string is parsed as an
 * integer and passed to ValueColorMapper with the temperature map and the measurement system,
 * which returns a color string. Any other value yields null.
 */
using Microsoft.UI.Xaml.Data;
using LanviTix.WinUI.Core.Models.ColorMaps;
using LanviTix.WinUI.Core.Models.Forecast;
using LanviTix.WinUI.Core.StaticHelpers;
using System;

namespace LanviTix.WinUI.Core.Converters;

public class TemperatureColorConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        // int.TryParse rejects text such as "72.5" or an empty Temp, so such hours get null rather
        // than a color.
        if (value is CoreHourly hourly && int.TryParse(hourly.Temp, out var temp))
        {
            // The measurement system comes from the parameter and falls back to Imperial when none is
            // given.
            var m_us = parameter is MeasurementSystemType p ? (int)p : (int)MeasurementSystemType.Imperial;
            var meas = (MeasurementSystemType)m_us;
            return ValueColorMapper.GetColorString(temp, MapSource.MapType.Temperature, meas);
        }

        return null;
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        throw new NotImplementedException();
    }
}
