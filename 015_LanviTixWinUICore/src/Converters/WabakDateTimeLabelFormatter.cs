/*
 * Formats a DateTimeOffset as a local-time label: the short date, then " : ", then a start-end
 * range where the end is two hours after the start. A value that is not a DateTimeOffset throws on
 * the cast.
 */
using Microsoft.UI.Xaml.Data;
using System;

namespace LanviTix.WinUI.Core.Converters
{
    public class WabakDateTimeLabelFormatter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var dt = (DateTimeOffset) value;
            var timeString = dt.LocalDateTime.ToString("g", System.Globalization.CultureInfo.CurrentCulture);
            // AddHours is applied before converting to local time, so the end stays two elapsed
            // hours after the start even across a daylight-saving change.
            timeString = $"{dt.LocalDateTime.ToShortDateString()} : {dt.LocalDateTime.ToShortTimeString()}-{dt.AddHours(2).LocalDateTime.ToShortTimeString()}";
            return timeString;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
