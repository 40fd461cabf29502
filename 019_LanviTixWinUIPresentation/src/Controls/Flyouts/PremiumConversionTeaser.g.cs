using CommunityToolkit.Mvvm.Messaging;

namespace LanviTix.WinUI.Presentation.Controls.Flyouts;

public sealed partial class PremiumConversionTeaser : global::Microsoft.UI.Xaml.Controls.UserControl
{
    // Using a DependencyProperty as the backing store for OpenPurchaseAsRoot.  This enables animation, styling, binding, etc...
    public static readonly global::Microsoft.UI.Xaml.DependencyProperty OpenPurchaseAsRootProperty =
        global::Microsoft.UI.Xaml.DependencyProperty.Register("OpenPurchaseAsRoot", typeof(bool), typeof(global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser), new global::Microsoft.UI.Xaml.PropertyMetadata(false));

    public bool OpenPurchaseAsRoot
    {
        get => (bool)GetValue(OpenPurchaseAsRootProperty);
        set => SetValue(OpenPurchaseAsRootProperty, value);
    }

    [global::CommunityToolkit.Mvvm.Input.RelayCommand]
    private void Continue()
    {
        var section = OpenPurchaseAsRoot
            ? global::LanviTix.WinUI.Presentation.Enums.Blade.BladeSectionType.Standalone
            : global::LanviTix.WinUI.Presentation.Enums.Blade.BladeSectionType.Settings;
        Messenger?.Send(new global::LanviTix.WinUI.Presentation.Classes.Blade.Messages.BladeNavigationMessage(section, typeof(global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.PremiumPurchasePage), null));
        global::LanviTix.WinUI.Presentation.Classes.FlyoutHelper.FlyoutHelper.CloseFlyoutFromSubcontrol(this);
    }

    public PremiumConversionTeaser()
    {
        this.InitializeComponent();
    }

    // Using a DependencyProperty as the backing store for Messenger.  This enables animation, styling, binding, etc...
    public static readonly global::Microsoft.UI.Xaml.DependencyProperty MessengerProperty =
        global::Microsoft.UI.Xaml.DependencyProperty.Register("Messenger", typeof(global::CommunityToolkit.Mvvm.Messaging.IMessenger), typeof(global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser), new global::Microsoft.UI.Xaml.PropertyMetadata(null));

    public global::CommunityToolkit.Mvvm.Messaging.IMessenger Messenger
    {
        get => (global::CommunityToolkit.Mvvm.Messaging.IMessenger)GetValue(MessengerProperty);
        set => SetValue(MessengerProperty, value);
    }

    // Using a DependencyProperty as the backing store for BannerSource.  This enables animation, styling, binding, etc...
    public static readonly global::Microsoft.UI.Xaml.DependencyProperty BannerSourceProperty =
        global::Microsoft.UI.Xaml.DependencyProperty.Register("BannerSource", typeof(global::Microsoft.UI.Xaml.Media.ImageSource), typeof(global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser), new global::Microsoft.UI.Xaml.PropertyMetadata(null, OnBannerSourceChanged));

    public global::Microsoft.UI.Xaml.Media.ImageSource BannerSource
    {
        get => (global::Microsoft.UI.Xaml.Media.ImageSource)GetValue(BannerSourceProperty);
        set => SetValue(BannerSourceProperty, value);
    }

    private static void OnBannerSourceChanged(global::Microsoft.UI.Xaml.DependencyObject d, global::Microsoft.UI.Xaml.DependencyPropertyChangedEventArgs e)
    {
        var ctrl = (global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser)d;
        if (ctrl.BannerImage != null)
            ctrl.BannerImage.Visibility = e.NewValue is not null
                ? Microsoft.UI.Xaml.Visibility.Visible
                : Microsoft.UI.Xaml.Visibility.Collapsed;
    }

    // Using a DependencyProperty as the backing store for Title.  This enables animation, styling, binding, etc...
    public static readonly global::Microsoft.UI.Xaml.DependencyProperty TitleProperty =
        global::Microsoft.UI.Xaml.DependencyProperty.Register("Title", typeof(string), typeof(global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser), new global::Microsoft.UI.Xaml.PropertyMetadata(string.Empty));

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    // Using a DependencyProperty as the backing store for Body.  This enables animation, styling, binding, etc...
    public static readonly global::Microsoft.UI.Xaml.DependencyProperty BodyProperty =
        global::Microsoft.UI.Xaml.DependencyProperty.Register("Body", typeof(string), typeof(global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser), new global::Microsoft.UI.Xaml.PropertyMetadata(string.Empty));

    public string Body
    {
        get => (string)GetValue(BodyProperty);
        set => SetValue(BodyProperty, value);
    }

    // Using a DependencyProperty as the backing store for AvailabilityText.  This enables animation, styling, binding, etc...
    public static readonly global::Microsoft.UI.Xaml.DependencyProperty AvailabilityTextProperty =
        global::Microsoft.UI.Xaml.DependencyProperty.Register("AvailabilityText", typeof(string), typeof(global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser), new global::Microsoft.UI.Xaml.PropertyMetadata(null, OnAvailabilityTextChanged));

    public string AvailabilityText
    {
        get => (string)GetValue(AvailabilityTextProperty);
        set => SetValue(AvailabilityTextProperty, value);
    }

    private static void OnAvailabilityTextChanged(global::Microsoft.UI.Xaml.DependencyObject d, global::Microsoft.UI.Xaml.DependencyPropertyChangedEventArgs e)
    {
        var ctrl = (global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser)d;
        if (ctrl.AvailabilityTextBlock != null)
            ctrl.AvailabilityTextBlock.Visibility = string.IsNullOrEmpty(e.NewValue as string)
                ? Microsoft.UI.Xaml.Visibility.Collapsed
                : Microsoft.UI.Xaml.Visibility.Visible;
    }

    // Using a DependencyProperty as the backing store for LearnMoreText.  This enables animation, styling, binding, etc...
    public static readonly global::Microsoft.UI.Xaml.DependencyProperty LearnMoreTextProperty =
        global::Microsoft.UI.Xaml.DependencyProperty.Register("LearnMoreText", typeof(object), typeof(global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser), new global::Microsoft.UI.Xaml.PropertyMetadata("Learn more"));

    public object LearnMoreText
    {
        get => GetValue(LearnMoreTextProperty);
        set => SetValue(LearnMoreTextProperty, value);
    }

    // Using a DependencyProperty as the backing store for IsEnterprise.  This enables animation, styling, binding, etc...
    public static readonly global::Microsoft.UI.Xaml.DependencyProperty IsEnterpriseProperty =
        global::Microsoft.UI.Xaml.DependencyProperty.Register("IsEnterprise", typeof(bool), typeof(global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser), new global::Microsoft.UI.Xaml.PropertyMetadata(false));

    public bool IsEnterprise
    {
        get => (bool)GetValue(IsEnterpriseProperty);
        set => SetValue(IsEnterpriseProperty, value);
    }

    // Using a DependencyProperty as the backing store for PremiumDetailsMessage.  This enables animation, styling, binding, etc...
    public static readonly global::Microsoft.UI.Xaml.DependencyProperty PremiumDetailsMessageProperty =
        global::Microsoft.UI.Xaml.DependencyProperty.Register("PremiumDetailsMessage", typeof(global::LanviTix.WinUI.Presentation.Classes.Blade.Messages.PremiumDetailsMessage), typeof(global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser), new global::Microsoft.UI.Xaml.PropertyMetadata(null));

    public global::LanviTix.WinUI.Presentation.Classes.Blade.Messages.PremiumDetailsMessage PremiumDetailsMessage
    {
        get => (global::LanviTix.WinUI.Presentation.Classes.Blade.Messages.PremiumDetailsMessage)GetValue(PremiumDetailsMessageProperty);
        set => SetValue(PremiumDetailsMessageProperty, value);
    }

    // Using a DependencyProperty as the backing store for ContinueText.  This enables animation, styling, binding, etc...
    public static readonly global::Microsoft.UI.Xaml.DependencyProperty ContinueTextProperty =
        global::Microsoft.UI.Xaml.DependencyProperty.Register("ContinueText", typeof(object), typeof(global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser), new global::Microsoft.UI.Xaml.PropertyMetadata("Continue"));

    public object ContinueText
    {
        get => GetValue(ContinueTextProperty);
        set => SetValue(ContinueTextProperty, value);
    }
}
