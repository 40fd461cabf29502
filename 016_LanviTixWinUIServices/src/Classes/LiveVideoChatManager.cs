/*
 * Keeps Live Video Chat profile and chat-access results tied to the signed-in account and
 * publishes them to listeners on the UI thread. Each account gets its own session object, and a
 * new one replaces it when the settings report a different account, which starts a refetch of both
 * results. Each refresh checks that its session is still current before fetching, before
 * publishing and before returning. A result that arrives for a replaced account is therefore
 * neither raised as an event nor handed back to the caller.
 */
using System.ComponentModel;
using Acme.Core;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.LiveVideoChat;
using LanviTix.WinUI.Core.MSAuth;
using Windows.Foundation;

namespace LanviTix.WinUI.Services.Classes;

/// <summary>
/// This is the LiveVideoChat manager Service.
/// </summary>
public class LiveVideoChatManager : ILiveVideoChatManager
{
    /// <summary>
    /// Holds one account's fetched results and failure flags. Because a new instance is made per
    /// account, a late fetch for an old account writes only into an object that is no longer
    /// referenced.
    /// </summary>
    private sealed class ChatSession(UserAcmeMsalInfo account)
    {
        public UserAcmeMsalInfo Account { get; } = account;
        public HttpStatusCodeResponse<LVCProfileResponse>? Profile { get; set; }
        public HttpStatusCodeResponse<LVCChatAccess>? Access { get; set; }
        public bool ProfileFailed { get; set; }
        public bool AccessFailed { get; set; }
    }
    private readonly ILiveVideoChatService liveVideoChatService;
    private readonly IClientSettings clientSettings;
    private readonly ILanviTixLogger? logger;
    private readonly IWinUISyncProvider winUISyncProvider;
    /// <summary>
    /// Replaced by the settings handler while async refreshes read it. Readers copy it to a local
    /// once so that the check and the read see the same session.
    /// </summary>
    private volatile ChatSession currentSession;

    /// <inheritdoc/>
    public event TypedEventHandler<ILiveVideoChatManager, HttpStatusCodeResponse<LVCProfileResponse>?>? LVCProfileResponseEvent;
    /// <inheritdoc/>
    public event TypedEventHandler<ILiveVideoChatManager, HttpStatusCodeResponse<LVCChatAccess>?>? LVCChatAccessResponseEvent;

    /// <summary>
    /// The constructor for the <see cref="LiveVideoChatManager"/> object.
    /// </summary>
    /// <param name="liveVideoChatService">The <see cref="ILiveVideoChatService"/> instance to use..</param>
    /// <param name="clientSettings">The <see cref="IClientSettings"/> instance to use.</param>
    /// <param name="tectonicSettings">The <see cref="ITectonicSettings"/> instance to use.</param>
    /// <param name="logger">The <see cref="ILanviTixLogger"/> instance to use. 
    /// Can be <see langword="null"/>.</param>
    /// <param name="winUISyncProvider">The <see cref="IWinUISyncProvider"/> instance used to publish
    /// the refreshed data on the UI thread.</param>
    public LiveVideoChatManager(ILiveVideoChatService liveVideoChatService, IClientSettings clientSettings, ITectonicSettings tectonicSettings,
        ILanviTixLogger? logger, IWinUISyncProvider winUISyncProvider)
    {
        this.liveVideoChatService = liveVideoChatService;
        this.clientSettings = clientSettings;
        this.logger = logger;
        this.winUISyncProvider = winUISyncProvider;
        // The first session uses the account present at construction. Nothing is fetched until
        // StartAsync or a refresh method is called.
        currentSession = new ChatSession(clientSettings.UserAcmeMsalInfo);
        clientSettings.PropertyChanged += ClientSettings_PropertyChanged;
    }
    /// <summary>
    /// Starts the refresh process if LiveVideoChat is activated.
    /// </summary>
    /// <returns>A task that completes when the profile has been refreshed.</returns>
    public async Task StartAsync()
    {
        // Only the profile is fetched here. Chat access is fetched by RefreshAllAsync or
        // RefreshChatAccessAsync.
        if (clientSettings.IsLiveVideoChatActivated)
        {
            await RefreshProfileAsync();
        }
    }
    void ClientSettings_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName != nameof(IClientSettings.UserAcmeMsalInfo))
        {
            return;
        }
        var account = clientSettings.UserAcmeMsalInfo;
        // A notification for the same account keeps the existing session and its cached results,
        // so nothing is refetched.
        if (currentSession.Account.HasSameAccountAs(account))
        {
            return;
        }
        var session = new ChatSession(account);
        currentSession = session;
        // Fire-and-forget: a throwing fetch must not crash the UI thread. RefreshAsync already
        // catches and logs exceptions internally, so no observation is lost by returning early.
        _ = RefreshAllAsync(session);
    }

    /// <summary>
    /// Both tests must pass. The account comparison also rejects a session that is still referenced
    /// but whose account no longer matches the settings.
    /// </summary>
    private bool IsCurrentSession(ChatSession session)
    {
        return ReferenceEquals(session, currentSession)
            && session.Account.HasSameAccountAs(clientSettings.UserAcmeMsalInfo);
    }
    /// <inheritdoc/>
    public Task RefreshAllAsync()
    {
        return RefreshAllAsync(currentSession);
    }

    /// <summary>
    /// The profile is refreshed before chat access, one after the other. If the account changes
    /// between the two, the access step sees a stale session and returns null without fetching.
    /// </summary>
    private async Task RefreshAllAsync(ChatSession session)
    {
        await RefreshProfileAsync(session);
        await RefreshChatAccessAsync(session);
    }
    /// <inheritdoc/>
    public Task RefreshProfileAsync()
    {
        return RefreshProfileAsync(currentSession);
    }

    private Task RefreshProfileAsync(ChatSession session)
    {
        return RefreshAsync(
            session,
            () => liveVideoChatService.GetProfileAsync(true),
            (response, failed) =>
            {
                session.Profile = response;
                session.ProfileFailed = failed;
                LVCProfileResponseEvent?.Invoke(this, response);
            });
    }
    /// <inheritdoc/>
    public Task<HttpStatusCodeResponse<LVCChatAccess>?> RefreshChatAccessAsync()
    {
        return RefreshChatAccessAsync(currentSession);
    }

    private Task<HttpStatusCodeResponse<LVCChatAccess>?> RefreshChatAccessAsync(ChatSession session)
    {
        return RefreshAsync(
            session,
            liveVideoChatService.GetChatAccessAsync,
            (response, failed) =>
            {
                session.Access = response;
                session.AccessFailed = failed;
                LVCChatAccessResponseEvent?.Invoke(this, response);
            });
    }

    /// <summary>
    /// The try/catch around the fetch turns an exception into failed = true with a null response,
    /// and that result is still published. An invalid account skips the fetch and publishes (null,
    /// false), which clears the cached value and raises the event with null. The outer catch covers
    /// failures in the UI-thread enqueue or the publish step and returns null.
    /// </summary>
    private async Task<HttpStatusCodeResponse<T>?> RefreshAsync<T>(
        ChatSession session,
        Func<Task<HttpStatusCodeResponse<T>>> fetch,
        Action<HttpStatusCodeResponse<T>?, bool> publish)
    {
        try
        {
            if (!IsCurrentSession(session))
            {
                return null;
            }
            HttpStatusCodeResponse<T>? response = null;
            var failed = false;
            if (session.Account.IsValid)
            {
                try
                {
                    response = await fetch.Invoke();
                }
                catch (Exception e)
                {
                    failed = true;
                    logger?.LogException(e);
                }
            }
            // The session fields are written and the event is raised on the UI thread. Currency is
            // checked again there, because the account may have switched while the fetch was
            // awaited.
            await winUISyncProvider.EnqueueAsync(() =>
            {
                if (IsCurrentSession(session))
                {
                    publish(response, failed);
                }
            });
            // For example, if the user signs in as another account while the fetch is pending, the
            // caller gets null even though a response arrived.
            return IsCurrentSession(session) ? response : null;
        }
        catch (Exception e)
        {
            logger?.LogException(e);
            return null;
        }
    }
    /// <inheritdoc/>
    public HttpStatusCodeResponse<LVCProfileResponse>? LVCProfileResponse
    {
        get
        {
            // Reading the volatile field once keeps the check and the Profile read on the same
            // session.
            var session = currentSession;
            return IsCurrentSession(session) ? session.Profile : null;
        }
    }
    /// <inheritdoc/>
    public HttpStatusCodeResponse<LVCChatAccess>? LVCChatAccessResponse
    {
        get
        {
            var session = currentSession;
            return IsCurrentSession(session) ? session.Access : null;
        }
    }
    /// <inheritdoc/>
    public bool IsUserLoggedInAndProvisioned
    {
        get
        {
            var userAcmeMsalInfo = clientSettings.UserAcmeMsalInfo;
            // Returns true only for a valid account whose current profile response has a success
            // status and an enabled model. A null response or a null Model yields false.
            if (userAcmeMsalInfo.IsValid)
            {
                var lvcProfileResponse = LVCProfileResponse;
                if (lvcProfileResponse is not null && lvcProfileResponse.HttpStatusCode.IsSuccessCode()) 
                {
                    return lvcProfileResponse.Model?.IsEnabled ?? false;
                }
            }
            return false;
        }
    }
    /// <inheritdoc/>
    public bool GetProfileFailedWithException
    {
        get
        {
            // Reads the flag straight from the current session, without the account-match check
            // used by the response getters.
            return currentSession.ProfileFailed;
        }
    }
    /// <inheritdoc/>
    public bool GetChatAccessFailedWithException
    {
        get
        {
            return currentSession.AccessFailed;
        }
    }
}
