/*
 * Code-behind for a map object detail page, exposing its inherited page view model under the
 * concrete HurricanesV3PageVM type.
 */
namespace LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages;

public sealed partial class HurricanesV3Page : MapObjectDetailPage
{
    /// <summary>
    /// A direct cast, so reading this throws if PageViewModel holds an object of any other type.
    /// </summary>
    public ViewModels.Controls.Blade.MapObjectDetailPages.HurricanesV3PageVM ViewModel => (ViewModels.Controls.Blade.MapObjectDetailPages.HurricanesV3PageVM)PageViewModel;

    public HurricanesV3Page()
    {
        InitializeComponent();
    }
}
