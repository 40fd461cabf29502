/*
 * User control whose constructor only loads its markup-defined content.
 */
using Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Presentation.Controls.Flyouts;

public sealed partial class FlyoutPlaceholder : UserControl
{
    public FlyoutPlaceholder()
    {
        // Builds the control's children from its XAML; without it the control renders empty.
        InitializeComponent();
    }
}
