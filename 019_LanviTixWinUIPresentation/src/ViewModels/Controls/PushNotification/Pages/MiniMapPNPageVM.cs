/*
 * Presents a hail-focused push notification centered on the user's own position. The title falls
 * back to a localized hail title, and the relative age comes from the best available event time.
 * ViewOnMap recenters on the current location, turns hail display on if it is off, and asks the
 * map to show details. The logger, settings and messenger flow come from the base class, but the
 * map object is always a generic push-notification map object, whatever the alert type.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using LanviTix.WinUI.Core.Classes.ToastPush;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using System;
using System.Globalization;
using LanviTix.WinUI.Core.Enums.ToastPush;
using LanviTix.WinUI.Presentation.Utility;
using TectonicWinUI.Classes.Messages;
using TectonicWinUI.Models;
using TectonicWinUI.Models.Alerts;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification.Pages;

public partial class MiniMapPNPageVM : PushNotificationPageVM<ToastPayloadBase>
{
    public MiniMapPNPageVM(ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer, ITectonicSettings tectonicSettings, IFrameContainer frameContainer, ToastPayloadBase model)
        : base(logger, stringResourceObtainer, tectonicSettings, frameContainer, model)
    {
    }

    public override string Title
    {
        get
        {
            // Whitespace-only titles count as missing, so they also fall back to the localized
            // text.
            if (!string.IsNullOrWhiteSpace(Model?.Title))
                return Model.Title;
            return Languages.Localized.Presentation.Pushnotifications.Popup.HailNotificationTitle;
        }
    }

    public Acme.Core.IPoint CurrentLocationPoint => TectonicSettings.CurrentLocationPoint;

    public string RelativeTime => RelativeTimeHelper.FormatRelativeToNow(ResolveOccurredUtc());

    /// <summary>
    /// Picks the occurrence time in priority order: the payload's own date, then the server string,
    /// then the current time, which makes RelativeTime read as just now.
    /// </summary>
    private DateTime ResolveOccurredUtc()
    {
        if (Model?.EventDateTime is { } eventUtc)
            return eventUtc.Kind == DateTimeKind.Utc ? eventUtc : eventUtc.ToUniversalTime();

        if (Model is not null
            && Model.HasServerOccurredAt
            && DateTimeOffset.TryParse(
                Model.ServerOccurredAt,
                CultureInfo.InvariantCulture,
                DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal,
                out var offset))
        {
            return offset.UtcDateTime;
        }

        return DateTime.UtcNow;
    }

    public void ViewOnMap()
    {
        IsSelected = false;
        try
        {
            TectonicSettings.SetMapCenter(TectonicSettings.CurrentLocationPoint);
            WeakReferenceMessenger.Default.Send(new ShowMapLocationHintMessage());

            if (!TectonicSettings.IsDisplayingHail)
            {
                // Only on first activation: the timestamp and the layers hint are skipped when
                // hail is already being shown.
                TectonicSettings.IsDisplayingHail = true;
                TectonicSettings.HailAutoActivatedUtc = DateTimeOffset.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ");
                WeakReferenceMessenger.Default.Send(new WinUI.Presentation.Classes.Blade.Messages.ShowLayersHintMessage(
                    Languages.Localized.Presentation.Pushnotifications.Popup.HailSessionTooltipMessage));
            }

            var mapObject = BuildMapObject();
            if (mapObject is not null)
                WeakReferenceMessenger.Default.Send(new WinUI.Presentation.Classes.Blade.Messages.ShowMapObjectDetailsMessage([mapObject]));
        }
        catch (Exception ex)
        {
            Logger.Log(ex);
        }
    }

    protected override IMapObject? BuildMapObject() =>
        LanviTix.WinUI.Core.Models.PushNotificationMapObject.CreateFromPushNotify(Model, StringResourceObtainer);
}
