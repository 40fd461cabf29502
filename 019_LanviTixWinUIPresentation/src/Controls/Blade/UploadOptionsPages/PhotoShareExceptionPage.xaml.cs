/*
 * Code-behind for an upload options page that loads its XAML and exposes the inherited page view
 * model under its concrete type.
 */
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages;

public sealed partial class PhotoShareExceptionPage : UploadOptionsPage
{
    /// <summary>
    /// The direct cast throws InvalidCastException if PageViewModel holds another type; null passes
    /// through.
    /// </summary>
    public PhotoShareExceptionPageVM ViewModel => (PhotoShareExceptionPageVM)PageViewModel;

    public PhotoShareExceptionPage()
    {
        this.InitializeComponent();
    }
}
