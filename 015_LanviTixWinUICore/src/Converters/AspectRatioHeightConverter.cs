/*
 * Computes a height from a bound width and a "W:H" ratio given as the converter parameter, so an
 * element can keep a fixed aspect ratio. Convert parses the parameter through TryParseAspectRatio
 * and falls back to 16:9.
 */
using System;
using Microsoft.UI.Xaml.Data;

namespace LanviTix.WinUI.Core.Converters;

public sealed class AspectRatioHeightConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        // A null, empty or malformed parameter keeps the 16:9 default, so a bad parameter is not
        // an error.
        if (!(parameter is string input && TryParseAspectRatio(input, out var aspectRatioOutput)))
            aspectRatioOutput = new(16, 9);

        // A width that is not a double, or is zero or negative, gives 0 as a double.
        if(value is not double width || width <= 0)
            return 0d;

        // Example: width 320 with "4:3" gives 320 * 3 / 4 = 240, and with the default 16:9 it
        // gives 180.
        return width * aspectRatioOutput!.Value.Item2 / aspectRatioOutput.Value.Item1;
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();

    /// <summary>
    /// Accepts exactly one colon with an int on each side, as int.TryParse reads them. "16:9:1" or
    /// "a:9" return false with a null output.
    /// </summary>
    public bool TryParseAspectRatio(string input, out (int Width, int Height)? aspectRatioOutput)
    {
        if (!string.IsNullOrEmpty(input))
        {
            var split = input.Split(':');
            if (split.Length != 2)
            {
                aspectRatioOutput = null;
                return false;
            }

            if(!int.TryParse(split[0], out var Width))
            {
                aspectRatioOutput = null;
                return false;
            }

            if (!int.TryParse(split[1], out var Height))
            {
                aspectRatioOutput = null;
                return false;
            }

            aspectRatioOutput = new(Width, Height);
            return true;
        }

        aspectRatioOutput = null;
        return false;
    }
}
