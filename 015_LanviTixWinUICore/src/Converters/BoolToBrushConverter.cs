/*
 * Picks one of two solid brushes from a bool. The parameter names two colors from
 * Microsoft.UI.Colors, such as "Green, Red", and the first is used for true. A static constructor
 * reflects over Colors once and caches each color's property getter by name. GetBrushesFrom turns
 * the parsed names into brushes through that cache, and white for true with black for false is the
 * fallback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;

namespace LanviTix.WinUI.Core.Converters;

public class BoolToBrushConverter : IValueConverter
{
    /// <summary>
    /// Runs once, before first use of the type. Each public static property of Colors, such as Red,
    /// is stored under its property name.
    /// </summary>
    static BoolToBrushConverter()
    {
        var colors = typeof(Colors);

        var properties = colors.GetProperties(BindingFlags.Public | BindingFlags.Static);

        NameBrushDict = [];

        foreach (var property in properties)

            NameBrushDict.Add(property.Name, property.GetGetMethod());
    }

    /// <summary>
    /// Keys use the default string comparer, so lookups are case-sensitive and "red" is not found.
    /// </summary>
    public static Dictionary<string, MethodInfo> NameBrushDict { get; }

    public object Convert(object value, Type targetType, object parameter, string language)
    {
        Brush[] brushes;

        if (parameter is string stringParameter)
        {
            // Names are split on commas and trimmed, so "Green , Red" yields "Green" and "Red".
            // Any count other than two falls back to white and black.
            var brushesSplit = stringParameter.Split(',').Select(e => e.Trim()).ToArray();

            if (brushesSplit.Length != 2)
                brushes = [new SolidColorBrush(Colors.White), new SolidColorBrush(Colors.Black)];

            else
                try
                {
                    // An unknown name throws inside GetBrushesFrom and is caught below, which
                    // gives the same white and black fallback.
                    brushes = GetBrushesFrom(brushesSplit);
                }
                catch (Exception)
                {
                    brushes = [new SolidColorBrush(Colors.White), new SolidColorBrush(Colors.Black)];
                }
        }
        else
            brushes = [new SolidColorBrush(Colors.White), new SolidColorBrush(Colors.Black)];

        if (value is bool boolValue)
        {
            if (boolValue)
                return brushes[0];
            else
                return brushes[1];
        }

        // A value that is not a bool, null included, throws here instead of returning a brush.
        throw new Exception();
    }

    private Brush[] GetBrushesFrom(string[] stringColors)
    {
        var list = new List<Brush>();

        for (var i = 0; i < stringColors.Length; i++)
        {
            if (NameBrushDict.TryGetValue(stringColors[i], out var outputColor))
            {
                // The getter is static, so it is invoked with no target and no arguments. Its
                // boxed result is unboxed as Windows.UI.Color.
                var color = outputColor.Invoke(null, null);
                list.Add(new SolidColorBrush((Windows.UI.Color)color));
            }
            else
                throw new Exception();
        }

        return [.. list];
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        throw new NotImplementedException();
    }
}
