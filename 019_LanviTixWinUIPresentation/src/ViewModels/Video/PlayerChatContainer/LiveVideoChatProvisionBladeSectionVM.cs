/*
 * Backs a blade section that hosts a navigation frame and exposes a back command, a back-button
 * visibility and a title. When a frame container is assigned, it refreshes the visibility and
 * subscribes to the frame's Navigated and ClearBackStackEvent events, so the button follows the
 * frame's back stack. Changes to Title are re-raised as TitleChanged for ITitleContainer
 * listeners.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.Classes.PageNavigation;
using Microsoft.UI.Xaml;
namespace LanviTix.WinUI.Presentation.ViewModels.Video.PlayerChatContainer;

public partial class LiveVideoChatProvisionBladeSectionVM : ObservableObject, ITitleContainer
{
    [ObservableProperty] private string _title = String.Empty;
    public event EventHandler? TitleChanged;

    public LiveVideoChatProvisionBladeSectionVM()
    {
    }

    [RelayCommand]
    public async Task GoBackAsync()
    {
        // Goes back only when a frame exists and reports it can; a null container makes the
        // comparison with true fail, so nothing happens.
        if (FrameContainer?.CanGoBack == true)
        {
            FrameContainer.GoBack();
        }
    }

    [ObservableProperty] private IFrameContainer? _frameContainer;

    private void FrameContainer_Navigated(object? sender, EventArgs e)
    {
        UpdateBackButtonVisibility();
    }
    private void FrameContainer_ClearBackStackEvent(object? sender, EventArgs e)
    {
        UpdateBackButtonVisibility();
    }
    [ObservableProperty] private Visibility _backButtonVisibility = Visibility.Collapsed;

    private void UpdateBackButtonVisibility()
    {
        // A null FrameContainer also yields Collapsed, because null is not equal to true.
        this.BackButtonVisibility = (FrameContainer?.CanGoBack == true) ?
            Visibility.Visible : Visibility.Collapsed;
    }

    partial void OnTitleChanged(string value)
    {
        this.TitleChanged?.Invoke(this, EventArgs.Empty);
    }

    partial void OnFrameContainerChanged(IFrameContainer? value)
    {
        // Assigning null does nothing here, so handlers already attached stay in place.
        if (FrameContainer is not null)
        {
            this.UpdateBackButtonVisibility();

            // Removing before adding keeps a single handler if the same container is assigned
            // again, so one event never triggers the update twice.
            FrameContainer.Navigated -= FrameContainer_Navigated;
            FrameContainer.Navigated += FrameContainer_Navigated;

            FrameContainer.ClearBackStackEvent -= FrameContainer_ClearBackStackEvent;
            FrameContainer.ClearBackStackEvent += FrameContainer_ClearBackStackEvent;
        }
    }
}
