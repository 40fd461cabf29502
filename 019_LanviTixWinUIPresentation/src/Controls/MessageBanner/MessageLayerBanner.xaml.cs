/*
 * Shows or hides this WinUI control to match its view model's banner visibility, and exposes two
 * brush dependency properties for the banner's background and foreground. When the base class
 * hands over the view model, the control subscribes to its property changes, applies the current
 * visibility at once, then re-applies it whenever that property is reported changed.
 */
using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Presentation.ViewModels.MessageBanner;

namespace LanviTix.WinUI.Presentation.Controls.MessageBanner;

public sealed partial class MessageLayerBanner : LanviTixUserControl
{
    /// <summary>
    /// Casts the base view model, so any other type throws InvalidCastException on access.
    /// </summary>
    public MessageLayerBannerVM ViewModel => (MessageLayerBannerVM)ControlViewModel;

    /// <summary>
    /// Initializes a new instance of the MessageLayerBanner class.
    /// </summary>
    public MessageLayerBanner()
    {
        this.InitializeComponent();
    }

    protected override void OnViewModelHanded()
    {
        base.OnViewModelHanded();

        ViewModel.PropertyChanged += Result_PropertyChanged;
        // The direct call applies the value already set, since no change event fires for it.
        OnMessageBannerVisibilityChanged(ViewModel);
    }

    private void Result_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Changes to any other property are ignored.
        if (e.PropertyName == nameof(MessageLayerBannerVM.MessageLayerBannerVisibility))
        {
            OnMessageBannerVisibilityChanged(ViewModel);
        }
    }

    private void OnMessageBannerVisibilityChanged(MessageLayerBannerVM viewModel)
    {
        Visibility = viewModel.MessageLayerBannerVisibility;
    }

    /// <summary>
    /// Defaults to null, so no brush applies until one is set or bound.
    /// </summary>
    public static readonly DependencyProperty MessageBannerStyleBackgroundProperty = DependencyProperty.Register(nameof(MessageBannerStyleBackground), typeof(Brush), typeof(MessageLayerBanner), new PropertyMetadata(null));

    [BindingProp(BindingMode.TwoWay)]
    public Brush MessageBannerStyleBackground
    {
        get { return (Brush)GetValue(MessageBannerStyleBackgroundProperty); }
        set { SetValue(MessageBannerStyleBackgroundProperty, value); }
    }

    public static readonly DependencyProperty MessageBannerStyleForegroundProperty = DependencyProperty.Register(nameof(MessageBannerStyleForeground), typeof(Brush), typeof(MessageLayerBanner), new PropertyMetadata(null));

    [BindingProp(BindingMode.TwoWay)]
    public Brush MessageBannerStyleForeground
    {
        get { return (Brush)GetValue(MessageBannerStyleForegroundProperty); }
        set { SetValue(MessageBannerStyleForegroundProperty, value); }
    }
}
