/*
 * Map object detail page for wildfires, built from markup, with the inherited page view model
 * exposed as WildfirePageVM for bindings.
 */
namespace LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages;

public sealed partial class WildfirePage : MapObjectDetailPage
{
    public WildfirePage()
    {
        InitializeComponent();
    }

    public LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages.WildfirePageVM ViewModel => (LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages.WildfirePageVM)PageViewModel;
}
