/*
 * Base view model for push-notification pages, turning a toast payload into map actions.
 * TryViewDetails centers the map on the payload location or, for hotspot alerts without one, on a
 * validated current location. It then applies any payload zoom and sends a
 * ShowMapObjectDetailsMessage with the object from BuildMapObject, which subclasses override.
 * Dismiss, NotificationSetting and the view action all clear IsSelected first. ViewCtaVisibility
 * is derived from Model, so a handler re-raises its change whenever Model changes, and failures in
 * the view action are logged rather than thrown.
 */
using Acme.Core.Geo;
using LanviTix.WinUI.Presentation.Interfaces.PushNotification;
using CommunityToolkit.Mvvm.Messaging;
using LanviTix.WinUI.Core.Classes.ToastPush;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Models;
using System;
using System.ComponentModel;
using Microsoft.Extensions.Logging;
using ReactiveUI;
using ReactiveUI;
using LanviTix.WinUI.Core.Enums.ToastPush;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Presentation.Classes.Blade;
using LanviTix.WinUI.Presentation.Classes.Blade.MapObjectDetailPages;
using LanviTix.WinUI.Presentation.Classes.Blade.Messages;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages;
using TectonicWinUI.Classes.Messages;
using TectonicWinUI.Models;
using TectonicWinUI.Models.Alerts;
using TectonicWinUI.Models.MapObjects;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification.Pages;

public abstract class PushNotificationPageVM<TModel> : MapObjectDetailPageVM<TModel>, IPushNotificationPageVM<TModel>
    where TModel : ToastPayloadBase
{
    /// <summary>
    /// Zoom applied only when the map is centered on the current location as the hotspot fallback.
    /// </summary>
    private const float CurrentLocationFallbackZoom = 13f;

    public ILanviTixLogger Logger { get; }

    public IStringResourceObtainer StringResourceObtainer { get; }

    public ITectonicSettings TectonicSettings { get; }

    public PushNotificationPageVM(
        ILanviTixLogger logger,
        IStringResourceObtainer stringResourceObtainer,
        ITectonicSettings tectonicSettings,
        IFrameContainer frameContainer,
        TModel model) : base(frameContainer, model)
    {
        Logger = logger;
        StringResourceObtainer = stringResourceObtainer;
        TectonicSettings = tectonicSettings;
        // Needed because ViewCtaVisibility is computed from Model and would otherwise not notify
        // bindings when Model is replaced.
        PropertyChanged += PushNotificationPageVM_PropertyChanged;
    }

    private void PushNotificationPageVM_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(Model))
        {
            this.RaisePropertyChanged(nameof(ViewCtaVisibility));
        }
    }

    /// <summary>
    /// Starts as null and must be assigned before NotificationSetting runs, or that call throws
    /// NullReferenceException.
    /// </summary>
    public SectionFrameContainer SettingsFrameContainer { get; set; } =null!;

    public void Dismiss()
    {
        IsSelected = false;
    }

    public void NotificationSetting()
    {
        IsSelected = false;
        SettingsFrameContainer.NavigateWhenDifferent<NotificationPreferencesPage>();
    }

    public void TryViewDetails()
    {
        // Cleared before the try, so the selection is gone even if centering or building the map
        // object throws.
        IsSelected = false;
        try
        {
            if (Model.HasValidGeographicLocation)
            {
                // The null-forgiving reads rely on HasValidGeographicLocation meaning that both
                // Latitude and Longitude have values.
                TectonicSettings.SetMapCenter(new Point(Model.Latitude!.Value, Model.Longitude!.Value));

                WeakReferenceMessenger.Default.Send(new ShowMapLocationHintMessage());
            }
            else if (Model.AlertType == ToastAlertType.Hotspot)
            {
                TryCenterOnCurrentLocation();
            }

            // Runs after centering, so a payload zoom overrides the fallback zoom: a hotspot with
            // no location and Zoom 8 is first set to 13, then to 8.
            if (Model.HasZoom)
            {
                TectonicSettings.MapZoom = Model.Zoom!.Value;
            }

            var mapObject = BuildMapObject();
            // A null map object, as for UrlBased or Webvideo alerts, sends no details message,
            // though the map may already have moved.
            if (mapObject is not null)
                WeakReferenceMessenger.Default.Send(new ShowMapObjectDetailsMessage([mapObject]));
        }
        catch (Exception ex)
        {
            Logger.Log(ex);
        }
    }

    private void TryCenterOnCurrentLocation()
    {
        var currentLocation = TectonicSettings.CurrentLocationPoint;
        // When there is no usable current location, the map is left unchanged, no zoom is applied,
        // and only a warning is logged.
        if (currentLocation is null || !IsUsableGeographicPoint(currentLocation))
        {
            Logger.LogWarning(
                $"{Model.AlertType} push had no payload location and no usable current location to fall back on; leaving the map where it is.");
            return;
        }

        TectonicSettings.SetMapCenter(new Point(currentLocation));

        TectonicSettings.MapZoom = CurrentLocationFallbackZoom;

        WeakReferenceMessenger.Default.Send(new ShowMapLocationHintMessage());
    }

    /// <summary>
    /// Rejects NaN and infinite coordinates, values outside ±90 latitude or ±180 longitude, and
    /// exactly (0, 0); for example, Lat 0, Lon 0 and Lat 91, Lon 10 both return false.
    /// </summary>
    private static bool IsUsableGeographicPoint(Acme.Core.IPoint point) =>
        double.IsFinite(point.Lat)
        && double.IsFinite(point.Lon)
        && point.Lat is >= -90 and <= 90
        && point.Lon is >= -180 and <= 180
        && !(point.Lat == 0 && point.Lon == 0);

    /// <summary>
    /// Only UrlBased alerts without a valid location hide the view button; every other type shows
    /// it, including types that BuildMapObject maps to null.
    /// </summary>
    public Visibility ViewCtaVisibility => Model.AlertType switch
    {
        ToastAlertType.UrlBased when !Model.HasValidGeographicLocation => Visibility.Collapsed,
        _ => Visibility.Visible,
    };

    protected virtual IMapObject? BuildMapObject()
    {
        return Model.AlertType switch
        {
            ToastAlertType.UrlBased => null,
            ToastAlertType.Avalanche => AvalancheMapObject.CreateFromPushNotify(Model, StringResourceObtainer),
            ToastAlertType.Hurricane => HurricaneV3.CreateFromPushNotify(Model, StringResourceObtainer),
            ToastAlertType.Nws => IsSpecialStatement(Model)
                ? SpecialStatementInfo.CreateFromPushNotify(Model, StringResourceObtainer)
                : NWSEvent.CreateFromPushNotify(Model, StringResourceObtainer),
            ToastAlertType.UK => UKAlertMapObject.CreateFromPushNotify(Model, StringResourceObtainer),
            ToastAlertType.Nwem
            or ToastAlertType.PowerOutage
            or ToastAlertType.EmergencyContact => AlertMapObject.CreateFromPushNotify(Model, StringResourceObtainer),
            ToastAlertType.Hail
            or ToastAlertType.Hotspot
            or ToastAlertType.Lightning
            or ToastAlertType.Icy
            or ToastAlertType.TipAvailability
            or ToastAlertType.ApplicationAnnouncement => PushNotificationMapObject.CreateFromPushNotify(Model, StringResourceObtainer),
            ToastAlertType.Webvideo => null,
            ToastAlertType.DetailNoMap or ToastAlertType.WeatherLocation =>
                UrlBackedDetailRouter.FromPushPayload(Model, Logger),
            _ => null,
        };
    }

    private static bool IsSpecialStatement(ToastPayloadBase payload) =>
        !string.IsNullOrEmpty(payload.DetailsUrl)
        && payload.DetailsUrl.Contains("/sps/", StringComparison.OrdinalIgnoreCase);
}
