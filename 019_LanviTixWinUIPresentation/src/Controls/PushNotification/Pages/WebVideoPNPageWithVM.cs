/*
 * Ties the generic push notification page to WebVideoPNPageVM and ToastPayloadBase payloads, so
 * its ViewModel property casts PageViewModel to WebVideoPNPageVM.
 */
using LanviTix.WinUI.Common.Classes.ToastPush;
using LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification.Pages;

namespace LanviTix.WinUI.Presentation.Controls.PushNotification.Pages;

/// <summary>
/// WebVideoPNPage
/// </summary>
public abstract class WebVideoPNPageWithVM : PushNotificationPage<WebVideoPNPageVM, LanviTix.WinUI.Core.Classes.ToastPush.ToastPayloadBase>
{
    protected WebVideoPNPageWithVM() { }
}
