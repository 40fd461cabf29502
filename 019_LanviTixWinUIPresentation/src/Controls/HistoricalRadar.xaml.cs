/*
 * Keeps the date picker and HistoricalRadarVM in step. A new view model sets the picker's latest
 * allowed date and its current date, later ChosenCalendarDate changes on the view model move the
 * picker, and the user's picks write back.
 */
using LanviTix.WinUI.Presentation.ViewModels.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Presentation.Controls;

/// <summary>The historical radar bar over HistoricalRadarVM.</summary>
public sealed partial class HistoricalRadar : UserControl
{
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
        nameof(ViewModel), typeof(HistoricalRadarVM), typeof(HistoricalRadar), new PropertyMetadata(null));

    public HistoricalRadarVM ViewModel
    {
        get => (HistoricalRadarVM)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public HistoricalRadar()
    {
        InitializeComponent();
        // Runs on every ViewModel change. A null view model leaves the picker as it was.
        RegisterPropertyChangedCallback(ViewModelProperty, (_, _) =>
        {
            if (ViewModel is null) return;
            DatePicker.MaxDate = ViewModel.MaxDate;
            DatePicker.Date = ViewModel.ChosenCalendarDate;
            // The day follows the radar time when it changes elsewhere (HistoricalRadarVM.ShowTime).
            ViewModel.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(HistoricalRadarVM.ChosenCalendarDate)) DatePicker.Date = ViewModel.ChosenCalendarDate;
            };
        });
    }

    private void DatePicker_DateChanged(CalendarDatePicker sender, CalendarDatePickerDateChangedEventArgs args)
    {
        // A cleared picker, with a null date, leaves the view model's date as it was.
        if (ViewModel is not null && args.NewDate is { } date) ViewModel.ChosenCalendarDate = date;
    }
}
