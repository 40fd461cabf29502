/*
 * Builds a blade section around its own view model. The constructor creates the model, passes both
 * to BindHelper, and makes the model the section's title container. It then hands the model this
 * section's frame container before selecting the section. The go-back command is the model's own,
 * and navigation starts on the loading page.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Presentation.Controls.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Video.PlayerChatContainer;
using System;
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Common.Services;
using LanviTix.WinUI.Common.Settings.Attributes;

namespace LanviTix.WinUI.Presentation.Controls.Video;

public sealed partial class LiveVideoChatProvisionBladeSection : BladeSection
{
    public LiveVideoChatProvisionBladeSection()
    {
        this.InitializeComponent();

        ViewModel = new();
        BindHelper.BindProperties(this, ViewModel, true);
        TitleContainer = ViewModel;
        // The model receives the frame container before IsSelected is set below.
        ViewModel.FrameContainer = this.FrameContainer;

        IsSelected = true;
    }


    public static readonly DependencyProperty BackButtonVisibilityProperty =
        DependencyProperty.Register(nameof(BackButtonVisibility), typeof(Visibility), typeof(LiveVideoChatProvisionBladeSection), new PropertyMetadata(Visibility.Collapsed));

    [BindingProp(Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
    public Visibility BackButtonVisibility
    {
        get => ((Visibility)GetValue(BackButtonVisibilityProperty));
        // The setter is private, so outside code cannot assign this directly; the two-way
        // attribute marks it for binding.
        private set => SetValue(BackButtonVisibilityProperty, value);
    }

    public IRelayCommand GoBackCommand => ViewModel.GoBackCommand;

    public LiveVideoChatProvisionBladeSectionVM ViewModel { get; }

    public override Type GetFirstNavigationPageType() => typeof(LiveVideoChatProvisionLoadingPage);
}
