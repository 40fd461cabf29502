/*
 * View model for a live video chat panel shown next to a player. It decides which chat surface
 * appears, which credential provider and client id the chat control gets, and whether the user can
 * write, is offered a join/provision prompt, or is moderated out. Its inputs are the sign-in
 * session in ClientSettings and the profile and chat-access responses held by
 * LiveVideoChatManager. Activation seeds the credential and shows chat. The settings and manager
 * event handlers then re-derive that state and raise change notifications, so bindings re-read the
 * computed properties.
 */
#nullable disable warnings
using Acme.Core;
using CommunityToolkit.Mvvm.Input;
using LanviTix.WinUI.Core.Enums;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.LiveVideoChat;
using LanviTix.WinUI.Core.MSAuth;
using LanviTix.WinUI.Core.StaticHelpers;
using LanviTix.WinUI.Presentation.Classes;
using LanviTix.WinUI.Presentation.Controls.Video;
using LanviTix.WinUI.Presentation.ViewModels.Controls;
using ReactiveUI;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using Windows.Foundation;
using WinRT;
using LanviTix.Chat.WinUI.Services;

namespace LanviTix.WinUI.Presentation.ViewModels.Video
{
    [WinRTRuntimeClassNameAttribute ( "Microsoft.UI.Xaml.Data.INotifyPropertyChanged" )]
    public partial class PlayerChatContainerVM : LanviTixViewModel
    {
        /// <summary>
        /// RequestStop raises this with empty arguments; listeners get no data beyond the sender.
        /// </summary>
        public event EventHandler StopRequested;

        public void RequestStop()
        {
            StopRequested?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// Runs the base activation first, then derives credential and client id from whatever
        /// profile response is already cached, then shows the chat panels; any exception is logged
        /// and swallowed.
        /// </summary>
        public override void HandleActivation(CompositeDisposable disposables)
        {
            try
            {
                base.HandleActivation(disposables);
                UpdateCredentialAndClientid(LiveVideoChatManager?.LVCProfileResponse);
                ShowLiveChat();
            }
            catch (Exception ex)
            {
                Logger?.LogException(ex);
            }
        }
        /// <summary>
        /// Inverse of LiveVideoChatVisibility: the button shows until chat itself is shown, and it
        /// gets its change notification through that property's setter.
        /// </summary>
        public Visibility ShowLiveChatButtonVisibility
        {
            get { return this.LiveVideoChatVisibility == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible; }
        }
        Visibility _LiveVideoChatVisibility = Visibility.Collapsed;
        public Visibility LiveVideoChatVisibility
        {
            get => _LiveVideoChatVisibility;
            set
            {
                // The extra names passed are the two properties computed from this field, so their
                // bindings refresh whenever it changes.
                this.RaiseAndSetIfChangedAlso(ref _LiveVideoChatVisibility, value, [nameof(ShowLiveChatButtonVisibility), nameof(IsChatCreated)]);
            }
        }

        /// <summary>
        /// ShowLiveChat makes exactly one of this and LiveVideoChatNotAblyVisibility visible,
        /// choosing this one when the session is valid.
        /// </summary>
        Visibility _LiveVideoChatAblyVisibility = Visibility.Collapsed;
        public Visibility LiveVideoChatAblyVisibility
        {
            get => _LiveVideoChatAblyVisibility;
            set
            {
                this.RaiseAndSetIfChanged(ref _LiveVideoChatAblyVisibility, value);
            }
        }

        /// <summary>
        /// Visible instead of LiveVideoChatAblyVisibility when there is no valid session, including
        /// when settings or session are null.
        /// </summary>
        Visibility _LiveVideoChatNotAblyVisibility = Visibility.Collapsed;
        public Visibility LiveVideoChatNotAblyVisibility
        {
            get => _LiveVideoChatNotAblyVisibility;
            set
            {
                this.RaiseAndSetIfChanged(ref _LiveVideoChatNotAblyVisibility, value);
            }
        }

        /// <summary>
        /// Opened only by TryToShowLiveVideoChatProvision while ShowJoinPrompt holds, and collapsed
        /// by ShowLiveChat or by UpdateChatPermissions once the prompt no longer applies.
        /// </summary>
        Visibility _LiveVideoChatProvisionVisibility = Visibility.Collapsed;
        public Visibility LiveVideoChatProvisionVisibility
        {
            get => _LiveVideoChatProvisionVisibility;
            set
            {
                this.RaiseAndSetIfChanged(ref _LiveVideoChatProvisionVisibility, value);
            }
        }

        /// <summary>
        /// Clears the error flag and collapses all sub-panels before picking one, so repeated calls
        /// never leave two visible. It also collapses the provision panel, which is why callers
        /// that want it open call TryToShowLiveVideoChatProvision afterwards.
        /// </summary>
        private void ShowLiveChat()
        {
            IsLiveChatErrorOpen = false;
            try
            {
                this.LiveVideoChatAblyVisibility = Visibility.Collapsed;
                this.LiveVideoChatNotAblyVisibility = Visibility.Collapsed;
                this.LiveVideoChatProvisionVisibility = Visibility.Collapsed;
                // Same test as IsUserSignedIn, repeated here directly against ClientSettings.
                if (this.ClientSettings?.UserAcmeMsalInfo?.IsValid ?? false)
                    this.LiveVideoChatAblyVisibility = Visibility.Visible;
                else
                    this.LiveVideoChatNotAblyVisibility = Visibility.Visible;
                this.LiveVideoChatVisibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                // On failure every panel is hidden and the error flag is raised, so the view shows
                // an error instead of a half-set chat surface.
                this.LiveVideoChatAblyVisibility = Visibility.Collapsed;
                this.LiveVideoChatNotAblyVisibility = Visibility.Collapsed;
                this.LiveVideoChatVisibility = Visibility.Collapsed;
                this.LiveVideoChatProvisionVisibility = Visibility.Collapsed;
                Logger?.LogException(ex);
                IsLiveChatErrorOpen = true;
            }
        }

        /// <summary>
        /// Fires when a chat-access response arrives. It refreshes the permission bindings first,
        /// so ShowJoinPrompt is evaluated against the new scopes before the provision panel is
        /// reconsidered.
        /// </summary>
        private void LiveVideoChatManager_LVCChatAccessResponseEvent(ILiveVideoChatManager sender, HttpStatusCodeResponse<LVCChatAccess> args)
        {
            try
            {
                UpdateChatPermissions();
                // Resolve the provision prompt only after the fresh access response has been processed.
                if (args is not null && this.continueProvisionAfterSignIn)
                {
                    // Cleared before reopening so one sign-in resumes the prompt at most once; a
                    // null args leaves the flag set for the next response.
                    this.continueProvisionAfterSignIn = false;
                    TryToShowLiveVideoChatProvision();
                }
            }
            catch (Exception ex)
            {
                Logger?.LogException(ex);
            }
        }

        /// <summary>
        /// A new profile can change the account id, standing or mute state, so credential,
        /// permissions and the room provider binding are all recomputed.
        /// </summary>
        private void LiveVideoChatManager_LVCProfileResponseEvent(ILiveVideoChatManager sender, HttpStatusCodeResponse<LVCProfileResponse> response)
        {
            try
            {
                UpdateCredentialAndClientid(response);
                UpdateChatPermissions();
                this.RaisePropertyChanged(nameof(this.ChatRoomManagerProvider));
            }
            catch (Exception ex)
            {
                Logger?.LogException(ex);
            }
        }

        /// <summary>
        /// Null when no access response or model is cached; LiveVideoChatManager itself is used
        /// without a null check.
        /// </summary>
        private LVCChatAccess ChatAccess => LiveVideoChatManager.LVCChatAccessResponse?.Model;

        /// <summary>
        /// Null Scope yields null == true, which is false, so missing data means no write scope.
        /// </summary>
        private bool HasChatWriteScope => ChatAccess?.Scope?.Contains(LVCChatAccessScope.ChatWrite) == true;

        /// <summary>
        /// All four must hold. For example, a signed-in user with an account id who is not
        /// moderated but whose scopes lack ChatWrite gets false, so the text box is read-only and
        /// reactions are unavailable.
        /// </summary>
        private bool CanWriteChat => IsUserSignedIn &&
            !string.IsNullOrWhiteSpace(LiveVideoChatManager.LVCProfileResponse?.Model?.AccountId) &&
            !IsChatModerated &&
            this.HasChatWriteScope;

        /// <summary>
        /// Bound inversely to CanWriteChat; its notification is raised in UpdateChatPermissions.
        /// </summary>
        public bool IsMessageTextBoxReadOnly => !CanWriteChat;

        /// <summary>
        /// Whether this user can and should be offered provisioned chat access: they are signed
        /// in, not moderated out, and have no write scope yet.
        /// </summary>
        private bool IsChatProvisioningRequired => IsUserSignedIn && !IsChatModerated && !HasChatWriteScope &&
            (ChatAccess?.ScopeDenied?.TryGetValue("chat.write", out var deniedReason) ?? false) &&
            deniedReason == "incomplete_persona";

        /// <summary>
        /// The unified call to action. Shown when the user is signed out, or signed in without
        /// provisioned chat access but able to get it. One card serves both,
        /// so signed-out users are not presented with a separate text box and sign-in button.
        /// </summary>
        public bool ShowJoinPrompt => !IsUserSignedIn || IsChatProvisioningRequired;

        /// <summary>Whether the composer area is displayed. It also holds the join prompt, so it hides only when the user can neither write nor join; the text box itself hides while the join prompt shows.</summary>
        public Visibility ComposerVisibility => !CanWriteChat && !ShowJoinPrompt ? Visibility.Collapsed : Visibility.Visible;

        /// <summary>
        /// Three independent routes to true. Standing is Banned or Restricted; or Standing is null
        /// and IsMuted is true; or chat.write is denied with reason restricted or banned. Since
        /// &amp;&amp; binds tighter than ||, the last clause needs both the lookup and the reason.
        /// Example: Standing null with IsMuted true gives true, but a non-null Standing other than
        /// Banned or Restricted ignores IsMuted.
        /// </summary>
        private bool IsChatModerated
        {
            get
            {
                var profile = LiveVideoChatManager.LVCProfileResponse?.Model;
                return profile?.Standing is LVCStanding.Banned or LVCStanding.Restricted ||
                    (profile is not null && profile.Standing is null && profile.IsMuted == true) ||
                    (this.ChatAccess?.ScopeDenied?.TryGetValue("chat.write", out var deniedReason) ?? false) &&
                    deniedReason is "restricted" or "banned";
            }
        }

        /// <summary>
        /// Computed properties have no backing fields, so their notifications are raised by hand
        /// here. It only ever collapses the provision panel, for example once write access has been
        /// granted, and never opens it.
        /// </summary>
        private void UpdateChatPermissions()
        {
            this.RaisePropertyChanged(nameof(this.ShowJoinPrompt));
            this.RaisePropertyChanged(nameof(this.IsMessageTextBoxReadOnly));
            this.RaisePropertyChanged(nameof(this.ComposerVisibility));
            this.RaisePropertyChanged(nameof(this.AreReactionsAvailable));
            if (!this.ShowJoinPrompt)
                this.LiveVideoChatProvisionVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Three outcomes. Signed in with an account id: keep or create a session-bound provider
        /// and publish handle and id. Signed in without one: clear all three. Signed out: use the
        /// shared null-credential provider and a placeholder client id.
        /// </summary>
        private void UpdateCredentialAndClientid(HttpStatusCodeResponse<LVCProfileResponse> response)
        {
            if (IsUserSignedIn)
            {
                var profile = response?.Model;
                if (string.IsNullOrWhiteSpace(profile?.AccountId))
                {
                    // No durable chat identity yet: the credential arrives after the user joins.
                    this.AutocallbackCredentialProviderFunc = null;
                    this.LiveVideoChatClientId = null;
                    this.LiveVideoChatSocialHandle = null;
                    return;
                }

                // ??= keeps an existing provider across profile refreshes;
                // ClientSettings_PropertyChanged nulls it on an account change so a new one is
                // bound to the new chatSession.
                this.AutocallbackCredentialProviderFunc ??= this.GetAutocallbackCredentialProviderFunc(chatSession);
                
                this.LiveVideoChatSocialHandle = profile.SocialHandle;
                this.LiveVideoChatClientId = profile.AccountId;
            }
            else
            {
                // Always set to noChatCredential if the user is signed out
                // Prevents use of the token provider Func for logged in user
                this.AutocallbackCredentialProviderFunc = noChatCredential;
                this.LiveVideoChatSocialHandle = null;
                this.LiveVideoChatClientId = "<NOT CLIENT ID>";
            }
        }

        /// <summary>
        /// Set true only by ShowLiveChat's failure path and reset at the start of each ShowLiveChat
        /// call.
        /// </summary>
        bool _IsLiveChatErrorOpen = false;
        public bool IsLiveChatErrorOpen
        {
            get => _IsLiveChatErrorOpen;
            set
            {
                this.RaiseAndSetIfChanged(ref _IsLiveChatErrorOpen, value);
            }
        }

        public ILanviTixLogger Logger { get; }
        public IWinUISyncProvider WinUISyncProvider { get; }
        /// <summary>
        /// Mirrors LiveVideoChatVisibility and is notified through that property's setter.
        /// </summary>
        public bool IsChatCreated => this.LiveVideoChatVisibility == Visibility.Visible;

        string _ApiKey = null;
        public string ApiKey
        {
            get => _ApiKey;
            set
            {
                this.RaiseAndSetIfChanged(ref _ApiKey, value);
            }
        }


        string _LiveVideoChatClientId = null;
        public string LiveVideoChatClientId
        {
            get => _LiveVideoChatClientId;
            set
            {
                this.RaiseAndSetIfChanged(ref _LiveVideoChatClientId, value);
            }
        }

        string _LiveVideoChatSocialHandle = null;
        public string LiveVideoChatSocialHandle
        {
            get => _LiveVideoChatSocialHandle;
            set
            {
                this.RaiseAndSetIfChanged(ref _LiveVideoChatSocialHandle, value);
            }
        }
        string _LiveVideoChatCredential = null;
        public string LiveVideoChatCredential
        {
            get => _LiveVideoChatCredential;
            set
            {
                this.RaiseAndSetIfChanged(ref _LiveVideoChatCredential, value);
            }
        }
        /// <summary>
        /// Shared provider that completes immediately with a null credential, used whenever the
        /// user is signed out.
        /// </summary>
        private static readonly Func<Task<string>> noChatCredential = () => Task.FromResult<string>(null);

        Func<Task<string>> _AutocallbackCredentialProviderFunc = null;
        public Func<Task<string>> AutocallbackCredentialProviderFunc
        {
            get => _AutocallbackCredentialProviderFunc;
            set
            {
                this.RaiseAndSetIfChanged(ref _AutocallbackCredentialProviderFunc, value);
            }
        }
        /// <summary>
        /// Captures the session at creation. Each call checks that this session is still current
        /// before refreshing and again after the await. A refresh that finishes after an account
        /// switch therefore yields null rather than the previous user's credential. A non-success
        /// status or a missing model also yields null.
        /// </summary>
        private Func<Task<string>> GetAutocallbackCredentialProviderFunc(UserAcmeMsalInfo session) => async () =>
        {
            var response = this.IsCurrentChatSession(session) ? await this.LiveVideoChatManager.RefreshChatAccessAsync() : null;
            return this.IsCurrentChatSession(session) && response is not null && response.HttpStatusCode.IsSuccessCode() ?
                response.Model?.Credential : null;
        };
        /// <summary>
        /// Requires both reference equality with the tracked chatSession and the same account as
        /// the session now in settings.
        /// </summary>
        private bool IsCurrentChatSession(UserAcmeMsalInfo session) => (session == this.chatSession) && session.HasSameAccountAs(ClientSettings.UserAcmeMsalInfo);

        
        public ILiveVideoChatService LiveVideoChatService { get; }
        public ILiveVideoChatManager LiveVideoChatManager { get; }

        public IClientSettings ClientSettings { get; }
        /// <summary>
        /// Session the current credential provider belongs to; seeded in the constructor and
        /// replaced only when the account changes.
        /// </summary>
        private UserAcmeMsalInfo chatSession;
        /// <summary>
        /// Remembers that the provision panel was open when the sign-in changed, so the
        /// access-response handler can reopen it.
        /// </summary>
        private bool continueProvisionAfterSignIn;

        /// <summary>
        /// Reacts only to session changes. A new session object for the same account returns early
        /// and keeps the current identity and provider.
        /// </summary>
        private void ClientSettings_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                if (e.PropertyName == nameof(ClientSettings.UserAcmeMsalInfo))
                {
                    var session = this.ClientSettings.UserAcmeMsalInfo;
                    if (chatSession.HasSameAccountAs(session))
                        return;

                    this.chatSession = session;
                    // Read before ShowLiveChat below collapses the panel, since afterwards the
                    // visible state would be lost.
                    this.continueProvisionAfterSignIn = IsUserSignedIn && LiveVideoChatProvisionVisibility == Visibility.Visible;
                    this.AutocallbackCredentialProviderFunc = null;
                    this.LiveVideoChatClientId = null;
                    this.LiveVideoChatSocialHandle = null;
                    // IsUserSignedIn is computed, so its binding is told explicitly that the
                    // session changed.
                    this.RaisePropertyChanged(nameof(IsUserSignedIn));
                    UpdateChatPermissions();
                    this.RaisePropertyChanged(nameof(this.ChatRoomManagerProvider));
                    UpdateCredentialAndClientid(this.LiveVideoChatManager.LVCProfileResponse);
                    // Order matters: the identity is reset and rebuilt first, then ShowLiveChat
                    // collapses the provision panel, then TryToShowLiveVideoChatProvision reopens
                    // it if the join prompt still applies.
                    ShowLiveChat();
                    TryToShowLiveVideoChatProvision();
                }
            }
            catch (Exception ex)
            {
                Logger?.LogException(ex);
            }
        }
        /// <summary>
        /// False when settings or session are null, or the session is not valid.
        /// </summary>
        public bool IsUserSignedIn => this.ClientSettings?.UserAcmeMsalInfo?.IsValid ?? false;

        /// <summary>
        /// Created eagerly and reused for signed-in use.
        /// </summary>
        IChatRoomManagerProvider _ChatRoomManagerProvider = new ChatRoomManagerProvider();
        /// <summary>
        /// The source generator exposes this as a command for the message text box's tap. It opens
        /// the provision panel when the join prompt applies; errors are logged.
        /// </summary>
        [RelayCommand]
        public async Task LiveChateSendMessageTextboxTappedAsync()
        {   
            try
            {
                TryToShowLiveVideoChatProvision();
            }
            catch (Exception ex)
            {
                Logger?.LogException(ex);
            }
        }

        /// <summary>
        /// No-op when the prompt does not apply; it never collapses the panel.
        /// </summary>
        private void TryToShowLiveVideoChatProvision()
        {
            if (this.ShowJoinPrompt)
                this.LiveVideoChatProvisionVisibility = Visibility.Visible;
        }

        // reuse ChatRoomManagerProvider if signed in

        public IChatRoomManagerProvider ChatRoomManagerProvider
        {
            // Signed-in users get the reusable provider. Signed-out users get a static-room
            // provider that is built on first need, wrapped around WinUISyncProvider.Queue, and
            // kept for later sign-outs.
            get
            {
                if(this.IsUserSignedIn)
                {
                    this._ChatRoomManagerProvider ??= new ChatRoomManagerProvider();
                    return this._ChatRoomManagerProvider;
                }
                else
                {
                    if (this.chatStaticRoomManagerProvider == null)
                    {
                        var uiExecuter = new DispatcherQueueExecuter(this.WinUISyncProvider.Queue);
                        this.chatStaticRoomManagerProvider = new ChatStaticRoomManagerProvider(uiExecuter, this.LiveVideoChatService,
                            this.DeviceRegistrationService, this.Logger);
                    }
                    return this.chatStaticRoomManagerProvider;
                }

            }
        }
        ChatStaticRoomManagerProvider chatStaticRoomManagerProvider = null;

        /// <summary>
        /// Stores dependencies and records the starting session as the baseline for later account
        /// comparisons. It then subscribes to settings changes, which assumes ClientSettings
        /// implements INotifyPropertyChanged, and to both manager response events.
        /// </summary>
        public PlayerChatContainerVM(ILanviTixLogger logger, IClientSettings clientSettings, IWinUISyncProvider winUISyncProvider,
                                     ILiveVideoChatService liveVideoChatService, ILiveVideoChatManager liveVideoChatManager,
            IIdentityServices identityServices)
        {
            this.Logger = logger;
            this.ClientSettings = clientSettings;
            this.WinUISyncProvider = winUISyncProvider;
            this.LiveVideoChatService = liveVideoChatService;
            this.LiveVideoChatManager = liveVideoChatManager;
            this.chatSession = clientSettings.UserAcmeMsalInfo;

            (this.ClientSettings as INotifyPropertyChanged).PropertyChanged += this.ClientSettings_PropertyChanged;
            this.LiveVideoChatManager.LVCProfileResponseEvent += this.LiveVideoChatManager_LVCProfileResponseEvent;
            this.LiveVideoChatManager.LVCChatAccessResponseEvent += this.LiveVideoChatManager_LVCChatAccessResponseEvent;
            // Assigned after the subscriptions; the static-room provider needs it, but only when
            // ChatRoomManagerProvider is read while signed out.
            this.DeviceRegistrationService = identityServices.DeviceRegistrationService;
        }

        /// <summary>
        /// Reactions follow exactly the write rule; UpdateChatPermissions raises its notification
        /// alongside the others.
        /// </summary>
        public bool AreReactionsAvailable => this.CanWriteChat;

        public IDeviceRegistrationService DeviceRegistrationService { get; }
    }
}
