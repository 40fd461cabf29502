using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using LanviTix.WinUI.Core.Interfaces;
using ReactiveUI;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls;

/// <summary>
/// The historical radar bar: a calendar date and a time-of-day slider (minutes, in five-minute steps, UTC) that
/// together set the radar time the map shows (ITectonicSettings.HistoricalRadarUtcUnixTimeSeconds), and follow it
/// when it changes elsewhere.
/// </summary>
public class HistoricalRadarVM : LanviTixViewModel
{
    public const double kMinutesPerDay = 24 * 60;
    public const double kStepMinutes = 5;
    private DateTimeOffset _chosenCalendarDate;
    private double _timeSliderValue;
    private bool _applying;

    public HistoricalRadarVM(ITectonicSettings tectonicSettings)
    {
        TectonicSettings = tectonicSettings;
        tectonicSettings.WhenAnyValue(ts => ts.HistoricalRadarUtcUnixTimeSeconds)
            .Subscribe(ShowTime)
            .DisposeWith(Disposables);
        this.WhenAnyValue(vm => vm.ChosenCalendarDate).Skip(1).Subscribe(_ => Apply()).DisposeWith(Disposables);
        this.WhenAnyValue(vm => vm.TimeSliderValue).Skip(1).Subscribe(_ => Apply()).DisposeWith(Disposables);
    }

    public ITectonicSettings TectonicSettings { get; }

    /// <summary>The day shown (its date part, UTC).</summary>
    public DateTimeOffset ChosenCalendarDate
    {
        get => _chosenCalendarDate;
        set => this.RaiseAndSetIfChanged(ref _chosenCalendarDate, value);
    }

    /// <summary>Minutes after midnight UTC, 0 to 1435.</summary>
    public double TimeSliderValue
    {
        get => _timeSliderValue;
        set => this.RaiseAndSetIfChanged(ref _timeSliderValue, value);
    }

    public DateTimeOffset MaxDate => DateTimeOffset.UtcNow.Date;
    public double MaxSliderValue => kMinutesPerDay - kStepMinutes;
    public double SliderStep => kStepMinutes;

    /// <summary>The chosen time as text (UTC), for the slider's header.</summary>
    public string ChosenTimeText => Chosen.ToString("yyyy-MM-dd HH:mm 'UTC'");

    private DateTimeOffset Chosen => new DateTimeOffset(ChosenCalendarDate.UtcDateTime.Date, TimeSpan.Zero)
        .AddMinutes(Math.Round(TimeSliderValue / kStepMinutes) * kStepMinutes);

    private void ShowTime(long unixSeconds)
    {
        var time = unixSeconds > 0 ? DateTimeOffset.FromUnixTimeSeconds(unixSeconds) : DateTimeOffset.UtcNow.AddHours(-1);
        _applying = true;
        ChosenCalendarDate = new DateTimeOffset(time.UtcDateTime.Date, TimeSpan.Zero);
        TimeSliderValue = time.UtcDateTime.TimeOfDay.TotalMinutes;
        _applying = false;
        this.RaisePropertyChanged(nameof(ChosenTimeText));
    }

    private void Apply()
    {
        this.RaisePropertyChanged(nameof(ChosenTimeText));
        if (_applying) return;
        TectonicSettings.HistoricalRadarUtcUnixTimeSeconds = Chosen.ToUnixTimeSeconds();
    }
}
