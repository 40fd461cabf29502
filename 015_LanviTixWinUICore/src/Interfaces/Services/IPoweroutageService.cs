/*
 * Declares fetching the power outage feature collection, which may come back null.
 */
using LanviTix.WinUI.Core.Models.Poweroutage;

namespace LanviTix.WinUI.Core.Interfaces.Services;

public interface IPoweroutageService
{
    Task<PoweroutageFeatureCollection?> GetPoweroutageFeatureCollectionAsync();
}
