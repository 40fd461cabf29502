/*
 * Map object detail page for custom data overlay info. ViewModel casts the inherited PageViewModel
 * to CustomDataOverlayInfoPageVM, so a view model of another type throws when it is read.
 */
namespace LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages;

public sealed partial class CustomDataOverlayInfoPage : MapObjectDetailPage
{
    public CustomDataOverlayInfoPage()
    {
        InitializeComponent();
    }

    public LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages.CustomDataOverlayInfoPageVM ViewModel => (LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages.CustomDataOverlayInfoPageVM)PageViewModel;
}
