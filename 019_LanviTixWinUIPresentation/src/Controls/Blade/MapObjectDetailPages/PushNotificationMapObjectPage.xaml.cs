/*
 * Detail page for push notification map objects that reads the base page view model back as its
 * specific view model type.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages;
using Windows.Foundation;
using Windows.Foundation.Collections;

namespace LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages;

public sealed partial class PushNotificationMapObjectPage : MapObjectDetailPage
{
    /// <summary>
    /// The cast throws InvalidCastException if PageViewModel holds any other view model type.
    /// </summary>
    public PushNotificationMapObjectPageVM ViewModel => (PushNotificationMapObjectPageVM)PageViewModel;

    public PushNotificationMapObjectPage()
    {
        this.InitializeComponent();
    }
}
