/*
 * Abstract base page that extends MapObjectDetailPage with one dependency property,
 * SettingsFrameContainer, held in the WinUI property system and tagged with a two-way BindingProp
 * attribute, so derived pages such as VideoPNPage share it.
 */
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Presentation.Classes.Blade;
using LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages;

namespace LanviTix.WinUI.Presentation.Controls.PushNotification.Pages;

public abstract class PushNotificationPage : MapObjectDetailPage
{
    #region Public properties


    [BindingProp(Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
    public SectionFrameContainer SettingsFrameContainer
    {
        get { return (SectionFrameContainer)GetValue(SettingsFrameContainerProperty); }
        set { SetValue(SettingsFrameContainerProperty, value); }
    }

    #endregion

    #region Public fields


    /// <summary>
    /// Registered with a null default, so SettingsFrameContainer reads null until a value or
    /// binding sets it.
    /// </summary>
    public static readonly DependencyProperty SettingsFrameContainerProperty =
        DependencyProperty.Register("SettingsFrameContainer", typeof(SectionFrameContainer), typeof(PushNotificationPage), new PropertyMetadata(null));

    #endregion
}
