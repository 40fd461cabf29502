using System.ComponentModel;

using Acme.Core;

using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml.Controls;

using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Presentation.Utility;

namespace LanviTix.WinUI.Presentation.Services;

/// <summary>
/// Owns the day-night behavior: arms a UI timer on the next day/night boundary, and on each boundary
/// applies the configured role, rewriting <c>MapTileType</c> only on a real transition. The two roles
/// share <c>MapTileType</c>, so the schedule is the sole writer between boundaries.
/// </summary>
public sealed class DayNightDisplay : IDayNightDisplay
{
    /// <summary>
    /// The timer never sleeps past a minute, so clock changes or a wake from sleep are caught
    /// within a minute instead of at a stale boundary.
    /// </summary>
    private static readonly TimeSpan SafetyTick = TimeSpan.FromMinutes(1);
    /// <summary>
    /// Floor keeps a boundary that is now or past from re-arming a zero interval and ticking in a
    /// tight loop.
    /// </summary>
    private static readonly TimeSpan MinimumWait = TimeSpan.FromSeconds(1);

    private readonly IClientSettings _clientSettings;
    private readonly ITectonicSettings _tectonicSettings;
    private readonly IWinUISyncProvider _winUISyncProvider;
    private readonly ILanviTixLogger _logger;

    private DispatcherQueueTimer? _timer;
    private bool _lastEnabled;
    private DayNightPeriod _lastPeriod;
    /// <summary>
    /// Set when Apply runs before the map settings are initialized; the IsTectonicInitialized
    /// handler replays the write only while this is true.
    /// </summary>
    private bool _applyPending;

    public DayNightDisplay(
        IClientSettings clientSettings,
        ITectonicSettings tectonicSettings,
        IWinUISyncProvider winUISyncProvider,
        ILanviTixLogger logger)
    {
        _clientSettings = clientSettings;
        _tectonicSettings = tectonicSettings;
        _winUISyncProvider = winUISyncProvider;
        _logger = logger;
    }

    public bool IsEnabled => _clientSettings.DayNightDisplayEnabled;

    public DayNightPeriod CurrentPeriod =>
        DayNightSchedule.PeriodAt(DateTime.Now.TimeOfDay, _clientSettings.DayNightDayStart, _clientSettings.DayNightNightStart);

    public bool IsNight => IsEnabled && CurrentPeriod == DayNightPeriod.Night;

    public event EventHandler? Changed;

    /// <summary>
    /// Arms the schedule: applies the current period once the map settings are ready, subscribes to the
    /// settings, and starts waking on each boundary.
    /// </summary>
    public void Start()
    {
        // Start is idempotent; a second call would otherwise add duplicate timer and settings
        // handlers.
        if (_timer is not null)
            return;

        _timer = _winUISyncProvider.Queue.CreateTimer();
        _timer.IsRepeating = false;
        _timer.Tick += OnTick;

        _clientSettings.PropertyChanged += OnClientSettingsPropertyChanged;
        _tectonicSettings.PropertyChanged += OnTectonicSettingsPropertyChanged;

        _lastEnabled = IsEnabled;
        _lastPeriod = CurrentPeriod;

        // Apply explicitly rather than waiting for the flag's false-to-true transition, which may have
        // happened before we subscribed. If the map settings are not initialized yet, Apply defers the write.
        if (_lastEnabled)
            Apply(_lastPeriod);

        Arm();
    }

    /// <summary>(Re)arms the timer for the next day/night boundary, clamped to a safety tick.</summary>
    private void Arm()
    {
        if (_timer is null)
            return;

        _timer.Stop();

        DateTime now = DateTime.Now;
        DateTime boundary = DayNightSchedule.NextBoundary(now, _clientSettings.DayNightDayStart, _clientSettings.DayNightNightStart);

        TimeSpan wait = boundary - now;

        if (wait > SafetyTick)
            wait = SafetyTick;

        if (wait < MinimumWait)
            wait = MinimumWait;

        _timer.Interval = wait;
        _timer.Start();
    }

    /// <summary>Timer tick: applies a transition if one occurred, then rearms.</summary>
    private void OnTick(DispatcherQueueTimer sender, object args)
    {
        Evaluate();
        Arm();
    }

    /// <summary>Recomputes the enabled state and period; re-applies the style when either changes.</summary>
    private void Evaluate()
    {
        bool enabled = IsEnabled;
        DayNightPeriod period = CurrentPeriod;

        bool enabledTurnedOn = enabled && !_lastEnabled;
        // Period changes are ignored while disabled, so turning the feature off leaves the current
        // map style in place.
        bool periodChanged = enabled && period != _lastPeriod;

        if (enabledTurnedOn || periodChanged)
            Apply(period);

        // Changed also fires on turning off, though nothing is applied then, so listeners can
        // refresh IsNight.
        bool displayChanged = enabled != _lastEnabled || periodChanged;

        // Both are recorded even when disabled, so re-enabling compares against the latest period.
        _lastEnabled = enabled;
        _lastPeriod = period;

        if (displayChanged)
            Changed?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Writes the configured day or night style into <c>MapTileType</c>, or defers it until the map settings are initialized.</summary>
    private void Apply(DayNightPeriod period)
    {
        MapTileTypeEnum style = StyleFor(period);

        if (!_tectonicSettings.IsTectonicInitialized)
        {
            // Flag the write and replay it once the map settings report they are initialized.
            _applyPending = true;
            return;
        }

        _applyPending = false;

        // Skipping an equal write avoids a PropertyChanged round-trip on MapTileType when nothing
        // changes.
        if (_tectonicSettings.MapTileType == (int)style)
            return;

        _tectonicSettings.MapTileType = (int)style;

        _logger.LogInformation($"[DayNight] {period}: map style set to {style}");
    }

    /// <summary>Re-applies once a deferred write can land.</summary>
    private void OnTectonicSettingsPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only the initialization flag turning true with a write pending matters; every other
        // map-setting change is ignored.
        if (e.PropertyName != nameof(ITectonicSettings.IsTectonicInitialized) || !_applyPending || !_tectonicSettings.IsTectonicInitialized)
            return;

        _winUISyncProvider.Queue.TryEnqueue(() =>
        {
            // Recomputes the period at dispatch time rather than reusing the deferred one, since a
            // boundary may have passed meanwhile.
            if (IsEnabled)
                Apply(CurrentPeriod);
        });
    }

    /// <summary>The configured role's map style for an already-computed period.</summary>
    private MapTileTypeEnum StyleFor(DayNightPeriod period) =>
        period == DayNightPeriod.Day
            ? (MapTileTypeEnum)_clientSettings.DayNightDayMapTileType
            : (MapTileTypeEnum)_clientSettings.DayNightNightMapTileType;

    private void OnClientSettingsPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(IClientSettings.DayNightDisplayEnabled):
            case nameof(IClientSettings.DayNightDayStart):
            case nameof(IClientSettings.DayNightNightStart):

                // On the UI timer's dispatcher thread, so callbacks run where the rest of the app expects.
                _winUISyncProvider.Queue.TryEnqueue(() =>
                {
                    Evaluate();
                    Arm();
                });
                break;

            // Re-apply the current period so a new style takes effect at once rather than at the next boundary.
            case nameof(IClientSettings.DayNightDayMapTileType):
            case nameof(IClientSettings.DayNightNightMapTileType):
                _winUISyncProvider.Queue.TryEnqueue(() =>
                {
                    if (IsEnabled)
                        Apply(CurrentPeriod);
                });
                break;
        }
    }

    /// <summary>
    /// Asks whether a manual style choice made for the current time of day should become that period's
    /// configured style. Declining keeps the choice for the current period only; the next boundary restores
    /// the old mapping.
    /// </summary>
    public async Task OfferToAdoptManualChoiceAsync(MapTileTypeEnum mapTileType)
    {
        // With the feature off the schedule never overwrites the manual choice, so there is
        // nothing to offer.
        if (!IsEnabled)
            return;

        DayNightPeriod period = CurrentPeriod;

        // No prompt when the choice already matches the configured style for this period.
        if (StyleFor(period) == mapTileType)
            return;

        string periodName = period == DayNightPeriod.Day ? "Day" : "Night";

        // A dialog failure is logged rather than thrown, so the caller's manual style change is
        // never undone by it.
        try
        {
            ContentDialog confirmation = new()
            {
                Title = "Day-Night Display",
                Content = $"Use {MapStyleCatalog.NameFor(mapTileType)} as the {periodName} map style from now on?",
                PrimaryButtonText = $"Use for {periodName}",
                CloseButtonText = "Just for now",
                DefaultButton = ContentDialogButton.Primary
            };

            ContentDialogResult result = await _winUISyncProvider.ShowModalAsync(confirmation);

            if (result != ContentDialogResult.Primary)
                return;

            // Saving raises a map-tile-type change, which re-applies the same style; Apply then
            // returns early because MapTileType already matches.
            if (period == DayNightPeriod.Day)
                _clientSettings.DayNightDayMapTileType = (int)mapTileType;
            else
                _clientSettings.DayNightNightMapTileType = (int)mapTileType;

            _logger.LogInformation($"[DayNight] operator adopted {mapTileType} as the {periodName} style");
        }
        catch (Exception ex)
        {
            _logger.LogException(ex);
        }
    }
}
