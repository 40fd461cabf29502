/*
 * Declares the live video chat calls: profile fetch and partial update, provisioning, a static
 * view snapshot for a room by media type and id, chat access, and an OAuth token refresh that
 * reports success as a bool.
 */
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.LiveVideoChat;

namespace LanviTix.WinUI.Core.Interfaces.Services;

public interface ILiveVideoChatService
{
    Task<HttpStatusCodeResponse<LVCProfileResponse>> GetProfileAsync(bool verbose = true);

    /// <summary>
    /// Update and provisioning wrap a nullable payload type, unlike the profile and chat-access
    /// fetches.
    /// </summary>
    Task<HttpStatusCodeResponse<LVCProfileResponse?>> UpdateProfileAsync(
        LVCPartialUpdateRequestV3 partialUpdateRequestV3, bool verbose = true);

    Task<HttpStatusCodeResponse<LVCStaticViewSnapshot>> GetStaticViewSnapshotAsync(
        string roomMediaType, string roomId);

    Task<HttpStatusCodeResponse<LVCProvisionResponse?>> PostProvisionV3Async(
        LVCProvisionPostRequestV3 provisionRequest, bool verbose = true);

    Task<bool> RefreshOAuthTokenAsync();

    Task<HttpStatusCodeResponse<LVCChatAccess>> GetChatAccessAsync();
}
