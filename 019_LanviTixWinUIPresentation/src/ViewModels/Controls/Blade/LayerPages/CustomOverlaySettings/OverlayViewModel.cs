/*
 * Wraps one overlay model so the UI can pick how often the overlay refreshes, and writes the
 * choice back into that model. The constructor stores the model and commands, builds a fixed list
 * of eight interval choices with localized labels, and then selects the entry that matches the
 * model's current interval. Setting SelectedRefreshInterval raises changing and changed
 * notifications around the update. When the new interval differs from the model's, it copies the
 * interval into the model and runs ModelChangedCommand with this view model. The list must exist
 * before GetRefreshInterval runs, and Model and ModelChangedCommand must be set before
 * SelectedRefreshInterval is first assigned.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using LanviTix.WinUI.Common.Models;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;


namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.CustomOverlaySettings;

public class OverlayViewModel : ReactiveObject
{
    public IStringResourceObtainer StringResourceObtainer { get; }

    public OverlayModel Model { get; set; }
    public ICommand RemoveCommand { get; }

    public ICommand ModelChangedCommand { get; }

    public List<OverlayVMRefreshInterval> OverlayVMRefreshIntervals { get; }

    private OverlayVMRefreshInterval _selectedRefreshInterval;

    public OverlayVMRefreshInterval SelectedRefreshInterval
    {
        get => _selectedRefreshInterval;
        set
        {
            // Records compare by value, so a new instance with the same Text and Interval counts
            // as unchanged and raises no notifications.
            if (EqualityComparer<OverlayVMRefreshInterval>.Default.Equals(_selectedRefreshInterval, value))
                return;
            this.RaisePropertyChanging(nameof(SelectedRefreshInterval));

            _selectedRefreshInterval = value;

            // Runs between the two notifications, so the model is already updated when listeners
            // see PropertyChanged.
            OnSelectedRefreshIntervalChanged(value);
            this.RaisePropertyChanged(nameof(SelectedRefreshInterval));
        }
    }

    private void OnSelectedRefreshIntervalChanged(OverlayVMRefreshInterval value)
    {
        // During construction, the selected entry was found by matching Model.RefreshInterval, so
        // this comparison is false and the command does not run.
        if (Model.RefreshInterval != value?.Interval)
        {
            if (value != null)
            {
                // A null selection is stored as TimeSpan.Zero, the same interval as the No Refresh
                // entry.
                Model.RefreshInterval = value.Interval;
            }
            else
            {
                Model.RefreshInterval = TimeSpan.Zero;
            }
            // Runs only after the model actually changed, and passes this view model so the
            // handler can tell which overlay was edited.
            ModelChangedCommand.Execute(this);
        }
    }

    public OverlayViewModel(OverlayModel model,
         ICommand removeCommand, ICommand modelChangedCommand,
        IStringResourceObtainer stringResourceObtainer)
    {
        StringResourceObtainer = stringResourceObtainer;
        Model = model;
        RemoveCommand = removeCommand;
        ModelChangedCommand = modelChangedCommand;
        OverlayVMRefreshIntervals = CreateOverlayVMRefreshIntervals(StringResourceObtainer);
        SelectedRefreshInterval = GetRefreshInterval();
    }

    private OverlayVMRefreshInterval GetRefreshInterval()
    {
        // The model's interval must equal one of the eight listed values. For example, 2 minutes
        // matches no entry, and First then throws InvalidOperationException.
        return OverlayVMRefreshIntervals.First((vmInterval) => { return vmInterval.Interval == Model.RefreshInterval; });
    }

    private static List<OverlayVMRefreshInterval> CreateOverlayVMRefreshIntervals(IStringResourceObtainer stringResourceObtainer)
    {
        // A null obtainer or a null lookup result falls back to the literal "Min". The unit is
        // then appended to each number, giving labels such as "5 Min".
        var minutes = stringResourceObtainer?.GetStringLanguageValueByCallingAssembly("OverlayViewModel", "Min") ?? "Min";

        var input = new List<OverlayVMRefreshInterval>();
        input.Add(new OverlayVMRefreshInterval(stringResourceObtainer?.GetStringLanguageValueByCallingAssembly("OverlayViewModel", "NoRefresh") ?? "No Refresh", TimeSpan.Zero));
        input.Add(new OverlayVMRefreshInterval("1 " + minutes, TimeSpan.FromMinutes(1)));
        input.Add(new OverlayVMRefreshInterval("5 " + minutes, TimeSpan.FromMinutes(5)));
        input.Add(new OverlayVMRefreshInterval("10 " + minutes, TimeSpan.FromMinutes(10)));
        input.Add(new OverlayVMRefreshInterval("15 " + minutes, TimeSpan.FromMinutes(15)));
        input.Add(new OverlayVMRefreshInterval("30 " + minutes, TimeSpan.FromMinutes(30)));
        input.Add(new OverlayVMRefreshInterval("45 " + minutes, TimeSpan.FromMinutes(45)));
        input.Add(new OverlayVMRefreshInterval("60 " + minutes, TimeSpan.FromMinutes(60)));

        return input;
    }
}

/// <summary>
/// Being a record, two entries with the same label and interval are equal. ToString returns the
/// label, so a list control with no item template shows that text.
/// </summary>
public record OverlayVMRefreshInterval(string Text, TimeSpan Interval)
{
    public override string ToString()
    {
        return Text;
    }
}
