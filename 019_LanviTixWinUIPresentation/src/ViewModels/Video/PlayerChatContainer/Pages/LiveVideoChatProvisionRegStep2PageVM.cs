/*
 * Drives the handle-choosing step of live video chat provisioning: it takes a provision request
 * from the navigation parameter, lets the user edit a social handle and checks its format, then
 * submits the request. On success it may send stored confirmations to the profile, refreshes the
 * sign-in token and reloads the chat manager's state. Each failure ends in a localized
 * ErrorMessage. A handle the server refuses is remembered so the validation message can flag it,
 * and server suggestions are published with an event. The parameter must be set before
 * RegisterAsync can do anything, because CanRegister requires provisionRequest.
 */
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Enums;
using LanviTix.WinUI.Core.Enums.PhotoShare;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.LiveVideoChat;
using LanviTix.WinUI.Core.Models.PhotoShare;
using LanviTix.WinUI.Core.StaticHelpers;
using CommunityToolkit.Mvvm.Input;
using ReactiveUI;
using ReactiveUI;
using Acme.Core;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace LanviTix.WinUI.Presentation.ViewModels.Video.PlayerChatContainer.Pages;

public partial class LiveVideoChatProvisionRegStep2PageVM : LiveVideoChatProvisionBasePageVM
{
    private readonly global::LanviTix.WinUI.Core.Interfaces.Services.ILiveVideoChatService liveVideoChatService;
    private readonly global::LanviTix.WinUI.Core.Interfaces.Services.ILiveVideoChatManager liveVideoChatManager;
    /// <summary>
    /// Comes from the navigation parameter and is null when the parameter is not this request type,
    /// which keeps CanRegister false; RegisterAsync writes the trimmed handle into it before
    /// posting.
    /// </summary>
    private LVCProvisionPostRequestV3? provisionRequest;
    /// <summary>
    /// True when the incoming request already carried a non-blank handle; format validation and
    /// handle suggestions are then skipped.
    /// </summary>
    private bool isExistingHandle;
    private bool isBusy;
    private string socialHandle = string.Empty;
    private string? errorMessage;
    private IReadOnlyList<string> suggestedHandles = [];
    /// <summary>
    /// Trimmed handle the server last refused; SocialHandleErrorMessage reports it until a new
    /// parameter or a new attempt clears it.
    /// </summary>
    private string? rejectedSocialHandle;

    public LiveVideoChatProvisionRegStep2PageVM(ILanviTixLogger logger,
        IClientSettings clientSettings,
        IFrameContainer frameContainer,
        IWinUISyncProvider winUISyncProvider,
        ILiveVideoChatService liveVideoChatService,
        ILiveVideoChatManager liveVideoChatManager,
        IIdentityServices identityServices)
        : base(logger, clientSettings, frameContainer, winUISyncProvider)
    {
        Logger = logger;
        this.liveVideoChatService = liveVideoChatService;
        this.liveVideoChatManager = liveVideoChatManager;
        MSAuthService = identityServices.MSAuthService;
        // Every parameter change re-reads the request and clears any earlier rejection and
        // suggestions.
        ParameterChanged += (_, _) => InitializeFromParameter();
    }

    public override string Title => Languages.Localized.Chat.Provision.ChooseHandleTitle;

    public ILanviTixLogger Logger { get; }
    public IMSAuthService MSAuthService { get; }

    private void InitializeFromParameter()
    {
        provisionRequest = Parameter as LVCProvisionPostRequestV3;
        IsExistingHandle = !string.IsNullOrWhiteSpace(provisionRequest?.SocialHandle);
        RejectedSocialHandle = null;
        SuggestedHandles = [];
        SocialHandle = provisionRequest?.SocialHandle ?? string.Empty;
        // provisionRequest is a plain field with no change notification, so CanRegister is raised
        // by hand after it changes.
        this.RaisePropertyChanged(nameof(CanRegister));
    }

    public string SocialHandle
    {
        get => socialHandle;
        // Handle edits also re-raise CanRegister and SocialHandleErrorMessage so the register
        // button and the validation text follow typing.
        set => this.RaiseAndSetIfChangedAlso(ref socialHandle, value, [nameof(CanRegister), nameof(SocialHandleErrorMessage)]);
    }

    public bool IsExistingHandle
    {
        get => isExistingHandle;
        set => this.RaiseAndSetIfChangedAlso(ref isExistingHandle, value, [nameof(CanRegister), nameof(SocialHandleErrorMessage)]);
    }

    public bool IsBusy
    {
        get => isBusy;
        set => this.RaiseAndSetIfChangedAlso(ref isBusy, value, [nameof(CanRegister)]);
    }

    public string? ErrorMessage
    {
        get => errorMessage;
        set => this.RaiseAndSetIfChanged(ref errorMessage, value);
    }

    public IReadOnlyList<string> SuggestedHandles
    {
        get => suggestedHandles;
        private set => this.RaiseAndSetIfChangedAlso(ref suggestedHandles, value, [nameof(HasSuggestedHandles)]);
    }

    public bool HasSuggestedHandles => SuggestedHandles.Count > 0;

    public event EventHandler? SuggestedHandlesReceived;

    private string? RejectedSocialHandle
    {
        get => rejectedSocialHandle;
        set => this.RaiseAndSetIfChangedAlso(ref rejectedSocialHandle, value, [nameof(SocialHandleErrorMessage)]);
    }

    public string? SocialHandleErrorMessage
    {
        get
        {
            var trimmedHandle = SocialHandle.Trim();
            // The rejection check runs first and compares exactly: after "abc" is rejected, typing
            // " abc " trims to a match and shows the rejected message, but "ABC" does not.
            if (string.Equals(trimmedHandle, RejectedSocialHandle, StringComparison.Ordinal))
                return Languages.Localized.Chat.Provision.HandleRejectedError;
            // Uses the raw length, so whitespace-only text trims to "" and fails the regex, which
            // shows the format hint, while empty text shows nothing.
            if (!IsExistingHandle && SocialHandle.Length > 0 && !IsValidHandleFormat(trimmedHandle))
                return Languages.Localized.Chat.Provision.HandlePlaceholder;

            return null;
        }
    }

    /// <summary>
    /// Allows 3 to 20 ASCII letters, digits or underscores: "ab" fails, "a_b" passes, and any
    /// accented letter or space fails.
    /// </summary>
    private static bool IsValidHandleFormat(string handle)
        => Regex.IsMatch(handle, "^[A-Za-z0-9_]{3,20}$");

    public bool CanRegister
        => provisionRequest is not null && !IsBusy && (IsExistingHandle || IsValidHandleFormat(SocialHandle.Trim()));

    [RelayCommand]
    public async Task RegisterAsync()
    {
        // Checks CanRegister again so a command call made while busy or without a request returns
        // without doing anything.
        if (!CanRegister || provisionRequest is null) return;

        IsBusy = true;
        ErrorMessage = null;
        RejectedSocialHandle = null;
        SuggestedHandles = [];
        // Captured before any await so later code can tell whether the user edited the handle
        // while the request was in flight.
        var requestedHandle = SocialHandle.Trim();

        try
        {
            // Uses the manager's cached profile if there is one, otherwise fetches it; it is read
            // before provisioning so the confirmation step reflects the earlier profile state.
            var profile = liveVideoChatManager.LVCProfileResponse?.Model
                          ?? (await liveVideoChatService.GetProfileAsync()).Model;
            provisionRequest.SocialHandle = requestedHandle;
            var provisionResponse = await liveVideoChatService.PostProvisionV3Async(provisionRequest);
            // A 422 with a social_handle error means the handle was refused; a 422 without one is
            // reported as a consent problem instead.
            if (provisionResponse.HttpStatusCode == HttpStatusCode.UnprocessableEntity)
            {
                var handleError = provisionResponse.Model?.Errors?.FirstOrDefault(error => error.Name == "social_handle");
                if (handleError is null)
                {
                    ErrorMessage = Languages.Localized.Chat.Provision.CheckConsentError;
                    return;
                }

                RejectedSocialHandle = requestedHandle;
                // Suggestions are kept only for a new handle whose text still equals what was
                // sent; they are filtered to the valid format and deduplicated, and the event
                // fires only when some remain.
                if (!IsExistingHandle && string.Equals(SocialHandle.Trim(), requestedHandle, StringComparison.Ordinal))
                {
                    SuggestedHandles = handleError.Suggestions?.Where(IsValidHandleFormat).Distinct().ToArray() ?? [];
                    if (HasSuggestedHandles)
                        SuggestedHandlesReceived?.Invoke(this, EventArgs.Empty);
                }
                return;
            }
            // Success needs both HTTP 200 and a provisioning status of "Complete" in any letter
            // case; anything else gives the generic failure.
            if (provisionResponse.HttpStatusCode != HttpStatusCode.OK ||
                !string.Equals(provisionResponse.Model?.ProvisioningStatus, "Complete", StringComparison.OrdinalIgnoreCase))
            {
                ErrorMessage = Languages.Localized.Chat.Provision.RegistrationFailedError;
                return;
            }

            // A field is copied from the request only if the earlier profile already had it, that
            // is an age attestation whose status is not not_provided, or a non-null TouAgreedAt;
            // otherwise it is null.
            var confirmationRequest = new LVCPartialUpdateRequestV3
            {
                AgeAttestation = profile?.AgeAttestation is not null && profile.AgeAttestation.Status != AgeAttestStatus.not_provided
                    ? provisionRequest.AgeAttestation
                    : null,
                TouAgreedAt = profile?.TouAgreedAt is not null ? provisionRequest.TouAgreedAt : null
            };

            // The profile update is skipped when both fields are null, so it only runs when there
            // is something to confirm.
            if (confirmationRequest.AgeAttestation is not null || confirmationRequest.TouAgreedAt is not null)
            {
                var confirmationResponse = await liveVideoChatService.UpdateProfileAsync(confirmationRequest);
                if (confirmationResponse.HttpStatusCode != HttpStatusCode.OK)
                {
                    ErrorMessage = Languages.Localized.Chat.Provision.ConfirmationsUpdateFailedError;
                    return;
                }
            }

            // The token is refreshed after provisioning, and a false result stops before the
            // manager is reloaded.
            if (!await liveVideoChatService.RefreshOAuthTokenAsync())
            {
                ErrorMessage = Languages.Localized.Chat.Provision.SignInRefreshFailedError;
                return;
            }

            // Reloads the manager's profile and access data; only the resulting logged-in and
            // provisioned flag decides whether an error is shown.
            await liveVideoChatManager.RefreshAllAsync();
            if (!liveVideoChatManager.IsUserLoggedInAndProvisioned)
            {
                var profileResponse = liveVideoChatManager.LVCProfileResponse;
                var provisionedProfile = profileResponse?.Model;
                var provisionAccessResponse = liveVideoChatManager.LVCChatAccessResponse;
                var chatAccess = provisionAccessResponse?.Model;
                var provisionCanWrite = chatAccess?.Scope.Contains(LVCChatAccessScope.ChatWrite);
                Logger.Log($"Chat provision completed but publishing is unavailable. ProvisionCanWrite={chatAccess?.Scope.Contains(LVCChatAccessScope.ChatWrite)}, ProfileStatus={liveVideoChatManager.LVCProfileResponse?.HttpStatusCode}, ProfileReadFailed={liveVideoChatManager.GetProfileFailedWithException}, ProfileEnabled={provisionedProfile?.IsEnabled}, ProfileMuted={provisionedProfile?.IsMuted}, ProfileCanWrite={liveVideoChatManager.LVCChatAccessResponse?.Model?.Scope.Contains(LVCChatAccessScope.ChatWrite)}", LogLevel.Trace);
                // The first matching cause wins: a failed profile read or missing profile, then
                // muted, then disabled, then no ChatWrite scope, otherwise a sign-in refresh is
                // asked for.
                ErrorMessage = liveVideoChatManager.GetProfileFailedWithException || provisionedProfile is null
                    ? Languages.Localized.Chat.Provision.ProfileReloadFailedError
                    : provisionedProfile.IsMuted
                    ? Languages.Localized.Chat.Provision.CannotPostError
                    : !provisionedProfile.IsEnabled
                    ? Languages.Localized.Chat.Provision.RequirementsNotMetError
                    : provisionCanWrite != true
                    ? Languages.Localized.Chat.Provision.PublishingUnavailableError
                    : Languages.Localized.Chat.Provision.SignInRefreshRequiredError;
            }
        }
        catch (Exception ex)
        {
            // Any exception is logged and gets the generic failure text; the finally block clears
            // IsBusy on every path, including the early returns.
            Logger.LogException(ex);
            ErrorMessage = Languages.Localized.Chat.Provision.RegistrationFailedError;
        }
        finally
        {
            IsBusy = false;
        }
    }
}
