/*
 * Hosts the media player of FullscreenVideoPlayerVM in the Player element. Each view model
 * assigned is subscribed to, and every Player change on it hands its MediaPlayer, or null, to the
 * element.
 */
using System.ComponentModel;
using LanviTix.WinUI.Presentation.ViewModels.Video;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Presentation.Controls.Video;

/// <summary>The full-screen player over FullscreenVideoPlayerVM: it shows the media player of the video handed to it.</summary>
public sealed partial class FullscreenVideoPlayer : UserControl
{
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
        nameof(ViewModel), typeof(FullscreenVideoPlayerVM), typeof(FullscreenVideoPlayer), new PropertyMetadata(null));

    public FullscreenVideoPlayerVM ViewModel
    {
        get => (FullscreenVideoPlayerVM)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public FullscreenVideoPlayer()
    {
        InitializeComponent();
        // Only later Player changes reach the element. The player a view model already holds when
        // it is assigned is not pushed here.
        RegisterPropertyChangedCallback(ViewModelProperty, (_, _) =>
        {
            if (ViewModel is not null) ViewModel.PropertyChanged += OnViewModelPropertyChanged;
        });
    }

    private void OnViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Other property changes are ignored. A cleared Player passes null, which detaches the
        // element's media player.
        if (e.PropertyName == nameof(FullscreenVideoPlayerVM.Player)) Player.SetMediaPlayer(ViewModel.Player?.MediaPlayer);
    }
}
