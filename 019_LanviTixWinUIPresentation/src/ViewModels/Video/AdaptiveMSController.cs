/*
 * Builds an AdaptiveMediaSource for the informer's current video entry and exposes it as
 * PlayerMediaSource, rebuilding it when the informer's readiness changes or a five-second retry
 * timer ticks. ProcessAsync runs one call at a time: it drops the previous source and its
 * handlers, then creates a new one through a cache-bypassing HTTP client if the informer is ready.
 * Download failures and media player failures log throttled messages, set ErrorType on the
 * dispatcher queue and start the retry timer, which calls ProcessAsync again. A successful
 * creation clears ErrorType, and a completed download also stops the timer.
 */
using Acme.Core;
using CommunityToolkit.WinUI.Hack;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Media.Core;
using Windows.Media.Playback;
using Windows.Media.Streaming.Adaptive;
using Windows.Web.Http;
using Windows.Web.Http.Filters;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using LanviTix.WinUI.Presentation.Enums.Video;
using LanviTix.WinUI.Presentation.Classes;
using ITimer = LanviTix.WinUI.Core.Interfaces.Presentation.ITimer;
using HttpClient = Windows.Web.Http.HttpClient;

namespace LanviTix.WinUI.Presentation.ViewModels.Video;

public class AdaptiveMSController : ReactiveObject
{
    /// <summary>
    /// Makes ProcessAsync run one call at a time, so a readiness change and a timer tick cannot
    /// release and create sources at the same time.
    /// </summary>
    SemaphoreSlim processLock = new SemaphoreSlim(1, 1);
    /// <summary>
    /// Makes the DownloadFailed and DownloadCompleted handlers run one at a time, so their
    /// ErrorType and timer changes do not interleave.
    /// </summary>
    SemaphoreSlim downloadLock = new SemaphoreSlim(1, 1);
    readonly LanviTix.WinUI.Core.Interfaces.IWinUISyncProvider winUISyncProvider;
    readonly IVideoPlayerInformer videoPlayerInformer;
    AdaptiveMediaSource adaptiveMediaSource;
    /// <summary>
    /// Throttle state for Log, guarded by lastLogLock: the time and text of the last message
    /// actually written.
    /// </summary>
    DateTime? lastLogDateTime;
    TimeSpan logPeriod = TimeSpan.FromSeconds(1);
    SemaphoreSlim lastLogLock = new SemaphoreSlim(1, 1);
    string lastErrorString;
    TimeSpan resumetimerInterval = TimeSpan.FromSeconds(5);
    /// <summary>
    /// Created stopped and started only after a failure; each tick retries through ProcessAsync.
    /// </summary>
    ITimer resumeTimer;
    readonly object resumeTimerLock = new();
    /// <summary>
    /// Guarded by resumeTimerLock; true while a tick's ProcessAsync is still running.
    /// </summary>
    bool IsResumeTimerExecuting;

    /// <summary>
    /// Hooks readiness and media player changes and attaches to the current player at once. No
    /// source is built here: the first one appears only after IsReadyChanged fires or ProcessAsync
    /// is called from outside, because the timer starts stopped.
    /// </summary>
    public AdaptiveMSController(IVideoPlayerInformer videoPlayerInformer, LanviTix.WinUI.Core.Interfaces.IWinUISyncProvider winUISyncProvider)
    {
        this.winUISyncProvider = winUISyncProvider;
        this.videoPlayerInformer = videoPlayerInformer;

        this.videoPlayerInformer.IsReadyChanged += VideoPlayerInformer_IsReadyChangedAsync;
        SubscribeToVideoInformer(this.videoPlayerInformer);

        resumeTimer = CreateResumeTimer();
    }

    /// <summary>
    /// Returns a stopped timer on the dispatcher queue with a five-second interval and the retry
    /// handler attached; it is virtual, so a subclass can supply another timer.
    /// </summary>
    protected virtual ITimer CreateResumeTimer()
    {
        var dispatcherQueueExecuter = new Classes.DispatcherQueueExecuter(winUISyncProvider.Queue);
        ITimer resumeTimer = dispatcherQueueExecuter.CreateTimer();
        resumeTimer.Stop();
        resumeTimer.Interval = resumetimerInterval;
        resumeTimer.Tick += ResumeTimerInterval_Tick;
        return resumeTimer;
    }

    private void ResumeTimerInterval_Tick(ITimer sender, object args)
    {
        // The Tick delegate returns void, so the async work is started and its Task is passed to
        // FireAndForget.
        ResumeTimerInterval_TickAsync(sender, args).FireAndForget(nameof(AdaptiveMSController), Environment.StackTrace);
    }

    private async Task ResumeTimerInterval_TickAsync(ITimer sender, object args)
    {
        // The check and set happen together under the lock, so a tick that arrives during a slow
        // retry returns at once instead of queuing on processLock.
        lock (resumeTimerLock)
        {
            if (IsResumeTimerExecuting)
                return;

            IsResumeTimerExecuting = true;
        }

        try
        {
            await ProcessAsync();
        }
        finally
        {
            // Cleared in finally so that a throwing ProcessAsync does not block every later tick.
            lock (resumeTimerLock)
            {
                IsResumeTimerExecuting = false;
            }
        }
    }

    private async Task VideoPlayerInformer_IsReadyChangedAsync()
    {
        await ProcessAsync();
    }

    /// <summary>
    /// The current source is released before the readiness check. If the informer is not ready,
    /// PlayerMediaSource therefore stays null until a later call finds it ready.
    /// </summary>
    public async Task ProcessAsync()
    {
        try
        {
            await processLock.WaitAsync();
            TryReleaseAdaptiveMediaSource();
            if (videoPlayerInformer.IsReady)
            {
                await ProcessAdaptiveMediaSourceOperationAsync();
            }
        }
        finally
        {
            processLock.Release();
        }
    }

    /// <summary>
    /// Each call makes a new HttpClient whose filter never shows UI, always reads fresh content and
    /// writes nothing to the cache. It also clears the authentication cache and deletes an "auth"
    /// cookie scoped to the URI's host and "/". Failures of those two steps are swallowed, and the
    /// informer's user agent is added only when it is not null.
    /// </summary>
    public IAsyncOperation<AdaptiveMediaSourceCreationResult> CreateFromUriAsync(Uri uri)
    {
        var filter = new HttpBaseProtocolFilter { AllowUI = false };
        filter.CacheControl.ReadBehavior = HttpCacheReadBehavior.MostRecent;
        filter.CacheControl.WriteBehavior = HttpCacheWriteBehavior.NoCache;
        try { filter.ClearAuthenticationCache(); } catch { }
        try { filter.CookieManager?.DeleteCookie(new HttpCookie("auth", uri.Host, "/")); } catch { }

        var httpClient = new HttpClient(filter);
        if (videoPlayerInformer.UserAgent is not null)
            httpClient.DefaultRequestHeaders.UserAgent.ParseAdd(videoPlayerInformer.UserAgent);

        return AdaptiveMediaSource.CreateFromUriAsync(uri, httpClient);
    }

    /// <summary>
    /// Sets IsLoading through the queue, stops any pending retry and creates the source. Success
    /// stores and subscribes the source, wraps it in PlayerMediaSource and clears ErrorType. A
    /// failed status or an exception sets StreamingOrServerIssue, logs the problem and starts the
    /// retry timer. The finally block clears IsLoading on every path.
    /// </summary>
    async Task ProcessAdaptiveMediaSourceOperationAsync()
    {
        try
        {
            await winUISyncProvider.Queue.EnqueueAsync(StartLoading);
            resumeTimer.Stop();
            // A null VideoEntry throws here; the catch below then treats it as a process
            // exception, which sets the error state and schedules a retry.
            var uri = videoPlayerInformer.VideoEntry.ContentUri;
            var adaptiveMediaSourceCreationResult = await CreateFromUriAsync(uri);

            if (adaptiveMediaSourceCreationResult.Status == AdaptiveMediaSourceCreationStatus.Success)
            {
                adaptiveMediaSource = adaptiveMediaSourceCreationResult.MediaSource;
                SubscribeToAdaptiveMediaSource(adaptiveMediaSource);
                PlayerMediaSource = MediaSource.CreateFromAdaptiveMediaSource(adaptiveMediaSource);
                await winUISyncProvider.Queue.EnqueueAsync(ResetErrorType);
            }
            else
            {
                await winUISyncProvider.Queue.EnqueueAsync(StreamOrServerIssueType);
                var absoluteUri = uri?.AbsoluteUri;
                var errorString = $"Video Issue: AdaptiveMSController CreateFromUriAsync Error: Status: {adaptiveMediaSourceCreationResult.Status} URI:{absoluteUri}";
                videoPlayerInformer.Logger?.LogError(errorString);
                resumeTimer.Start();
            }
        }
        catch (Exception ex)
        {
            videoPlayerInformer.Logger?.LogException(ex);
            await winUISyncProvider.Queue.EnqueueAsync(ProcessExceptionIssueType);
            resumeTimer.Start();
        }
        finally
        {
            await winUISyncProvider.Queue.EnqueueAsync(StopLoading);
        }
    }

    /// <summary>
    /// PlayerMediaSource is cleared first so bound views drop the old source. The handlers are then
    /// detached, so late download events from that source no longer reach ErrorType or the timer.
    /// </summary>
    private void TryReleaseAdaptiveMediaSource()
    {
        PlayerMediaSource = null;
        UnSubscribeToAdaptiveMediaSource(adaptiveMediaSource);
        adaptiveMediaSource = null;
    }

    public MediaSource PlayerMediaSource
    {
        get => playerMediaSource;
        set { this.RaiseAndSetIfChanged(ref playerMediaSource, value); }
    }

    private void AdaptiveMediaSource_DownloadFailed(AdaptiveMediaSource sender, AdaptiveMediaSourceDownloadFailedEventArgs args)
    {
        AdaptiveMediaSource_DownloadFailedAsync(sender, args).FireAndForget(nameof(AdaptiveMSController), Environment.StackTrace);
    }

    private async Task AdaptiveMediaSource_DownloadFailedAsync(AdaptiveMediaSource sender, AdaptiveMediaSourceDownloadFailedEventArgs args)
    {
        try
        {
            await downloadLock.WaitAsync();
            // With no statistics the byte count is treated as 0.
            var bytes = args.Statistics?.ContentBytesReceivedCount ?? 0;
            // A failure with no HTTP response and zero bytes, for a media segment or the manifest,
            // is dropped with no log or state change. For example, a manifest request with no
            // response and null Statistics counts as 0 bytes and is ignored, while the same
            // request answered with a 404 is logged.
            var isIgnored = args.HttpResponseMessage is null && bytes == 0 && (args.ResourceType == AdaptiveMediaSourceResourceType.MediaSegment || args.ResourceType == AdaptiveMediaSourceResourceType.Manifest);
            if (!isIgnored)
            {
                // A null VideoEntry here throws into the catch, which sets the error state and
                // starts the timer.
                var uri = videoPlayerInformer.VideoEntry.ContentUri;
                var absoluteUri = uri.AbsoluteUri;
                var errorString = $"Video Issue: AdaptiveMSController AdaptiveMediaSource_DownloadFailed URI:{absoluteUri} ";
                // Each optional field is appended only when present, so the message carries only
                // the data this failure provides.
                if(args.HttpResponseMessage is not null)
                {
                    errorString += $" HttpResponseMessage StatusCode: {args.HttpResponseMessage.StatusCode}";
                }
                if (args.ExtendedError is not null)
                {
                    errorString += $" ExtendedError: {args.ExtendedError}";
                }
                if (args.Position is not null)
                {
                    errorString += $" Position: {args.Position}";
                }
                if (args.ResourceUri is not null)
                {
                    errorString += $" ResourceUri: {args.ResourceUri}";
                }
                if (args.ResourceContentType is not null)
                {
                    errorString += " ResourceContentType: " + args.ResourceContentType;
                }
                if (args.ResourceDuration is not null)
                {
                    errorString += $" ResourceDuration: {args.ResourceDuration}";
                }
                errorString += $" ResourceType: {args.ResourceType}";
                if (args.Statistics is not null)
                {
                    errorString += $" Statistics: -ContentBytesReceivedCount::{args.Statistics.ContentBytesReceivedCount} -TimeToFirstByteReceived::{args.Statistics.TimeToFirstByteReceived} -TimeToHeadersReceived::{args.Statistics.TimeToHeadersReceived} -TimeToLastByteReceived::{args.Statistics.TimeToLastByteReceived}";
                }
                Log(errorString);

                // Only a response with a non-success status changes state. Other failures that are
                // not ignored are logged only. The status is cast through int to
                // System.Net.HttpStatusCode so that IsSuccessCode can be used.
                if (args.HttpResponseMessage is not null && !((System.Net.HttpStatusCode)(int)args.HttpResponseMessage.StatusCode).IsSuccessCode())
                {
                    await winUISyncProvider.Queue.EnqueueAsync(ExceptionToStateOfErrorType);
                }
            }
        }
        catch (Exception ex)
        {
            videoPlayerInformer.Logger?.LogException(ex);
            await winUISyncProvider.Queue.EnqueueAsync(ExceptionToStateOfErrorType);
        }
        finally
        {
            downloadLock.Release();
        }

        // Runs on the dispatcher queue; starting the timer schedules a rebuild of the source five
        // seconds later.
        void ExceptionToStateOfErrorType()
        {
            ErrorType = AdaptiveMSCErrorType.StreamingOrServerIssue;
            resumeTimer.Start();
        }
    }

    /// <summary>
    /// Writes the message if its text differs from the last one written, if nothing has been
    /// written yet, or if more than logPeriod has passed since the last write. For example, the
    /// same text at 0.0 s, 0.4 s and 1.5 s is written at 0.0 s and 1.5 s, because the timestamp
    /// moves only when a message is written.
    /// </summary>
    private void Log(string errorString)
    {
        try
        {
            lastLogLock.Wait();
            if (lastErrorString != errorString || lastLogDateTime is null || DateTime.Now - lastLogDateTime > logPeriod)
            {
                lastLogDateTime = DateTime.Now;
                lastErrorString = errorString;
                videoPlayerInformer.Logger?.LogError(errorString);
            }
        }
        finally
        {
            lastLogLock.Release();
        }
    }

    private void AdaptiveMediaSource_DownloadCompleted(AdaptiveMediaSource sender, AdaptiveMediaSourceDownloadCompletedEventArgs args)
    {
        AdaptiveMediaSource_DownloadCompletedAsync(sender, args).FireAndForget(nameof(AdaptiveMSController), Environment.StackTrace);
    }

    /// <summary>
    /// Any completed download clears ErrorType and stops the timer, which cancels a retry that is
    /// still pending.
    /// </summary>
    private async Task AdaptiveMediaSource_DownloadCompletedAsync(AdaptiveMediaSource sender, AdaptiveMediaSourceDownloadCompletedEventArgs args)
    {
        try
        {
            await downloadLock.WaitAsync();
            await winUISyncProvider.Queue.EnqueueAsync(ResetErrorType);
            resumeTimer.Stop();
        }
        finally
        {
            downloadLock.Release();
        }
    }

    /// <summary>
    /// Removes the DownloadFailed and DownloadCompleted handlers, matching SubscribeToAdaptiveMediaSource.
    /// </summary>
    private void UnSubscribeToAdaptiveMediaSource(AdaptiveMediaSource adaptiveMediaSource)
    {
        if (adaptiveMediaSource is not null)
        {
            adaptiveMediaSource.DownloadFailed -= AdaptiveMediaSource_DownloadFailed;
            adaptiveMediaSource.DownloadCompleted -= AdaptiveMediaSource_DownloadCompleted;
        }
    }

    /// <summary>
    /// The current player is attached with a null old player, so only a new subscription is added.
    /// </summary>
    private void SubscribeToVideoInformer(IVideoPlayerInformer videoPlayerInformer)
    {
        videoPlayerInformer.MediaPlayerChanged += VideoPlayerInformer_MediaPlayerChanged;
        TrySubscribeToMediaPlayer(null, videoPlayerInformer.MediaPlayer);
    }

    private void VideoPlayerInformer_MediaPlayerChanged(MediaPlayer oldMediaPlayer, MediaPlayer newMediaPlayer)
    {
        TrySubscribeToMediaPlayer(oldMediaPlayer, newMediaPlayer);
    }

    /// <summary>
    /// Moves the MediaFailed handler from the old player to the new one; either player may be null.
    /// </summary>
    private void TrySubscribeToMediaPlayer(MediaPlayer oldMediaPlayer, MediaPlayer newMediaPlayer)
    {
        if (oldMediaPlayer is not null)
        {
            oldMediaPlayer.MediaFailed -= MediaPlayer_MediaFailed;
        }
        if (newMediaPlayer is not null)
        {
            newMediaPlayer.MediaFailed += MediaPlayer_MediaFailed;
        }
    }

    private void MediaPlayer_MediaFailed(MediaPlayer sender, MediaPlayerFailedEventArgs args)
    {
        MediaPlayer_MediaFailedAsync(sender, args).FireAndForget(nameof(AdaptiveMSController), Environment.StackTrace);
    }

    /// <summary>
    /// Logs the failure with the video's title and URI and the player's session state. It then sets
    /// UnsupportedFormatOrEncodeIssue and starts the timer, so the source is rebuilt after the
    /// interval.
    /// </summary>
    private async Task MediaPlayer_MediaFailedAsync(MediaPlayer sender, MediaPlayerFailedEventArgs args)
    {
        var videoContext = GetVideoContext();
        string errorString = $"Video Issue : AdapativeMSController MediaPlayer_MediaFailed): MediaPlayer MediaFailed {videoContext} Error:{args.Error} ExtendedErrorCode:{args.ExtendedErrorCode} ErrorMessage:{args.ErrorMessage} PlaybackState:{sender.PlaybackSession?.PlaybackState} NaturalVideoSize:{sender.PlaybackSession?.NaturalVideoWidth}x{sender.PlaybackSession?.NaturalVideoHeight}";

        Log(errorString);
        await winUISyncProvider.Queue.EnqueueAsync(() => ErrorType = AdaptiveMSCErrorType.UnsupportedFormatOrEncodeIssue);
        resumeTimer.Start();
    }

    /// <summary>
    /// Substitutes "&lt;null&gt;" for a missing entry, URI or title, so the log line keeps its
    /// shape.
    /// </summary>
    private string GetVideoContext()
    {
        var uri = videoPlayerInformer.VideoEntry?.ContentUri?.AbsoluteUri ?? "<null>";
        var title = videoPlayerInformer.VideoEntry?.Title ?? "<null>";
        return $"Title:{title} URI:{uri}";
    }

    private void SubscribeToAdaptiveMediaSource(AdaptiveMediaSource adaptiveMediaSource)
    {
        if (adaptiveMediaSource is not null)
        {
            adaptiveMediaSource.DownloadFailed += AdaptiveMediaSource_DownloadFailed;
            adaptiveMediaSource.DownloadCompleted += AdaptiveMediaSource_DownloadCompleted;
        }
    }

    public MediaSource MediaSource { get; private set; }

    public bool IsErrorState => ErrorType != AdaptiveMSCErrorType.None;

    AdaptiveMSCErrorType errorType;

    /// <summary>
    /// Raised by hand so that ErrorVisibility, which is derived from ErrorType, also notifies; an
    /// equal value raises nothing.
    /// </summary>
    public AdaptiveMSCErrorType ErrorType
    {
        get => errorType;
        private set
        {
            if (EqualityComparer<AdaptiveMSCErrorType>.Default.Equals(errorType, value)) return;
            this.RaisePropertyChanging(nameof(ErrorType));
            errorType = value;
            this.RaisePropertyChanged(nameof(ErrorType));
            this.RaisePropertyChanged(nameof(ErrorVisibility));
        }
    }

    public Visibility ErrorVisibility => IsErrorState ? Visibility.Visible : Visibility.Collapsed;

    MediaSource playerMediaSource;
    bool isLoading;

    public bool IsLoading
    {
        get => isLoading;
        set { this.RaiseAndSetIfChanged(ref isLoading, value); }
    }

    /// <summary>
    /// These parameterless helpers are passed to EnqueueAsync so the property changes run on the
    /// dispatcher queue.
    /// </summary>
    void StartLoading() => IsLoading = true;
    void ResetErrorType() => ErrorType = AdaptiveMSCErrorType.None;
    void StreamOrServerIssueType() => ErrorType = AdaptiveMSCErrorType.StreamingOrServerIssue;
    /// <summary>
    /// Maps a process exception to the same StreamingOrServerIssue value as a failed creation
    /// status.
    /// </summary>
    void ProcessExceptionIssueType() => ErrorType = AdaptiveMSCErrorType.StreamingOrServerIssue;
    void StopLoading() => IsLoading = false;
}
