/*
 * Turns a forecast graph point into an arc start angle: 113 degrees plus 13 per hour that the
 * point lies after a reference hour, wrapping past midnight.
 */
using System;
using Microsoft.UI.Xaml.Data;
using LanviTix.WinUI.Core.Models.Forecast;

namespace LanviTix.WinUI.Core.Converters.Forecast;

/// <summary>
/// ArcStartConverter
/// </summary>
public class ArcStartConverter : IValueConverter {
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        // The reference hour is the parameter's hour, or else the absolute whole hours of the
        // local UTC offset.
        int hrs = parameter is DateTime param
            ? param.Hour
            : Math.Abs(TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).Hours);

        const double START_DEGREE = 113;
        const int DEGREES_PER_HOUR = 13;

        if (value is GraphValue graphValue && graphValue.Time != DateTimeOffset.MinValue)
        {
            var nextHrs = graphValue.Time.Hour;
            var diff = nextHrs - hrs;
            // Earlier hours wrap to the next day: with reference 22 and point hour 3, diff is -19
            // + 24 = 5, giving 113 + 5 × 13 = 178.
            if (nextHrs < hrs)
            {
                diff += 24;
            }

            return START_DEGREE + diff * DEGREES_PER_HOUR;
        }

        // Non-GraphValue input, or a point whose time is MinValue, yields the base angle.
        return START_DEGREE;
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        throw new NotSupportedException();
    }
}
