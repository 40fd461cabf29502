/*
 * User control whose constructor only loads its XAML-defined content and adds no other behavior.
 */
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace TectonicWinUI.UIElements
{
    public sealed partial class CustomDataOverlayIcon : UserControl
    {
        public CustomDataOverlayIcon()
        {
            InitializeComponent();
        }
    }
}
