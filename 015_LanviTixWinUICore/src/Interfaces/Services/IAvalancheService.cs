/*
 * Declares fetching avalanche data by id, wrapped with its HTTP status code.
 */
using LanviTix.WinUI.Core.Models;

namespace LanviTix.WinUI.Core.Interfaces.Services;

public interface IAvalancheService
{
    Task<HttpStatusCodeResponse<AvalancheResponse>> GetAvalancheAsync(string avalancheId);
}
