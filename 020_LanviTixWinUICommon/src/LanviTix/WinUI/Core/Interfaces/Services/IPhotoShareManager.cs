using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.PhotoShare;
using System.Threading.Tasks;
using Windows.Foundation;

namespace LanviTix.WinUI.Core.Interfaces.Services;

/// <summary>
/// IoT device e mwaıp gibi şeylerin tumunda gecerli
/// photo share enable mi, acctivate edilmis mi gibisinden ihtiyac ol
/// </summary>
public interface IPhotoShareManager
{
    Task<bool> IsUserPhotoShareRegisteredAndEnabledAsync();
    Task<bool> DeactivateAccountAsync();
    /// <summary>
    /// Set from outside; null until a profile has been fetched.
    /// </summary>
    HttpStatusCodeResponse<PhotoShareProfileResponse>? PhotoShareProfileResponse { get; set; }
    
    event TypedEventHandler<IPhotoShareManager, bool>? DeactivateAccountAsyncEvent;
    HttpStatusCodeResponse<PhotoShareProfileResponseV3>? PhotoShareProfileResponseV3 { get; set; }
    event TypedEventHandler<IPhotoShareManager, HttpStatusCodeResponse<PhotoShareProfileResponseV3>>?
        PhotoShareProfileResponseEventV3;
}
