/*
 * Code-behind for a user control that only loads its XAML-defined content.
 */
using Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages;

public sealed partial class PhotoShareHeader : UserControl
{
    public PhotoShareHeader()
    {
        this.InitializeComponent();
    }
}
