/*
 * Defines the enums for in-app messages: how a message is presented, its banner style, which
 * promotion it concerns and which toolbar item to focus on.
 */
using Windows.Foundation;
using Windows.Foundation.Collections;

namespace Acme.Core.Messaging
{
    public enum PresentationType
    {
        Banner,
        Modal
    }
    public enum BannerStyleType
    {
        Plain,
        Inverse,
        Info,
        Danger,
        Warning,
        Promo,
        Success
    }

    public enum PromoType
    {
        /// <summary>
        /// None is 0, so an unset value means no promotion.
        /// </summary>
        None = 0,
        Ad_removal = 1,
        Hurricane_tracker = 2,
        Per_station = 3,
        All = 4
    }

    public enum FocusOnType
    {
        None = 0,
        Toolbar_location = 1,
        Toolbar_maps = 2,
        Toolbar_layers = 3,
        Toolbar_videos = 4,
        Toolbar_share = 5,
        Toolbar_photos = 6,
        Toolbar_settings = 7
    }
}
