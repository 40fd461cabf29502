/*
 * Code-behind for a XAML control; the constructor only loads its markup.
 */
using Microsoft.UI.Xaml.Controls;

namespace TectonicWinUI.UIElements
{
 public sealed partial class PowerOutage : UserControl
    {
        public PowerOutage()
        {
            this.InitializeComponent();
        }
    }
}
