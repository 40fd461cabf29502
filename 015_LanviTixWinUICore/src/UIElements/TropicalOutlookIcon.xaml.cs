/*
 * User control whose XMark element can be recoloured through SetFillColor, either directly or
 * through the optional colour passed to the constructor.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Windows.UI;
using static Microsoft.UI.Colors;
using static System.Net.Mime.MediaTypeNames;

namespace LanviTix.WinUI.Core.UIElements;

public sealed partial class TropicalOutlookIcon : UserControl
{

    public TropicalOutlookIcon()
    {
        this.InitializeComponent();
    }
    public TropicalOutlookIcon(Color? fillColor = default):
        this()
    {
        // A null argument leaves XMark's existing fill unchanged.
        if (fillColor != default)
        {
            SetFillColor(fillColor.Value);
        }
    }

    public void SetFillColor(Color value)
    {
        XMark.Fill = new SolidColorBrush(value);
    }

}
