/*
 * Converts a hex color string, with or without a leading '#', into a SolidColorBrush. Eight digits
 * are read as AARRGGBB and six as RRGGBB with full opacity. Any other length, such as the
 * three-digit "F00", or any non-string value yields null.
 */
using System;
using System.Globalization;
using System.Linq;
using Windows.UI;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;

namespace LanviTix.WinUI.Core.Converters;

public class HexToBrushConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        if (value is string text)
        {
            // Remove the '#' character if present
            if (text.StartsWith("#"))
            {
                text = text.Substring(1);
            }

            // Create an SolidColorBrush from the hex value
            byte a = 255;
            byte r = 0, g = 0, b = 0;

            // Example: "#80FF0000" gives A=0x80 (128), R=255, G=0, B=0, a half-transparent red.
            if (text.Length == 8)
            {
                // Non-hex characters in a string of valid length, such as "GG0000", make
                // byte.Parse throw FormatException instead of returning null.
                a = byte.Parse(text.Substring(0, 2), NumberStyles.HexNumber);
                r = byte.Parse(text.Substring(2, 2), NumberStyles.HexNumber);
                g = byte.Parse(text.Substring(4, 2), NumberStyles.HexNumber);
                b = byte.Parse(text.Substring(6, 2), NumberStyles.HexNumber);
            }
            else if (text.Length == 6)
            {
                r = byte.Parse(text.Substring(0, 2), NumberStyles.HexNumber);
                g = byte.Parse(text.Substring(2, 2), NumberStyles.HexNumber);
                b = byte.Parse(text.Substring(4, 2), NumberStyles.HexNumber);
            }
            else
            {
                return null; ; // Invalid hex format
            }


            return new SolidColorBrush(new Color { A = a, R = r, G = g, B = b });
        }

        return null;
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        throw new NotImplementedException();
    }
}
