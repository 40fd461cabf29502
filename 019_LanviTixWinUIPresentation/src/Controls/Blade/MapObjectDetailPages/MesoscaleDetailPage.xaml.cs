using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages;

/// <summary>
/// Detail page for a "Mesoscale Discussion" product. It is URL-backed,
/// so deep links can resolve to it. The page shows a hero band carrying
/// the discussion's image, a coloured &quot;expired&quot; band, the
/// narrative body, and share / show-on-map actions. Loading, error, and
/// content states are driven from the view model.
/// </summary>
public sealed partial class MesoscaleDetailPage : UrlBackedDetailPage
{
    public MesoscaleDetailPage()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// The cast assumes PageViewModel is always a MesoscaleDetailPageVM; any other view model makes
    /// this getter throw InvalidCastException, which surfaces when the x:Bind expressions first
    /// evaluate.
    /// </summary>
    public LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages.MesoscaleDetailPageVM ViewModel => (LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages.MesoscaleDetailPageVM)PageViewModel;

    /// <summary>
    /// Bound two-way so a viewer supplied by the host can flow in and a change made on this page
    /// can flow back out.
    /// </summary>
    [BindingProp(BindingMode.TwoWay)]
    public IFullScreenImageViewer FullScreenImageViewer
    {
        get => (IFullScreenImageViewer)GetValue(FullScreenImageViewerProperty);
        set => SetValue(FullScreenImageViewerProperty, value);
    }

    /// <summary>
    /// Defaults to null, so code reading FullScreenImageViewer must handle the case where no host
    /// has set it.
    /// </summary>
    public static readonly DependencyProperty FullScreenImageViewerProperty = DependencyProperty.Register(
        nameof(FullScreenImageViewer),
        typeof(IFullScreenImageViewer),
        typeof(MesoscaleDetailPage),
        new PropertyMetadata(null));
}
