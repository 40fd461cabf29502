/*
 * Shows the control only while its view model's IsSelected is true, and starts the view model's
 * work whenever it becomes selected while not running. A view model is watched through
 * PropertyChanged once one is set.
 */
using System.ComponentModel;
using LanviTix.WinUI.Presentation.ViewModels;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Presentation.Controls;

/// <summary>The video portal over VideoPortalVM: visible while the portal is selected; it starts its work when first shown.</summary>
public sealed partial class VideoPortal : UserControl
{
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
        nameof(ViewModel), typeof(VideoPortalVM), typeof(VideoPortal), new PropertyMetadata(null));

    public VideoPortalVM ViewModel
    {
        get => (VideoPortalVM)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public VideoPortal()
    {
        InitializeComponent();
        // Starts collapsed, so nothing shows before a view model arrives and UpdateVisibility
        // first runs.
        Visibility = Visibility.Collapsed;
        RegisterPropertyChangedCallback(ViewModelProperty, (_, _) =>
        {
            if (ViewModel is null) return;
            ViewModel.PropertyChanged += OnViewModelPropertyChanged;
            UpdateVisibility();
        });
    }

    private void OnViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(VideoPortalVM.IsSelected)) UpdateVisibility();
    }

    private void UpdateVisibility()
    {
        Visibility = ViewModel.IsSelected ? Visibility.Visible : Visibility.Collapsed;
        // The start task is not awaited. The IsRunning check keeps a repeated selection from
        // starting a second run.
        if (ViewModel.IsSelected && !ViewModel.IsRunning) _ = ViewModel.StartAsync();
    }

    /// <summary>
    /// Does nothing when no view model is set.
    /// </summary>
    private void Close_Click(object sender, RoutedEventArgs e) => ViewModel?.Close();
}
