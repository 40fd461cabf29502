/*
 * Focus targets, numbered implicitly; Unknown is pinned to -1, so none takes 0 (the unset default)
 * and toolbar_forecast ends at 12.
 */
namespace LanviTix.WinUI.Core.Enums.Messaging.Models.V3;

public enum AcmeFocusType {
    Unknown = -1,
    none,
    toolbar_layers,
    toolbar_maps,
    toolbar_location,
    toolbar_videos,
    toolbar_share,
    toolbar_photos,
    toolbar_search,
    toolbar_settings,
    layers,
    toolbar_routecast,
    toolbar_dualpane,
    toolbar_forecast
}
