/*
 * Maps a moon phase fraction to one of eight moon phase SVG assets by name.
 */
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media.Imaging;
using System;

namespace LanviTix.WinUI.Core.Converters.Forecast
{
    public class MoonPhaseIconTranslator : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // The fraction is read as a position in the cycle from 0 to 1. New covers 0.034 either
            // side of 0/1, full covers 0.466–0.534, and the quarters cover 0.216–0.284 and
            // 0.716–0.784. The crescents and gibbous phases fill the gaps. For example, 0.3f falls
            // in (0.284, 0.466] and gives waxing_gibbous. Any value that is not a float, including
            // a double or null, falls to waning_crescent.
            var vl = value switch
            {
                float val when val <= 0.034 || val > (1 - 0.034) => "new",
                float val when val <= 0.216 => "waxing_crescent",
                float val when val <= 0.284 => "first_quarter",
                float val when val <= 0.466 => "waxing_gibbous",
                float val when val <= 0.534 => "full",
                float val when val <= (1 - 0.284) => "waning_gibbous",
                float val when val <= (1 - 0.216) => "last_quarter",
                _ => "waning_crescent",

            };

            var src = $"ms-appx:///lanvitix.winui.resources/Assets/svg/moonphase_{vl}.svg";
            Uri su = new (src);
            return new SvgImageSource(su);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
