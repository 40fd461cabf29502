/*
 * Picks one of two icon-font glyph characters from a bool value. A non-bool value, including null,
 * throws on the unboxing cast.
 */
using System;
using Microsoft.UI.Xaml.Data;

namespace LanviTix.WinUI.Core.Converters;

public class OverlayTypeGraphicConverter : IValueConverter
{
    public object Convert(object value, Type targetType,
        object parameter, string language)
    {
        var provider = (bool)value;
        if (provider)
        {
            return "\uE130";   // Lightning bolt icon
        }
        else
        {
            return "\uEC27";   // Question mark pin
        }

    }

    public object ConvertBack(object value, Type targetType,
       object parameter, string language)
    {
        throw new NotImplementedException();

    }
}
