using Microsoft.UI.Xaml.Data;
using System;

namespace LanviTix.WinUI.Core.Converters;

public class NullableDoubleToDoubleConverter : IValueConverter
{
    /// <summary>
    /// A NaN double comes back as null, any other double is passed through, and every non-double
    /// input, null included, becomes NaN.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        if (value is double doubleValue)
        {
            if (double.IsNaN(doubleValue))
            {
                return null;
            }
            return doubleValue; // Explicitly return the non-nullable double
        }
        return double.NaN;
    }

    //very important, i use this to convert the value back to the double
    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        // Handle conversion from Nullable<double> back to double if needed
        return Convert(value, targetType, parameter, language);
    }
}
