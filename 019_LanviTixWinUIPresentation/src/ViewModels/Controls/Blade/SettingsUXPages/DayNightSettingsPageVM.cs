/*
 * The properties read and write the client settings directly, with no local copy, and raise change
 * notifications only when a stored value really changes. StatusText is raised again on activation,
 * on each Changed event from the day/night display, and whenever either start time changes. The
 * Changed handler is attached on activation and removed when that activation's disposables are
 * disposed.
 */
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Presentation.Utility;
using ReactiveUI;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

/// <summary>
/// Day/night settings: when each period starts and which map style each period shows. Values are the
/// client settings that <see cref="IDayNightDisplay"/> schedules from.
/// </summary>
public partial class DayNightSettingsPageVM : BladePageVM
{
    private readonly IClientSettings _clientSettings;
    private readonly IDayNightDisplay _dayNightDisplay;
    private readonly ILanviTixApp _lanviTixApp;
    private readonly ILicenseService _licenseService;

    public DayNightSettingsPageVM(IFrameContainer frameContainer, IClientSettings clientSettings, IDayNightDisplay dayNightDisplay,
        ILanviTixApp lanviTixApp, ILicenseService licenseService) : base(frameContainer)
    {
        _clientSettings = clientSettings;
        _dayNightDisplay = dayNightDisplay;
        _lanviTixApp = lanviTixApp;
        _licenseService = licenseService;
    }

    public override string Title => "Day/Night";

    public override void HandleActivation(CompositeDisposable disposables)
    {
        // The base activation runs first, before this page adds its own subscription to the same
        // disposables.
        base.HandleActivation(disposables);
        _dayNightDisplay.Changed += OnDayNightChanged;
        // Tying the detach to the activation's disposables ends each subscription with its
        // activation, so repeated activations do not stack handlers.
        Disposable.Create(() => _dayNightDisplay.Changed -= OnDayNightChanged).DisposeWith(disposables);
        // Both values are computed on each read. Raising them makes bindings pick up the current
        // time and licence state when the page is shown.
        this.RaisePropertyChanged(nameof(StatusText));
        this.RaisePropertyChanged(nameof(StyleOptions));
    }

    private void OnDayNightChanged(object? sender, EventArgs e) => this.RaisePropertyChanged(nameof(StatusText));

    /// <summary>Aviation charts stay locked in the picker without an aviation (or enterprise) licence.</summary>
    public IReadOnlyList<MapStyleOption> StyleOptions => MapStyleCatalog.Options(
        _licenseService.IsEnterpriseActive || _licenseService.IsAviationLicenseValid,
        _lanviTixApp.AppConfiguration?.IsEnterprise == true,
        _lanviTixApp.AppConfiguration?.IsInHouse == true);

    public TimeSpan DayStart
    {
        get => _clientSettings.DayNightDayStart;
        set
        {
            // The value is clamped before comparing, so input that clamps to the stored time
            // raises nothing.
            var clamped = DayNightSchedule.ClampTimeOfDay(value);
            if (clamped == _clientSettings.DayNightDayStart) return;
            _clientSettings.DayNightDayStart = clamped;
            this.RaisePropertyChanged();
            // StatusText depends on both start times, so it is raised along with the changed
            // property.
            this.RaisePropertyChanged(nameof(StatusText));
        }
    }

    public TimeSpan NightStart
    {
        get => _clientSettings.DayNightNightStart;
        set
        {
            var clamped = DayNightSchedule.ClampTimeOfDay(value);
            if (clamped == _clientSettings.DayNightNightStart) return;
            _clientSettings.DayNightNightStart = clamped;
            this.RaisePropertyChanged();
            this.RaisePropertyChanged(nameof(StatusText));
        }
    }

    public int DayMapTileType
    {
        get => _clientSettings.DayNightDayMapTileType;
        // Tile types are stored as given with no clamping. StatusText is not raised because it
        // does not use them.
        set { if (value == _clientSettings.DayNightDayMapTileType) return; _clientSettings.DayNightDayMapTileType = value; this.RaisePropertyChanged(); }
    }

    public int NightMapTileType
    {
        get => _clientSettings.DayNightNightMapTileType;
        set { if (value == _clientSettings.DayNightNightMapTileType) return; _clientSettings.DayNightNightMapTileType = value; this.RaisePropertyChanged(); }
    }

    /// <summary>Off, or the current period and when the next change is due.</summary>
    public string StatusText
    {
        get
        {
            // When the display is disabled, the schedule is not consulted at all.
            if (!_dayNightDisplay.IsEnabled) return "Day/Night is off";
            // The next boundary is computed from local time and the two stored starts, and only
            // its time of day is shown.
            var next = DayNightSchedule.NextBoundary(DateTime.Now, DayStart, NightStart);
            return $"{_dayNightDisplay.CurrentPeriod} now — next change at {DayNightSchedule.Format(next.TimeOfDay)}";
        }
    }
}
