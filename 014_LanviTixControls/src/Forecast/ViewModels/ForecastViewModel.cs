/*
 * Turns a ForecastV2 into the labels and lists the forecast controls bind to. LoadAsync reads the
 * forecast location from the initializer's client settings, fetches the forecast and its location
 * name in the units MeasurementSystem picks, and passes both to Apply with the current time. Apply
 * is public, so it can also be driven with a fixed clock. Every bound value is a ReactiveUI
 * property raised on change; Apply sets all of them except IsBusy, which LoadAsync holds true
 * during the fetch, and ChartSeriesTextLabel, which has a public setter.
 */
using LanviTix.Languages;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Converters;
using LanviTix.WinUI.Core.Enums;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Forecast;
using LanviTix.WinUI.Core.Models.Forecast;
using ReactiveUI;

namespace LanviTix.Controls.Forecast.ViewModels;

/// <summary>
/// The forecast for the forecast location as the forecast controls show it: now conditions, the next
/// 24 hours (with sunrise and sunset), every hour for the charts, and the days.
/// </summary>
public class ForecastViewModel : ReactiveObject
{
    /// <summary>
    /// Only stores its arguments; nothing is fetched until LoadAsync is called.
    /// </summary>
    public ForecastViewModel(IForecastInitializer forecastInitializer, ITectonicSettings? tectonicSettings)
    {
        ForecastInitializer = forecastInitializer;
        TectonicSettings = tectonicSettings;
    }

    public IForecastInitializer ForecastInitializer { get; }

    public ITectonicSettings? TectonicSettings { get; }

    /// <summary>
    /// Passed to the compass-rose converter in Apply to word the wind direction.
    /// </summary>
    public IStringResourceObtainer StringResourceObtainer => ForecastInitializer.StringResourceObtainer;

    /// <summary>
    /// The units asked of the forecast service and used for the labels; imperial without map settings.
    /// </summary>
    public MeasurementSystemType MeasurementSystem => TectonicSettings?.MeasurementSystem ?? MeasurementSystemType.Imperial;

    /// <summary>
    /// Apply sets ForecastData last, after every list and label, so a listener on it sees them
    /// already updated.
    /// </summary>
    private ForecastV2? _forecastData; public ForecastV2? ForecastData { get => _forecastData; private set => this.RaiseAndSetIfChanged(ref _forecastData, value); }
    private bool _isBusy; public bool IsBusy { get => _isBusy; private set => this.RaiseAndSetIfChanged(ref _isBusy, value); }
    private string? _locationName; public string? LocationName { get => _locationName; private set => this.RaiseAndSetIfChanged(ref _locationName, value); }
    /// <summary>
    /// Every hour that has not yet ended, sorted by time; Todays24 is its first 24 entries, or
    /// fewer near the end of the forecast.
    /// </summary>
    private List<HourVm> _allHours = []; public List<HourVm> AllHours { get => _allHours; private set => this.RaiseAndSetIfChanged(ref _allHours, value); }
    private List<HourVm> _todays24 = []; public List<HourVm> Todays24 { get => _todays24; private set => this.RaiseAndSetIfChanged(ref _todays24, value); }
    /// <summary>
    /// Todays24 with sunrise and sunset entries (flagged IsSunInfo) merged in by time.
    /// </summary>
    private List<HourVm> _next24 = []; public List<HourVm> Next24 { get => _next24; private set => this.RaiseAndSetIfChanged(ref _next24, value); }
    private List<DayForecastViewModel> _days = []; public List<DayForecastViewModel> Days { get => _days; private set => this.RaiseAndSetIfChanged(ref _days, value); }
    private TimeSpan _utcOffset; public TimeSpan UtcOffset { get => _utcOffset; private set => this.RaiseAndSetIfChanged(ref _utcOffset, value); }
    /// <summary>
    /// Taken over all remaining hours; null when none remain.
    /// </summary>
    private double? _weekMinTemp; public double? WeekMinTemp { get => _weekMinTemp; private set => this.RaiseAndSetIfChanged(ref _weekMinTemp, value); }
    private double? _weekMaxTemp; public double? WeekMaxTemp { get => _weekMaxTemp; private set => this.RaiseAndSetIfChanged(ref _weekMaxTemp, value); }
    /// <summary>
    /// Apply never sets this one.
    /// </summary>
    private string? _chartSeriesTextLabel; public string? ChartSeriesTextLabel { get => _chartSeriesTextLabel; set => this.RaiseAndSetIfChanged(ref _chartSeriesTextLabel, value); }
    private string? _nowTemperatureLabel; public string? NowTemperatureLabel { get => _nowTemperatureLabel; private set => this.RaiseAndSetIfChanged(ref _nowTemperatureLabel, value); }
    private string? _nowFeelsLikeLabel; public string? NowFeelsLikeLabel { get => _nowFeelsLikeLabel; private set => this.RaiseAndSetIfChanged(ref _nowFeelsLikeLabel, value); }
    private string? _nowHumidityLabel; public string? NowHumidityLabel { get => _nowHumidityLabel; private set => this.RaiseAndSetIfChanged(ref _nowHumidityLabel, value); }
    private string? _nowDewPointLabel; public string? NowDewPointLabel { get => _nowDewPointLabel; private set => this.RaiseAndSetIfChanged(ref _nowDewPointLabel, value); }
    private string? _nowVisibilityLabel; public string? NowVisibilityLabel { get => _nowVisibilityLabel; private set => this.RaiseAndSetIfChanged(ref _nowVisibilityLabel, value); }
    private string? _nowPressureLabel; public string? NowPressureLabel { get => _nowPressureLabel; private set => this.RaiseAndSetIfChanged(ref _nowPressureLabel, value); }
    private string? _nowWindSpeedLabel; public string? NowWindSpeedLabel { get => _nowWindSpeedLabel; private set => this.RaiseAndSetIfChanged(ref _nowWindSpeedLabel, value); }
    private string? _nowWindDirectionDescription; public string? NowWindDirectionDescription { get => _nowWindDirectionDescription; private set => this.RaiseAndSetIfChanged(ref _nowWindDirectionDescription, value); }
    /// <summary>
    /// 0 when the forecast has no current conditions.
    /// </summary>
    private double _windDirectionFromAngle; public double WindDirectionFromAngle { get => _windDirectionFromAngle; private set => this.RaiseAndSetIfChanged(ref _windDirectionFromAngle, value); }
    private string? _nowIconName; public string? NowIconName { get => _nowIconName; private set => this.RaiseAndSetIfChanged(ref _nowIconName, value); }
    private string? _nowForecastText; public string? NowForecastText { get => _nowForecastText; private set => this.RaiseAndSetIfChanged(ref _nowForecastText, value); }
    private string? _nowUpcomingForecastText; public string? NowUpcomingForecastText { get => _nowUpcomingForecastText; private set => this.RaiseAndSetIfChanged(ref _nowUpcomingForecastText, value); }

    /// <summary>
    /// Fetches the forecast for the forecast location in the current units and shows it. Without a
    /// forecast location nothing is fetched; a failed fetch is logged and keeps what is shown.
    /// </summary>
    public async Task LoadAsync()
    {
        var location = ForecastInitializer.ClientSettings.ForecastLocation;
        // Returns before IsBusy is raised, so a missing location never flashes the busy state.
        if (location is null) return;

        IsBusy = true;
        try
        {
            // A null forecast returns early; the finally block still clears IsBusy.
            var (forecast, _) = await ForecastInitializer.ForecastService.GetForecastAsync(MeasurementSystem, location);
            if (forecast is null) return;
            // The name comes from a second call; a null name falls back to the localized
            // not-available text, and Apply copies it to LocationName.
            forecast.LocationName = await ForecastInitializer.ForecastService.GetForecastLocationNameAsync(location)
                                    ?? Localized.Controls.Forecastretrieval.LocationNameNa;
            // DateTimeOffset compares instants, so the UTC clock works against hours stamped with
            // any offset.
            Apply(forecast, DateTimeOffset.UtcNow);
        }
        catch (Exception ex)
        {
            // Logged and not rethrown, so the task never faults even when callers discard it.
            ForecastInitializer.Logger.Log(ex);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Shows <paramref name="forecast"/> as of <paramref name="now"/>: hours that have ended are dropped,
    /// the forecast's clock is the offset its hours are stamped with, and a day is listed once all 24 of
    /// its hours (from its first remaining hour on) are in the forecast.
    /// </summary>
    public void Apply(ForecastV2 forecast, DateTimeOffset now)
    {
        var text = Localized.Controls.Forecastviewmodel;
        var imperial = MeasurementSystem == MeasurementSystemType.Imperial;
        // Rounds to whole units, e.g. 71.6 gives "72°"; a null value gives a null label.
        string? Degrees(double? v) => v is { } d ? $"{d:0}°" : null;
        // The imperial unit text is localized; the metric unit is "km/h", e.g. 12.4 gives "12
        // km/h".
        string? Speed(double? v) => v is { } d ? $"{d:0} {(imperial ? text.Mph : "km/h")}" : null;

        // An hour is kept while its end lies after now: an hour stamped 14:00 is kept at 14:59 and
        // dropped at 15:00. After sorting, hours[0] is the current hour.
        var hours = (forecast.Hourly ?? []).Where(h => h.Time.AddHours(1) > now).OrderBy(h => h.Time).ToList();
        var days = forecast.Daily ?? [];
        // The forecast's own clock is the offset of its first remaining hour, or zero when none
        // remain.
        var offset = hours.Count > 0 ? hours[0].Time.Offset : TimeSpan.Zero;

        var allHours = hours.Select(h => new HourVm
        {
            Time = h.Time,
            Temperature = h.Temperature,
            PrecipitationProbability = h.PrecipitationProbablity,
            SkyCover = h.SkyCover,
            Direction = h.WindDirection,
            TemperatureLabel = Degrees(h.Temperature),
            SpeedLabel = Speed(h.WindSpeed),
            Icon = h.Icon
        }).ToList();
        var todays24 = allHours.Take(24).ToList();
        // Only sunrises and sunsets within 24 hours of the first hour are kept. With a first hour
        // of 14:00, a sunset at 19:30 and the next morning's sunrise count, but this morning's
        // sunrise does not. A null time fails the comparison, so .Value is reached only for real
        // times. The list stays empty when there are no hours, because todays24[0] would throw.
        IEnumerable<HourVm> sunEntries = todays24.Count == 0 ? [] : days
            .SelectMany(d => new[] { (Time: d.Sunrise, Icon: GraphicNameType.Sunrise, Label: text.Sunrise), (Time: d.Sunset, Icon: GraphicNameType.Sunset, Label: text.Sunset) })
            .Where(s => s.Time >= todays24[0].Time && s.Time < todays24[0].Time.AddHours(24))
            .Select(s => new HourVm { Time = s.Time!.Value.ToOffset(offset), IsSunInfo = true, TemperatureLabel = s.Label, Icon = s.Icon.ToString() });

        // Everything above is computed before any property is set, so the bound values change
        // together.
        UtcOffset = offset;
        AllHours = allHours;
        Todays24 = todays24;
        // OrderBy is stable, so at equal times the hour keeps its place ahead of the sun entry; a
        // 19:30 sunset lands between the 19:00 and 20:00 hours.
        Next24 = todays24.Concat(sunEntries).OrderBy(h => h.Time).ToList();
        WeekMinTemp = allHours.Count == 0 ? null : allHours.Min(h => h.Temperature);
        WeekMaxTemp = allHours.Count == 0 ? null : allHours.Max(h => h.Temperature);
        // Each daily entry starts at the first remaining hour on its date and needs 24 hours from
        // there. With 30 hours left starting at 14:00, today starts at index 0 and is kept (0+24 ≤
        // 30). Tomorrow starts at index 10 and is dropped (34 > 30). A day with no matching hour
        // gives -1 and is skipped.
        Days = days
            .Select(d => (Day: d, Start: hours.FindIndex(h => h.Time.Date == d.Date.Date)))
            .Where(d => d.Start >= 0 && d.Start + 24 <= hours.Count)
            .Select(d => new DayForecastViewModel(d.Day, hours.GetRange(d.Start, 24), MeasurementSystem))
            .ToList();

        // Without current conditions, every now label is null and the wind angle is 0.
        var current = forecast.Current;
        NowTemperatureLabel = Degrees(current?.Temperature);
        NowFeelsLikeLabel = Degrees(current?.FeelsLike);
        NowDewPointLabel = Degrees(current?.DewPoint);
        NowHumidityLabel = current is null ? null : $"{current.Humidity:0}%";
        NowVisibilityLabel = current is null ? null : $"{current.Visibility:0} {(imperial ? text.MileAbreviation : text.KilometerAbreviation)}";
        // Imperial pressure keeps two decimals and metric none, e.g. 29.921 gives "29.92" and
        // 1013.4 gives "1013".
        NowPressureLabel = current is null ? null : imperial ? $"{current.Pressure:0.00} {text.InchesOfMercuryAbreviation}" : $"{current.Pressure:0} {text.MillibarAbreviation}";
        NowWindSpeedLabel = Speed(current?.WindSpeed);
        WindDirectionFromAngle = current?.WindDirection ?? 0;
        // A speed of zero or less reads as still air; otherwise the text is "from the" followed by
        // the compass text for the direction.
        NowWindDirectionDescription = current is null ? null : current.WindSpeed <= 0 ? text.Still
            : $"{text.Fromthe} {DegreesToCompassRoseConverter.DegreesToRoseText(current.WindDirection, false, StringResourceObtainer)}";
        NowIconName = current?.Icon;
        // Taken from the first and second daily entries; null when the forecast has fewer.
        NowForecastText = days.ElementAtOrDefault(0)?.Text;
        NowUpcomingForecastText = days.ElementAtOrDefault(1)?.Text;

        LocationName = forecast.LocationName;
        ForecastData = forecast;
    }
}
