using LanviTix.WinUI.Presentation.Interfaces.PushNotification;

namespace LanviTix.WinUI.Presentation.Controls.PushNotification.Pages;

/// <summary>
/// PushNotificationPage with its view model and payload types fixed; the typed ViewModel property is
/// what the blade reads to pick the view model (the settings frame container comes from the base).
/// </summary>
public class PushNotificationPage<TViewModel, TModel> : PushNotificationPage
    where TViewModel : class, IPushNotificationPageVM<TModel>
    where TModel : class
{
    public TViewModel ViewModel => (TViewModel)PageViewModel;
}
