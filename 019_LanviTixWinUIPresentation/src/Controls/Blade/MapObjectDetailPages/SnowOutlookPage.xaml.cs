/*
 * Detail page whose typed ViewModel property recasts the inherited page view model for XAML
 * bindings.
 */
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages;

public sealed partial class SnowOutlookPage : MapObjectDetailPage
{
    /// <summary>
    /// Throws InvalidCastException when PageViewModel holds another type; null passes through.
    /// </summary>
    public SnowOutlookPageVM ViewModel => (SnowOutlookPageVM)PageViewModel;
    public SnowOutlookPage()
    {
        InitializeComponent();
    }

}
