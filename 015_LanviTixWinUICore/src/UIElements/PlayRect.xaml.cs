/*
 * Code-behind for a user control with no logic of its own; its constructor only loads the
 * component defined in the matching XAML.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media.Imaging;
using Windows.UI;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Controls.Primitives;
using static System.Net.Mime.MediaTypeNames;
using Microsoft.UI.Xaml.Shapes;

namespace LanviTix.WinUI.Core.UIElements;

public sealed partial class PlayRect : UserControl
{
    public PlayRect()
    {
        this.InitializeComponent();
    }

}
