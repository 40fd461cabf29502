/*
 * Downloads the categorical outlook discussions from one configured URL and deserializes the JSON
 * into SpcDiscussions, wrapped with the HTTP status. The constructor rejects null dependencies
 * through ExceptionEmitterHelper, so GetDiscussionsAsync can use its fields without null checks. A
 * failed request is turned into an exception chosen by ExceptionEmitterHelper from the status
 * code.
 */
using System.Threading.Tasks;
using Acme.Core;
using LanviTix.WinUI.Core.Classes.Services;
using LanviTix.WinUI.Core.Classes.SPCCatOutlooks;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Presentation.Classes;
using Newtonsoft.Json;

namespace LanviTix.WinUI.Services.Classes;

public class SpcCategoricalOutlookService : ISpcCategoricalOutlookService
{
    private readonly IHttpClientService httpClientService;
    private readonly string spcCategoricalOutlookDiscussionUrl;
    private readonly IClientSettings clientSettings;
    private readonly IMSAuthService mSAuthService;
    private readonly ILanviTixLogger logger;

    public SpcCategoricalOutlookService(IHttpClientService httpClientService,
                                        string spcCategoricalOutlookDiscussionUrl,
                                        IClientSettings clientSettings,
                                        IMSAuthService mSAuthService,
                                        ILanviTixLogger logger)
    {
        ExceptionEmitterHelper.ThrowWhenNull(httpClientService);
        ExceptionEmitterHelper.ThrowWhenNull(spcCategoricalOutlookDiscussionUrl);

        ExceptionEmitterHelper.ThrowWhenNull(clientSettings);
        ExceptionEmitterHelper.ThrowWhenNull(mSAuthService);

        ExceptionEmitterHelper.ThrowWhenNull(logger);

        this.httpClientService = httpClientService;
        this.spcCategoricalOutlookDiscussionUrl = spcCategoricalOutlookDiscussionUrl;

        this.clientSettings = clientSettings;
        this.mSAuthService = mSAuthService;

        this.logger = logger;
    }

    public async Task<HttpStatusCodeResponse<SpcDiscussions>> GetDiscussionsAsync()
    {
        var (json, httpStatusCode) = await httpClientService.GetDataCodeAsync(spcCategoricalOutlookDiscussionUrl);
        // Both conditions must hold: a success status and a body. A success status with a null
        // body also falls through to the status-based throw helper.
        if (httpStatusCode.IsSuccessCode() && json != null)
        {
            // JSON text of literally null deserializes to a null SpcDiscussions, which is returned
            // inside the response as is.
            SpcDiscussions spcDiscussions = JsonConvert.DeserializeObject<SpcDiscussions>(json);

            return new HttpStatusCodeResponse<SpcDiscussions>(httpStatusCode, spcDiscussions);
        }

        // ThrowExceptionBasedOn is generic only so its call can stand as this method's return
        // value.
        return ExceptionEmitterHelper.ThrowExceptionBasedOn<HttpStatusCodeResponse<SpcDiscussions>>(httpStatusCode);
    }
}
