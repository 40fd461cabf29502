/*
 * Push-notification page view model for a location-zoom payload. Its Center command closes the
 * notification page and moves the shared map to the payload's position and zoom. The payload comes
 * in as Model through the generic base, and map changes go through the TectonicSettings held
 * there. Title is looked up in localized string resources by page name and key.
 */
using Acme.Core.Geo;
using CommunityToolkit.Mvvm.Input;
using LanviTix.WinUI.Common.Classes.ToastPush;

using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Presentation.Classes;
using TectonicWinUI;
namespace LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification.Pages;

public partial class LocationZoomPNPageVM : PushNotificationVM<LocationZoomPayload>
{
    public LocationZoomPNPageVM(ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer,
        IClientSettings clientSettings, ITectonicSettings tectonicSettings, IFrameContainer frameContainer,
        LocationZoomPayload model, ILanviTixApp lanviTixApp, IWinUISyncProvider winUISyncProvider) : base(logger,
        stringResourceObtainer, clientSettings, tectonicSettings, frameContainer, model, lanviTixApp,
        winUISyncProvider)
    {
    }

    /// <summary>
    /// "LocationZoom" is used both as the lookup default and when the lookup returns null.
    /// </summary>
    public override string Title =>
        StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("LocationZoomPNPage", "Title", "LocationZoom") ?? "LocationZoom";

    [RelayCommand]
    public void Center()
    {
        // The page is closed first; the map update then runs even if it logs an error.
        IsSelected = false;
        TryUpdateMapCenterAndZoom();
    }

    /// <summary>
    /// Latitude and longitude are applied only as a pair, and zoom on its own, so a payload with
    /// only Zoom changes the zoom but leaves the center alone. Any exception from the settings is
    /// logged and not rethrown, so the command does not throw.
    /// </summary>
    private void TryUpdateMapCenterAndZoom()
    {
        try
        {
            if (Model.Latitude != null && Model.Longitude != null)
            {
                TectonicSettings.SetMapCenter(new Point(Model.Latitude.Value, Model.Longitude.Value));
            }

            if (Model.Zoom != null)
            {
                TectonicSettings.MapZoom = (float)Model.Zoom.Value;
            }
        }
        catch (Exception ex)
        {
            Logger.Log(ex);
        }
    }
}
