/*
 * Formats an hour entry's time for a forecast row and returns null for anything that is not an
 * IHour. Entries flagged IsSunInfo show hour, minutes and the one-letter AM/PM designator, for
 * example "6:42 P". Other entries show only the hour and designator, for example "6P". Both use
 * the current culture.
 */
using Microsoft.UI.Xaml.Data;
using LanviTix.WinUI.Core.Interfaces.Forecast;
using System;

namespace LanviTix.WinUI.Core.Converters.Forecast
{
    public class HourlyTimeFormatter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {

            return value is IHour hour ?
                (hour.IsSunInfo ? hour.Time.ToString("h:mm t", System.Globalization.CultureInfo.CurrentCulture) : hour.Time.ToString("ht", System.Globalization.CultureInfo.CurrentCulture)) : 
                null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
