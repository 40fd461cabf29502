/*
 * Detail page that loads its XAML layout and exposes the base page's view model typed as
 * AvalancheMapObjectPageVM.
 */
using System.Runtime.InteropServices.WindowsRuntime;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages;
using Microsoft.UI.Xaml.Media.Imaging;



namespace LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages;

public sealed partial class AvalancheMapObjectPage : MapObjectDetailPage
{
    /// <summary>
    /// The cast runs on every access and throws InvalidCastException if PageViewModel holds an
    /// object of another type.
    /// </summary>
    public AvalancheMapObjectPageVM ViewModel => (AvalancheMapObjectPageVM)PageViewModel;
    public AvalancheMapObjectPage()
    {
        // Loads the page's XAML markup; elements named there exist only after this call.
        InitializeComponent();
    }
}
