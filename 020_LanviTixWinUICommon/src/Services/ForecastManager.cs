/*
 * Fetches a forecast for the saved forecast location, attaches a place name and pushes the result
 * to subscribers of ForecastObservable on the UI thread. A load can start from LoadForecast, from
 * the command bar becoming selected with the forecast toggle checked, or from a DispatcherTimer
 * that normally fires every 15 minutes. A failed pass turns the timer into an exponential retry,
 * and a pass that completes sets it back to 15 minutes. Closing the window disposes the manager,
 * which disposes the subject behind the observable.
 */
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models.Forecast;
using System.Globalization;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Acme.Core;
using System.Diagnostics;
using CommunityToolkit.WinUI.Hack;
using Microsoft.Extensions.Logging;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
using UI = Microsoft.UI.Xaml;

namespace LanviTix.WinUI.Common.Services;

/// <summary>
/// Loads the forecast for the forecast location and refreshes it periodically while the forecast is shown.
/// </summary>
public sealed class ForecastManager : IDisposable
{
    private SimpleLocation _location;
    private readonly UI.DispatcherTimer _refreshForecastDispatcherTimer;

    private string _forecastUrlWithLocation;

    /// <summary>
    /// Kept private so only this class can push values; subscribers reach it through the read-only
    /// ForecastObservable wrapper.
    /// </summary>
    private readonly Subject<ForecastV2> _forecastSubject;
    public readonly IObservable<ForecastV2> ForecastObservable;

    #region injected

    private readonly ILanviTixLogger _logger;
    private readonly IClientSettings _clientSettings;
    private readonly ITectonicSettings _tectonicSettings;
    private readonly IWinUISyncProvider _winUISyncProvider;
    private readonly ICommandBarVM _commandBarVM;
    private readonly IForecastService _forecastService;

    #endregion //injected

    /// <summary>
    /// Caps the retry back-off. _tries starts at 1, and the catch in LoadForecastAsync lengthens
    /// and restarts the timer only while _tries is below this value.
    /// </summary>
    private const int kMaxTries = 4;

    private CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();

    private readonly CompositeDisposable _disposables = new CompositeDisposable();

    private int _tries = 1;

    public ForecastManager(
        ILanviTixLogger logger,
        IClientSettings clientSettings,
        ITectonicSettings tectonicSettings,
        IWinUISyncProvider winUISyncProvider,
        IForecastService forecastService,
        ICommandBarVM commandBarVM)
    {
        _forecastService = forecastService;
        _forecastSubject = new Subject<ForecastV2>();
        _forecastSubject.DisposeWith(_disposables);
        ForecastObservable = _forecastSubject.AsObservable();

        _logger = logger;
        _clientSettings = clientSettings;
        _tectonicSettings = tectonicSettings;
        _winUISyncProvider = winUISyncProvider;
        _commandBarVM = commandBarVM;

        _location = new SimpleLocation();
        _cancellationTokenSource = new CancellationTokenSource();

        _refreshForecastDispatcherTimer = new UI.DispatcherTimer
        {
            Interval = TimeSpan.FromMinutes(15)
        };
        _refreshForecastDispatcherTimer.Tick += RefreshForecastDispatcherTimer_OnTick;

        // Selection with the forecast toggle on starts the timer and loads at once. Any other
        // combination stops the timer, so no periodic refresh runs while the forecast is hidden.
        _commandBarVM.IsSelectedEvent += (_, isSelected) =>
        {
            if (isSelected && _commandBarVM.IsForecastToggleButtonChecked)
            {
                _refreshForecastDispatcherTimer.Start();
                LoadForecast();
            }
            else
            {
                _refreshForecastDispatcherTimer.Stop();
            }
        };

        Windows.Services.Maps.MapService.ServiceToken = "YOUR_MAP_SERVICE_TOKEN";

        _winUISyncProvider.Closed += WinUISyncProvider_Closed;
    }

    #region Event Handlers

    private void WinUISyncProvider_Closed(object sender, UI.WindowEventArgs args)
    {
        OnWinUISyncProviderClosed();
    }

    #endregion Event Handlers

    #region Private Methods

    private void OnWinUISyncProviderClosed()
    {
        Dispose();
    }

    #endregion Private Methods

    #region Public Methods

    /// <summary>
    /// Declared async void so event code can call it without awaiting. The catch keeps exceptions
    /// from escaping an async void method, where they would be raised on the synchronization
    /// context instead of reaching a caller.
    /// </summary>
    public async void LoadForecast()
    {
        try
        {
            _logger.Log($"{nameof(ForecastManager)}.{nameof(LoadForecast)}() called @ {DateTime.Now.TimeOfDay.TotalSeconds}", LogLevel.Trace);
            await LoadForecastAsync();
        }
        catch (Exception ex)
        {
            _logger.Log(ex);
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }
        }
    }

    public bool IsRefreshActive { get; set; }

    #endregion Public Methods

    #region Private Methods
    /// <summary>
    /// Uses the same wrapping as LoadForecast, but the logged exception names the timer as the
    /// source.
    /// </summary>
    private async void RefreshForecastDispatcherTimer_OnTick(object sender, object e)
    {
        try
        {
            await LoadForecastAsync();
        }
        catch (Exception ex)
        {
            _logger.Log(new Exception("Error in attempting to call LoadForecastAsync on the Forecast Timer", ex));
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }
        }
    }

    /// <summary>
    /// Returns early, in this order, when the forecast toggle is off, no forecast location is
    /// saved, the Atmosphere map tile type is selected, or the location is null or at 0,0. None of
    /// these exits touches the timer.
    /// </summary>
    private async Task LoadForecastAsync()
    {
        if (!_commandBarVM.IsForecastToggleButtonChecked)
        {
            return;
        }

        _logger.Log($"{nameof(ForecastManager)}.{nameof(LoadForecastAsync)}() called @ {DateTime.Now.TimeOfDay.TotalSeconds}", LogLevel.Trace);

        if (_clientSettings.ForecastLocation == null) { return; }
        if (_tectonicSettings.MapTileType == (int)Core.MapTileTypeEnum.Atmosphere) { return; } // don't need to load forecast when atmo is selected
        _location = _clientSettings.ForecastLocation.ToSimpleLocation();
        if (_location.IsNullOrAtNullIsland()) { return; }

        try
        {
            // Cancels the previous token source before creating a new one that cancels itself
            // after 30 seconds.
            if (_cancellationTokenSource != null)
            {
                await _cancellationTokenSource.CancelAsync();
            }

            _cancellationTokenSource = new CancellationTokenSource();
            _cancellationTokenSource.CancelAfter(TimeSpan.FromSeconds(30));

            // GetForecastAsync and GetForecastLocationAsync catch their own errors. A failed
            // request therefore gives a null forecast or the fallback name rather than reaching
            // the catch below, and a null forecast publishes nothing.
            if (await GetForecastAsync() is var forecast && forecast != null)
            {
                var forecastLocation = await GetForecastLocationAsync();
                forecast.LocationName = forecastLocation;
                await _winUISyncProvider.Queue.EnqueueAsync(() => _forecastSubject.AsObserver().OnNext(forecast));
            }

            // run on ui thread
            await _winUISyncProvider.Queue.EnqueueAsync(() =>
            {
                // Runs whether or not a forecast came back: the retry count resets to 1 and the
                // timer returns to 15 minutes.
                _tries = 1;
                _refreshForecastDispatcherTimer.Interval = TimeSpan.FromMinutes(15);
                _refreshForecastDispatcherTimer.Start();
            });
        }
        catch (Exception ex)
        {
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }

            if (_tries < kMaxTries)
            {
                // Waits 2^_tries × 30 s, and _tries is incremented after use: 1 gives 60 s, 2
                // gives 120 s and 3 gives 240 s. Once _tries reaches 4, the interval is left
                // unchanged.
                _refreshForecastDispatcherTimer.Interval = TimeSpan.FromMilliseconds(Math.Pow(2, _tries++) * 30000);
                _refreshForecastDispatcherTimer.Start();
            }

            var exception = new Exception("Lanvitix.Windows.Common.ForecastManager.LoadForecast() failed", ex);
            // The event dictionary substitutes "No URL Supplied" for a blank URL, while
            // exception.Data receives the raw value. _forecastUrlWithLocation holds the URL of the
            // last service call that returned.
            var dict = new Dictionary<string, string>
            {
                { "requestUrl", string.IsNullOrWhiteSpace(_forecastUrlWithLocation) ? "No URL Supplied" : _forecastUrlWithLocation },
            };
            exception.Data.Add("requestUrl", _forecastUrlWithLocation);
            // Timestamps use the invariant sortable pattern, yyyy-MM-ddTHH:mm:ss, taken in UTC.
            dict.Add("timestamp", DateTime.UtcNow.ToString(DateTimeFormatInfo.InvariantInfo.SortableDateTimePattern));
            exception.Data.Add("timestamp", DateTime.UtcNow.ToString(DateTimeFormatInfo.InvariantInfo.SortableDateTimePattern));
            _logger.LogException(exception);
            _logger.LogEvent("Forecast parsing failed", dict);
        }
        finally
        {
            // Replaces the token source on every exit, so the next call always finds an
            // uncancelled one to cancel.
            _cancellationTokenSource = new CancellationTokenSource();
        }
    }

    /// <summary>
    /// Returns null on any failure. A TaskCanceledException is swallowed without logging, other
    /// exceptions are logged, and _forecastUrlWithLocation changes only when the service call
    /// returns.
    /// </summary>
    private async Task<ForecastV2> GetForecastAsync()
    {
        _logger.Log($"{nameof(ForecastManager)}.{nameof(GetForecastAsync)}() called, which calls the server, @ {DateTime.Now.TimeOfDay.TotalSeconds}", LogLevel.Trace);

        ForecastV2 forecastData = null;
        try
        {
            var (fd, url) = await _forecastService.GetForecastAsync(_tectonicSettings.MeasurementSystem, _location);
            forecastData = fd;
            _forecastUrlWithLocation = url;
        }
        catch (TaskCanceledException) { }
        catch (Exception ex) { _logger.Log(ex); }
        if (forecastData != null)
        {
            _logger.Log($"{nameof(ForecastManager)}.{nameof(GetForecastAsync)}() completed and finished getting the forecast from the server @ {DateTime.Now.TimeOfDay.TotalSeconds}",
  LogLevel.Trace);
        }
        return forecastData;
    }

    /// <summary>
    /// Falls back to the literal "LocationName N/A" when the name lookup throws, so the forecast is
    /// still published, just without a real name.
    /// </summary>
    private async Task<string> GetForecastLocationAsync()
    {
        try
        {
            return await _forecastService.GetForecastLocationNameAsync(_location);
        }
        catch (Exception ex)
        {
            var ex2 = new Exception("Lanvitix.Windows.Common.ForecastManager.GetForecastLocationFromBing() failed", ex);
            _logger.LogException(ex2);
        }

        return "LocationName N/A";
    }

    #endregion Private Methods

    /// <summary>
    /// Disposes only what was added to _disposables, which here is the forecast subject.
    /// </summary>
    public void Dispose()
    {
        _disposables.Dispose();
    }
}
