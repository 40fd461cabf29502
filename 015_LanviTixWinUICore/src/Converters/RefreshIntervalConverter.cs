/*
 * Maps a refresh interval to an integer step 0–7 and back. Zero, 1, 5, 10, 15, 30, 45 and 60
 * minutes round-trip exactly.
 */
using Microsoft.UI.Xaml.Data;
using System;

namespace LanviTix.WinUI.Core.Converters;

public class RefreshIntervalConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        var iv = (TimeSpan) value;
        if (iv == TimeSpan.Zero)
            return 0;
        // Intervals between steps round up to the next step. For example, 7 minutes gives 3, which
        // converts back to 10 minutes. A negative interval gives 1, and anything over 45 minutes
        // gives 7, which is 60 minutes.
        if (iv.TotalMinutes <= 1)
            return 1;
        if (iv.TotalMinutes <= 5)
            return 2;
        if (iv.TotalMinutes <= 10)
            return 3;
        if (iv.TotalMinutes <= 15)
            return 4;
        if (iv.TotalMinutes <= 30)
            return 5;
        if (iv.TotalMinutes <= 45)
            return 6;
        else
            return 7;
        
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        var iv = (int) value;
        
        // Any index outside 0–6, including negatives, maps to 60 minutes.
        return iv switch
        {
            0 => TimeSpan.Zero,
            1 => TimeSpan.FromMinutes(1),
            2 => TimeSpan.FromMinutes(5),
            3 => TimeSpan.FromMinutes(10),
            4 => TimeSpan.FromMinutes(15),
            5 => TimeSpan.FromMinutes(30),
            6 => TimeSpan.FromMinutes(45),
            _ => TimeSpan.FromMinutes(60),
        };
    }
}
