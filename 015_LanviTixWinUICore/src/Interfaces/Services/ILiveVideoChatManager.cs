/*
 * Keeps the latest profile and chat-access responses, each nullable, and raises a typed event for
 * each. It declares start and refresh calls, and of these only RefreshChatAccessAsync also returns
 * its response. Two flags report whether the profile or the chat-access fetch failed with an
 * exception.
 */
using Windows.Foundation;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.LiveVideoChat;

namespace LanviTix.WinUI.Core.Interfaces.Services;

public interface ILiveVideoChatManager
{
    bool IsUserLoggedInAndProvisioned { get; }

    HttpStatusCodeResponse<LVCProfileResponse>? LVCProfileResponse { get; }

    HttpStatusCodeResponse<LVCChatAccess>? LVCChatAccessResponse { get; }

    event TypedEventHandler<ILiveVideoChatManager, HttpStatusCodeResponse<LVCProfileResponse>> LVCProfileResponseEvent;

    event TypedEventHandler<ILiveVideoChatManager, HttpStatusCodeResponse<LVCChatAccess>> LVCChatAccessResponseEvent;

    Task StartAsync();

    Task RefreshProfileAsync();

    Task<HttpStatusCodeResponse<LVCChatAccess>> RefreshChatAccessAsync();

    Task RefreshAllAsync();

    bool GetProfileFailedWithException { get; }

    bool GetChatAccessFailedWithException { get; }
}
