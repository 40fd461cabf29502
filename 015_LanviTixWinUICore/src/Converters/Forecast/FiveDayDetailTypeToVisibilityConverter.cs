/*
 * Shows an element only when the bound five-day detail type equals the one named by the converter
 * parameter. The parameter may be the enum value itself or a case-insensitive member name. A bound
 * value of any other type leaves the element visible.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using LanviTix.Controls.Forecast.ViewModels;

namespace LanviTix.WinUI.Core.Converters.Forecast;

public class FiveDayDetailTypeToVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        var pValue = FiveDayDetailType.Temp;
        if (value is FiveDayDetailType vValue)
        {
            if (parameter is FiveDayDetailType p2Value)
            {
                pValue = p2Value;
            }
            else
            {
                // A string that fails to parse falls back to Temp. A parameter that is neither the
                // enum nor a string, such as null, also keeps Temp. In either case only a bound
                // value of Temp becomes visible.
                if (parameter is string pv && 
                    !Enum.TryParse(pv, true, out pValue))
                {
                    pValue = FiveDayDetailType.Temp;
                }
            }
            return vValue == pValue ? Visibility.Visible : Visibility.Collapsed;
        }

        return Visibility.Visible;
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        throw new NotImplementedException();
    }
}
