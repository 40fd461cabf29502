/*
 * RouteCast blade page, built from markup, exposing PageViewModel cast to RouteCastViewModel.
 */
namespace LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages;

public sealed partial class RouteCastBlade : BladePage
{
    public RouteCastBlade()
    {
        InitializeComponent();
    }

    public ViewModels.Controls.Blade.RouteCastPages.RouteCastViewModel ViewModel => (ViewModels.Controls.Blade.RouteCastPages.RouteCastViewModel)PageViewModel;
}
