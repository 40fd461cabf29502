/*
 * Runs the first step of live video chat provisioning. On load it takes the profile and chat
 * access from the manager's cached responses, and calls the service only when a cached one is
 * missing. It then chooses one outcome: the user is muted, already has write access, or must
 * attest age and accept terms. If neither attestation nor terms is needed, it goes straight to
 * step 2 with only the social handle. Otherwise the user confirms consent, and Continue passes a
 * request with just the missing pieces to step 2.
 */
using ReactiveUI;
using Acme.Core;
using LanviTix.WinUI.Core.StaticHelpers;
using CommunityToolkit.Mvvm.Input;
using LanviTix.Languages;
using LanviTix.WinUI.Core.Enums;
using LanviTix.WinUI.Core.Enums.PhotoShare;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models.LiveVideoChat;
using LanviTix.WinUI.Core.Models.PhotoShare;
using LanviTix.WinUI.Presentation.Controls.Video;
namespace LanviTix.WinUI.Presentation.ViewModels.Video.PlayerChatContainer.Pages;

public partial class LiveVideoChatProvisionRegStep1PageVM : LiveVideoChatProvisionBasePageVM
{
	private readonly ILiveVideoChatService liveVideoChatService;
	private readonly ILiveVideoChatManager liveVideoChatManager;

	private LVCProfileResponse profile;
	private LVCChatAccess chatAccess;
	private bool needsAgeAttestation;
	private bool needsTerms;

	public ILanviTixLogger Logger { get; }

	public LiveVideoChatProvisionRegStep1PageVM(ILanviTixLogger logger, IWinUISyncProvider winUISyncProvider, IClientSettings clientSettings, IFrameContainer frameContainer,
		ILiveVideoChatService liveVideoChatService, ILiveVideoChatManager liveVideoChatManager) : base(logger, clientSettings, frameContainer, winUISyncProvider)
	{
		Logger = logger;
		this.liveVideoChatService = liveVideoChatService;
		this.liveVideoChatManager = liveVideoChatManager;
	}

	public override string Title => Localized.Presentation.Photoshareregstep2page.TermsOfServiceTextBlockText;

	public override async Task OnBladePageLoadedAsync()
	{
		await base.OnBladePageLoadedAsync();

		try
		{
			// Use profile from manager if available, otherwise fetch
			profile = liveVideoChatManager.LVCProfileResponse?.Model;
			profile ??= (await liveVideoChatService.GetProfileAsync(true)).Model;

			// Get chat access
			chatAccess = liveVideoChatManager.LVCChatAccessResponse?.Model;
			chatAccess ??= (await liveVideoChatService.GetChatAccessAsync()).Model;

			if (profile.IsMuted)
			{
				StatusMessage = Localized.Chat.Provision.CannotPostError;
			}
			else if (chatAccess?.Scope.Contains(LVCChatAccessScope.ChatWrite) == true)
			{
				// Already has full access, just refresh
				await liveVideoChatManager.RefreshAllAsync();
			}
			else
			{
				// Check if needs age attestation or terms
				needsAgeAttestation = profile.AgeAttestation == null ? true : profile.AgeAttestation.Status == AgeAttestStatus.not_provided || profile.Details?.Any(detail => detail.Name == "age_attestation" && !detail.IsValid) == true;
				// Terms are needed when no agreement time exists or a Details entry named
				// tou_agreed_at is invalid. Age attestation follows the same pattern and also
				// counts a not_provided status as missing.
				needsTerms = profile.TouAgreedAt == null ? true : profile.Details?.Any(detail => detail.Name == "tou_agreed_at" && !detail.IsValid) == true;

				if (!needsAgeAttestation && !needsTerms)
				{
					// Nothing to do, continue immediately
					FrameContainer.Navigate<LiveVideoChatProvisionRegStep2Page>(new LVCProvisionPostRequestV3 { SocialHandle = profile.SocialHandle });
					return;
				}

				// Consent is reset on each load, and CanContinue is raised explicitly because the
				// setter notifies only on an actual change.
				ConsentConfirmed = false;
				this.RaisePropertyChanged(nameof(CanContinue));
			}
		}
		catch (Exception ex)
		{
			Logger.LogException(ex);
			// Any status message keeps CanContinue false, so a failed load blocks the command.
			StatusMessage = Localized.Chat.Provision.ProfileLoadFailedError;
		}
	}

	public bool ConsentConfirmed
	{
		get => field;
		set => this.RaiseAndSetIfChangedAlso(ref field, value, [nameof(CanContinue)]);
	}

	public string StatusMessage
	{
		get => field;
		set => this.RaiseAndSetIfChangedAlso(ref field, value, [nameof(CanContinue)]);
	}

	/// <summary>
	/// A null profile makes the IsMuted comparison false, which blocks continuing.
	/// </summary>
	public bool CanContinue => chatAccess is not null && profile?.IsMuted == false && ConsentConfirmed && string.IsNullOrEmpty(StatusMessage);

	[RelayCommand]
	public void Continue()
	{
		if (!CanContinue)
		{
			return;
		}

		// Only parts flagged on load are included, each stamped with the current UTC time. Step 2
		// receives the request; nothing is posted here.
		var request = new LVCProvisionPostRequestV3
		{
			SocialHandle = profile.SocialHandle,
			AgeAttestation = needsAgeAttestation ? new AgeAttestationRequestV3
			{
				Attestation = AgeAttestStatus.over_18,
				AttestedAt = DateTimeOffset.UtcNow
			} : null,
			TouAgreedAt = needsTerms ? DateTimeOffset.UtcNow : null
		};

		FrameContainer.Navigate<LiveVideoChatProvisionRegStep2Page>(request);
	}
}
