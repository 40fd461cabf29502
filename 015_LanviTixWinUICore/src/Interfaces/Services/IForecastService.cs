/*
 * Declares a forecast fetch in a chosen measurement system that returns a nullable forecast and
 * string pair, plus two location-name lookups.
 */
using Acme.Core;

using LanviTix.WinUI.Core.Models.Forecast;

namespace LanviTix.WinUI.Core.Interfaces.Services;

public interface IForecastService
{
    Task<(ForecastV2?, string?)> GetForecastAsync(MeasurementSystemType measurementSystemType, IPoint location);
    Task<string?> GetForecastLocationNameAsync(ISimpleLocation location);
    Task<string?> GetForecastLocationNameAsync(IPoint location);
}
