using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Presentation.Classes.Blade;
using LanviTix.WinUI.Presentation.Classes.Controls.Video;
using LanviTix.WinUI.Presentation.Controls.Blade;
using LanviTix.WinUI.Presentation.Interfaces.ToastPush;
using LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

namespace LanviTix.WinUI.Presentation.Controls.PushNotification;

public class PushNotificationSection : BladeSection
{
    public PushNotificationSection()
    {
        // The view model is built on Loaded rather than in the constructor so that properties set
        // after construction are already in place.
        Loaded += PushNotificationSection_Loaded;
    }

    /// <summary>
    /// The presentation-level composition root for the UI WORLD SYNC
    /// PROVIDER (WIN-1956) is expected to set
    /// <see cref="WinUISyncProvider"/> as a regular property on this
    /// control before this Loaded handler fires and instantiates the
    /// VM.
    /// </summary>
    public IWinUISyncProvider? WinUISyncProvider { get; set; }

    /// <summary>
    /// These are dependency properties so XAML bindings can set them; each defaults to null until
    /// something assigns a value.
    /// </summary>
    public static readonly DependencyProperty PushToastNotificationManagerGeneralProperty =
        DependencyProperty.Register(nameof(PushToastNotificationManagerGeneral), typeof(IPushToastNotificationManagerGeneral), typeof(PushNotificationSection), new PropertyMetadata(default));
    public IPushToastNotificationManagerGeneral PushToastNotificationManagerGeneral
    {
        get => (IPushToastNotificationManagerGeneral)GetValue(PushToastNotificationManagerGeneralProperty);
        set => SetValue(PushToastNotificationManagerGeneralProperty, value);
    }

    public static readonly DependencyProperty SettingsFrameContainerProperty =
        DependencyProperty.Register(nameof(SettingsFrameContainer), typeof(SectionFrameContainer), typeof(PushNotificationSection), new PropertyMetadata(default));
    /// <summary>
    /// The BindingProp attribute with TwoWay is what BindHelper looks for, so removing it stops
    /// this property from syncing with the view model.
    /// </summary>
    [BindingProp(BindingMode.TwoWay)]
    public SectionFrameContainer SettingsFrameContainer
    {
        get => (SectionFrameContainer)GetValue(SettingsFrameContainerProperty);
        set => SetValue(SettingsFrameContainerProperty, value);
    }

    public static readonly DependencyProperty VideoNavigatorProperty =
        DependencyProperty.Register(nameof(VideoNavigator), typeof(IVideoNavigator), typeof(PushNotificationSection), new PropertyMetadata(default));
    [BindingProp(BindingMode.TwoWay)]
    public IVideoNavigator VideoNavigator
    {
        get => (IVideoNavigator)GetValue(VideoNavigatorProperty);
        set => SetValue(VideoNavigatorProperty, value);
    }

    /// <summary>
    /// Stays null until the Loaded handler runs; code that reads it before the control loads gets
    /// null.
    /// </summary>
    public PushNotificationSectionVM ViewModel { get; private set; }

    public static readonly DependencyProperty VideoServiceProperty =
        DependencyProperty.Register(nameof(VideoService), typeof(IVideoService), typeof(PushNotificationSection), new PropertyMetadata(default));
    [BindingProp(BindingMode.TwoWay)]
    public IVideoService VideoService
    {
        get => (IVideoService)GetValue(VideoServiceProperty);
        set => SetValue(VideoServiceProperty, value);
    }
    private void PushNotificationSection_Loaded(object sender, RoutedEventArgs e)
    {
        // The WinUI sync provider is constructor-injected into the VM
        // ( WIN-1956 hard rule ). The presentation-level composition root
        // is expected to set WinUISyncProvider as a regular property on
        // this control BEFORE the Loaded event has fired ( e.g. right
        // after the control is constructed via its XAML markup-extension
        // factory ).
        ViewModel = new PushNotificationSectionVM(
            WinUISyncProvider
                ?? throw new System.InvalidOperationException("PushNotificationSection must be handed its WinUISyncProvider ( WIN-1956 )"),
            PushToastNotificationManagerGeneral,
            FrameContainer);
        // Runs only after ViewModel exists, so the properties marked with BindingProp are linked
        // both ways to the new instance; calling it earlier would bind against null.
        BindHelper.BindProperties<PushNotificationSection, PushNotificationSectionVM, BladeSection, PushNotificationSectionVM, BindingPropAttribute>(
            this, ViewModel, true, default(BindHelperInitValueType), true);

        // The current notification is handled last, once the view model holds the bound values, so
        // it works with the settings frame, video navigator and video service already copied in.
        ViewModel.ProcessCurrentToastPayload();
    }
}
