/*
 * Fetches the V3 message container from the URL passed to the constructor, using
 * IHttpClientService.GetDataCodeAsync. A success status is deserialized with Newtonsoft.Json, and
 * a Trace entry holding the raw response is logged when any banner or modal has an enum field
 * equal to -1. Any other status is handed to ExceptionEmitterHelper.ThrowExceptionBasedOn.
 */
using Acme.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Services.Messaging.Models.V3;
using Newtonsoft.Json;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace LanviTix.WinUI.Services.Messaging
{
    public class MessageService : IMessageService
    {
        private readonly IHttpClientService httpClientService;
        private readonly IClientSettings clientSettings;
        private readonly ILanviTixLogger logger;

        private readonly string startupMessagesUrlV3;

        public MessageService(
            IHttpClientService httpClientService,
            string startupMessagesUrlV3,
            IClientSettings clientSettings,
            ILanviTixLogger logger)
        {
            // Each dependency and the URL go through ThrowWhenNull before any field is assigned.
            httpClientService.ThrowWhenNull();
            clientSettings.ThrowWhenNull();
            logger.ThrowWhenNull();
            startupMessagesUrlV3.ThrowWhenNull();
            this.httpClientService = httpClientService;
            this.clientSettings = clientSettings;
            this.logger = logger;
            this.startupMessagesUrlV3 = startupMessagesUrlV3;
        }

        public async Task<AcmeMessageV3Container?> GetAcmeMessageV3ContainerAsync()
        {
            var (acmeMessageV3ContainerResponse, statusReturned) = await this.httpClientService.GetDataCodeAsync(this.startupMessagesUrlV3);
            // Only a success status is deserialized. For any other status, whatever
            // ThrowExceptionBasedOn returns is passed back unchanged.
            if (statusReturned.IsSuccessCode())
            {
                return ReadContainer(acmeMessageV3ContainerResponse);
            }
            return ExceptionEmitterHelper.ThrowExceptionBasedOn<AcmeMessageV3Container?>(statusReturned);
        }

        AcmeMessageV3Container? ReadContainer(string acmeMessageV3ContainerResponse)
        {
            // A null result from deserialization makes AnyUnknownProperty return false, and the
            // null is returned as is.
            var container = JsonConvert.DeserializeObject<AcmeMessageV3Container>(
                acmeMessageV3ContainerResponse);
            if (AnyUnknownProperty(container))
            {
                this.logger.Log($"There are some unexpected prop values that are set by unknown in : {acmeMessageV3ContainerResponse}", Microsoft.Extensions.Logging.LogLevel.Trace);
            }
            return container;
        }

        bool AnyUnknownProperty(AcmeMessageV3Container? result)
        {
            // Casting each enum to int? compares its underlying value with -1. Missing container
            // or lists give null, and "== true" turns that null into false. For example, one
            // banner whose Focus is -1 makes the result true.
            return result?.Banners?.Any(e => (int?)e.Presentation == -1 || (int?)e.LayerId == -1 || (int?)e.Focus == -1) == true ||
                result?.Modals?.Any(e => (int?)e.Presentation == -1 || (int?)e.LayerId == -1 || (int?)e.Focus == -1) == true;
        }
    }
}
