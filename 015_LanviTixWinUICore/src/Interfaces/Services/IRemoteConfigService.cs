/*
 * Declares a start call and a generic fetch that wraps any RemoteConfig subtype with a
 * parameterless constructor in RemoteConfigParameterInfo.
 */
using LanviTix.WinUI.Core.Models.Settings;
using LanviTix.WinUI.Services.Models.Firebase;

namespace LanviTix.WinUI.Core.Interfaces.Services
{
    public interface IRemoteConfigService
    {
        Task StartAsync();
        Task<RemoteConfigParameterInfo<TRemoteConfig>> FetchRemoteConfigAsync<TRemoteConfig>() where TRemoteConfig : RemoteConfig, new();
    }
}
