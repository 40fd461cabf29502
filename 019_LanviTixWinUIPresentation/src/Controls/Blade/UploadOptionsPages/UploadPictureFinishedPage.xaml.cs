/*
 * Code-behind for an upload-options page that loads its XAML content and exposes the inherited
 * page view model as its specific type.
 */
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Animation;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages;
using Windows.Foundation;
using Windows.Foundation.Collections;

namespace LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages;

public sealed partial class UploadPictureFinishedPage : UploadOptionsPage
{
    /// <summary>
    /// The cast throws InvalidCastException if PageViewModel holds another type; a null
    /// PageViewModel yields null.
    /// </summary>
    public UploadPictureFinishedPageVM ViewModel => (UploadPictureFinishedPageVM)PageViewModel;

    public UploadPictureFinishedPage()
    {
        InitializeComponent();
    }
}
