/*
 * Supplies photo identifiers for one map quad zone. It asks the photo-share service for popular
 * markers at the zoom, X and Y stored on the given map object, then keeps only each marker's Id.
 */
using Acme.Core;
using LanviTix.WinUI.Common.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.PhotoShare;
using TectonicWinUI.Models.MapObjects;

namespace LanviTix.WinUI.Presentation.Classes
{
    public class TopZonePhotoProvider : IPhotoProvider
    {
        private readonly PhotoObjectMapObject photoObjectMapObject;
        private readonly IPhotoShareService photoShareService;

        public TopZonePhotoProvider(
            PhotoObjectMapObject photoObjectMapObject,
            IPhotoShareService photoShareService)
        {
            // Only the map object is null-checked. A null service is accepted here and fails only
            // when GetPhotosAsync runs.
            ExceptionEmitterHelper.ThrowWhenNull(photoObjectMapObject, "");
            this.photoObjectMapObject = photoObjectMapObject;
            this.photoShareService = photoShareService;
        }

        public async Task<HttpStatusCodeResponse<string[]>> GetPhotosAsync()
        {
            var result = await photoShareService.GetPopularMarkersByQuadZoneAsync(
                photoObjectMapObject.QuadPortionZoom.Value,
                photoObjectMapObject.QuadPortionX.Value,
                photoObjectMapObject.QuadPortionY.Value);

            // The status code is copied unchanged. A null Model gives a null array rather than an
            // empty one.
            return new HttpStatusCodeResponse<string[]>(
                result.HttpStatusCode,
                result.Model?.Select(m => m.Id).ToArray());
        }
    }
}
