/*
 * Loads startup messages from UrlManager.StartupMessagesUrl and deserializes them as a
 * MessagesRoot into StartupMessages. Every exception is caught and logged, and execution breaks
 * into the debugger when one is attached. Initialized is set in finally, so it turns true once an
 * attempt ends, whether or not it succeeded.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Acme.Core;
using LanviTix.WinUI.Core.Classes.Services;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Services.Messaging.Models.V3;
using Newtonsoft.Json;

namespace LanviTix.WinUI.Services.Messaging
{
    /// <summary>
    /// Represents logic to consume the Mothership startup messages API.
    /// </summary>
    public class MothershipMessages
    {
        private readonly IHttpClientService _httpClientService;

        public List<AcmeMessage> StartupMessages { get; set; } = [];

        public MothershipMessages(IHttpClientService httpClientService)
        {
            httpClientService.ThrowWhenNull();

            _httpClientService = httpClientService;
        }

        public bool Initialized { get; set; }

        public AcmeMessageLogicContainerV3? StartupMessagesV3 { get; set; }

        internal async Task GetStartupMessagesAsync()
        {
            var webEndpoint = UrlManager.StartupMessagesUrl;
            try
            {
                var (response, statusReturned) = await _httpClientService.GetDataCodeAsync(webEndpoint);
                // A failed status other than NoContent raises nothing, so StartupMessages keeps
                // its previous value.
                if (statusReturned.IsSuccessCode())
                {
                    // A blank success body also leaves StartupMessages unchanged.
                    if (!string.IsNullOrWhiteSpace(response))
                    {
                        // A body that deserializes to null, such as "null", becomes an
                        // HttpRequestException that the catch below logs.
                        MessagesRoot result = JsonConvert.DeserializeObject<MessagesRoot>(response) ?? throw new System.Net.Http.HttpRequestException("Partial content received.");
                        StartupMessages = result.Messages;
                    }
                }
                else if (statusReturned == System.Net.HttpStatusCode.NoContent)
                {
                    throw new System.Net.Http.HttpRequestException("No content received from the server.");
                }
            }
            catch (System.Exception ex)
            {
                // Every exception from the fetch and parse steps ends here, and none reaches the
                // caller.
                LoggingExtensions.Log(LoggingExtensions._logger, ex);
                if (System.Diagnostics.Debugger.IsAttached)
                {
                    System.Diagnostics.Debugger.Break();
                }
            }
            finally
            {
                // This runs after success and failure alike, so Initialized only shows that an
                // attempt finished.
                Initialized = true;
            }
        }
    }
}
