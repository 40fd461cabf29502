/*
 * Owns one VideoPlayerVM and one MediaPlayer per control. The constructor resolves the view model
 * through the app, gives the player to both the MediaPlayerElement and the view model, then links
 * control and view model properties with BindHelper. The IVideoPlayable members forward straight
 * to the view model, and the view model's VideoEntryChanged event runs VideoEntryChangedCommand
 * with the control.
 */
using System.Windows.Input;
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using LanviTix.WinUI.Core.Models.Video;
using LanviTix.WinUI.Presentation.Classes.Video;
using LanviTix.WinUI.Presentation.ViewModels.Video;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Windows.Media.Playback;

namespace LanviTix.WinUI.Presentation.Controls;

/// <summary>
/// The in-app player (the web player's native twin): thumbnail and play icon until played, then the
/// adaptive stream in a MediaPlayerElement whose MediaPlayer the view model and its controller drive.
/// </summary>
public sealed partial class VideoPlayer : UserControl, IVideoPlayable
{
    /// <summary>
    /// Has no change callback. It is read only when the view model raises VideoEntryChanged.
    /// </summary>
    public static readonly DependencyProperty VideoEntryChangedCommandProperty = DependencyProperty.Register(
        nameof(VideoEntryChangedCommand), typeof(ICommand), typeof(VideoPlayer), new PropertyMetadata(null));
    public static readonly DependencyProperty VideoEntryProperty = DependencyProperty.Register(
        nameof(VideoEntry), typeof(IVideoEntry), typeof(VideoPlayer), new PropertyMetadata(null));
    public static readonly DependencyProperty ContextProperty = DependencyProperty.Register(
        nameof(Context), typeof(string), typeof(VideoPlayer), new PropertyMetadata(null));
    /// <summary>
    /// Defaults to true, so the title and publish date show unless turned off.
    /// </summary>
    public static readonly DependencyProperty IsVideoTitleAndVideoPublishedVisibleProperty = DependencyProperty.Register(
        nameof(IsVideoTitleAndVideoPublishedVisible), typeof(bool), typeof(VideoPlayer),
        new PropertyMetadata(true));
    public static readonly DependencyProperty LoggerProperty = DependencyProperty.Register(
        nameof(Logger), typeof(ILanviTixLogger), typeof(VideoPlayer), new PropertyMetadata(null));
    public static readonly DependencyProperty UserAgentProperty = DependencyProperty.Register(
        nameof(UserAgent), typeof(string), typeof(VideoPlayer), new PropertyMetadata(null));

    public VideoPlayer()
    {
        InitializeComponent();
        // The view model comes from the app's CreateInstance, so Application.Current must be a
        // LanviTixApp or the cast throws.
        ViewModel = ((LanviTixApp)Application.Current).CreateInstance<VideoPlayerVM>();
        // The command is looked up when the event fires, so one set later still runs, and a null
        // command is skipped.
        ViewModel.VideoEntryChanged += (_, _) => VideoEntryChangedCommand?.Execute(this);
        // The element and the view model share this one MediaPlayer: the element renders it and
        // the view model drives it.
        var mediaPlayer = new MediaPlayer();
        PlayerElement.SetMediaPlayer(mediaPlayer);
        ViewModel.MediaPlayer = mediaPlayer;
        // Runs last, once ViewModel and its MediaPlayer are in place. The four properties marked
        // BindingProp TwoWay are VideoEntry, Context, Logger and UserAgent.
        BindHelper.BindProperties<VideoPlayer, VideoPlayerVM, VideoPlayer, VideoPlayerVM>(this, ViewModel, true);
    }

    /// <summary>
    /// Set once in the constructor and not null after construction.
    /// </summary>
    public VideoPlayerVM ViewModel { get; }

    /// <summary>Runs with the control as parameter whenever the entry changes.</summary>
    public ICommand VideoEntryChangedCommand
    {
        get => (ICommand)GetValue(VideoEntryChangedCommandProperty);
        set => SetValue(VideoEntryChangedCommandProperty, value);
    }

    [BindingProp(BindingMode.TwoWay)]
    public IVideoEntry VideoEntry
    {
        get => (IVideoEntry)GetValue(VideoEntryProperty);
        set => SetValue(VideoEntryProperty, value);
    }

    [BindingProp(BindingMode.TwoWay)]
    public string Context
    {
        get => (string)GetValue(ContextProperty);
        set => SetValue(ContextProperty, value);
    }

    public bool IsVideoTitleAndVideoPublishedVisible
    {
        get => (bool)GetValue(IsVideoTitleAndVideoPublishedVisibleProperty);
        set => SetValue(IsVideoTitleAndVideoPublishedVisibleProperty, value);
    }

    [BindingProp(BindingMode.TwoWay)]
    public ILanviTixLogger Logger
    {
        get => (ILanviTixLogger)GetValue(LoggerProperty);
        set => SetValue(LoggerProperty, value);
    }

    [BindingProp(BindingMode.TwoWay)]
    public string UserAgent
    {
        get => (string)GetValue(UserAgentProperty);
        set => SetValue(UserAgentProperty, value);
    }

    /// <summary>
    /// The IVideoPlayable members only delegate, so playback state lives in the view model.
    /// </summary>
    public void ExecuteGeneralPlay() => ViewModel.ExecuteGeneralPlay();

    public MediaPlayerInfo GetMediaPlayerInfo() => ViewModel.GetMediaPlayerInfo();

    public void SetByMediaPlayerInfo(MediaPlayerInfo mediaPlayerInfo) => ViewModel.SetByMediaPlayerInfo(mediaPlayerInfo);
}
