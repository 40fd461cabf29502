/*
 * Loads the control's XAML-defined layout through InitializeComponent and adds no properties,
 * events or handlers.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;

namespace TectonicWinUI.Controls
{
    public sealed partial class OSMAttribution : UserControl
    {
        public OSMAttribution()
        {
            this.InitializeComponent();
        }
    }
}
