using LanviTix.WinUI.Common.Classes.ToastPush;
using LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification.Pages;

namespace LanviTix.WinUI.Presentation.Controls.PushNotification.Pages;

/// <summary>
/// Fixes the push-notification page's view model and payload types for the location zoom page.
/// </summary>
public abstract class LocationZoomPNPageWithVM : PushNotificationPage<LocationZoomPNPageVM, LocationZoomPayload>
{
}
