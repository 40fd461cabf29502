using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Settings;
using ReactiveUI;
using System.Reactive.Disposables;
using Page = LanviTix.Languages.Localized;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

/// <summary>
/// Fixed location settings: shows the stored fixed point and heading; Execute takes the map's centre
/// (where the user panned the map to) as the fixed location and turns it on.
/// </summary>
public partial class FixedLocationSettingsPageVM : BladePageVM
{
    public IClientSettings ClientSettings { get; }
    public ITectonicSettings TectonicSettings { get; }

    public FixedLocationSettingsPageVM(IFrameContainer frameContainer, IClientSettings clientSettings, ITectonicSettings tectonicSettings)
        : base(frameContainer)
    {
        ClientSettings = clientSettings;
        TectonicSettings = tectonicSettings;
    }

    public override string Title => Page.Presentation.Fixedlocationsettingspage.Title;

    public override void HandleActivation(CompositeDisposable disposables)
    {
        base.HandleActivation(disposables);
        RaiseLocationChanged();
    }

    private bool HasFixedLocation => ClientSettings.IsFixedLocationEnabled && ClientSettings.FixedLocationPoint is not null;

    public string LocationLatitude => HasFixedLocation ? ClientSettings.FixedLocationPoint.Lat.ToString("0.#####") : "—";
    public string LocationLongitude => HasFixedLocation ? ClientSettings.FixedLocationPoint.Lon.ToString("0.#####") : "—";
    public string HeadingInfoText => HasFixedLocation ? $"{ClientSettings.FixedLocationHeading:0}°" : string.Empty;

    /// <summary>"Change location" once a fixed location is set, "Set location" before.</summary>
    public string ExecuteMessage => HasFixedLocation
        ? Page.Presentation.Fixedlocationsettingspage.ChangeLocation
        : Page.Presentation.Fixedlocationsettingspage.SetLocation;

    public Visibility ChangeTipMessageVisibility => HasFixedLocation ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>Stores the map's centre as the fixed location and enables it.</summary>
    [RelayCommand]
    public void Execute()
    {
        var point = TectonicSettings.MapCenter;
        if (point is null)
        {
            return;
        }

        ClientSettings.FixedLocationPoint = new Acme.Core.Geo.Point(point.Lat, point.Lon);
        ClientSettings.IsFixedLocationEnabled = true;
        RaiseLocationChanged();
    }

    private void RaiseLocationChanged()
    {
        this.RaisePropertyChanged(nameof(LocationLatitude));
        this.RaisePropertyChanged(nameof(LocationLongitude));
        this.RaisePropertyChanged(nameof(HeadingInfoText));
        this.RaisePropertyChanged(nameof(ExecuteMessage));
        this.RaisePropertyChanged(nameof(ChangeTipMessageVisibility));
    }
}
