/*
 * Supplies photo identifiers by passing the photo-share service's popular-photos result through
 * unchanged, status code and array included.
 */
using LanviTix.WinUI.Common.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models;

namespace LanviTix.WinUI.Presentation.Classes
{
    public class TopPhotoProvider : IPhotoProvider
    {
        private readonly IPhotoShareService photoShareService;

        public TopPhotoProvider(IPhotoShareService photoShareService)
        {
            this.photoShareService = photoShareService;
        }

        public async Task<HttpStatusCodeResponse<string[]>> GetPhotosAsync()
        {
            var result = await photoShareService.GetPopularPhotosAsync();

            return result;
        }
    }
}
