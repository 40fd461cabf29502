/*
 * Shows one of two error panels, chosen by the controller's ErrorType. The controller setter moves
 * the PropertyChanged subscription from the old controller to the new one and raises both
 * visibilities again. Changes to other properties are ignored. Retry reruns the controller's
 * ProcessAsync, and without a controller it completes at once.
 */
using CommunityToolkit.Mvvm.Input;
using LanviTix.WinUI.Presentation.Enums.Video;
using Microsoft.UI.Xaml;
using ReactiveUI;

namespace LanviTix.WinUI.Presentation.ViewModels.Video;

/// <summary>
/// The player's error overlay: which message shows follows the controller's error type; Retry
/// rebuilds the stream.
/// </summary>
public partial class VideoPlayerErrorMessageVM : ReactiveObject
{
    public VideoPlayerErrorMessageVM(AdaptiveMSController adaptiveMSController) => AdaptiveMSController = adaptiveMSController;

    public AdaptiveMSController AdaptiveMSController
    {
        get;
        set
        {
            // Assigning the same controller returns early, so the handler is never attached twice.
            if (field == value) return;
            if (field != null) field.PropertyChanged -= Controller_PropertyChanged;
            field = value;
            if (value != null) value.PropertyChanged += Controller_PropertyChanged;
            RaiseErrorVisibilities();
        }
    }

    public Visibility StreamingOrServerIssueVisibility => Show(AdaptiveMSCErrorType.StreamingOrServerIssue);
    public Visibility UnsupportedFormatOrEncodeIssueVisibility => Show(AdaptiveMSCErrorType.UnsupportedFormatOrEncodeIssue);

    [RelayCommand]
    private Task RetryAsync() => AdaptiveMSController?.ProcessAsync() ?? Task.CompletedTask;

    /// <summary>
    /// A null controller collapses both panels.
    /// </summary>
    Visibility Show(AdaptiveMSCErrorType type) => AdaptiveMSController?.ErrorType == type ? Visibility.Visible : Visibility.Collapsed;

    void Controller_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(AdaptiveMSController.ErrorType)) RaiseErrorVisibilities();
    }

    void RaiseErrorVisibilities()
    {
        this.RaisePropertyChanged(nameof(StreamingOrServerIssueVisibility));
        this.RaisePropertyChanged(nameof(UnsupportedFormatOrEncodeIssueVisibility));
    }
}
