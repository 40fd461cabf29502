/*
 * Map object detail page for hurricanes, built from markup, with the inherited page view model
 * exposed as HurricanesPageVM for bindings.
 */
namespace LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages;

public sealed partial class HurricanesPage : MapObjectDetailPage
{
    public HurricanesPage()
    {
        InitializeComponent();
    }

    public LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages.HurricanesPageVM ViewModel => (LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages.HurricanesPageVM)PageViewModel;
}
