/*
 * Maps null to Collapsed and any other value to Visible. A parameter string that bool.TryParse
 * reads as true (any casing) inverts that mapping. "False", a missing parameter or an unparseable
 * parameter keeps the default.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

namespace LanviTix.WinUI.Core.Converters;

public class NullVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        bool result;
        var visibleValue = parameter as string;
        bool inverse;

        if (visibleValue != null &&
            bool.TryParse(visibleValue, out inverse))
        {
            // result true means a non-null value is visible. A parameter of "True" makes inverse
            // true, so null then shows and non-null values hide.
            result = !inverse;
        }
        else
        {
            result = true;
        }

        if (value == null)
            return result ? Visibility.Collapsed : Visibility.Visible;

        return result ? Visibility.Visible : Visibility.Collapsed;
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        throw new NotImplementedException();
    }
}
