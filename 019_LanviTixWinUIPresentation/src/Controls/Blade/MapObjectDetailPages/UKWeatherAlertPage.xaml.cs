using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages;
using WinRT;

namespace LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages;

/// <summary>
/// The UK Weather Alert Page.
/// </summary>
public sealed partial class UKWeatherAlertPage : MapObjectDetailPage
{
    /// <summary>
    /// Typed for the XAML's x:Bind paths; throws InvalidCastException if PageViewModel holds
    /// anything but a UKWeatherAlertPageVM.
    /// </summary>
    public UKWeatherAlertPageVM ViewModel => (UKWeatherAlertPageVM)PageViewModel;

    /// <summary>
    /// Constructs an UK Weather Alert Page.
    /// </summary>
    public UKWeatherAlertPage()
    {
        InitializeComponent();
    }
}
