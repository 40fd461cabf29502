/*
 * Rounds a double, float or decimal to the nearest integer and returns it as a string. Any other
 * type, including null, gives "0".
 */
using Microsoft.UI.Xaml.Data;
using System;

namespace LanviTix.WinUI.Core.Converters;

public class RoundToIntConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        var valueDouble = 0.0d;
        if (value is double)
        {            
            valueDouble = (double) value;
            // Math.Round defaults to round-half-to-even, so 2.5 gives "2" and 3.5 gives "4".
            // ToString uses the current culture.
            return ((int) Math.Round(valueDouble)).ToString();
        }
        else if (value is float)
        {
            var valueFloat = (float)value;
            return ((int)Math.Round((double)valueFloat)).ToString();
        }
        else if (value is decimal)
        {
            var valueDecimal =(decimal) value;
            // A decimal outside the int range throws OverflowException at this cast.
            return ((int) Math.Round(valueDecimal)).ToString();
        }
        return "0";
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        throw new NotImplementedException();
    }
}
