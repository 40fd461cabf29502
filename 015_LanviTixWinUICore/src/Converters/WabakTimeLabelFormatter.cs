/*
 * Turns a numeric slot index into a two-hour time-range label on today's date, with each step
 * worth five minutes.
 */
using Microsoft.UI.Xaml.Data;
using System;

namespace LanviTix.WinUI.Core.Converters
{
    public class WabakTimeLabelFormatter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            
            // Example: 96.0 becomes 480 minutes, which is 8:00 and shows like "8:00 AM-10:00 AM"
            // in en-US. The product is truncated, and totals of a day or more wrap, because only
            // Hours and Minutes are used.
            var start = TimeSpan.FromMinutes((int) ((double) value * 5));
            var dt = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, start.Hours, start.Minutes, 0);
            return $"{dt.ToShortTimeString()}-{dt.AddHours(2).ToShortTimeString()}";
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
