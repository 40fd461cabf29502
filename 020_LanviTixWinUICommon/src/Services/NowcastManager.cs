/*
 * Requests a nowcast for either the locked forecast coordinates or the map center and raises
 * NowcastParsed with the parsed result. The constructor does not start the DispatcherTimer; it
 * starts after the first successful load through LoadNowcast. From then on it fires every 5
 * minutes, and ticks skip loading while the Atmosphere map tile type is selected. Failures move
 * the timer onto a doubling retry schedule, and the cancellation source is cleared after each
 * attempt.
 */
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models.Forecast;
using LanviTix.WinUI.Common.Settings;
using System.Diagnostics;
using System.Globalization;
using Newtonsoft.Json;
using Microsoft.Extensions.Logging;
using CommunityToolkit.WinUI.Hack;

using UI = Microsoft.UI.Xaml;
using LanviTix.WinUI.Core.Interfaces;
using Acme.Core;

namespace LanviTix.WinUI.Common.Services;

/// <summary>
/// Loads the short-term nowcast for the locked forecast location or the map center and refreshes it periodically.
/// </summary>
public sealed class NowcastManager
{
    private SimpleLocation? _location;
    private readonly UI.DispatcherTimer _refreshNowcastDispatcherTimer;

    private CancellationTokenSource? _cancellationTokenSource;

    #region injected

    private readonly ILanviTixLogger Logger;
    private readonly ITectonicSettings _tectonicSettings;
    private readonly IWinUISyncProvider _winUISyncProvider;
    private readonly IHttpClientService _httpClientService;
    private readonly SettingsManager _settingsManager;

    #endregion //injected
    /// <summary>
    /// Raised only when a nowcast was parsed, before the timer reset is queued to the UI thread.
    /// </summary>
    public EventHandler<NowCastData>? NowcastParsed;

    public NowcastManager(
        ILanviTixLogger logger,
        ITectonicSettings tectonicSettings,
        IWinUISyncProvider winUISyncProvider,
        SettingsManager settingsManager,
        IHttpClientService httpClientService)
    {
        Logger = logger;
        _settingsManager = settingsManager;
        _tectonicSettings = tectonicSettings;
        _winUISyncProvider = winUISyncProvider;
        _httpClientService = httpClientService;

        _refreshNowcastDispatcherTimer = new UI.DispatcherTimer
        {
            Interval = TimeSpan.FromMinutes(5),
        };
        _refreshNowcastDispatcherTimer.Tick += RefreshNowcastDispatcherTimer_OnTick;
    }

    public async void LoadNowcast()
    {
        try
        {
            await LoadNowcastAsync();
        }
        catch (Exception ex)
        {
            Logger.LogException(ex);
        }
    }

    private void RefreshNowcastDispatcherTimer_OnTick(object sender, object e)
    {
        Logger.Log("Timer For RefreshNowcast fired", LogLevel.Trace);

        if (_tectonicSettings.MapTileType == (int)Core.MapTileTypeEnum.Atmosphere)
        {
            return;
        }

        LoadNowcast();
    }

    private async Task LoadNowcastAsync()
    {
        // A locked location takes precedence. Otherwise the map center is used, and a missing
        // center becomes 0,0 because each coordinate falls back separately.
        if (_settingsManager.IsForecastLocked)  //overrides other settings so should always update
        {
            _location = new SimpleLocation(_settingsManager.ForecastLockedLatitude, _settingsManager.ForecastLockedLongitude, 0);
        }
        else
        {
            _location = new SimpleLocation(_tectonicSettings.MapCenter?.Lat ?? 0, _tectonicSettings.MapCenter?.Lon ?? 0, 0);
        }

        if(_location is null)
        {
            return;
        }

        try
        {
            if (_cancellationTokenSource != null)
            {
                await _cancellationTokenSource.CancelAsync();
            }

            _cancellationTokenSource = new CancellationTokenSource();
            _cancellationTokenSource.CancelAfter(TimeSpan.FromSeconds(30));

            // A null result only logs an error; the timer is neither reset nor moved onto the
            // retry schedule.
            if (await GetNowcastAsync() is var nowCastData && nowCastData is not null)
            {
                NowcastParsed?.Invoke(this, nowCastData);
                await _winUISyncProvider.Queue.EnqueueAsync(() =>
                {
                    _tries = 1;
                    _refreshNowcastDispatcherTimer.Interval = TimeSpan.FromMinutes(5);
                    _refreshNowcastDispatcherTimer.Start();
                });
            }
            else
            {
                Logger.LogError("Nowcast data was null after calling GetNowcastAsync() in the NowcastManager");
            }
        }
        catch (Exception ex)
        {
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }

            if (_tries < kMaxTries)
            {
                // Doubling retry: _tries values 1, 2 and 3 give 60, 120 and 240 seconds, and from
                // 4 on the interval is not changed. GetNowcastAsync does not catch, so a JSON
                // deserialization error from it lands in this block.
                _refreshNowcastDispatcherTimer.Interval = TimeSpan.FromMilliseconds(Math.Pow(2, _tries++) * 30000);
                _refreshNowcastDispatcherTimer.Start();
            }

            var exception = new Exception("Lanvitix.Windows.Common.NowcastManager.LoadNowcast() failed", ex);
            exception.Data.Add("timestamp", DateTime.UtcNow.ToString(DateTimeFormatInfo.InvariantInfo.SortableDateTimePattern));
            Logger.LogException(exception);
        }
        finally
        {
            // Cleared rather than replaced, so the next call skips the cancel step.
            _cancellationTokenSource = null;
        }
    }

    internal static string NowCastUri(double lat, double lon)
    {
        var url = "https://nowcast.weatherapp.example/v3/minimal";
        // Invariant culture keeps a period as the decimal separator whatever the user's locale;
        // for example, lat 12.3456 and lon -65.4321 give ?lat=12.3456&lon=-65.4321.
        return string.Format(CultureInfo.InvariantCulture, "{0}?lat={1}&lon={2}", url, lat, lon);
    }

    private const int kMaxTries = 4;

    private int _tries = 1;

    private async Task<NowCastData?> GetNowcastAsync()
    {
        NowCastData? rtrn = null;

        // Coordinates are rounded to four decimal places before the query is built, and a null
        // location falls back to 0 for each one.
        var url = NowCastUri(Math.Round(_location?.Lat ?? 0, 4), Math.Round(_location?.Lon ?? 0, 4));

        // The request carries its own 3-second limit through CancelAfter, separate from the
        // 30-second token source set in LoadNowcastAsync.
        var (dataString, httpStatusCode) = await _httpClientService.GetDataCodeAsync(url,
                new()
                {
                    Accept = [new("application/json")],
                    CancelAfter = TimeSpan.FromSeconds(3),
                }
            );

        // Deserializes only when the status is a success code and the body is non-empty; any other
        // response returns null.
        if (dataString is not null && httpStatusCode.IsSuccessCode() && !string.IsNullOrEmpty(dataString))
        {
            rtrn = JsonConvert.DeserializeObject<NowCastData>(dataString);
        }

        return rtrn;
    }
}
