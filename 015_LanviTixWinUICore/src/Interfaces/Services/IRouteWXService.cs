/*
 * One async operation that recalculates a route from an IRouteCastViewModel and a Vehicle and
 * returns no result.
 */
using LanviTix.WinUI.Core.Interfaces.Presentation;
using LanviTix.WinUI.Core.Models.RoadWeather;

namespace LanviTix.WinUI.Core.Interfaces.Services
{
    public interface IRouteWXService
    {
        Task RecalculateRouteAsync(IRouteCastViewModel routeCastViewModel, Vehicle vehicle);
    }
}
