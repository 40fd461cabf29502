/*
 * Shows an element when the bound value is a string with at least one non-whitespace character,
 * and collapses it otherwise. A parameter that is the boolean true inverts this, but the string
 * "True" does not.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

namespace LanviTix.WinUI.Core.Converters;

public class EmptyStringToVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        var returnVisible = false;
        if (value is string stringVal && !(string.IsNullOrWhiteSpace(stringVal)))
            returnVisible = true;

        if (parameter is bool flip && flip)
            returnVisible = !returnVisible;

        return returnVisible ? Visibility.Visible : Visibility.Collapsed;
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        throw new NotImplementedException();
    }
}
