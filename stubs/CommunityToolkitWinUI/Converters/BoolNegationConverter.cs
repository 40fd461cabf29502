// Stand-in for the unserved CommunityToolkit.WinUI.Converters package: a bool turned into its opposite, both ways
// (anything that is not true counts as false).
using Microsoft.UI.Xaml.Data;

namespace CommunityToolkit.WinUI.Converters;

public class BoolNegationConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language) => !(value is bool b && b);

    public object ConvertBack(object value, Type targetType, object parameter, string language) => !(value is bool b && b);
}
