/*
 * A user control that shows the text passed to its constructor.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;

namespace LanviTix.WinUI.Presentation.UIElements;

public sealed partial class StormCenterLabel : UserControl
{
    public StormCenterLabel(string text)
    {
        InitializeComponent();
        // textBlock comes from the markup and exists only after InitializeComponent.
        textBlock.Text = text;
    }
}
