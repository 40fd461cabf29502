using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Disposables;
using Acme.Core;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Messaging.Messages;
using LanviTix.Extensibility;
using LanviTix.WinUI.Core.Enums;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Presentation.Classes.Blade;
using LanviTix.WinUI.Presentation.Classes.Blade.Messages;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;
using LanviTix.WinUI.Presentation.Enums.Blade;
using LanviTix.WinUI.Presentation.ViewModels;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using ReactiveUI;
using TectonicWinUI;
using Windows.UI;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Crosswind;

/// <summary>
/// Drives the crosswind risk bar -- one compact swatch per forecast point plus a
/// highest-risk tile. No-risk swatches use the all-clear color.
/// </summary>
public class CrosswindBarVM : LanviTixViewModel
{
    private const double StaleOpacity = 0.55;
    private static readonly TimeSpan AgeTick = TimeSpan.FromSeconds(30);
    /// <summary>How long a touch-opened size slider stays visible on its own.</summary>
    private static readonly TimeSpan SliderTouchTimeout = TimeSpan.FromSeconds(8);

    /// <summary>
    /// Grace period before a slider that opened on pointer hover collapses once the
    /// pointer leaves -- long enough to cross the bar-to-slider gap, then gone.
    /// </summary>
    private static readonly TimeSpan SliderHoverGrace = TimeSpan.FromMilliseconds(400);
    private readonly DispatcherQueueTimer _sliderHideTimer;

    public IClientSettings ClientSettings { get; }

    public IWinUISyncProvider WinUISyncProvider { get; }

    public IMessenger Messenger { get; }
    private readonly ICrosswindWatch _crosswindWatch;
    private readonly IExternalLocationFeed _externalLocationFeed;
    private readonly IDayNightDisplay _dayNightDisplay;
    private List<CrosswindSeriesItemVM> _items = [];
    private Brush _maxRiskBrush = new SolidColorBrush(NoReadingColor);
    private Visibility _barVisibility = Visibility.Collapsed;
    private Visibility _seriesVisibility = Visibility.Collapsed;
    private Visibility _noticeVisibility = Visibility.Collapsed;
    private string _noticeText = string.Empty;
    private Visibility _problemVisibility = Visibility.Collapsed;
    private string? _problemPluginId;
    private DateTimeOffset? _positionExpectedSinceUtc;
    private const string HeaderNoPeak = "High Wind";
    private string _headerText = "High Wind";

    public CrosswindBarVM(
        IClientSettings clientSettings,
        IWinUISyncProvider winUISyncProvider,
        ICrosswindWatch crosswindWatch,
        IExternalLocationFeed externalLocationFeed,
        IDayNightDisplay dayNightDisplay,
        IMessenger messenger)
    {
        ClientSettings = clientSettings;
        WinUISyncProvider = winUISyncProvider;
        Messenger = messenger;
        _crosswindWatch = crosswindWatch;
        _externalLocationFeed = externalLocationFeed;
        _dayNightDisplay = dayNightDisplay;
        // A feed that is already running when the bar is built starts the "position expected"
        // clock now, so a missing first position can be warned about; an inactive feed has no
        // expectation and so no warning.
        _positionExpectedSinceUtc = externalLocationFeed.State == ExternalLocationFeedState.Disabled
            ? null
            : DateTimeOffset.UtcNow;

        _crosswindWatch.ReportReceived += OnReportReceived;
        _crosswindWatch.StatusChanged += OnCrosswindStatusChanged;
        clientSettings.PropertyChanged += OnClientSettingsPropertyChanged;
        _externalLocationFeed.StateChanged += OnExternalLocationStateChanged;
        _externalLocationFeed.PositionReceived += OnPositionReceived;
        _dayNightDisplay.Changed += OnDayNightChanged;
        // Each handler attached above is detached here when the view model is disposed, so the
        // watch, feed, settings and day/night sources do not keep raising events into a dead bar.
        Disposable.Create(() =>
        {
            _crosswindWatch.ReportReceived -= OnReportReceived;
            _crosswindWatch.StatusChanged -= OnCrosswindStatusChanged;
            clientSettings.PropertyChanged -= OnClientSettingsPropertyChanged;
            _externalLocationFeed.StateChanged -= OnExternalLocationStateChanged;
            _externalLocationFeed.PositionReceived -= OnPositionReceived;
            _dayNightDisplay.Changed -= OnDayNightChanged;
        }).DisposeWith(Disposables);

        // The repeating age tick re-runs only the freshness pass every 30 seconds, so "stale"
        // dimming and position warnings appear without any new report or setting change arriving.
        var ageTimer = WinUISyncProvider.Queue.CreateTimer();
        ageTimer.Interval = AgeTick;
        ageTimer.IsRepeating = true;
        ageTimer.Tick += OnAgeTick;
        ageTimer.Start();
        Disposable.Create(() =>
        {
            ageTimer.Tick -= OnAgeTick;
            ageTimer.Stop();
        }).DisposeWith(Disposables);

        // One non-repeating timer serves both the hover grace and the touch timeout; every path
        // restarts it with its own interval, so the last caller's delay wins.
        _sliderHideTimer = WinUISyncProvider.Queue.CreateTimer();
        _sliderHideTimer.Interval = SliderHoverGrace;
        _sliderHideTimer.IsRepeating = false;
        _sliderHideTimer.Tick += OnSliderHideTick;
        Disposable.Create(() =>
        {
            _sliderHideTimer.Tick -= OnSliderHideTick;
            _sliderHideTimer.Stop();
        }).DisposeWith(Disposables);

        // Scale is applied before the first refresh so the stored size is in place before any
        // swatches are shown.
        ApplyScale();
        Refresh();
    }

    private void OnAgeTick(DispatcherQueueTimer sender, object args) => RefreshFreshness();

    private void OnSliderHideTick(DispatcherQueueTimer sender, object args) => HideSizeSlider();

    private void OnExternalLocationStateChanged(object? sender, ExternalLocationFeedState state) =>
        WinUISyncProvider.Queue.TryEnqueue(() =>
        {
            // Going inactive clears the expectation; any other state keeps an existing start time
            // rather than resetting it, so switching between active states does not restart the
            // wait for a first position.
            _positionExpectedSinceUtc = state == ExternalLocationFeedState.Disabled
                ? null
                : _positionExpectedSinceUtc ?? DateTimeOffset.UtcNow;
            RefreshFreshness();
        });

    private void OnPositionReceived(object? sender, IPoint position) =>
        WinUISyncProvider.Queue.TryEnqueue(RefreshFreshness);

    private void OnDayNightChanged(object? sender, EventArgs e) => this.Refresh();

    public List<CrosswindSeriesItemVM> Items
    {
        get => _items;
        private set => this.RaiseAndSetIfChanged(ref _items, value);
    }

    public Brush MaxRiskBrush
    {
        get => _maxRiskBrush;
        private set => this.RaiseAndSetIfChanged(ref _maxRiskBrush, value);
    }

    public Visibility BarVisibility
    {
        get => _barVisibility;
        private set => this.RaiseAndSetIfChanged(ref _barVisibility, value);
    }

    public Visibility SeriesVisibility
    {
        get => _seriesVisibility;
        private set => this.RaiseAndSetIfChanged(ref _seriesVisibility, value);
    }

    /// <summary>The explanation shown in place of the series while there is nothing to color.</summary>
    public Visibility NoticeVisibility
    {
        get => _noticeVisibility;
        private set => this.RaiseAndSetIfChanged(ref _noticeVisibility, value);
    }

    public string NoticeText
    {
        get => _noticeText;
        private set => this.RaiseAndSetIfChanged(ref _noticeText, value);
    }

    /// <summary>
    /// The crosswind stream has failed -- shows a note and a link to the owning plugin's
    /// settings. <c>Collapsed</c> while there is no fault.
    /// </summary>
    public Visibility ProblemVisibility
    {
        get => _problemVisibility;
        private set => this.RaiseAndSetIfChanged(ref _problemVisibility, value);
    }

    public string OpenPluginSettingsText => "Open plugin settings";

    /// <summary>Opens the owning plugin's settings page, when the fault names one.</summary>
    public void OpenPluginSettings()
    {
        var pluginId = _problemPluginId;

        if (pluginId is null)
        {
            return;
        }

        Messenger.Send(new BladeNavigationMessage(
            BladeSectionType.EnterpriseSettings,
            typeof(PluginDetailPage),
            pluginId));
    }

    public string HeaderText
    {
        get => _headerText;
        private set => this.RaiseAndSetIfChanged(ref _headerText, value);
    }

    public string UnitLabel
    {
        get => _unitLabel;
        private set => this.RaiseAndSetIfChanged(ref _unitLabel, value);
    }

    public string UpdatedText
    {
        get => _updatedText;
        private set => this.RaiseAndSetIfChanged(ref _updatedText, value);
    }

    public Visibility UpdatedVisibility
    {
        get => _updatedVisibility;
        private set => this.RaiseAndSetIfChanged(ref _updatedVisibility, value);
    }

    /// <summary>
    /// Warns that the position feeding the bar's reading may not be trusted.
    /// Empty while there is no concern.
    /// </summary>
    public string PositionNoticeText
    {
        get => _positionNoticeText;
        private set => this.RaiseAndSetIfChanged(ref _positionNoticeText, value);
    }

    public Visibility PositionNoticeVisibility
    {
        get => _positionNoticeVisibility;
        private set => this.RaiseAndSetIfChanged(ref _positionNoticeVisibility, value);
    }

    public double BarOpacity
    {
        get => _barOpacity;
        private set => this.RaiseAndSetIfChanged(ref _barOpacity, value);
    }

    /// <summary>
    /// The swatch strip's scaled width; NaN while unscaled.
    /// </summary>
    public double ScaledWidth
    {
        get => _scaledWidth;
        private set => this.RaiseAndSetIfChanged(ref _scaledWidth, value);
    }

    /// <summary>
    /// <c>None</c> while unscaled, <c>Uniform</c> once scaled.
    /// </summary>
    public Stretch BarStretch
    {
        get => _barStretch;
        private set => this.RaiseAndSetIfChanged(ref _barStretch, value);
    }

    public double MaxScaledWidth
    {
        get => _maxScaledWidth;
        private set => this.RaiseAndSetIfChanged(ref _maxScaledWidth, value);
    }

    /// <summary>
    /// Whole-percent bar scale (100 = normal). Bound from the slider; the equality check
    /// keeps a drag that doesn't change the whole value from writing it back into the settings.
    /// </summary>
    public double SizeScalePercent
    {
        get => _sizeScalePercent;
        set
        {
            // The value is rounded and clamped before the equality check, so slider positions like
            // 149.6 and 150.2 both settle on 150 and only a whole-percent change reaches the
            // settings.
            var whole = CrosswindBarSize.Clamp((int)Math.Round(value));

            if (whole == (int)_sizeScalePercent)
            {
                return;
            }

            this.RaiseAndSetIfChanged(ref _sizeScalePercent, whole);

            // Skipping an equal write keeps a value that came from the settings, through
            // ApplyScale, from being written straight back and raising another change.
            if (ClientSettings.CrosswindBarScalePercent != whole)
            {
                ClientSettings.CrosswindBarScalePercent = whole;
            }
        }
    }

    /// <summary>
    /// The slider's upper end. Preset until the bar reports its own measured natural width,
    /// after which <see cref="UpdateSizeMetrics"/> keeps it fitting the actual window.
    /// </summary>
    public double SizeScaleMaximum
    {
        get => _sizeScaleMaximum;
        private set => this.RaiseAndSetIfChanged(ref _sizeScaleMaximum, value);
    }

    public double SizeScaleMinimum => 100;

    public double SizeScaleStep
    {
        get => _sizeScaleStep;
        private set => this.RaiseAndSetIfChanged(ref _sizeScaleStep, value);
    }

    /// <summary>
    /// Collapsed by default. <see cref="ShowSizeSlider"/> shows it on pointer hover, and
    /// <see cref="ToggleSizeSliderByTouch"/> toggles it on touch.
    /// </summary>
    public Visibility SizeSliderVisibility
    {
        get => _sizeSliderVisibility;
        private set => this.RaiseAndSetIfChanged(ref _sizeSliderVisibility, value);
    }

    /// <summary>
    /// Whether the current window leaves any room to grow at all -- <c>false</c> until the
    /// bar's measured natural width proves there is, so the slider is disabled outright
    /// rather than inviting a drag that can't go anywhere.
    /// </summary>
    public bool CanResize
    {
        get => _canResize;
        private set => this.RaiseAndSetIfChanged(ref _canResize, value);
    }

    /// <summary>Mouse reveals the size slider on hover (see <c>SizeSliderVisibility</c>).</summary>
    public void ShowSizeSlider()
    {
        _sliderHideTimer.Stop();
        // The grace timer is stopped first even when nothing else happens, so moving back over the
        // bar cancels a pending hide.
        if (!CanResize || SizeSliderVisibility == Visibility.Visible)
        {
            return;
        }
        // The range is synced only as the slider opens, keeping the step and maximum still while
        // the user is dragging.
        SyncSliderRange();
        SizeSliderVisibility = Visibility.Visible;
    }

    /// <summary>
    /// Collapses the slider immediately -- for deliberate dismissals (an outside tap on
    /// touch), not the ordinary pointer-left grace path; see <see cref="HideSizeSliderSoon"/>.
    /// </summary>
    public void HideSizeSlider()
    {
        _sliderHideTimer.Stop();
        SizeSliderVisibility = Visibility.Collapsed;
    }

    /// <summary>
    /// The mouse hover-out path: gives the pointer a <see cref="SliderHoverGrace"/> window
    /// to cross the bar-to-slider gap (or step in to drag) before the slider tears itself
    /// down.
    /// </summary>
    public void HideSizeSliderSoon() => HideSizeSliderAfter(SliderHoverGrace);

    /// <inheritdoc cref="HideSizeSliderSoon"/>
    /// <param name="delay">How long the slider lingers first.</param>
    public void HideSizeSliderAfter(TimeSpan delay)
    {
        _sliderHideTimer.Stop();
        _sliderHideTimer.Interval = delay;
        _sliderHideTimer.Start();
    }

    /// <summary>
    /// Touch's version of hover: every tap toggles the slider's visibility, and a tap
    /// that just opened it also arms a self-collapse of its own.
    /// </summary>
    public void ToggleSizeSliderByTouch()
    {
        if (SizeSliderVisibility == Visibility.Visible)
        {
            HideSizeSlider();
            return;
        }
        ShowSizeSlider();
        // ShowSizeSlider can decline when resizing is not possible, so the touch timeout is armed
        // only if the slider actually opened.
        if (SizeSliderVisibility == Visibility.Visible)
        {
            HideSizeSliderAfter(SliderTouchTimeout);
        }
    }

    /// <summary>
    /// Called while the user is actively changing the slider value, so a slider that opened
    /// on pointer hover does not collapse mid-drag -- ignored outside an active grace
    /// countdown (a touch-opened slider has no running countdown to begin with, so there is
    /// nothing to push back).
    /// </summary>
    public void NoteSizeSliderUsed()
    {
        // Stop then Start restarts the countdown with its current interval, so each value change
        // during a hover-opened drag gives a full grace period again.
        if (!_sliderHideTimer.IsRunning)
        {
            return;
        }
        _sliderHideTimer.Stop();
        _sliderHideTimer.Start();
    }

    /// <summary>
    /// Reported by the bar control once it has measured its own natural (unscaled) width
    /// and the window's current free space, so the size can be fit to that window rather
    /// than overflowing it -- recomputed on each report, since a sidebar opening/closing
    /// or a window resize changes both inputs.
    /// </summary>
    public void UpdateSizeMetrics(double naturalWidth, double naturalHeight, double availableWidth)
    {
        // Zero, negative or NaN measurements come from a control that has not laid out yet; they
        // are ignored so the last good metrics stay in force.
        if (naturalWidth <= 0 || naturalHeight <= 0 || double.IsNaN(naturalWidth) || double.IsNaN(naturalHeight))
        {
            return;
        }

        _naturalWidth = naturalWidth;
        _fitMaximumPercent = CrosswindBarSize.MaximumScalePercentFor(availableWidth, naturalWidth);
        _fitStepPercent = CrosswindBarSize.StepPercentFor(naturalHeight);
        // A fit maximum of exactly 100 means the window only holds the natural width, so the
        // slider is disabled.
        CanResize = _fitMaximumPercent > 100;
        // The scaled width is capped at the larger of the free space and the natural width, so a
        // window narrower than the unscaled bar never forces it below its natural size.
        MaxScaledWidth = Math.Max(availableWidth, naturalWidth);

        // While the slider is hidden its range is brought up to date for the next time it
        // opens; an open slider is closed the moment growing is ruled out.
        if (SizeSliderVisibility == Visibility.Collapsed)
        {
            SyncSliderRange();
        }
        else if (!CanResize)
        {
            HideSizeSlider();
        }

        ApplyScale();
    }

    /// <summary>
    /// Pushes the latest measured step/maximum onto the slider's bound values and reasserts
    /// the current value against the new maximum (a window narrowing while a larger size
    /// was still on screen).
    /// </summary>
    private void SyncSliderRange()
    {
        SizeScaleStep = _fitStepPercent;
        // The maximum never drops below the current value, so a window that narrows while a larger
        // size is on screen does not leave the slider's value outside its range.
        SizeScaleMaximum = Math.Max(_fitMaximumPercent, (int)SizeScalePercent);
    }

    private void ApplyScale()
    {
        // Re-clamped here so a stored value outside the supported range is not applied
        // (the setter below re-syncs the settings).
        SizeScalePercent = CrosswindBarSize.Clamp(ClientSettings.CrosswindBarScalePercent);

        var scalePercent = (int)SizeScalePercent;

        // At 100 percent or before the natural width is known there is nothing to scale against;
        // NaN width with no stretch lets the bar size itself.
        if (scalePercent <= 100 || _naturalWidth <= 0)
        {
            BarStretch = Stretch.None;
            ScaledWidth = double.NaN;
            return;
        }

        // For example, a 300-wide bar at a scale of 1.5 gets a ScaledWidth of 450, and Uniform
        // stretch grows the height in step.
        ScaledWidth = _naturalWidth * CrosswindBarSize.Scale(scalePercent);
        BarStretch = Stretch.Uniform;
    }

    private static readonly Windows.UI.Color NoReadingColor = Windows.UI.Color.FromArgb(255, 0xD6, 0xD6, 0xD6);
    private string _unitLabel = CrosswindSpeedUnits.Label(CrosswindSpeedUnit.Knots);
    private string _updatedText = string.Empty;
    private Visibility _updatedVisibility = Visibility.Collapsed;
    private string _positionNoticeText = string.Empty;
    private Visibility _positionNoticeVisibility = Visibility.Collapsed;
    private double _barOpacity = 1;
    private int _fitMaximumPercent = 400;
    private int _fitStepPercent = CrosswindBarSize.StepPercentFor(0);
    private double _scaledWidth = double.NaN;
    private double _maxScaledWidth = double.PositiveInfinity;
    private double _sizeScalePercent = 100;
    private double _sizeScaleMaximum = 400;
    private double _sizeScaleStep = CrosswindBarSize.StepPercentFor(0);
    private double _naturalWidth;
    private Stretch _barStretch;
    private Visibility _sizeSliderVisibility = Visibility.Collapsed;
    private bool _canResize;

    private void OnReportReceived(object? sender, CrosswindChannelPayload report) =>
        WinUISyncProvider.Queue.TryEnqueue(Refresh);

    private void OnCrosswindStatusChanged(object? sender, CrosswindStatus status) =>
        WinUISyncProvider.Queue.TryEnqueue(Refresh);

    private void OnClientSettingsPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // These settings change what the bar shows, so they rebuild everything; the scale setting
        // only resizes, so it re-applies the scale alone.
        if (e.PropertyName is nameof(IClientSettings.ExternalLocationCrosswindEnabled)
            or nameof(IClientSettings.CrosswindSpeedUnit)
            or nameof(IClientSettings.CrosswindRiskLevels)
            or nameof(IClientSettings.CrosswindAllClearColor)
            or nameof(IClientSettings.CrosswindAllClearNightColor)
            or nameof(IClientSettings.CrosswindStaleAfterMinutes)
            or nameof(IClientSettings.CrosswindUse24HourClock)
            or nameof(IClientSettings.CrosswindWarnPositionStale))
        {
            WinUISyncProvider.Queue.TryEnqueue(Refresh);
            return;
        }

        if (e.PropertyName is nameof(IClientSettings.CrosswindBarScalePercent))
        {
            WinUISyncProvider.Queue.TryEnqueue(ApplyScale);
        }
    }

    // Shares the stream switch with the rest of this feed's UI (CrosswindWatch).
    private void Refresh()
    {
        // When the stream is switched off the whole bar is hidden and nothing else is updated, so
        // the fault and freshness state stay as they were until it is switched on again.
        if (!_crosswindWatch.IsEnabled)
        {
            BarVisibility = Visibility.Collapsed;
            SeriesVisibility = Visibility.Collapsed;
            NoticeVisibility = Visibility.Collapsed;
            return;
        }

        BarVisibility = Visibility.Visible;

        var problem = _crosswindWatch.Issue;
        // The plugin id is kept with the fault so OpenPluginSettings can navigate even after the
        // fault text has changed; with no fault it is null and the link does nothing.
        _problemPluginId = problem?.PluginId;
        ProblemVisibility = problem is null ? Visibility.Collapsed : Visibility.Visible;

        // A fault hides the series even if an earlier report is still held, so stale swatches are
        // never shown next to a fault notice.
        var hasSeries = problem is null && _crosswindWatch.Current?.Series is { Count: > 0 };
        SeriesVisibility = hasSeries ? Visibility.Visible : Visibility.Collapsed;
        NoticeVisibility = hasSeries ? Visibility.Collapsed : Visibility.Visible;

        if (hasSeries)
        {
            NoticeText = string.Empty;
            RebuildSeries(_crosswindWatch.Current);
        }
        else
        {
            // A fault gets the bar tile's own imperative rather than the matrix cell's neutral status label.
            NoticeText = problem is not null
                ? CrosswindProblemNotice.ForBar(problem)
                : _crosswindWatch.Status switch
                {
                    CrosswindStatus.NoPublisher =>
                        "Waiting for a position plugin to supply crosswind data.",
                    CrosswindStatus.NoCoverage =>
                        "No crosswind forecast covers this location.",
                    _ => "Retrieving crosswind data…",
                };
            Items = [];
            UnitLabel = CrosswindSpeedUnits.Label(ClientSettings.CrosswindSpeedUnit);
            MaxRiskBrush = new SolidColorBrush(NoReadingColor);
            HeaderText = HeaderNoPeak;
        }

        // Freshness runs last because it reads ProblemVisibility, which must already reflect the
        // current fault.
        RefreshFreshness();
    }

    /// <summary>
    /// The freshness story: the position warning from <see cref="IExternalLocationFeed"/>,
    /// the updated line for the last good reading, and the bar dimming once that reading
    /// is older than the 'stale after' minutes.
    /// </summary>
    private void RefreshFreshness()
    {
        var position = PositionFreshness.Evaluate(
            ClientSettings.CrosswindWarnPositionStale,
            _externalLocationFeed.PositionStaleAfter,
            _externalLocationFeed.LastPositionReceivedUtc,
            _positionExpectedSinceUtc,
            DateTimeOffset.UtcNow);

        PositionNoticeText = PositionFreshness.Describe(position);
        PositionNoticeVisibility = position == PositionWarning.None ? Visibility.Collapsed : Visibility.Visible;

        // With no successful reading yet there is no time to show and nothing to dim, so the bar
        // stays at full opacity.
        if (_crosswindWatch.LastSuccessUtc is not { } success)
        {
            UpdatedText = string.Empty;
            UpdatedVisibility = Visibility.Collapsed;
            BarOpacity = 1;
            return;
        }

        var now = DateTimeOffset.UtcNow;

        // A failed refresh reads as old news rather than a fresh reading.
        var problemActive = ProblemVisibility == Visibility.Visible;
        var readingTime = CrosswindClock.Format(success, ClientSettings.CrosswindUse24HourClock);
        UpdatedText = problemActive ? $"Last forecast: {readingTime}" : $"Updated: {readingTime}";
        UpdatedVisibility = Visibility.Visible;
        // A faulted bar is never dimmed; its "Last forecast" wording already marks the reading as
        // old, and dimming is kept for readings that simply aged past the limit.
        BarOpacity = !problemActive
                     && CrosswindFreshness.IsStale(
                         success,
                         ClientSettings.CrosswindStaleAfterMinutes,
                         now)
            ? StaleOpacity
            : 1;
    }

    private void RebuildSeries(LanviTix.Extensibility.CrosswindChannelPayload? report)
    {
        var unit = ClientSettings.CrosswindSpeedUnit;
        var levels = ClientSettings.CrosswindRiskLevels;
        var unitLabel = CrosswindSpeedUnits.Label(unit);
        var use24HourClock = ClientSettings.CrosswindUse24HourClock;
        UnitLabel = unitLabel;
        var night = _dayNightDisplay.IsNight;
        // The all-clear color follows day or night, which is why a day/night change triggers a
        // full refresh.
        var allClear = night
            ? ClientSettings.CrosswindAllClearNightColor
            : ClientSettings.CrosswindAllClearColor;

        if (report is null || report.Series.Count == 0)
        {
            Items = [];
            MaxRiskBrush = new SolidColorBrush(NoReadingColor);
            HeaderText = HeaderNoPeak;
            return;
        }

        Items = [.. report.Series.Select(entry =>
            new CrosswindSeriesItemVM
            {
                TimeText = CrosswindClock.Format(entry.ValidTimeUtc, use24HourClock),
                SpeedText = CrosswindSpeedUnits.Format(entry.SpeedMs, unit),
                RiskBrush = BrushFor(CrosswindRiskLevels.ColorFor(entry.SpeedMs, levels, allClear, night))
            })];

        // The highest-risk tile is colored from the top speed across the series, using the same
        // levels, all-clear color and night flag as the swatches.
        var maxSpeed = report.Series.Max(entry => entry.SpeedMs);

        MaxRiskBrush = BrushFor(CrosswindRiskLevels.ColorFor(maxSpeed, levels, allClear, night));

        HeaderText = $"{HeaderNoPeak}: {CrosswindSpeedUnits.Format(maxSpeed, unit)}";
    }

    private static SolidColorBrush BrushFor(string hex) =>
        new(ColorExtensions.GetColorFromHexString(hex));
}
