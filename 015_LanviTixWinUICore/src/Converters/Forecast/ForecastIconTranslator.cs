/*
 * Turns an icon name string into an SVG image source from the resources package. The name is
 * mapped through the GraphicNameAttribute on the matching GraphicNameType member. That attribute
 * is cached per input string in a static table shared by every instance.
 */
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media.Imaging;
using LanviTix.WinUI.Core.Enums;
using System;
using System.Collections;
using System.Reflection;

namespace LanviTix.WinUI.Core.Converters.Forecast
{
    public class ForecastIconTranslator : IValueConverter
    {
        /// <summary>
        /// Keyed by the raw input string, so inputs with different casing get separate entries.
        /// Only names that parse and carry the attribute are stored, so other names are looked up
        /// again on every call.
        /// </summary>
        private static readonly Hashtable _nameValues = [];
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value is not string iconNameString || String.IsNullOrWhiteSpace(iconNameString))
            {
                return null;
            }

            // Stays in effect when the string is not a member name or the member has no attribute.
            // The path then ends in kForecastUnknownLarge.svg.
            var iconName = "Unknown";

            if (_nameValues.ContainsKey(iconNameString))
            {
                iconName = (_nameValues[iconNameString] as GraphicNameAttribute).Value;
            }
            else
            {
                // Case-sensitive parse of the member name.
                if (Enum.TryParse(iconNameString, out GraphicNameType gn))
                {
                    var fi = typeof(GraphicNameType).GetField(gn.ToString());
                    var attrs = fi.GetCustomAttributes(typeof(GraphicNameAttribute), false) as GraphicNameAttribute[];
                    if (attrs.Length > 0)
                    {
                        _nameValues.Add(iconNameString, attrs[0]);
                        iconName = attrs[0].Value;
                    }
                }
            }

            // For example, an attribute value of Foo gives the asset kForecastFooLarge.svg under
            // Assets/svg.
            var src = $"ms-appx:///lanvitix.winui.resources/Assets/svg/kForecast{iconName}Large.svg";
            Uri su = new (src);
            return new SvgImageSource(su);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
