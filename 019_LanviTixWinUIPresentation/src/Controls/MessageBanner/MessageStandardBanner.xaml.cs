/*
 * Makes the banner's own Visibility follow the view model's MessageStandardBannerVisibility. When
 * the base class hands over the view model, the control subscribes to its PropertyChanged event
 * and copies the current visibility at once. After that, only changes to that one property are
 * copied. Two brush dependency properties, both null by default, carry the background and
 * foreground styling and are marked for two-way binding.
 */
using System.Drawing;
using System.Numerics;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using LanviTix.Languages;
using LanviTix.WinUI.Presentation.ViewModels.MessageBanner;
using Microsoft.UI;
using Microsoft.UI.Xaml.Media;

using WinRT;

using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Common.Settings.Attributes;
using Microsoft.Windows.ApplicationModel.Resources;
using ReactiveUI;
using System.Reactive.Linq;
using System.ComponentModel;

namespace LanviTix.WinUI.Presentation.Controls.MessageBanner;

// xamlstyler: ignore

public sealed partial class MessageStandardBanner: LanviTixUserControl {
    public static readonly DependencyProperty MessageBannerStyleBackgroundProperty
        = DependencyProperty.Register("MessageBannerStyleBackground", typeof(Microsoft.UI.Xaml.Media.Brush), typeof(MessageStandardBanner), new PropertyMetadata(null));

    public static readonly DependencyProperty MessageBannerStyleForegroundProperty
        = DependencyProperty.Register("MessageBannerStyleForeground", typeof(Microsoft.UI.Xaml.Media.Brush), typeof(MessageStandardBanner), new PropertyMetadata(null));

    /// <summary>
    /// This is a direct cast, so a ControlViewModel of another type throws InvalidCastException
    /// when accessed, while null passes through as null.
    /// </summary>
    public MessageStandardBannerVM ViewModel => (MessageStandardBannerVM)ControlViewModel;

    public MessageStandardBanner() => InitializeComponent();

    protected override void OnViewModelHanded() {
        base.OnViewModelHanded();

        ViewModel.PropertyChanged += Result_PropertyChanged;
        // The visibility is applied once here because PropertyChanged only reports later changes.
        // Without this call, the banner keeps its default visibility until the first change.
        OnMessageBannerVisibilityChanged(ViewModel);
    }


    private void Result_PropertyChanged(object? sender, PropertyChangedEventArgs e) {
        // Changes to other properties are ignored, and nameof keeps this check in step if the view
        // model property is renamed.
        if(e.PropertyName == nameof(MessageStandardBannerVM.MessageStandardBannerVisibility)) {
            OnMessageBannerVisibilityChanged(ViewModel);
        }
    }

    private void OnMessageBannerVisibilityChanged(MessageStandardBannerVM viewModel) {
        // This sets the Visibility of the whole control, so Collapsed also removes it from layout.
        Visibility = viewModel.MessageStandardBannerVisibility;
    }

    [BindingProp(BindingMode.TwoWay)]
    public Microsoft.UI.Xaml.Media.Brush? MessageBannerStyleBackground {
        get => (Microsoft.UI.Xaml.Media.Brush?)GetValue(MessageBannerStyleBackgroundProperty);
        set => SetValue(MessageBannerStyleBackgroundProperty, value);
    }

    [BindingProp(BindingMode.TwoWay)]
    public Microsoft.UI.Xaml.Media.Brush? MessageBannerStyleForeground {
        get => (Microsoft.UI.Xaml.Media.Brush?)GetValue(MessageBannerStyleForegroundProperty);
        set => SetValue(MessageBannerStyleForegroundProperty, value);
    }
}
