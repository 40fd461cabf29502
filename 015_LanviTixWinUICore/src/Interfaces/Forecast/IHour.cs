/*
 * An hourly graph value that adds a read-only IsSunInfo flag.
 */
using LanviTix.WinUI.Core.Models.Forecast;

namespace LanviTix.WinUI.Core.Interfaces.Forecast;

public interface IHour : IGraphValue
{
	public bool IsSunInfo { get; }
}
