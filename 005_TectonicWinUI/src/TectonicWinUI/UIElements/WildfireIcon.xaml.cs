/*
 * Code-behind for a XAML control; the constructor only loads its markup.
 */
using Acme.Core.Geo;
using Microsoft.UI.Xaml.Controls;

namespace TectonicWinUI.UIElements;

public sealed partial class WildfireIcon : UserControl
{
    public WildfireIcon()
    {
        this.InitializeComponent();
    }
}
