/*
 * Hosts an ad page in a WebView2 control and connects it to a view-model. Once the view-model is
 * handed over, the control reloads the page whenever AdPageHtml changes and turns the view-model's
 * player commands into script calls on that page. Messages the page posts back reach the
 * view-model's OnPlayerMessage as JSON text. Web view setup is lazy and shared by the page-load
 * and command paths, so either may run first.
 */
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Microsoft.Web.WebView2.Core;
using LanviTix.WinUI;
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core.Models.Video;
using LanviTix.WinUI.Presentation.Enums.Video.AdVideoPlayer;
using LanviTix.WinUI.Presentation.ViewModels.Video.AdVideoPlayer;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Windows.Foundation;
using Windows.Storage.Streams;
using AdVideoPlayerViewModel = LanviTix.WinUI.Presentation.ViewModels.Video.AdVideoPlayer.AdVideoPlayerVM;


namespace LanviTix.WinUI.Presentation.Controls.Video;

public sealed partial class AdVideoPlayer : LanviTixUserControl
{
    #region dependency properties
    public static readonly DependencyProperty VASTUrlProperty = DependencyProperty.Register(nameof(VASTUrl), typeof(string), typeof(AdVideoPlayer), new PropertyMetadata(default));
    [BindingProp(BindingMode.TwoWay)]
    public string VASTUrl { get => (string)GetValue(VASTUrlProperty); set => SetValue(VASTUrlProperty, value); }

    /// <summary>
    /// Status reads Unknown until something sets it.
    /// </summary>
    public static readonly DependencyProperty StatusProperty = DependencyProperty.Register(nameof(Status), typeof(AdVideoPlayerStatus), typeof(AdVideoPlayer), new PropertyMetadata(AdVideoPlayerStatus.Unknown));

    [BindingProp(BindingMode.TwoWay)]
    public AdVideoPlayerStatus Status { get => (AdVideoPlayerStatus)GetValue(StatusProperty); set => SetValue(StatusProperty, value); }

    public static readonly DependencyProperty IsAdAvailableProperty = DependencyProperty.Register(nameof(IsAdAvailable), typeof(bool), typeof(AdVideoPlayer), new PropertyMetadata(false));

    [BindingProp(BindingMode.TwoWay)]
    public bool IsAdAvailable { get => (bool)GetValue(IsAdAvailableProperty); set => SetValue(IsAdAvailableProperty, value); }

    public static readonly DependencyProperty VideoEntryChangedCommandProperty = DependencyProperty.Register(nameof(VideoEntryChangedCommand), typeof(ICommand), typeof(AdVideoPlayer), new PropertyMetadata(null));

    public ICommand VideoEntryChangedCommand { get => (ICommand)GetValue(VideoEntryChangedCommandProperty); set => SetValue(VideoEntryChangedCommandProperty, value); }

    public static readonly DependencyProperty VideoEntryProperty = DependencyProperty.Register(nameof(VideoEntry), typeof(IVideoEntry), typeof(AdVideoPlayer), new PropertyMetadata(null));

    public IVideoEntry VideoEntry { get => (IVideoEntry)GetValue(VideoEntryProperty); set => SetValue(VideoEntryProperty, value); }

    public static readonly DependencyProperty UserAgentProperty = DependencyProperty.Register(nameof(UserAgent), typeof(string), typeof(AdVideoPlayer), new PropertyMetadata(null));

    public string UserAgent
    { get { return (string)GetValue(UserAgentProperty); } set { SetValue(UserAgentProperty, value); } }

    /// <summary>
    /// Defaults to true, so this stays true unless a binding or caller sets it to false.
    /// </summary>
    public static readonly DependencyProperty IsVideoTitleAndVideoPublishedVisibleProperty = DependencyProperty.Register(nameof(IsVideoTitleAndVideoPublishedVisible), typeof(bool), typeof(AdVideoPlayer), new PropertyMetadata(true));

    public bool IsVideoTitleAndVideoPublishedVisible { get => (bool)GetValue(IsVideoTitleAndVideoPublishedVisibleProperty); set => SetValue(IsVideoTitleAndVideoPublishedVisibleProperty, value); }

    public static readonly DependencyProperty ContextProperty = DependencyProperty.Register(nameof(Context), typeof(string), typeof(AdVideoPlayer), new PropertyMetadata(default));

    public string Context { get { return (string)GetValue(ContextProperty); } set { SetValue(ContextProperty, value); } }
    #endregion



    /// <summary>
    /// A null ControlViewModel yields null here, which is why the message and page paths use ?.; a
    /// view-model of another type makes the cast throw.
    /// </summary>
    public AdVideoPlayerVM ViewModel => (AdVideoPlayerVM)ControlViewModel;

    /// <summary>
    /// Set only at the end of EnsureWebViewReadyAsync, after setup and the message subscription are
    /// done, and never reset.
    /// </summary>
    private bool isWebViewReady;

    public AdVideoPlayer() => InitializeComponent();

    /// <summary>
    /// The sender is ignored; with no view-model the message is dropped.
    /// </summary>
    void OnPlayerMessage(CoreWebView2 _, CoreWebView2WebMessageReceivedEventArgs args) => ViewModel?.OnPlayerMessage(args.WebMessageAsJson);

    protected override void OnViewModelHanded()
    {
        base.OnViewModelHanded();

        // Only AdPageHtml changes reload the page; every other property change is ignored here.
        ViewModel.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(ViewModel.AdPageHtml))
                ShowAdPageAsync().FireAndForget(nameof(AdVideoPlayer), Environment.StackTrace);
        };

        // Each command is started on its own without awaiting, and each waits for the web view
        // before its script runs.
        ViewModel.PlayerCommandRequested += (_, command) =>
            RunPlayerCommandAsync(command).FireAndForget(nameof(AdVideoPlayer), Environment.StackTrace);
        
        // AdPageHtml may have been set on the view-model before the handoff
        // fired, in which case the property-changed handler above missed it.
        if (ViewModel.AdPageHtml != null)
            ShowAdPageAsync().FireAndForget(nameof(AdVideoPlayer), Environment.StackTrace);
        
    }

    /// <summary>
    /// Initializes the WebView2 core once and subscribes to its messages. Both the page-load path
    /// and the command path await this first, so whichever runs first does the setup. The flag is
    /// checked again after the await, so two calls racing before it completes subscribe
    /// OnPlayerMessage only once.
    /// </summary>
    private async Task EnsureWebViewReadyAsync()
    {
        if (isWebViewReady) return;

        // Every caller that gets past the first check waits here until the core exists.
        await adWebView.EnsureCoreWebView2Async();
        if (isWebViewReady) return;
        CoreWebView2 core = adWebView.CoreWebView2;
        // The ad page gets no default context menu, autofill or password saving.
        core.Settings.AreDefaultContextMenusEnabled = false;
        core.Settings.IsGeneralAutofillEnabled = false;
        core.Settings.IsPasswordAutosaveEnabled = false;
        // Subscribed before the flag is set, so no caller sees the view as ready before messages
        // are wired up.
        core.WebMessageReceived += OnPlayerMessage;
        isWebViewReady = true;
    }

    private async Task ShowAdPageAsync()
    {
        // Reads the view-model's current value when this runs, not the value at the time of the
        // change event; null or empty leaves the shown page as it is.
        string? html = ViewModel?.AdPageHtml;
        if (string.IsNullOrEmpty(html))
            return;

        await EnsureWebViewReadyAsync();
        // NavigateToString replaces the whole document, so any state held by the previous ad page
        // is lost.
        adWebView.NavigateToString(html);
    }

    private async Task RunPlayerCommandAsync(AdPlayerCommand command)
    {
        await EnsureWebViewReadyAsync();

        // Any command other than RequestAd is sent as resumeAd. The optional-call operator makes
        // the script do nothing when the page has not defined lanviTixAdPlayer yet.
        string script = command == AdPlayerCommand.RequestAd ? "window.lanviTixAdPlayer?.requestAd();" : "window.lanviTixAdPlayer?.resumeAd();";
        // The value the script returns is discarded.
        await adWebView.ExecuteScriptAsync(script);
    }
}
