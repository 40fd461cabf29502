/*
 * Formats a double as an integer percentage string. Without a parameter the value is taken as a
 * 0–1 fraction, so 0.45 gives "45%". With an OpacityValueConverterParameter it shows the value's
 * position between Min and Max. The record only carries those two bounds for use as a binding
 * parameter.
 */
using System;
using System.Globalization;
using Microsoft.UI.Xaml.Data;

namespace LanviTix.WinUI.Core.Converters;

public class OpacityValueConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        if (parameter is OpacityValueConverterParameter conValue)
        {
            var max = conValue.Max;
            var min = conValue.Min;
            var dm = max - min;
            
            // The value must be a boxed double; any other type throws InvalidCastException here.
            var locValue = (double)value;
            var lv = locValue - min;

            // Example with Min 10, Max 20 and value 15: (5*100)/10 = 50, giving "50%". The cast
            // truncates toward zero, and values outside the bounds give results below 0 or above
            // 100.
            var me = (int)((lv * 100) / dm);
            // language is used as a culture name, and a name CultureInfo does not recognize throws
            // CultureNotFoundException.
            var ci = language is null ? CultureInfo.CurrentCulture : new CultureInfo(language);
            return me.ToString(ci) + "%";
        }
        else
        {
            var myValue = (double)value;
            var tmp = (int)(myValue * 100);
            var cinf = language is null ? CultureInfo.CurrentCulture : new CultureInfo(language);
            return tmp.ToString(cinf) + "%";
        }
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        throw new NotImplementedException();
    }
}

public record OpacityValueConverterParameter
{
    public OpacityValueConverterParameter()
    {
    }

    public OpacityValueConverterParameter(double max, double min)
    {
        Max = max;
        Min = min;
    }

    public double Max { get; set; }

    public double Min { get; set; }
}
