/*
 * Code-behind for a XAML user control whose constructor loads its markup.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace LanviTix.Controls;


[WinRT.GeneratedBindableCustomProperty]
public sealed partial class ConnectionWarning : UserControl
{
    public ConnectionWarning() => InitializeComponent();
}
