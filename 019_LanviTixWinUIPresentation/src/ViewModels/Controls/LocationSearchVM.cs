/*
 * Backs a location search panel whose visibility follows IsSelected, with SimpleLocationSearch
 * supplying the search itself. Choosing a non-null result moves the map centre through
 * TectonicSettings, broadcasts a ShowMapLocationHintMessage and then closes the panel unless it is
 * pinned. Closing the panel, by Close or otherwise, always clears the pin, so each reopened panel
 * starts unpinned.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Common.Models.Search;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.StaticHelpers;
using ReactiveUI;
using System;
using TectonicWinUI;
using LanviTix.WinUI.Presentation.ViewModels.LocationSearch;
using Windows.Devices.Geolocation;
using TectonicWinUI.Classes.Messages;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls;

public partial class LocationSearchVM : LanviTixViewModel
{
    public LocationSearchVM(ITectonicSettings tectonicSettings, SimpleLocationSearchVM simpleLocationSearch)
    {
        TectonicSettings = tectonicSettings;
        SimpleLocationSearch = simpleLocationSearch;
        // Starting unpinned means the first chosen result closes the panel.
        IsPinned = false;
    }

    public ITectonicSettings TectonicSettings { get; set; }
    public SimpleLocationSearchVM SimpleLocationSearch { get; }
    public Visibility LocationSearchVisibility => IsSelected ? Visibility.Visible : Visibility.Collapsed;

    private bool isPinned;
    public bool IsPinned
    {
        get => isPinned;
        // PinToggleSymbol is passed as a dependent name because it has no backing field and is
        // computed from this flag.
        set => this.RaiseAndSetIfChangedAlso(ref isPinned, value, new[] { nameof(PinToggleSymbol) });
    }

    public Symbol PinToggleSymbol => IsPinned ? Symbol.Pin : Symbol.UnPin;

    private bool isSelected;
    public bool IsSelected
    {
        get => isSelected;
        set
        {
            // The setter is written by hand so that OnIsSelectedChanged runs between the changing
            // and changed notifications, and so that the derived LocationSearchVisibility is
            // raised as well.
            if (EqualityComparer<bool>.Default.Equals(isSelected, value))
                return;

            this.RaisePropertyChanging();
            isSelected = value;
            // When the panel closes, this hook clears IsPinned before IsSelected raises its own
            // change notification.
            OnIsSelectedChanged(value);
            this.RaisePropertyChanged();
            this.RaisePropertyChanged(nameof(LocationSearchVisibility));
        }
    }

    private void OnIsSelectedChanged(bool value)
    {
        if (!value)
        {
            IsPinned = false;
        }
    }

    [RelayCommand]
    public void Close()
    {
        IsSelected = false;
    }

    private FoundLocation? selectedResultElement;
    public FoundLocation? SelectedResultElement
    {
        get => selectedResultElement;
        set
        {
            if (EqualityComparer<FoundLocation?>.Default.Equals(selectedResultElement, value))
                return;

            this.RaisePropertyChanging();
            selectedResultElement = value;
            OnSelectedResultElementChanged(value);
            this.RaisePropertyChanged();
        }
    }

    private void OnSelectedResultElementChanged(FoundLocation? value)
    {
        // A null selection only clears the field; the map stays where it is.
        if (value != null)
        {
            // The order is centre the map, send the hint, then maybe close. For example, with
            // IsPinned false, the panel closes right after the map moves; with IsPinned true, it
            // stays open for further picks.
            TectonicSettings.SetMapCenter(value.Point);
            WeakReferenceMessenger.Default.Send(new ShowMapLocationHintMessage());
            if (!IsPinned)
            {
                IsSelected = false;
            }
        }
    }
}
