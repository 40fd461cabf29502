/*
 * Turns a bool into a CommandBar label position: true gives Default, false gives Collapsed, and
 * any non-bool value, null included, also gives Default.
 */
using System;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;

namespace LanviTix.WinUI.Core.Converters;

public class BoolToCommandBarLabelPositionConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        if (value is bool boolean)
            return boolean ? CommandBarLabelPosition.Default : CommandBarLabelPosition.Collapsed;

        return CommandBarLabelPosition.Default;
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        throw new NotImplementedException();
    }
}
