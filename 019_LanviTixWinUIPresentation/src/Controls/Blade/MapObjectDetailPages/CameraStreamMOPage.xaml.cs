/*
 * Map object detail page for a camera stream, built from markup, with the inherited page view
 * model cast to CameraStreamMOPageVM.
 */
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages;

public sealed partial class CameraStreamMOPage : MapObjectDetailPage
{
    public CameraStreamMOPage()
    {
        InitializeComponent();
    }

    public CameraStreamMOPageVM ViewModel => (CameraStreamMOPageVM)PageViewModel;
}
