/*
 * A WinUI page for one upload options step that builds its XAML layout and exposes the base page's
 * view model as its concrete type.
 */
using CommunityToolkit.Mvvm.Input;
using LanviTix.Languages;
using LanviTix.WinUI.Common;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages.V3;
using LanviTix.WinUI.Services;
using TectonicWinUI;
using Windows.Foundation;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages.V3;

using ViewModels.Controls.Blade.UploadOptionsPages.V3;

public sealed partial class PhotoShareRegStep4SocHandleUpdatedV3Page : UploadOptionsPage
{
    /// <summary>
    /// The cast is redone on each read; a null PageViewModel yields null, and any other type throws
    /// InvalidCastException.
    /// </summary>
    public PhotoShareRegStep4SocHandleUpdatedV3PageVM ViewModel { get => (PhotoShareRegStep4SocHandleUpdatedV3PageVM)this.PageViewModel; }

    public PhotoShareRegStep4SocHandleUpdatedV3Page()
    {
        // Builds the visual tree declared in the page's XAML.
        this.InitializeComponent();
    }
}
