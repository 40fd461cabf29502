/*
 * Declares two generic async reads typed to StormChaserVideoInformation or a subtype the caller
 * picks: one keyed by a streamer identity string, one returning an array.
 */
using LanviTix.WinUI.Core.Models.StormChaserVideo;

namespace LanviTix.WinUI.Core.Interfaces.Services
{
    public interface IStormChaserVideoService
    {
        Task<TStormChaserVideoInformation> GetStormChaserVideoInformationAsync<TStormChaserVideoInformation>(string streamerIdentity) where TStormChaserVideoInformation : StormChaserVideoInformation;

        Task<TStormChaserVideoInformation[]> GetStormChaserVideoInformationsAsync<TStormChaserVideoInformation>() where TStormChaserVideoInformation : StormChaserVideoInformation;
    }
}
