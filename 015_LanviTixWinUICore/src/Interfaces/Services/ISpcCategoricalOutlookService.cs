using LanviTix.WinUI.Core.Classes.SPCCatOutlooks;
using LanviTix.WinUI.Core.Models;

namespace LanviTix.WinUI.Core.Interfaces.Services
{
    /// <summary>
    /// External Services for Spc Categorical service
    /// </summary>
    public interface ISpcCategoricalOutlookService
    {
        /// <summary>
        /// Get SpcDiscussions information
        /// </summary>
        /// <returns><see cref="SpcDiscussions"><seealso cref="HttpStatusCodeResponse{SpcDiscussions}"/></see></returns>
        Task<HttpStatusCodeResponse<SpcDiscussions>> GetDiscussionsAsync();
    }

}
