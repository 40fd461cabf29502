/*
 * Holds the last exception and a processing status for a route, both settable.
 */
namespace LanviTix.WinUI.Core.Interfaces.Presentation;

public interface IRouteCastViewModel
{
    Exception? LastException { get; set; }

    RouteProcessStatusType RouteProcessStatus { get; set; }

    /// <summary>
    /// None is the first member, so it is the default value of this enum.
    /// </summary>
    enum RouteProcessStatusType
    {
        None,
        GettingRoute,
        RouteLoadFailed,
        PassedToTectonic,
        TectonicLoadingWeatherInfo,
        TectonicFailedWeatherLoad,
        DisplayedOnMap,
    }
}
