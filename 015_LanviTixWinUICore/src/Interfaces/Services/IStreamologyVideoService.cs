/*
 * Declares two async lookups, each keyed by a video name string, returning
 * StreamologyVideoCountInformation and CameraStreamologyInformation.
 */
using LanviTix.WinUI.Core.Models.Streamology;

namespace LanviTix.WinUI.Core.Interfaces.Services
{
    public interface IStreamologyVideoService
    {
        Task<StreamologyVideoCountInformation> GetStreamologyVideoCountInformationAsync(string videoName);

        Task<CameraStreamologyInformation> GetCameraStreamologyInformationAsync(string videoName);
    }
}
