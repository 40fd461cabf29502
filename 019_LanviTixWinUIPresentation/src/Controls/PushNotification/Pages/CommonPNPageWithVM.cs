/*
 * Fixes the push-notification page base to the common page view model and base toast payload.
 */
using LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification.Pages;
using LanviTix.WinUI.Core.Classes.ToastPush;

namespace LanviTix.WinUI.Presentation.Controls.PushNotification.Pages;

public abstract class CommonPNPageWithVM : PushNotificationPage<CommonPNPageVM, ToastPayloadBase>
{
}
