/*
 * Fetches photos as an array of strings together with the HTTP status.
 */
using LanviTix.WinUI.Core.Models;
using System.Threading.Tasks;

namespace LanviTix.WinUI.Common.Interfaces.Services;

public interface IPhotoProvider
{
    Task<HttpStatusCodeResponse<string[]>?> GetPhotosAsync();
}
