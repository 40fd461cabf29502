using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

namespace LanviTix.WinUI.Core.Converters
{
    public class VisibilityNegationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // The parsed value is flipped, so a string naming a member is flipped as well.
            if (TryParseValue(value, targetType, out var parsed))
            {
                return (parsed == Visibility.Visible) ? Visibility.Collapsed : Visibility.Visible;
            }
            // Values that cannot be read as an enum of the target type come back unchanged.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // ConvertBack parses without negating, so it does not undo Convert.
            if (TryParseValue(value, targetType, out var parsed))
            {
                return parsed;
            }
            return value;
        }

        /// <summary>
        /// Attempt to parse a Visibility value
        /// </summary>
        /// <param name="value">Value to consider</param>
        /// <param name="parsed"></param>
        /// <param name="enumType"></param>
        /// <returns>TRUE iff it is possible to parse the value.</returns>
        private static bool TryParseValue(object value, Type enumType, out Visibility parsed)
        {
            // Checks run in order and each later match overwrites the earlier result, so
            // Enum.IsDefined has the last word for non-string values.
            bool Retval = false;
            parsed = Visibility.Visible;
            if (!enumType.IsEnum)
                Retval = false;
            else if (value == null)
                Retval = false;
            else
            {
                // Exact type match
                if (value.GetType() == enumType)
                {
                    parsed = (Visibility)value;
                    Retval = true;
                }
                // String
                if (value is string)
                {
                    // Parsing a string ignores the target type and always parses as Visibility.
                    Retval = Enum.TryParse(value as string, out parsed);
                }
                // Other
                else if (Enum.IsDefined(enumType, value))
                {
                    parsed = (Visibility)value;
                    Retval = true;
                }
            }
            return Retval;
        }
    }
}
