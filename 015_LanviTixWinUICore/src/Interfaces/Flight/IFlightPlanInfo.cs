/*
 * Settable flight plan fields: status code, flight id, id, owner and type.
 */
namespace LanviTix.WinUI.Core.Interfaces.Flight;
public interface IFlightPlanInfo
{
	int CurrentStatus { get; set; }
	string FlightId { get; set; }
	string id { get; set; }
	string Owner { get; set; }
	string Type { get; set; }
}
