/*
 * A composite video control that hosts a native player (videoPlayer1) and a web player
 * (webVideoPlayer1) and routes play and playback-state calls to whichever one the view model
 * currently marks as visible. Its dependency properties expose the entry, command, context,
 * logger, user agent and title visibility to bindings. The constructor creates a VideoPlayerPlusVM
 * around the control and hands both to BindHelper, and the view model's visibility flags then
 * decide which child receives each IVideoPlayable call.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Shapes;
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using LanviTix.WinUI.Core.Models.Video;
using LanviTix.WinUI.Presentation.Classes.Video;
using LanviTix.WinUI.Presentation.ViewModels.Video;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows.Input;

using CommunityToolkit.Mvvm.ComponentModel;
// To learn more about WinUI, the WinUI project structure,

// and more about our project templates, see: http://aka.ms/winui-project-info.

namespace LanviTix.WinUI.Presentation.Controls.Video
{
 [INotifyPropertyChanged]
 public sealed partial class VideoPlayerPlus : UserControl, IVideoPlayable
 {
 /// <summary>
 /// VideoEntryChangedCommandProperty
 /// </summary>
 public static readonly DependencyProperty VideoEntryChangedCommandProperty =
 DependencyProperty.Register("VideoEntryChangedCommand",
 typeof(ICommand),
 typeof(VideoPlayerPlus),
 new PropertyMetadata(default(ICommand)));

 /// <summary>
 /// VideoEntryProperty
 /// </summary>
 public static readonly DependencyProperty VideoEntryProperty =
 DependencyProperty.Register("VideoEntry",
 typeof(IVideoEntry),
 typeof(VideoPlayerPlus),
 new PropertyMetadata(default(IVideoEntry), (d, p) => { }));

 public static readonly DependencyProperty ContextProperty =
 DependencyProperty.Register("Context",
 typeof(string),
 typeof(VideoPlayerPlus),
 new PropertyMetadata(default(string)));

 /// <summary>
 /// Defaults to true, so the title and published information show unless a binding or caller sets
 /// it to false.
 /// </summary>
 public static readonly DependencyProperty IsVideoTitleAndVideoPublishedVisibleProperty =
 DependencyProperty.Register("IsVideoTitleAndVideoPublishedVisible",
 typeof(bool),
 typeof(VideoPlayerPlus),
 new PropertyMetadata(true));

 /// <summary>
 /// Defaults to null; nothing in this control checks it before use.
 /// </summary>
 public static readonly DependencyProperty LoggerProperty =
 DependencyProperty.Register("Logger",
 typeof(ILanviTixLogger),
 typeof(VideoPlayerPlus),
 new PropertyMetadata(default(ILanviTixLogger)));

 public static readonly DependencyProperty UserAgentProperty =
 DependencyProperty.Register("UserAgent",
 typeof(string),
 typeof(VideoPlayerPlus),
 new PropertyMetadata(default(string)));

 public VideoPlayerPlus()
 {
 InitializeComponent();
 // The view model gets a reference to this control, so it must exist before BindProperties runs
 // below.
 ViewModel = new VideoPlayerPlusVM(this);
 // Runs last because it needs both the initialized control and the ViewModel instance; calling it
 // earlier would pass a null ViewModel.
 BindHelper.BindProperties(this, ViewModel);
 }

 /// <summary>
 /// The generated setter raises PropertyChanged through the class-level INotifyPropertyChanged
 /// attribute, so anything bound to ViewModel sees a replacement.
 /// </summary>
 [ObservableProperty] public partial VideoPlayerPlusVM ViewModel { get; set; }

 protected override Microsoft.UI.Xaml.Automation.Peers.AutomationPeer OnCreateAutomationPeer()
 {
 // Gives automation clients a plain framework-element peer for this control.
 return new Microsoft.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer(this);
 }

 [BindingProp(Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
 public ICommand VideoEntryChangedCommand
 {
 get => (ICommand)GetValue(VideoEntryChangedCommandProperty);
 set => SetValue(VideoEntryChangedCommandProperty, value);
 }

 [BindingProp(Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
 public IVideoEntry VideoEntry
 {
 get => (IVideoEntry)GetValue(VideoEntryProperty);
 set => SetValue(VideoEntryProperty, value);
 }

 [BindingProp(Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
 public string Context
 {
 get => (string)GetValue(ContextProperty);
 set => SetValue(ContextProperty, value);
 }

 [BindingProp(Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
 public bool IsVideoTitleAndVideoPublishedVisible
 {
 get => (bool)GetValue(IsVideoTitleAndVideoPublishedVisibleProperty);
 set => SetValue(IsVideoTitleAndVideoPublishedVisibleProperty, value);
 }

 [BindingProp(Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
 public ILanviTixLogger Logger
 {
 get => (ILanviTixLogger)GetValue(LoggerProperty);
 set => SetValue(LoggerProperty, value);
 }


 [BindingProp(Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
 public string UserAgent
 {
 get => (string)GetValue(UserAgentProperty);
 set => SetValue(UserAgentProperty, value);
 }

 // IVideoPlayable
 public void ExecuteGeneralPlay()
 {
 // The native player is checked first, so if both visibility flags are Visible only videoPlayer1
 // plays; if neither is Visible the call does nothing.
 if (ViewModel.VideoPlayerVisibility == Visibility.Visible)
 videoPlayer1.ExecuteGeneralPlay();
 else if (ViewModel.WebVideoPlayerVisibility == Visibility.Visible) webVideoPlayer1.ExecuteGeneralPlay();
 }

 public MediaPlayerInfo? GetMediaPlayerInfo()
 {
 if (ViewModel.VideoPlayerVisibility == Visibility.Visible)
 return videoPlayer1.GetMediaPlayerInfo();
 // Same precedence as ExecuteGeneralPlay: the web player is consulted only when the native player
 // is not visible.
 if (ViewModel.WebVideoPlayerVisibility == Visibility.Visible) return webVideoPlayer1.GetMediaPlayerInfo();

 // Neither player is visible, so there is no state to report and callers must handle null.
 return null;
 }

 public void SetByMediaPlayerInfo(MediaPlayerInfo mediaPlayerInfo)
 {
 // Restores state into the visible player with the same native-first precedence; when neither is
 // visible the info is ignored.
 if (ViewModel.VideoPlayerVisibility == Visibility.Visible)
 videoPlayer1.SetByMediaPlayerInfo(mediaPlayerInfo);
 else if (ViewModel.WebVideoPlayerVisibility == Visibility.Visible)
 webVideoPlayer1.SetByMediaPlayerInfo(mediaPlayerInfo);
 }
 }
}
