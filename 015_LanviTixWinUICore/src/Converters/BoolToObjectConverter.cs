/*
 * Returns one of two bindable objects, TrueValue or FalseValue, for a bool, and maps back by
 * comparing against TrueValue. Deriving from DependencyObject lets both values be set or bound in
 * XAML through the registered dependency properties. ConverterTools handles the parameter and the
 * type conversion.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using LanviTix.WinUI.Core.Helpers;

namespace LanviTix.WinUI.Core.Converters;

public class BoolToObjectConverter : DependencyObject, IValueConverter
{
    public object TrueValue
    {
        get { return GetValue(TrueValueProperty); }
        set { SetValue(TrueValueProperty, value); }
    }

    public object FalseValue
    {
        get { return GetValue(FalseValueProperty); }
        set { SetValue(FalseValueProperty, value); }
    }

    public static readonly DependencyProperty TrueValueProperty = DependencyProperty.Register("TrueValue", typeof(object), typeof(BoolToObjectConverter), new PropertyMetadata(null));

    public static readonly DependencyProperty FalseValueProperty = DependencyProperty.Register("FalseValue", typeof(object), typeof(BoolToObjectConverter), new PropertyMetadata(null));

    public object Convert(object value, Type targetType, object parameter, string language)
    {
        // A null or non-bool value is treated as false.
        var boolValue = value is bool && (bool)value; // Must check for bool first.

        // When ConverterTools.TryParseBool returns true for the parameter, the mapping is
        // inverted; ConvertBack applies the same inversion, so one parameter works in both
        // directions.
        if (ConverterTools.TryParseBool(parameter))
            boolValue = !boolValue;

        return ConverterTools.Convert(boolValue ? TrueValue : FalseValue, targetType);
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        // Only a value equal to TrueValue, after TrueValue is converted to the value's type,
        // counts as true. Any other value, FalseValue included, gives false before any inversion.
        var isTrue = object.Equals(value, ConverterTools.Convert(TrueValue, value.GetType()));

        if (ConverterTools.TryParseBool(parameter))
            isTrue = !isTrue;
        
        return isTrue;
    }
}
