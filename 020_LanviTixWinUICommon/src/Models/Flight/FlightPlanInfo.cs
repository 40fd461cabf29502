/*
 * Carries a flight plan's owner, type, flight identifier, a separate id and an integer status as
 * settable properties behind IFlightPlanInfo.
 */
using LanviTix.WinUI.Core.Interfaces.Flight;

namespace LanviTix.WinUI.Common.Models.Flight;

public class FlightPlanInfo : IFlightPlanInfo
{
	public string Owner { get; set; }
	public string Type { get; set; }
	public string FlightId { get; set; }
	public string id { get; set; }
	public int CurrentStatus { get; set; }
}
