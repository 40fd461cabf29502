/*
 * Code-behind for the VideoPNPage XAML page: it keeps the inherited SettingsFrameContainer,
 * exposes the inherited PageViewModel typed as VideoPNPageVM, and adds a VideoNavigator dependency
 * property tagged for two-way binding.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Presentation.Classes.Controls.Video;
using LanviTix.WinUI.Presentation.Controls.Video;
using LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification.Pages;
using Windows.Foundation;
using Windows.Foundation.Collections;

namespace LanviTix.WinUI.Presentation.Controls.PushNotification.Pages;

public sealed partial class VideoPNPage : PushNotificationPage
{
    #region Public properties

    /// <summary>
    /// A direct cast, so reading ViewModel throws InvalidCastException when PageViewModel holds an
    /// object that is not a VideoPNPageVM.
    /// </summary>
    public VideoPNPageVM ViewModel => (VideoPNPageVM)PageViewModel;

    [BindingProp(Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
    public IVideoNavigator VideoNavigator
    {
        get { return (IVideoNavigator)GetValue(VideoNavigatorProperty); }
        set { SetValue(VideoNavigatorProperty, value); }
    }

    #endregion

    #region Public fields


    public static readonly DependencyProperty VideoNavigatorProperty =
        DependencyProperty.Register("VideoNavigator", typeof(IVideoNavigator), typeof(VideoPNPage), new PropertyMetadata(null));

    #endregion

    #region Constructors

    public VideoPNPage()
    {
        // Loads the page's XAML markup; named elements and markup bindings exist only after this
        // call.
        this.InitializeComponent();
    }

    #endregion
}
