/*
 * Declares fetching the list of historical hurricanes, then the detail for one hurricane through
 * an IHurricaneDetailUrl.
 */
using LanviTix.WinUI.Core.Models.HistoricalHurricane;

using TectonicWinUI.Interfaces;

namespace LanviTix.WinUI.Core.Interfaces.Services;

public interface IHistoricalHurricaneService
{
    Task<List<HistoricalHurricane>> GetHistoricalHurricanesAsync();
    Task<HistHurricaneDetail> GetHistoricalHurricaneDetailAsync(IHurricaneDetailUrl hurricane);
}
