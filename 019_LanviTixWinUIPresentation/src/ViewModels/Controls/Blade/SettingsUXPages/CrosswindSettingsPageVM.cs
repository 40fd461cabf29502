using Acme.Core;
using Acme.Core.Geo;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using LanviTix.Extensibility;
using LanviTix.WinUI.Common.Classes;
using LanviTix.WinUI.Core.Enums;
using LanviTix.WinUI.Core.Helpers;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Disposables;
using TectonicWinUI;
using Windows.UI;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages
{
    /// <summary>
    /// Settings page for the Crosswind Risk plugin: the forecast data source and the configurable
    /// risk levels.
    /// </summary>
    public class CrosswindSettingsPageVM : BladePageVM
    {
        private readonly ICrosswindWatch _crosswindWatch;
        private readonly IExternalLocationFeed _externalLocationFeed;

        /// <summary>Display names of the crosswind speed units, bound to the Unit option control.</summary>
        private readonly DoubleDictionary<CrosswindSpeedUnit, string> _speedUnits = new(new[]
        {
            new KeyValuePair<CrosswindSpeedUnit, string>(CrosswindSpeedUnit.MetresPerSecond, CrosswindSpeedUnits.Description(CrosswindSpeedUnit.MetresPerSecond)),
            new KeyValuePair<CrosswindSpeedUnit, string>(CrosswindSpeedUnit.Knots, CrosswindSpeedUnits.Description(CrosswindSpeedUnit.Knots)),
            new KeyValuePair<CrosswindSpeedUnit, string>(CrosswindSpeedUnit.MilesPerHour, CrosswindSpeedUnits.Description(CrosswindSpeedUnit.MilesPerHour)),
        });

        public ILanviTixLogger Logger { get; }
        public IClientSettings ClientSettings { get; }
        public ITectonicSettings TectonicSettings { get; }
        public IWinUISyncProvider WinUISyncProvider { get; }

        public CrosswindSettingsPageVM(ILanviTixLogger logger,
                                       IClientSettings clientSettings,
                                       ITectonicSettings tectonicSettings,
                                       IFrameContainer frameContainer,
                                       IWinUISyncProvider winUISyncProvider,
                                       ICrosswindWatch crosswindWatch,
                                       IExternalLocationFeed externalLocationFeed) : base(frameContainer)
        {
            Logger = logger;
            ClientSettings = clientSettings;
            TectonicSettings = tectonicSettings;
            WinUISyncProvider = winUISyncProvider;
            _crosswindWatch = crosswindWatch;
            _externalLocationFeed = externalLocationFeed;

            // Prime the config fields: the last forecast's position if there is one, otherwise the
            // app's current position; the fixed-location heading when that is on, otherwise 270.
            CrosswindChannelPayload? last = crosswindWatch.Current;
            // A missing forecast falls back per field to the app's current position. The heading
            // takes 270 unless the fixed location is on.
            CrosswindLatitude = last?.Latitude ?? TectonicSettings.CurrentLocationPoint.Lat;
            CrosswindLongitude = last?.Longitude ?? TectonicSettings.CurrentLocationPoint.Lon;
            CrosswindHeading = clientSettings.IsFixedLocationEnabled
                ? CrosswindHeadings.Normalize(clientSettings.FixedLocationHeading)
                : 270;

            LoadRiskLevels();
        }

        /// <summary>The unit names offered for the speed column.</summary>
        public List<string> SpeedUnitOptions => _speedUnits.GetListValues.ToList();

        /// <summary>The settings value ↔ display-name translation for the crosswind speed unit.</summary>
        public string SelectedSpeedUnit
        {
            get => _speedUnits.GetFromDictionary1(ClientSettings.CrosswindSpeedUnit);
            set
            {
                // A null selection is ignored, and picking the unit already stored does not write
                // the setting. This avoids a change notification that would re-set every row's
                // unit for nothing.
                if (value == null || _speedUnits.GetFromDictionary1(ClientSettings.CrosswindSpeedUnit) == value)
                {
                    return;
                }
                ClientSettings.CrosswindSpeedUnit = _speedUnits.GetFromDictionary2(value);
            }
        }

        public List<string> ClockFormatOptions { get; } = new() { Clock24Text, Clock12Text };
        public string SelectedClockFormat
        {
            get => ClientSettings.CrosswindUse24HourClock ? Clock24Text : Clock12Text;
            set
            {
                if (value == null)
                {
                    return;
                }
                // Any string other than the 24-hour option counts as 12-hour.
                bool use24Hour = value == Clock24Text;
                if (use24Hour == ClientSettings.CrosswindUse24HourClock)
                {
                    return;
                }
                ClientSettings.CrosswindUse24HourClock = use24Hour;
            }
        }

        public List<string> PositionWarningOptions { get; } = new() { WarnPositionText, DoNotWarnPositionText };

        /// <summary>
        /// Whether a warning is given when the position data is stale.
        /// </summary>
        public string SelectedPositionWarning
        {
            get => ClientSettings.CrosswindWarnPositionStale ? WarnPositionText : DoNotWarnPositionText;
            set
            {
                if (value == null)
                {
                    return;
                }
                // Any string other than the warn option turns the warning off.
                bool warn = value == WarnPositionText;
                if (warn == ClientSettings.CrosswindWarnPositionStale)
                {
                    return;
                }
                ClientSettings.CrosswindWarnPositionStale = warn;
            }
        }

        public override void HandleActivation(CompositeDisposable disposables)
        {
            base.HandleActivation(disposables);

            // Live readout + freshness: raise the moment a forecast lands or the watch changes state.
            // The handlers are plain .NET events fired from a background thread, so every raise queues
            // onto the UI thread.
            _crosswindWatch.StatusChanged += OnCrosswindStatusChanged;
            _crosswindWatch.ReportReceived += OnReportReceived;
            // Every subscription is undone when the page deactivates. This keeps the watch, feed
            // and settings from holding this page and raising on it after it is gone.
            disposables.Add(Disposable.Create(() =>
            {
                _crosswindWatch.StatusChanged -= OnCrosswindStatusChanged;
                _crosswindWatch.ReportReceived -= OnReportReceived;
            }));

            // The Of-Record position controls are disabled while External Location is on (the feed
            // supplies them then), so they must refresh when the feed's state changes — otherwise the
            // page keeps presenting controls that do nothing.
            _externalLocationFeed.StateChanged += OnExternalLocationStateChanged;
            disposables.Add(Disposable.Create(() => _externalLocationFeed.StateChanged -= OnExternalLocationStateChanged));

            // Follow the settings that change the heading readout and the levels' speed unit.
            ((INotifyPropertyChanged)ClientSettings).PropertyChanged += OnClientSettingsPropertyChanged;
            disposables.Add(Disposable.Create(() =>
                ((INotifyPropertyChanged)ClientSettings).PropertyChanged -= OnClientSettingsPropertyChanged));

            // Keep the age caption current while the page is open, and flip the stale notice when the
            // configured allowance is crossed.
            DispatcherQueueTimer ageTimer = WinUISyncProvider.Queue.CreateTimer();
            // The age caption is refreshed every 30 seconds, so it and the stale notice can lag by
            // up to that long.
            ageTimer.Interval = TimeSpan.FromSeconds(30);
            ageTimer.IsRepeating = true;
            ageTimer.Tick += OnAgeTick;
            ageTimer.Start();
            disposables.Add(Disposable.Create(() =>
            {
                ageTimer.Tick -= OnAgeTick;
                ageTimer.Stop();
            }));
        }

        private void OnAgeTick(DispatcherQueueTimer sender, object args)
        {
            this.RaisePropertyChanged(nameof(CrosswindAgeText));
            this.RaisePropertyChanged(nameof(CrosswindStaleVisibility));
        }

        private void OnExternalLocationStateChanged(object sender, ExternalLocationFeedState state)
        {
            // The feed raises off the UI thread. TryEnqueue returns false and drops the raise once
            // the dispatcher queue has shut down.
            WinUISyncProvider.Queue.TryEnqueue(() =>
            {
                this.RaisePropertyChanged(nameof(IsCrosswindConfigEnabled));
                this.RaisePropertyChanged(nameof(CrosswindConfigHintCaption));
            });
        }

        // ---- live readout and freshness ----

        private const string Clock24Text = "24-hour (14:30)";
        private const string Clock12Text = "12-hour (2:30 PM)";
        private const string WarnPositionText = "Warn when position data is stale";
        private const string DoNotWarnPositionText = "Do not warn";

        /// <summary>What the service is doing right now, in plain words.</summary>
        public string CrosswindStatusText
        {
            get
            {
                return _crosswindWatch.Status switch
                {
                    CrosswindStatus.Ok => "Receiving crosswind data.",
                    CrosswindStatus.Disabled => "Crosswind Watch is off — switch it on from the Enterprise Settings list.",
                    CrosswindStatus.NoPublisher => "No position plugin is providing crosswind data — enable one under Integrations.",
                    CrosswindStatus.NoCoverage => "No crosswind forecast covers this location.",
                    CrosswindStatus.Problem => _crosswindWatch.Issue is CrosswindIssue issue
                        ? CrosswindProblemNotice.ForSettingsPage(issue)
                        : "Not receiving crosswind data.",
                    _ => "Not started.",
                };
            }
        }

        /// <summary>When the last successful forecast was fetched.</summary>
        public string CrosswindCheckTimeText
        {
            // The "T" format is the long time pattern of the current culture, in local time.
            get => _crosswindWatch.LastSuccessUtc is DateTimeOffset when ? when.ToLocalTime().ToString("T") : "—";
        }

        /// <summary>"about 18 min", or empty when there is no report yet.</summary>
        public string CrosswindAgeText
        {
            // The age is measured from now on each read, which is why the timer re-raises it.
            get => _crosswindWatch.LastSuccessUtc is DateTimeOffset when
                ? CrosswindFreshness.Describe(DateTimeOffset.UtcNow - when)
                : string.Empty;
        }

        /// <summary>Whether the last fix is past the user's allowance.</summary>
        public Visibility CrosswindStaleVisibility
        {
            // The allowance is read from the settings on every call, so a new value applies at the
            // next raise.
            get => CrosswindFreshness.IsStale(_crosswindWatch.LastSuccessUtc,
                                              ClientSettings.CrosswindStaleAfterMinutes,
                                              DateTimeOffset.UtcNow) ? Visibility.Visible : Visibility.Collapsed;
        }

        public string CrosswindStaleText
        {
            get => $"No update for over {ClientSettings.CrosswindStaleAfterMinutes} minutes — the forecast shown may be out of date.";
        }

        /// <summary>Bound to the NumberBox, which edits a raw double.</summary>
        public double StaleAfterMinutes
        {
            get => ClientSettings.CrosswindStaleAfterMinutes;
            set
            {
                // A NaN or infinite entry falls back to 10 before clamping, and rounding is away
                // from zero, so 2.5 becomes 3 and -2.5 becomes -3. Whatever value is kept,
                // StaleAfterMinutes is always raised so the NumberBox shows the clamped value in
                // place of the raw text.
                int clamped = CrosswindFreshness.Clamp(double.IsNaN(value) || double.IsInfinity(value) ? 10 : (int)Math.Round(value, MidpointRounding.AwayFromZero));
                if (clamped == ClientSettings.CrosswindStaleAfterMinutes)
                {
                    // Even with the setting unchanged, the box may still show the raw input, such
                    // as 3.4 when 3 is kept. Raising here puts the stored value back in the box.
                    this.RaisePropertyChanged(nameof(StaleAfterMinutes));
                    return;
                }
                ClientSettings.CrosswindStaleAfterMinutes = clamped;
                this.RaisePropertyChanged(nameof(StaleAfterMinutes));
                this.RaisePropertyChanged(nameof(CrosswindStaleVisibility));
                this.RaisePropertyChanged(nameof(CrosswindStaleText));
            }
        }

        public double StaleAfterMinutesMinimum => 1;
        public double StaleAfterMinutesMaximum => 240;

        private void OnCrosswindStatusChanged(object sender, CrosswindStatus status)
            => WinUISyncProvider.Queue.TryEnqueue(RaiseCrosswindReadouts);

        private void OnReportReceived(object sender, CrosswindChannelPayload report)
            => WinUISyncProvider.Queue.TryEnqueue(RaiseCrosswindReadouts);

        private void RaiseCrosswindReadouts()
        {
            this.RaisePropertyChanged(nameof(CrosswindStatusText));
            this.RaisePropertyChanged(nameof(CrosswindCheckTimeText));
            this.RaisePropertyChanged(nameof(LastLatitudeText));
            this.RaisePropertyChanged(nameof(LastLongitudeText));
            this.RaisePropertyChanged(nameof(LastHeadingText));
            this.RaisePropertyChanged(nameof(CrosswindAgeText));
            this.RaisePropertyChanged(nameof(CrosswindStaleVisibility));
        }

        private void OnClientSettingsPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The settings hub raises change notifications off the UI thread, so marshal each read-back.
            if (e.PropertyName == nameof(IClientSettings.IsFixedLocationEnabled) ||
                e.PropertyName == nameof(IClientSettings.FixedLocationHeading))
            {
                RaiseOnUiThread(nameof(LastHeadingText));
            }
            if (e.PropertyName == nameof(IClientSettings.CrosswindSpeedUnit))
            {
                // RiskLevels is bound to the UI, so the rows are updated on the UI thread. Each
                // row reads the unit again when the work runs.
                WinUISyncProvider.Queue.TryEnqueue(() =>
                {
                    foreach (CrosswindRiskLevelVM row in RiskLevels)
                    {
                        row.SetUnit(ClientSettings.CrosswindSpeedUnit);
                    }
                });
            }
        }

        private void RaiseOnUiThread(params string[] propertyNames)
        {
            WinUISyncProvider.Queue.TryEnqueue(() =>
            {
                foreach (string propertyName in propertyNames)
                {
                    this.RaisePropertyChanged(propertyName);
                }
            });
        }

        // ---- risk levels ----

        /// <summary>The configurable risk levels, in display order.</summary>
        public ObservableCollection<CrosswindRiskLevelVM> RiskLevels { get; } = new();

        /// <summary>
        /// The visibility given to each level's Remove affordance; it is kept hidden.
        /// </summary>
        public Visibility LevelCountEditingVisibility => Visibility.Collapsed;

        // ---- the all-clear color ----

        private Color allClearColor;
        /// <summary>The all-clear color; saved to the settings unless the levels are loading.</summary>
        public Color AllClearColor
        {
            get => allClearColor;
            set
            {
                if (allClearColor.Equals(value))
                {
                    return;
                }
                this.RaiseAndSetIfChanged(ref allClearColor, value);
                AllClearSwatch = new SolidColorBrush(value);
                // While loading, the new colour is shown but not written back, and the night
                // colour is not made to follow it.
                if (_loadingLevels)
                {
                    return;
                }
                ClientSettings.CrosswindAllClearColor = Hex(value);
                // With no split, the night field answers to this one.
                if (!AllClearUseNightColor)
                {
                    AllClearNightColor = value;
                }
            }
        }

        /// <summary>The day color as a paintable brush.</summary>
        private SolidColorBrush allClearSwatch = new(Microsoft.UI.Colors.Transparent);
        public SolidColorBrush AllClearSwatch
        {
            get => allClearSwatch;
            private set => this.RaiseAndSetIfChanged(ref allClearSwatch, value);
        }

        private bool allClearUseNightColor = false;
        /// <summary>
        /// Whether the all-clear color depends on day or night. Off means one color for both, read
        /// from the day color.
        /// </summary>
        public bool AllClearUseNightColor
        {
            get => allClearUseNightColor;
            set
            {
                if (allClearUseNightColor == value)
                {
                    return;
                }
                this.RaiseAndSetIfChanged(ref allClearUseNightColor, value);
                AllClearNightVisibility = value ? Visibility.Visible : Visibility.Collapsed;
                // Loading sets only the flag and visibility. The night colour is not reset to the
                // day colour, so a stored split is kept.
                if (_loadingLevels)
                {
                    return;
                }
                ClientSettings.CrosswindAllClearUseNightColor = value;
                // Turning the split on starts the night color as a copy of the day, so turning it on
                // changes nothing until the night color is changed on purpose.
                AllClearNightColor = AllClearColor;
                // This write is explicit because the AllClearNightColor setter returns early when
                // the night colour already equals the day colour, and would then store nothing.
                ClientSettings.CrosswindAllClearNightColor = Hex(AllClearColor);
            }
        }

        private Color allClearNightColor;
        /// <summary>The color used at night. Equals the all-clear color unless the day/night split is on.</summary>
        public Color AllClearNightColor
        {
            get => allClearNightColor;
            set
            {
                if (allClearNightColor.Equals(value))
                {
                    return;
                }
                this.RaiseAndSetIfChanged(ref allClearNightColor, value);
                AllClearNightSwatch = new SolidColorBrush(value);
                if (_loadingLevels)
                {
                    return;
                }
                ClientSettings.CrosswindAllClearNightColor = Hex(value);
            }
        }

        /// <summary>The night color as a paintable brush.</summary>
        private SolidColorBrush allClearNightSwatch = new(Microsoft.UI.Colors.Transparent);
        public SolidColorBrush AllClearNightSwatch
        {
            get => allClearNightSwatch;
            private set => this.RaiseAndSetIfChanged(ref allClearNightSwatch, value);
        }

        private Visibility allClearNightVisibility = Visibility.Collapsed;
        public Visibility AllClearNightVisibility
        {
            get => allClearNightVisibility;
            private set => this.RaiseAndSetIfChanged(ref allClearNightVisibility, value);
        }

        private static string Hex(Color color) => "#" + color.GetHexStringFromColor();

        /// <summary>
        /// Appends a level whose limit is larger than the current highest by the step and whose
        /// color is that of the last default level, then saves.
        /// </summary>
        public void AddLevel()
        {
            // The new limit is the current highest plus the step. With levels at 8 and 14 m/s the
            // new one is 16 m/s, and with no levels it is 0 + 2 = 2 m/s. Limits are compared in
            // m/s whatever unit is shown.
            double maximumSpeed = RiskLevels.Count > 0 ? RiskLevels.Max(row => row.ToLevel().SpeedMs) : 0;
            double speed = maximumSpeed + NewLevelStepMs;
            // A level added past the defaults keeps the same colour as the last of them.
            CrosswindRiskLevel level = new(speed, CrosswindRiskLevels.Defaults[^1].ColorHex, null, false);
            RiskLevels.Add(NewRow(level));
            UpdateRemoveAffordance();
            SaveLevels();
        }

        private bool _loadingLevels;

        /// <summary>
        /// The step between a newly added level's limit and the current highest, in m/s.
        /// </summary>
        private const double NewLevelStepMs = 2;

        private void LoadRiskLevels()
        {
            // The flag is reset in finally, so an exception while reading the settings does not
            // leave every later edit unsaved.
            _loadingLevels = true;
            try
            {
                RiskLevels.Clear();
                foreach (CrosswindRiskLevel level in ClientSettings.CrosswindRiskLevels)
                {
                    RiskLevels.Add(NewRow(level));
                }
                // Order matters here. The day colour is set while _loadingLevels is true, so its
                // setter does not copy it into the night colour, and the stored night colour
                // loaded next survives. The split flag comes last and only sets the night field's
                // visibility.
                AllClearColor = ColorExtensions.GetColorFromHexString(ClientSettings.CrosswindAllClearColor, false);
                AllClearNightColor = ColorExtensions.GetColorFromHexString(ClientSettings.CrosswindAllClearNightColor, false);
                AllClearUseNightColor = ClientSettings.CrosswindAllClearUseNightColor;
            }
            finally
            {
                _loadingLevels = false;
            }
            UpdateRemoveAffordance();
        }

        private CrosswindRiskLevelVM NewRow(CrosswindRiskLevel level)
        {
            // Each row calls back into SaveLevels on edit and RemoveLevel on removal, so a row
            // never writes settings itself.
            return new CrosswindRiskLevelVM(level, ClientSettings.CrosswindSpeedUnit, SaveLevels, RemoveLevel)
            {
                RemoveVisibility = LevelCountEditingVisibility
            };
        }

        private void RemoveLevel(CrosswindRiskLevelVM row)
        {
            // Removing the last level is ignored here as well as hidden in the UI, so the list
            // never becomes empty.
            if (RiskLevels.Count <= 1)
            {
                return;    // always keep at least one level
            }
            RiskLevels.Remove(row);
            UpdateRemoveAffordance();
            SaveLevels();
        }

        /// <summary>
        /// Persists the rows; if the settings kept a different list than was given, reloading
        /// resettles the UI onto what was kept.
        /// </summary>
        private void SaveLevels()
        {
            // While LoadRiskLevels fills the rows and colours, each row's save callback and the
            // colour setters would write the half-loaded state back, so saving is skipped until
            // loading ends.
            if (_loadingLevels)
            {
                return;
            }
            List<CrosswindRiskLevel> levels = RiskLevels.Select(row => row.ToLevel()).ToList();
            ClientSettings.CrosswindRiskLevels = levels;
            // A different count read back means the settings would not take this list. Reloading
            // then rebuilds the rows, colours and Remove state from what the settings kept, so the
            // page never shows a list that was not stored.
            if (ClientSettings.CrosswindRiskLevels.Count != levels.Count)
            {
                LoadRiskLevels();    // rejected: resettle the UI onto what was kept
            }
        }

        private void UpdateRemoveAffordance()
        {
            // Remove is offered only while two or more levels exist. This is recomputed after
            // every add, remove and load.
            bool removable = RiskLevels.Count > 1;
            foreach (CrosswindRiskLevelVM row in RiskLevels)
            {
                row.CanRemove = removable;
            }
        }

        // ---- fixed crosswind position/heading (manual fix) ----

        private double crosswindLatitude;
        /// <summary>The position crosswind is reported at; prefilled from the watch's last report.</summary>
        public double CrosswindLatitude
        {
            get => crosswindLatitude;
            set => this.RaiseAndSetIfChanged(ref crosswindLatitude, value);
        }

        private double crosswindLongitude;
        /// <summary>The position crosswind is reported at; prefilled from the watch's last report.</summary>
        public double CrosswindLongitude
        {
            get => crosswindLongitude;
            set => this.RaiseAndSetIfChanged(ref crosswindLongitude, value);
        }

        private double crosswindHeading;
        /// <summary>The true heading crosswind is computed against; prefilled from the fixed-location heading.</summary>
        public double CrosswindHeading
        {
            get => crosswindHeading;
            set => this.RaiseAndSetIfChanged(ref crosswindHeading, value);
        }

        /// <summary>
        /// The config controls go dark while an External Location feed is on — the feed overrides them
        /// in the service, so editing them then would be a no-op that looks like a bug.
        /// </summary>
        public bool IsCrosswindConfigEnabled => _externalLocationFeed.State == ExternalLocationFeedState.Disabled;

        public string CrosswindConfigHintCaption => IsCrosswindConfigEnabled
            ? "Set the position and heading crosswind reports on. Apply stores them as the app's fixed location."
            : "Unavailable while External Location is on — the feed supplies the position and heading.";

        /// <summary>
        /// Applies the current position/heading as the app's fixed location, then enables it.
        /// </summary>
        public void ApplyCrosswindConfig()
        {
            try
            {
                // NaN becomes 0 and the value is clamped to the valid range, so a latitude of 95
                // is stored as 90 and a longitude of -200 as -180. The clamped values are written
                // back to the fields so the page shows what was applied.
                double latitude = Math.Clamp(double.IsNaN(CrosswindLatitude) ? 0 : CrosswindLatitude, -90, 90);
                double longitude = Math.Clamp(double.IsNaN(CrosswindLongitude) ? 0 : CrosswindLongitude, -180, 180);
                double heading = CrosswindHeadings.Normalize(CrosswindHeading);
                CrosswindLatitude = latitude;
                CrosswindLongitude = longitude;
                CrosswindHeading = heading;
                // Heading first, so the location-enabled change reads back the value just applied.
                ClientSettings.FixedLocationHeading = heading;
                ClientSettings.FixedLocationPoint = new Point(latitude, longitude);
                ClientSettings.IsFixedLocationEnabled = true;
            }
            catch (Exception ex)
            {
                // A failure is logged and not rethrown, so an Apply click never ends in an
                // unhandled exception. The settings written before the failure stay written.
                Logger?.LogException(ex);
            }
        }

        public string LastLatitudeText
        {
            get
            {
                CrosswindChannelPayload? payload = _crosswindWatch.Current;
                // The format gives up to five decimals with trailing zeros dropped, so 51.5 shows
                // as "51.5" and 51.123456 as "51.12346".
                return payload == null ? "—" : payload.Latitude.ToString("0.#####");
            }
        }

        public string LastLongitudeText
        {
            get
            {
                CrosswindChannelPayload? payload = _crosswindWatch.Current;
                return payload == null ? "—" : payload.Longitude.ToString("0.#####");
            }
        }

        public string LastHeadingText
        {
            get
            {
                CrosswindChannelPayload? payload = _crosswindWatch.Current;
                if (payload == null)
                {
                    return "—";
                }
                // Flagged as manual while the fixed location is on.
                string text = $"{payload.HeadingTrue:0.00}°";
                return ClientSettings.IsFixedLocationEnabled ? text + " (manual)" : text;
            }
        }

        public override string Title => "Crosswind Risk";
    }
}
