/*
 * Code-behind for a XAML control whose root border background can be set from a hex color string.
 */
using Acme.Core;
using Microsoft.UI.Xaml.Controls;
using Windows.UI;
using static TectonicWinUI.UIElements.WildfireIcon;

namespace TectonicWinUI.UIElements;

public sealed partial class SpcOutlookControl : UserControl
{
    public SpcOutlookControl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The string is parsed by the GetColorFromHexString extension into a solid brush.
    /// </summary>
    public void SetBackground(string hexcolor)
    {
        rootLayoutBorder.Background = new Microsoft.UI.Xaml.Media.SolidColorBrush(hexcolor.GetColorFromHexString());
    }
}
