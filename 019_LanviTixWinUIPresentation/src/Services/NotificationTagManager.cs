/*
 * Keeps a push-notification service informed of the device's current location, its push channel
 * token and its alert tags, and sends each only when it has changed or is due. Setting changes
 * observed in PrepObservables feed two paths, location-or-token and tags, and each path either
 * sends at once or marks itself pending and arms a one-shot dispatcher timer whose tick sends
 * later. Each actual send runs behind its own semaphore, stores what was sent in the settings and,
 * on failure, sets a persisted exception flag and schedules quick one-second retries. StartAsync
 * must be called to begin observing, and Dispose ends the subscriptions.
 */
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Acme.Core;
using Acme.Core.Geo;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Core.Enums;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using ReactiveUI;
using ReactiveUI.Binding;
using ReactiveUI.Binding;
using ReactiveUI;
using TectonicWinUI;

namespace LanviTix.WinUI.Presentation.Services;

public class NotificationTagManager : ReactiveObject, INotificationTagManager, IDisposable
{
    /// <summary>
    /// Holds every subscription made in PrepObservables so Dispose can end them together.
    /// </summary>
    private readonly CompositeDisposable _disposables = new();
    /// <summary>
    /// Lets only one location-or-token send run at a time, whether it comes from a setting change
    /// or a timer tick.
    /// </summary>
    private readonly SemaphoreSlim _trySendCurrentLocationSemaphore = new(1, 1); // max 1 concurrent
    /// <summary>
    /// Lets only one tag send run at a time, so two sends cannot both write PushNotificationTags.
    /// </summary>
    private readonly SemaphoreSlim _trySendTagsSemaphore = new(1, 1); // max 1 concurrent

    private readonly ILanviTixLogger _logger;
    private readonly SettingsManager _clientSettings;
    private readonly ITectonicSettings _tectonicSettings;
    private readonly IPushNotificationManager _pushNotificationManager;
    private readonly IWinUISyncProvider _winUISyncProvider;
    private readonly INotificationTagService _notificationTagService;
    private readonly INetworkMonitor _networkMonitor;
    private readonly IObservablesService _observables;
    private readonly TimeSpan _sendCurrentLocationDelay;
    private readonly TimeSpan _sendTagsDelay;
    private readonly DispatcherQueueTimer _sendTagsTimer;
    private readonly DispatcherQueueTimer _sendCurrentLocationTimer;
    /// <summary>
    /// Consecutive tag-send failures; reset to zero only by a successful send and used to cap the
    /// one-second retries at six.
    /// </summary>
    private int _sendTagExceptionCounter;
    /// <summary>
    /// Consecutive location-send failures, kept the same way as the tag counter.
    /// </summary>
    private int _sendCurrentLocationExceptionCounter;

    public NotificationTagManager(IClientSettings clientSettings,
        ITectonicSettings tectonicSettings,
        IPushNotificationManager pushNotificationManager,
        IWinUISyncProvider winUISyncProvider,
        INotificationTagService notificationTagService, ILanviTixLogger logger,
        INetworkMonitor networkMonitor,
        IObservablesService observables,
        int sendCurrentLocationDelayMin = 5, int sendTagsDelayHours = 6)
    {
        // Needs the concrete SettingsManager and not just the interface; any other implementation
        // throws InvalidCastException here.
        _clientSettings = clientSettings as SettingsManager ?? throw new InvalidCastException();
        _tectonicSettings = tectonicSettings;
        _pushNotificationManager = pushNotificationManager;
        _winUISyncProvider = winUISyncProvider;
        _networkMonitor = networkMonitor;
        _observables = observables;

        // With the defaults, location sends are spaced at least 5 minutes apart and tag sends at
        // least 6 hours apart.
        _sendCurrentLocationDelay = TimeSpan.FromMinutes(sendCurrentLocationDelayMin);
        _sendTagsDelay = TimeSpan.FromHours(sendTagsDelayHours);

        // The timers are created from _winUISyncProvider's queue, so that field must be assigned
        // before these calls.
        _sendCurrentLocationTimer = CreateTimer(_sendCurrentLocationDelay, SendCurrentLocationTimer_Tick);
        _sendTagsTimer = CreateTimer(_sendTagsDelay, SendTagsTimer_Tick);

        _notificationTagService = notificationTagService;
        _logger = logger;
        // Starting value of the gate used throughout: current location available, weather alerts
        // enabled and internet reachable, all three at once.
        AreNotificationsActivated = _clientSettings.IsCurrentLocationAvailable &&
                                    _tectonicSettings.IsWeatherAlertsEnabled &&
                                    _networkMonitor.IsInternetAccessAvailable;
    }
    public async Task StartAsync()
    {
        // Subscriptions come first; ReactiveUI's WhenAnyValue pushes the current value on
        // subscribe, so several handlers also run once right here.
        PrepObservables();
        if (AreNotificationsActivated)
        {
            await SubscribeToPushNotificationManagerAsync();
        }

        // The second condition is tested only when a location time was ever stored or
        // notifications are active; it sends when the spacing has passed or the last attempt
        // failed. A stored MinValue plus 5 minutes is always in the past, so a first run counts as
        // due.
        if(_clientSettings.PushNotificationLastCurrentLocationDateTime != DateTimeOffset.MinValue || AreNotificationsActivated )
        if (_clientSettings.PushNotificationLastCurrentLocationDateTime
            + _sendCurrentLocationDelay
            < DateTimeOffset.Now ||
            _clientSettings.PushNotificationLastCurrentLocationPointException)
        {
            await OnCurrentLocationPointChangedAsync();
        }

        // Same shape for tags, except that the failed-last-time case counts only while
        // notifications are active, because && binds tighter than ||.
        if(_clientSettings.PushNotificationTagsDateTime != DateTimeOffset.MinValue || AreNotificationsActivated )
        if (_clientSettings.PushNotificationTagsDateTime
            + _sendTagsDelay
            < DateTimeOffset.Now ||
            _clientSettings.PushNotificationSendTagsException && AreNotificationsActivated)
        {
            await TrySendTagsOrEnqueueAsync();
        }
    }

    private void PrepObservables()
    {
        // A new location point goes through the activation check in
        // OnCurrentLocationPointChangedAsync; errors are logged because the async lambda has no
        // caller to receive them.
        _tectonicSettings.WhenAnyValue(ts => ts.CurrentLocationPoint)
            .Subscribe( async (CurrentLocationPoint) =>
            { 
                try
                {
                    await OnCurrentLocationPointChangedAsync(); 
                }
                catch(Exception ex)
                {
                    _logger.Log(ex);
                }
            }).DisposeWith(_disposables);

        // Any change of this setting or the next one reruns the full subscribe/unsubscribe and
        // resend sequence, even if the combined gate stays the same.
        _tectonicSettings.WhenAnyValue(ts => ts.IsWeatherAlertsEnabled)
            .Subscribe( _ => { ProcessNotificationStateChange(); }).DisposeWith(_disposables);

        _clientSettings.WhenAnyValue(cs => cs.IsCurrentLocationAvailable)
            .Subscribe( _ => { ProcessNotificationStateChange(); }).DisposeWith(_disposables);

        _clientSettings.WhenAnyValue(cs => cs.PushToken)
            .Where(pt => pt != null)
            .Subscribe( async (pushToken) => 
            {
                try
                {
                    await TrySendUriPushTokenImmediatelyAsync();
                }
                catch (Exception ex)
                {
                    _logger.Log(ex);
                }
            }).DisposeWith(_disposables);

        // A change to any of the three values forces an immediate tag send, since each one changes
        // the tag list or the language sent with it.
        _clientSettings.WhenAnyValue(cs => cs.PushNotificationPreferenceTags, cs => cs.SelectedRainAlertIntensity, cs=>cs.CurrentLanguage)
            .Subscribe(async _ =>
            {
                try
                {
                    await TrySendTagsImmediatelyAsync();
                }
                catch (Exception ex)
                {
                    _logger.Log(ex);
                }
            }).DisposeWith(_disposables);

        this.WhenAnyValueUnsafe(t => t._clientSettings.IsCurrentLocationAvailable,
                t => t._tectonicSettings.IsWeatherAlertsEnabled,
                t => t._networkMonitor.IsInternetAccessAvailable)
                .Subscribe(status => 
                {
                    // The gate is true only when all three flags are true; the handler acts only
                    // when the result differs from the stored value.
                    bool newtouchActivated = status.Property1 && status.Property2 && status.Property3;
                    if(newtouchActivated != AreNotificationsActivated)
                    {
                        AreNotificationsActivated = newtouchActivated;
                        ProcessNotificationStateChange();
                    }
                }
                ).DisposeWith(_disposables);
    }

    /// <summary>
    /// True when a location or token send was deferred and the next location timer tick should do
    /// it.
    /// </summary>
    public bool CurrentLocationPending
    {
        get; private set;
    }

    /// <summary>
    /// True when a tag send was deferred and the next tag timer tick should do it.
    /// </summary>
    public bool TagsPending
    {
        get; private set;
    }

    bool ags;
    public bool AreNotificationsActivated
    {
        get => ags;
        // RaiseAndSetIfChanged raises the change notification only when the value really changes.
        protected set { this.RaiseAndSetIfChanged(ref ags, value); }
    }

    /// <summary>
    /// Async void because it is called from synchronous observable handlers, so every exception
    /// must be caught and logged in here.
    /// </summary>
    private async void ProcessNotificationStateChange() 
    {
        try
        {
            if (AreNotificationsActivated)
            {
                await SubscribeToPushNotificationManagerAsync();
            }
            else if (_pushNotificationManager.IsOpen)
            {
                UnSubscribeToPushNotificationManager();
            }
            // Runs in both cases, so when deactivated the tag send still goes out and, through
            // TagsOrEmptyToSend, sends an empty list.
            await TrySendTagsImmediatelyAndLocatioOrStopAsync();
        }
        catch(Exception ex)
        {
            _logger.Log(ex);    
        }
    }

    private async Task OnCurrentLocationPointChangedAsync()
    {
        if (AreNotificationsActivated)
        {
            await TrySendCurrentLocationOrUriPushTokenOrEnqueueAsync();
        }
    }

    /// <summary>
    /// When deactivated no location is sent and the location timer is stopped, so no deferred
    /// location tick is left to fire.
    /// </summary>
    private async Task TrySendTagsImmediatelyAndLocatioOrStopAsync()
    {
        if (AreNotificationsActivated)
        {
            await TrySendCurrentLocationOrUriPushTokenOrEnqueueAsync();
        }
        else
        {
            _sendCurrentLocationTimer.Stop();
        }

        await TrySendTagsImmediatelyAsync();
    }

    private async Task TrySendTagsImmediatelyAsync()
    {
        // Setting the flag makes TrySendTagsOrEnqueueAsync send now, and stopping the timer keeps
        // it from taking the running-timer branch that only marks tags pending.
        _clientSettings.NeedToSendTagsImmediately = true;
        _sendTagsTimer.Stop();
        await TrySendTagsOrEnqueueAsync();
    }

    private async Task TrySendCurrentLocationOrUriPushTokenOrEnqueueAsync()
    {
        // A running timer means a send is already scheduled, so the request is only marked pending
        // and the tick picks it up.
        if (!_sendCurrentLocationTimer.IsRunning)
        {
            // Time left before the next allowed send. Example: with a 5-minute delay and a last
            // send 2 minutes ago this is 3 minutes, which becomes the timer interval; after the
            // delay has passed it is negative and the full delay is used.
            TimeSpan pendingTimeSpan = (_clientSettings.PushNotificationLastCurrentLocationDateTime
                + _sendCurrentLocationDelay)
                - DateTimeOffset.Now;

            _sendCurrentLocationTimer.Interval = pendingTimeSpan > TimeSpan.Zero ?
                pendingTimeSpan
                : _sendCurrentLocationDelay;

            // Sends now when the spacing has passed or a new push token must go out; otherwise the
            // timer tick sends later.
            if (pendingTimeSpan <= TimeSpan.Zero || _clientSettings.NeedToSendUriPushTokenImmediately)
            {
                CurrentLocationPending = false;
                await TrySendCurrentLocationOrUriPushTokenAsync();
            }
            else
            {
                CurrentLocationPending = true;
            }

            // Armed in both branches, so a send made now also opens a fresh waiting period before
            // the next one.
            _sendCurrentLocationTimer.Start();
        }
        else
        {
            CurrentLocationPending = true;
        }
    }

    private async Task TrySendTagsOrEnqueueAsync()
    {
        if (!_sendTagsTimer.IsRunning)
        {
            TimeSpan pendingTimeSpan = (_clientSettings.PushNotificationTagsDateTime
            + _sendTagsDelay)
            - DateTimeOffset.Now;

            _sendTagsTimer.Interval = pendingTimeSpan > TimeSpan.Zero ?
                pendingTimeSpan
                : _sendTagsDelay;

            // Unlike the location path, TagsPending is cleared only after the send returns.
            if (pendingTimeSpan <= TimeSpan.Zero || _clientSettings.NeedToSendTagsImmediately)
            {
                await TrySendTagsOrEmptyAsync();
                TagsPending = false;
            }
            else
            {
                TagsPending = true;
            }

            _sendTagsTimer.Start();
        }
        else
        {
            TagsPending = true;
        }
    }

    private async Task TrySendCurrentLocationOrUriPushTokenAsync()
    {
        // Everything below runs under the semaphore, and the finally block releases it even when
        // an exception escapes.
        await _trySendCurrentLocationSemaphore.WaitAsync();
        try
        {
            if (AreNotificationsActivated)
            {
                // A location equal to the last one sent is skipped unless a new push token has to
                // be delivered.
                if (IsLocationDiffFromLastLocationPoint(_tectonicSettings.CurrentLocationPoint) ||
                    _clientSettings.NeedToSendUriPushTokenImmediately)
                {
                    try
                    {
                        // A null point or one at exactly 0,0 is replaced by Point.ConusCenter
                        // before sending, and that substitute is what gets stored as last sent.
                        IPoint location = IfPointZero(_tectonicSettings.CurrentLocationPoint) ? Point.ConusCenter : _tectonicSettings.CurrentLocationPoint;
                        await _notificationTagService.UpdateCurrentPositionAsync(location);
                        _clientSettings.PushNotificationLastCurrentLocationPointSent = location;
                        _clientSettings.PushNotificationLastCurrentLocationPointException = false;
                        _sendCurrentLocationExceptionCounter = 0;
                        _clientSettings.NeedToSendUriPushTokenImmediately = false;
                    }
                    catch (Exception ex)
                    {
                        _logger.Log($"{nameof(NotificationTagManager)} {nameof(TrySendCurrentLocationOrUriPushTokenAsync)}", LogLevel.Trace);
                        _logger.Log(ex);
                        // The persisted flag lets StartAsync and the timer tick retry later, even
                        // after a restart.
                        _clientSettings.PushNotificationLastCurrentLocationPointException = true;
                        // Up to six quick retries one second apart; after that the catch no longer
                        // touches the timer and only the normal schedule or a later change
                        // retries.
                        if (_sendCurrentLocationExceptionCounter < 6)
                        {
                            if (_sendCurrentLocationTimer.IsRunning)
                            {
                                _sendCurrentLocationTimer.Stop();
                            }
                            _sendCurrentLocationTimer.Interval = TimeSpan.FromSeconds(1);
                            _sendCurrentLocationTimer.Start();
                            _sendCurrentLocationExceptionCounter = _sendCurrentLocationExceptionCounter + 1;
                        }
                    }
                }
                else
                {
                    // Nothing needed sending, so any earlier failure is treated as resolved.
                    _clientSettings.PushNotificationLastCurrentLocationPointException = false;
                }
            }
            else
            {
                _clientSettings.PushNotificationLastCurrentLocationPointException = false;
            }
        }
        finally
        {
            _trySendCurrentLocationSemaphore.Release();
        }
    }

    private bool IfPointZero(IPoint? currentLocationPoint)
    {
        // Exact comparison with zero, so a point very close to 0,0 but not equal to it counts as
        // real.
        return currentLocationPoint is null || (currentLocationPoint.Lat == 0 && currentLocationPoint.Lon == 0);
    }

    private List<string> TagsOrEmptyToSend
    {
        get
        {
            // Inactive notifications produce an empty list, which clears the tags on the service
            // when sent.
            if (AreNotificationsActivated)
            {
                // GenerateStandardTags returns a new list, so appending the preference tags does
                // not change the list held in settings.
                List<string> generatedTags = GenerateStandardTags();
                List<string> preferenceTags = _clientSettings.PushNotificationPreferenceTags;

                if (preferenceTags.Count > 0)
                {
                    generatedTags.AddRange(_clientSettings.PushNotificationPreferenceTags);
                }
                return generatedTags;
            }
            else
            {
                return new List<string>();
            }
        }
    }

    /// <summary>
    /// Sends only when the tag set or the language differs from what was last sent successfully, so
    /// an elapsed delay alone sends nothing.
    /// </summary>
    public async Task TrySendTagsOrEmptyAsync()
    {
        await _trySendTagsSemaphore.WaitAsync();
        try
        {
            List<string> tags = TagsOrEmptyToSend;
            // even if date is expired but tags didnt't change don't send
            if (!AreEquivalentLists(tags, _clientSettings.PushNotificationTags) ||
                _clientSettings.CurrentLanguage != _clientSettings.PushNotificationLanguage)
            {
                try
                {
                    await _notificationTagService.UpdatePushAlertTagsAsync(tags, _clientSettings.CurrentLanguage);
                    // The sent list and language are stored only after the service call succeeds,
                    // so a failed send is tried again with the next comparison.
                    _clientSettings.PushNotificationTags = tags;
                    _clientSettings.PushNotificationLanguage = _clientSettings.CurrentLanguage;
                    _clientSettings.PushNotificationSendTagsException = false;
                    _sendTagExceptionCounter = 0;
                    _clientSettings.NeedToSendTagsImmediately = false;
                }
                catch (Exception ex)
                {
                    _logger.Log($"{nameof(NotificationTagManager)} {nameof(TrySendTagsOrEmptyAsync)}", LogLevel.Trace);
                    _logger.Log(ex);
                    _clientSettings.PushNotificationSendTagsException = true;
                    // Same retry cap as the location path: six quick retries one second apart,
                    // then back to the normal delay.
                    if (_sendTagExceptionCounter < 6)
                    {
                        if (_sendTagsTimer.IsRunning)
                        {
                            _sendTagsTimer.Stop();
                        }
                        _sendTagsTimer.Interval = TimeSpan.FromSeconds(1);
                        _sendTagsTimer.Start();
                        _sendTagExceptionCounter = _sendTagExceptionCounter + 1;
                    }
                }
            }
            // watch out here as we have updated but used the tags that didn't change as the expiration date is expired
            // if we have send the same tags don't force another nw when date is expired
            else
            {
                // Tags and language already match what the service has, so the exception flag is
                // cleared without sending.
                _clientSettings.PushNotificationSendTagsException = false;
            }
        }
        finally
        {
            _trySendTagsSemaphore.Release();
        }
    }

    /// <summary>
    /// Order-insensitive comparison. Example: ["a","b"] and ["b","a"] are equivalent. Duplicates
    /// are not counted, so ["a","b"] against a stored ["a","a"] also returns true.
    /// </summary>
    private bool AreEquivalentLists(List<string> tags, List<string> pushNotificationTags)
    {
        if (tags.Count != pushNotificationTags.Count)
        {
            return false;
        }

        var tagsGenerated = new HashSet<string>(tags);
        return pushNotificationTags.All(e => tagsGenerated.Contains(e));
    }

    private List<string> GenerateStandardTags()
    {
        var result = new List<string>();

        // With weather alerts disabled no standard tags are made, leaving only the preference
        // tags.
        if (_tectonicSettings.IsWeatherAlertsEnabled)
        {
            IEnumerable<int> hours = _clientSettings.PushAlerts.Dnd.IsDndEnabled
                ? GetValidNotificationHours(_clientSettings.PushAlerts.Dnd.DndStart.Hours, _clientSettings.PushAlerts.Dnd.DndEnd.Hours)
                : Enumerable.Range(0, 24);

            // One tag per allowed hour, for example "hour.0" through "hour.23" when do-not-disturb
            // is off.
            result.AddRange(hours.Select(hour => $"hour.{hour}"));

            // select intensity
            if (_clientSettings.SelectedRainAlertIntensity != RainAlertIntensity.None)
            {
                RainAlertIntensity intensity = _clientSettings.SelectedRainAlertIntensity;
                // Each intensity tag is added when the selected value is at or below that level's
                // enum value, so which tags appear depends on the enum's numeric order.
                if (intensity <= RainAlertIntensity.Heavy)
                {
                    result.Add("apollo.intensity.heavy");
                }
                if (intensity <= RainAlertIntensity.Moderate)
                {
                    result.Add("apollo.intensity.moderate");
                }
                if (intensity <= RainAlertIntensity.Light)
                {
                    result.Add("apollo.intensity.light");
                }
                if (intensity <= RainAlertIntensity.Drizzle)
                {
                    result.Add("apollo.intensity.drizzle");
                }
                if (intensity <= RainAlertIntensity.Indeterminate)
                {
                    result.Add("apollo.intensity.indeterminate");
                }

                // The starting, stopping and type tags are added for any selected intensity other
                // than None.
                result.Add("apollo.starting");
                result.Add("apollo.stopping");

                // select precip type
                result.Add("apollo.type.rain");
                result.Add("apollo.type.snow");
                result.Add("apollo.type.mixed");
            }
        }
        return result;
    }
    private IEnumerable<int> GetValidNotificationHours(int dndFirstHour, int dndSecondHour)
    {
        // Hours outside 0–23 are treated as 0.
        dndFirstHour = dndFirstHour >= 0 && dndFirstHour < 24 ? dndFirstHour : 0;
        dndSecondHour = dndSecondHour >= 0 && dndSecondHour < 24 ? dndSecondHour : 0;

        // Equal start and end yields all 24 hours; the other two branches cannot also match,
        // because they need the hours to differ.
        if (dndFirstHour == dndSecondHour)
        {
            for (int hour = 0; hour < 24; hour++)
            {
                yield return hour;
            }
        }

        // Start before end, for example 1 to 6, yields 0 and then 6 through 23: the hours before
        // the start and from the end onward.
        if (dndFirstHour < dndSecondHour)
        {
            for (int hour = 0; hour < dndFirstHour; hour++)
            {
                yield return hour;
            }
            for (int hour = dndSecondHour; hour < 24; hour++)
            {
                yield return hour;
            }
        }

        // Start after end, for example 22 to 7, is a span across midnight and yields 7 through 21.
        if (dndFirstHour > dndSecondHour)
        {
            for (int hour = dndSecondHour; hour < dndFirstHour; hour++)
            {
                yield return hour;
            }
        }
    }

    private async Task TrySendUriPushTokenImmediatelyAsync()
    {
        // The flag makes the next location send go out even if the point has not changed, and
        // stopping the timer forces the immediate-send branch.
        _clientSettings.NeedToSendUriPushTokenImmediately = true;
        _sendCurrentLocationTimer.Stop();
        await TrySendCurrentLocationOrUriPushTokenOrEnqueueAsync();
    }

    private void SendCurrentLocationTimer_Tick(object sender, object e)
    {
        // The tick handler must be synchronous, so the async work is passed to FireAndForget with
        // the class name and stack trace.
        SendCurrentLocationTimer_TickAsync(sender, e).FireAndForget(nameof(NotificationTagManager), Environment.StackTrace);
    }

    private async Task SendCurrentLocationTimer_TickAsync(object sender, object e)
    {
        _sendCurrentLocationTimer.Stop();
        // Resets any shortened or one-second retry interval back to the normal spacing before
        // deciding.
        _sendCurrentLocationTimer.Interval = _sendCurrentLocationDelay;
        // With nothing pending and no failure the timer stays stopped, so the next request finds
        // it idle and can send at once.
        if (CurrentLocationPending || _clientSettings.PushNotificationLastCurrentLocationPointException)
        {
            await TrySendCurrentLocationOrUriPushTokenAsync();
            CurrentLocationPending = false;
            _sendCurrentLocationTimer.Start();
        }
    }

    private void SendTagsTimer_Tick(object sender, object e)
    {
        SendTagsTimer_TickAsync(sender, e).FireAndForget(nameof(NotificationTagManager), Environment.StackTrace);
    }

    private async Task SendTagsTimer_TickAsync(object sender, object e)
    {
        _sendTagsTimer.Stop();
        _sendTagsTimer.Interval = _sendTagsDelay;
        // Same pattern as the location tick, driven by TagsPending and the persisted tag-failure
        // flag.
        if (TagsPending || _clientSettings.PushNotificationSendTagsException)
        {
            await TrySendTagsOrEmptyAsync();
            TagsPending = false;
            _sendTagsTimer.Start();
        }
    }

    private bool IsLocationDiffFromLastLocationPoint(IPoint? locationPoint)
    {
        if (locationPoint is null)
        {
            // With no current point, it counts as different only when nothing has been sent yet.
            return _clientSettings.PushNotificationLastCurrentLocationPointSent is null;
        }
        // Exact equality on both coordinates; when nothing was sent before the null-conditional
        // comparison is false, so any point counts as different.
        if (locationPoint.Lat == _clientSettings.PushNotificationLastCurrentLocationPointSent?.Lat)
        {
            return locationPoint.Lon != _clientSettings.PushNotificationLastCurrentLocationPointSent?.Lon;
        }
        return true;
    }

    private DispatcherQueueTimer CreateTimer(TimeSpan interval, Windows.Foundation.TypedEventHandler<DispatcherQueueTimer, object> callBack)
    {
        var timer = _winUISyncProvider.Queue.CreateTimer();
        timer.Interval = interval;
        timer.Tick += callBack;
        // One-shot timers: each period runs only after an explicit Start, which is why the send
        // paths and ticks restart them.
        timer.IsRepeating = false;
        return timer;
    }

    private async Task SubscribeToPushNotificationManagerAsync()
    {
        try
        {
            _logger.Log($"SubscribeToPush: starting, AreNotificationsActivated={AreNotificationsActivated}", LogLevel.Information);
            // The handler is attached on each call; detaching happens in
            // UnSubscribeToPushNotificationManager.
            _pushNotificationManager.UriChanged += PushNotificationManager_UriChanged;
            bool pushChannelOpen = _pushNotificationManager.IsOpen;
            _logger.Log($"SubscribeToPush: isPushChannelOpen={pushChannelOpen}, currentPushToken={(_clientSettings.PushToken != null ? _clientSettings.PushToken.ToString() : "null")}", LogLevel.Information);
            // An already open channel's Uri is copied into PushToken, and that change starts a
            // token send through the PushToken subscription.
            if (pushChannelOpen && _clientSettings.PushToken != _pushNotificationManager.Uri)
            {
                _clientSettings.PushToken = _pushNotificationManager.Uri;
                _logger.Log("SubscribeToPush: updated PushToken from open channel", LogLevel.Information);
            }
            // WaitAsync throws TimeoutException if StartAsync takes longer than 10 seconds, and
            // the catch below handles it.
            await _pushNotificationManager.StartAsync().WaitAsync(TimeSpan.FromSeconds(10));
            _logger.Log($"SubscribeToPush: StartAsync completed, IsOpen={_pushNotificationManager.IsOpen}, Uri={(_pushNotificationManager.Uri != null ? _pushNotificationManager.Uri.ToString() : "null")}", LogLevel.Information);
            if (_pushNotificationManager.IsOpen && Application.Current is LanviTixApp app)
            {
                app.IsPushSupported = true;
            }
        }
        catch (Exception ex)
        {
            _logger.Log($"{nameof(NotificationTagManager)} {nameof(SubscribeToPushNotificationManagerAsync)} — {ex.GetType().Name}: {ex.Message}", LogLevel.Error);
            _logger.Log(ex);
            if (ex is TimeoutException)
            {
                _logger.Log("_pushNotificationManager.StartAsync was taking too long (10s timeout)", LogLevel.Error);
            }
            // Clearing the token together with detaching the handler leaves no stale channel
            // address, and the null-token filter keeps this from starting a send.
            _clientSettings.PushToken = null;
            UnSubscribeToPushNotificationManager();
        }
    }

    private void UnSubscribeToPushNotificationManager()
    {
        _pushNotificationManager.UriChanged -= PushNotificationManager_UriChanged;
    }

    private void PushNotificationManager_UriChanged(IPushNotificationManager sender, Uri args)
    {
        // Copies the manager's current Uri, not the event argument, and only when it differs, so
        // an unchanged Uri does not start a new send.
        if (_clientSettings.PushToken != _pushNotificationManager.Uri)
        {
            _clientSettings.PushToken = _pushNotificationManager.Uri;
        }
    }

    public void Dispose()
    {
        // Ends the setting subscriptions; the timers and semaphores are not disposed here.
        _disposables.Dispose();
    }
}
