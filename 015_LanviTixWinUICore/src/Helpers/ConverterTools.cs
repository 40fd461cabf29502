/*
 * Helpers for XAML value converters: reading a boolean parameter and coercing a value to a target
 * type.
 */
namespace LanviTix.WinUI.Core.Helpers;
internal static class ConverterTools
{
    internal static bool TryParseBool(object parameter)
    {
        bool result = false;
        if (parameter is not null)
        {
            // Text other than "true" or "false" (any case) leaves result false.
            bool.TryParse(parameter.ToString(), out result);
        }
        return result;
    }

    internal static object Convert(object value, Type targetType)
    {
        return targetType.IsInstanceOfType(value) ? value : Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(targetType, value);
    }
}
