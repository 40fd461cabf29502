using ReactiveUI;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.Languages;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.LiveVideoChat;
using CommunityToolkit.Mvvm.Input;
using LanviTix.WinUI.Core.Enums.PhotoShare;
using LanviTix.WinUI.Core.Models.PhotoShare;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;

public partial class LiveVideoChatServiceTesterPageVM : BladePageVM
{

	/// <summary>
	/// Tester page that sends requests to the live video chat service and exposes the profile
	/// response for display.
	/// </summary>
	public LiveVideoChatServiceTesterPageVM(IFrameContainer frameContainer, ILiveVideoChatService liveVideoChatService) : base(frameContainer)
	{
		LiveVideoChatService = liveVideoChatService;
	}

	public override string Title
	{
		get
		{
			// This title comes from generated localized resources rather than the string resource
			// obtainer the other layer pages use.
			return Localized.Chat.Provision.TesterTitle;
		}
	}

	/// <summary>
	/// Raises its change, so a completed fetch updates the bound view.
	/// </summary>
	public HttpStatusCodeResponse<LVCProfileResponse> GetProfileResult { get => field; set => this.RaiseAndSetIfChanged(ref field, value); }

	public ILiveVideoChatService LiveVideoChatService { get; }

	[RelayCommand]
	public async Task GetProfileAsync()
	{
		// Passing true here, and in the other calls, selects an option of the service that this
		// page always sets the same way.
		GetProfileResult = await LiveVideoChatService.GetProfileAsync(true);
	}

	[RelayCommand]
	public async Task UpdateProfileAsync()
	{
		// The partial update sends only age attestation and terms-of-use agreement time. Its
		// values are fixed sample data.
		var requestModel = new LVCPartialUpdateRequestV3()
		{
			AgeAttestation = new AgeAttestationRequestV3()
			{
				Attestation = AgeAttestStatus.over_18,
				AttestedAt = DateTime.Now,
				DateOfBirth = null // Assuming no date of birth is provided in this example
			},
			TouAgreedAt = DateTimeOffset.UtcNow
		};

		var result = await LiveVideoChatService.UpdateProfileAsync(requestModel, true);
	}

	[RelayCommand]
	public async Task PostProvisionAsync()
	{
		// Example values for the request model
		var socialHandle = "MySocialHandle123"; // Example social handle
		// This self-asserted attestation carries no date of birth.
		var age = new AgeAttestationRequestV3()
		{
			Attestation = AgeAttestStatus.over_18,
			AttestedAt = DateTime.Now,
			DateOfBirth = null // Assuming no date of birth is provided in this example
		};
		var touAgreedAt = DateTimeOffset.Now;

		// A provisioning request needs a social handle, a terms-of-use agreement time and an age
		// attestation.
		var requestModel = new LVCProvisionPostRequestV3
		{
			SocialHandle = socialHandle,
			TouAgreedAt = touAgreedAt,
			AgeAttestation = age
		};

		var result = await LiveVideoChatService.PostProvisionV3Async(requestModel, true);
	}
	
	[RelayCommand]
	public async Task GetStaticViewSnapshotAsync()
	{
		// Example parameters for the snapshot request
		var role = "video"; // Example role
		var pid = "123"; // Example peer ID

		var snapshot = await LiveVideoChatService.GetStaticViewSnapshotAsync(role, pid);
	}
}
