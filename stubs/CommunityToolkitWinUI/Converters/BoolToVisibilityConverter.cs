// Stand-in for the unserved CommunityToolkit.WinUI.Converters package: true → Visible, anything else → Collapsed;
// a ConverterParameter of true (bool or "True"/"true") inverts. ConvertBack gives Visible → true, with the same inversion.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

namespace CommunityToolkit.WinUI.Converters;

public class BoolToVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        bool visible = value is bool b && b;
        if (IsTrue(parameter)) visible = !visible;
        return visible ? Visibility.Visible : Visibility.Collapsed;
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        bool result = value is Visibility visibility && visibility == Visibility.Visible;
        if (IsTrue(parameter)) result = !result;
        return result;
    }

    static bool IsTrue(object parameter) => parameter is bool b ? b : parameter is string s && bool.TryParse(s, out var parsed) && parsed;
}
