/*
 * Retrieves historical hurricane data over HTTP. It gets a list of hurricanes from a fixed URL
 * given at construction, and the detail of one hurricane from the URL that the hurricane carries.
 * Both methods deserialize the JSON body with Newtonsoft.Json on a success status. Otherwise they
 * hand the status code to ExceptionEmitterHelper.ThrowExceptionBasedOn.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Acme.Core;
using TectonicWinUI.Interfaces;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.HistoricalHurricane;
using Newtonsoft.Json;

namespace LanviTix.WinUI.Services.Classes
{
    public class HistoricalHurricaneService : IHistoricalHurricaneService
    {
        private readonly string historicalHurricanesUrl;
        private readonly IHttpClientService httpClientService;

        public HistoricalHurricaneService(IHttpClientService httpClientService, string historicalHurricanesUrl)
        {
            ArgumentNullException.ThrowIfNull(historicalHurricanesUrl);
            ArgumentNullException.ThrowIfNull(httpClientService);
            this.historicalHurricanesUrl = historicalHurricanesUrl;
            this.httpClientService = httpClientService;
        }

        public async Task<HistHurricaneDetail> GetHistoricalHurricaneDetailAsync(IHurricaneDetailUrl hurricane)
        {
            // The hurricane's DetailUrl is used as given, so each item supplies its own detail
            // endpoint.
            var (dataString, statusCode) = await httpClientService.GetDataCodeAsync(hurricane.DetailUrl!);
            if (statusCode.IsSuccessCode())
            {
                var histHurricaneDetail = JsonConvert.DeserializeObject<HistHurricaneDetail>(dataString!);
                return histHurricaneDetail!;
            }
            return ExceptionEmitterHelper.ThrowExceptionBasedOn<HistHurricaneDetail>(statusCode);

        }

        public async Task<List<HistoricalHurricane>> GetHistoricalHurricanesAsync()
        {
            var (dataString, statusCode) = await httpClientService.GetDataCodeAsync(historicalHurricanesUrl);
            if (statusCode.IsSuccessCode())
            {
                // On success the body must be a JSON array of hurricanes.
                var hurricanes = JsonConvert.DeserializeObject<List<HistoricalHurricane>>(dataString!);
                return hurricanes!;
            }
            return ExceptionEmitterHelper.ThrowExceptionBasedOn<List<HistoricalHurricane>>(statusCode);

        }
    }
}
