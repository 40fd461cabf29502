using LanviTix.WinUI.Common.Classes.ToastPush;
using LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification.Pages;

namespace LanviTix.WinUI.Presentation.Controls.PushNotification.Pages;


/// <summary>
/// VideoPNPage
/// </summary>
public abstract class VideoPNPageWithVM : PushNotificationPage<VideoPNPageVM, LanviTix.WinUI.Core.Classes.ToastPush.ToastPayloadBase>;
