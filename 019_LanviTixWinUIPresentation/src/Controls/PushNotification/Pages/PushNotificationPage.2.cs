using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Presentation.Classes.Blade.MapObjectDetailPages;
using LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages;
using LanviTix.WinUI.Presentation.Interfaces.PushNotification;

namespace LanviTix.WinUI.Presentation.Controls.PushNotification.Pages;

/// <summary>
/// PushNotificationPage
/// </summary>
public class PushNotificationPage<TViewModel, TModel> : MapObjectDetailPage<TViewModel, TModel>
    where TViewModel : class, IPushNotificationPageVM<TModel>
{
    [BindingProp(BindingMode.TwoWay)]
    public SettingsFrameContainer SettingsFrameContainer
    {
        // Returns null until a container is assigned.
        get => (SettingsFrameContainer)GetValue(SettingsFrameContainerProperty);
        set => SetValue(SettingsFrameContainerProperty, value);
    }

    /// <summary>
    /// Static per closed generic type, so each TViewModel/TModel pairing registers its own property
    /// under the same name; default is null.
    /// </summary>
    public static readonly DependencyProperty SettingsFrameContainerProperty =
        DependencyProperty.Register(nameof(SettingsFrameContainer),
            typeof(SettingsFrameContainer),
            typeof(PushNotificationPage<TViewModel, TModel>),
            new PropertyMetadata(null));
}
