/*
 * WinUI page for image upload options that loads its XAML and exposes the base page's view model
 * as an ImagesPageVM.
 */
using LanviTix.Chat.WinUI;
using LanviTix.Extensibility.Hosting;
using LanviTix.Languages;
using LanviTix.WinUI.Common;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages;

public sealed partial class ImagesPage : UploadOptionsPage
{
    /// <summary>
    /// The cast throws InvalidCastException if the page view model is another type; null passes
    /// through as null.
    /// </summary>
    public ImagesPageVM ViewModel => (ImagesPageVM)PageViewModel;

    public ImagesPage() => InitializeComponent();
}
