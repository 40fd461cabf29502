/*
 * Wraps a satellite with a flag saying whether the user may remove it. Removal is requested by
 * raising ShouldBeRemoved with this wrapper. The [RelayCommand] attribute generates a bindable
 * command that triggers this event. Equality and hashing use only the satellite's Id.
 */
using CommunityToolkit.Mvvm.Input;
using LanviTix.WinUI.Common.Models;
using LanviTix.WinUI.Core.Models;
using ReactiveUI;
using System;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.Satellite;

public partial class SatelliteVM : ReactiveObject
{

    public SatelliteVM(Core.Models.Satellite satellite, bool isRemovable)
    {
        Satellite = satellite;
        IsRemovable = isRemovable;
    }

    public bool IsRemovable { get; }

    public event EventHandler<SatelliteVM> ShouldBeRemoved;

    [RelayCommand]
    private void OnShouldBeRemoved()
    {
        // Passes itself as both sender and argument, so subscribers can find the entry to take out
        // of their collection.
        ShouldBeRemoved?.Invoke(this, this);
    }

    public Core.Models.Satellite Satellite;

    public override bool Equals(object obj)
    {
        if (obj is SatelliteVM vm)
        {
            // Two wrappers around different satellite objects with the same Id count as equal, so
            // collection lookups match by Id.
            return Satellite.Id == vm.Satellite.Id;
        }

        return false;
    }

    public override int GetHashCode()
    {
        return Satellite.Id.GetHashCode();
    }
}
