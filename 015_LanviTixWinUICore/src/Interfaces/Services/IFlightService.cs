/*
 * Declares fetching flight plan information for one flight identifier string.
 */
using LanviTix.WinUI.Core.Interfaces.Flight;

namespace LanviTix.WinUI.Core.Interfaces.Services;

public interface IFlightService
{
    Task<IFlightPlanInfo> GetFlightPlanInfoAsync(string flightIdent);
}
