/*
 * Contract for fetching the V3 message container, which may be null.
 */
using LanviTix.WinUI.Services.Messaging.Models.V3;

namespace LanviTix.WinUI.Services.Messaging;

public interface IMessageService
{
    Task<AcmeMessageV3Container?> GetAcmeMessageV3ContainerAsync();
}
