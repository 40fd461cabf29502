/*
 * One forecast graph point: precipitation probability, sky cover and temperature as doubles, each
 * tied to one time offset.
 */
using System;

namespace LanviTix.WinUI.Core.Interfaces.Forecast;

public interface IGraphValue
{
	public double PrecipitationProbability { get; set; }

	public double SkyCover { get; set; }

	public double Temperature { get; set; }

	public DateTimeOffset Time { get; set; }
}
