using LanviTix.WinUI.Common.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models;

// Siblings of Classes/TopPhotoProvider: the photo ID sources of the "my pictures" and "nearby" pages.
namespace LanviTix.WinUI.Presentation.Classes
{
    /// <summary>Supplies the IDs of the photos the signed-in user uploaded.</summary>
    public class MyImagesPhotoProvider(IPhotoShareService photoShareService) : IPhotoProvider
    {
        public Task<HttpStatusCodeResponse<string[]>> GetPhotosAsync() => photoShareService.GetMyIdsAsync();
    }

    /// <summary>Supplies the IDs of the photos taken near a location (the forecast location).</summary>
    public class NearByPhotoProvider(Acme.Core.IPoint location, IPhotoShareService photoShareService) : IPhotoProvider
    {
        public Task<HttpStatusCodeResponse<string[]>> GetPhotosAsync() => photoShareService.GetNearyByPhotosAsync(location.Lat, location.Lon);
    }
}
