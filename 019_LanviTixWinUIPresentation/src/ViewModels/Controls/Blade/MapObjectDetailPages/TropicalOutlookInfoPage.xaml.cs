/*
 * A map-object detail page whose code-behind only loads its markup and exposes the base page's
 * view model as AoiInfoPageVM.
 */
using LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages;

public sealed partial class TropicalOutlookInfoPage : MapObjectDetailPage
{
    public TropicalOutlookInfoPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The cast throws if PageViewModel is set to any other view model type.
    /// </summary>
    public LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages.AoiInfoPageVM ViewModel => (LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages.AoiInfoPageVM)PageViewModel;
}
