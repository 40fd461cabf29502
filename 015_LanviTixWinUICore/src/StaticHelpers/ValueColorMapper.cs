/*
 * Maps a numeric reading to a six-digit hex color string, and from there to RGB, a
 * Windows.UI.Color or a brush. It also has extension helpers for inverted contrast colors and for
 * parsing temperature text. Temperature uses the table MapSource.Get returns, keyed by whole
 * Fahrenheit degrees; cloud cover and every other map type use nine fixed bands. GetBrush and
 * GetColor go through GetRgb, which calls GetColorString and then parses the hex.
 */
using Microsoft.UI.Xaml.Media;
using Windows.UI;
using LanviTix.WinUI.Core.Models.ColorMaps;
using Windows.UI.WebUI;
namespace LanviTix.WinUI.Core.StaticHelpers;

public static class ValueColorMapper
{
    static ValueColorMapper()
    {
    }

    public static string GetColorString(double value, MapSource.MapType mapType, MeasurementSystemType measurementSystemType)
    {
        switch (mapType)
        {
            case MapSource.MapType.Temperature:
                return GetTemperatureColorString(value, mapType, measurementSystemType);
            case MapSource.MapType.Cloudcover:
                return GetCloudColorString(value);
            default:
                return GetCloudColorString(value);
        }
    }

    /// <summary>
    /// Each band is a ninth of 0..1 and includes its upper bound: 0.3 is above 2/9 and at most 3/9,
    /// so it takes the third band. Values at or below 1/9, negatives included, take the first band;
    /// values above 8/9 take the last.
    /// </summary>
    private static string GetCloudColorString(double value)
    {
        // Cloudcover: 0.0..1.0 -> blue shades for light cover, darker grays for heavy cover
        var max = 1.0 / 9.0; // 0.11111111111111
        var val = value;
        if (val <= max)
        {
            return "56a0f5";
        }
        else if (val <= max * 2)
        {
            return "6dadf7";
        }
        else if (val <= max * 3)
        {
            return "8cbffa";
        }
        else if (val <= max * 4)
        {
            return "a4cdfc";
        }
        else if (val <= max * 5)
        {
            return "b8d8fc";
        }
        else if (val <= max * 6)
        {
            return "7b97b8";
        }
        else if (val <= max * 7)
        {
            return "586573";
        }
        else if (val <= max * 8)
        {
            return "454e59";
        }
        else
        {
            return "313840";
        }
    }
    
    /// <summary>
    /// A metric reading such as 20 becomes 68 before lookup. Rounding goes through decimal, whose
    /// Math.Round rounds halves to even, so 72.5 gives 72. NaN or infinite input throws
    /// OverflowException on that cast. Degrees missing from the table fall back to "808080".
    /// </summary>
    private static string GetTemperatureColorString(double value, MapSource.MapType mapType, MeasurementSystemType measurementSystemType=MeasurementSystemType.Imperial)
    {
        var colorMap = MapSource.Get(mapType);

        if (measurementSystemType == MeasurementSystemType.Metric)
        {
            value = (value * 9.0 / 5.0) + 32.0; // Assuming value is in Celsius, convert to Fahrenheit
        }

        int degree = (int)Math.Round((decimal)value);

        if (colorMap.ContainsKey(degree))
        {
            return colorMap[degree];
        }
        else
        {
            return "808080";
        }
    }

    public static Brush GetBrush(double value, MeasurementSystemType measurementSystemType, bool getContrast = false, MapSource.MapType mapType = MapSource.MapType.Temperature)
    {
        var windowsColor = GetColor(value, measurementSystemType, getContrast, mapType);
        return new SolidColorBrush(windowsColor);
    }

    /// <summary>
    /// With getContrast set, each channel is inverted and alpha stays 0xFF.
    /// </summary>
    public static Color GetColor(double value, MeasurementSystemType measurementSystemType, bool getContrast = false, MapSource.MapType mapType = MapSource.MapType.Temperature)
    {
        (byte R, byte G, byte B) = GetRgb(value, mapType, measurementSystemType);
        var windowsColor = Windows.UI.Color.FromArgb(0xFF, R, G, B);

        if (getContrast)
        {
            windowsColor = windowsColor.GetColorContrast();
        }

        return windowsColor;
    }

    public static (byte R, byte G, byte B) GetRgb(double value, MapSource.MapType mapType, MeasurementSystemType measurementSystemType = MeasurementSystemType.Imperial)
    {
        string hex = GetColorString(value, mapType, measurementSystemType);
        return GetRgb(hex);
    }

    /// <summary>
    /// A blank string falls back to "808080" and every '#' is removed. The first six remaining
    /// characters are read as RR, GG and BB, so "#102030" gives (16, 32, 48); fewer than six
    /// characters throws.
    /// </summary>
    public static (byte R, byte G, byte B) GetRgb(string hex)
    {
        if (string.IsNullOrWhiteSpace(hex))
        {
            hex = "808080";
        }
        hex = hex.Replace("#", string.Empty);

        byte r = (byte)Convert.ToUInt32(hex.Substring(0, 2), 16);
        byte g = (byte)Convert.ToUInt32(hex.Substring(2, 2), 16);
        byte b = (byte)Convert.ToUInt32(hex.Substring(4, 2), 16);
        return (r, g, b);
    }

    

    /// <summary>
    /// When ignoreAlphaChannel is true the source alpha is kept; when false, alpha is inverted too,
    /// so 0xFF becomes 0.
    /// </summary>
    public static Color GetColorContrast(this Color source, bool ignoreAlphaChannel = true)
    {
        byte a = ignoreAlphaChannel ? source.A : (byte)(0xFF - source.A);
        (byte R, byte G, byte B) = GetRbgContrast(source.R, source.G, source.B);
        return Color.FromArgb(a, R, G, B);
    }

    public static Brush GetBrush(this Color source)
    {
        return new SolidColorBrush(source);
    }

    public static Brush GetBrushContrast(this Color source, bool ignoreAlphaChannel)
    {
        return new SolidColorBrush(source.GetColorContrast(ignoreAlphaChannel));
    }

    /// <summary>
    /// Each channel becomes 255 minus its value, so (16, 32, 48) becomes (239, 223, 207).
    /// </summary>
    public static (byte R, byte G, byte B) GetRbgContrast(byte R, byte G, byte B)
    {
        byte r = (byte)(0xFF - R);
        byte g = (byte)(0xFF - G);
        byte b = (byte)(0xFF - B);
        return (r, g, b);
    }

    /// <summary>
    /// Strips any trailing run of 'C', 'c' or '°' and then calls double.TryParse under the current
    /// culture, so "21.5°C" is parsed as "21.5". Blank or unparsable text returns defaultValue.
    /// </summary>
    public static double TryParseAcmeTempString(this string tempString, double defaultValue = 0)
    {
        double parsedValue = defaultValue;
        if (!string.IsNullOrWhiteSpace(tempString))
        {
            tempString = tempString.TrimEnd('C', 'c', '°');
            if (double.TryParse(tempString, out double result))
            {
                parsedValue = result;
            }
        }
        return parsedValue;
    }

}
