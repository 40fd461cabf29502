/*
 * Converts a boxed float to double in Convert and a boxed double to float in ConvertBack. Any
 * other value, null included, gives zero of the returned type.
 */
using System;
using Microsoft.UI.Xaml.Data;

namespace LanviTix.WinUI.Core.Converters;

public class DoubleToFloatConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        if (value is float floatValue)
        {
            return (double)floatValue;
        }
        return 0d;
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        if (value is double doubleValue)
        {
            return (float)doubleValue;
        }

        return 0f;
    }
}
