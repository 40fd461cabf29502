/*
 * Code-behind for a map-object detail page that builds its XAML in the constructor and exposes the
 * base page's view model under its hurricane-specific type.
 */
using Microsoft.UI.Xaml;
using LanviTix.Languages;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages;
using CommunityToolkit.Mvvm.Messaging;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.HistoricalHurricane;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Extensions.Logging;
using CommunityToolkit.Mvvm.Input;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.Extensions.DependencyInjection;
using ReactiveUI;


namespace LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages;

public sealed partial class HistoricalHurricaneMapObjectPage : MapObjectDetailPage
{
    /// <summary>
    /// A plain cast, so a null PageViewModel yields null, and a view model of another type throws
    /// InvalidCastException.
    /// </summary>
    public HistoricalHurricaneMapObjectPageVM ViewModel => (HistoricalHurricaneMapObjectPageVM)PageViewModel;

    public HistoricalHurricaneMapObjectPage()
    {
        // Loads the page's XAML, so its named elements exist only after this call.
        this.InitializeComponent();
    }


}
