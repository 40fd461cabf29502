using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Presentation.ViewModels.Controls;
using ReactiveUI;

namespace LanviTix.WinUI.Presentation.AnimationProduct;

/// <summary>
/// A map's legend (MainPageVM.CreateLegend, one per map; the second pane's is secondary): the time of the frame
/// the map shows and whether the map is still loading.
/// </summary>
public class LegendV2ViewModel : LanviTixViewModel
{
    public delegate LegendV2ViewModel Factory(ITectonicSettings tectonicSettings, bool isSecondary);

    public static Factory CreateFactory(IServiceProvider serviceProvider)
        => (tectonicSettings, isSecondary) => new LegendV2ViewModel(tectonicSettings, isSecondary);

    private DateTimeOffset _timestamp;

    public LegendV2ViewModel(ITectonicSettings tectonicSettings, bool isSecondary)
    {
        TectonicSettings = tectonicSettings;
        IsSecondary = isSecondary;
        TectonicLoadingObservable = tectonicSettings.WhenAnyValue(ts => ts.IsTectonicInitialized).Select(initialized => !initialized);
        tectonicSettings.WhenAnyValue(ts => ts.AnimationTimestamp)
            .Subscribe(time => Timestamp = time)
            .DisposeWith(Disposables);
    }

    public ITectonicSettings TectonicSettings { get; }
    public bool IsSecondary { get; }

    /// <summary>True while the map has not finished loading.</summary>
    public IObservable<bool> TectonicLoadingObservable { get; }

    /// <summary>The time of the frame on the map.</summary>
    public DateTimeOffset Timestamp
    {
        get => _timestamp;
        set
        {
            this.RaiseAndSetIfChanged(ref _timestamp, value);
            this.RaisePropertyChanged(nameof(TimestampText));
        }
    }

    public string TimestampText => Timestamp == default ? string.Empty : Timestamp.ToLocalTime().ToString("g");
}
