/*
 * Drives the step of photo-share registration where the user picks a social handle, then posts the
 * provisioning request and routes on the server's reply. The request object arrives as the page
 * Parameter, and the handle setter, suggestion picks and OnBladePageLoadedAsync all write into it.
 * RegisterAsync blocks overlapping runs with a flag guarded by a semaphore. It checks the age
 * attestation, the handle and the terms time, then posts through PostProvisionV3Async, which may
 * resend once without the terms time. On success it navigates; on a 422 it shows a message and any
 * valid server suggestions. When the profile already holds a handle, input is locked and
 * validation is bypassed.
 */
using Acme.Core;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using LanviTix.Languages;
using LanviTix.WinUI.Common.Enum.Helpers;
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models.PhotoShare;
using LanviTix.WinUI.Core.StaticHelpers;
using LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages;
using LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages.V3;
using ReactiveUI;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Text.RegularExpressions;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages.V3
{
	[Microsoft.UI.Xaml.Data.Bindable]
	[WinRT.GeneratedBindableCustomProperty]
	public partial class PhotoShareRegStep3V3PageVM : UploadOptionsPageVM
	{
    private static Localized.PresentationResources.Photoshareregstep3pageResources Photoshareregstep3page => Localized.Presentation.Photoshareregstep3page;
		public ILanviTixLogger Logger { get; }

		/// <summary>
		/// Set to false while a registration is running so a second click returns at once; it is
		/// only read or written while RegisterSemaphoreSlim is held.
		/// </summary>
		private bool RegisterIsEnabled = true;

		// Semaphore to ensure only one update at a time
		private SemaphoreSlim RegisterSemaphoreSlim = new(1, 1);

		public PhotoShareRegStep3V3PageVM(ILanviTixLogger logger, IFrameContainer frameContainer, IPhotoShareService photoShareService, IPhotoShareManager photoShareManager)
			: base(frameContainer, photoShareService, photoShareManager)
		{
			Logger = logger;
			FillWarningVisibility = Microsoft.UI.Xaml.Visibility.Collapsed;

			RegisterIsEnabled = true;
			IsSocialHandleInputEnabled = true;

			// Parameter is assigned after construction, so the existing-handle check runs from
			// this handler rather than from the constructor.
			PropertyChanged += PhotoShareRegStep3PageVM_PropertyChanged;

			// Default validator; InitiateSocialHandleState may replace it later once the Parameter
			// is known.
			SocialHandleRequiredFunc = SocialHandleRequiredAndRegisterButtonIsEnabledUpdate;
		}

		private void PhotoShareRegStep3PageVM_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(Parameter))
			{
				OnPhotoShareProvisionPostRequestV3Changed();
			}
		}

		private void OnPhotoShareProvisionPostRequestV3Changed()
		{
			InitiateSocialHandleState();
		}

		public override string Title => Photoshareregstep3page.Title;

		/// <summary>
		/// Runs on each Parameter change, and it only changes anything when the loaded profile
		/// already carries a handle.
		/// </summary>
		public void InitiateSocialHandleState()
		{
			if (PhotoShareManager.PhotoShareProfileResponseV3?.Model?.SocialHandle != null)
			{
				PhotoShareProvisionPostRequestV3.SocialHandle = PhotoShareManager.PhotoShareProfileResponseV3.Model.SocialHandle;
				IsSocialHandleInputEnabled = false;
				RegisterButtonIsEnabled = true; // Enable the button when we have a valid handle
				SocialHandleRequiredFunc = _ => (true, null); // Bypass validation for existing SP handle
			}
		}

		private string? socialHandle;
		public string? SocialHandle
		{
			get => socialHandle;
			set
			{
				// Equal values return early, so reloading the same handle does not write to the
				// request again.
				if (socialHandle == value)
					return;
				this.RaisePropertyChanging();
				socialHandle = value;
				OnSocialHandleChanged(value);
				this.RaisePropertyChanged();
			}
		}

		private void OnSocialHandleChanged(string? value)
		{
			PhotoShareProvisionPostRequestV3.SocialHandle = value;
		}

		private bool isSocialHandleInputEnabled;

		public bool IsSocialHandleInputEnabled
		{
			get => isSocialHandleInputEnabled;
			set => this.RaiseAndSetIfChanged(ref isSocialHandleInputEnabled, value);
		}

		[RelayCommand]
		public async Task RegisterAsync()
		{
			try
			{
				// The semaphore only protects the flag check and set. It is released before any
				// await on the network, so the post itself runs outside the lock.
				await RegisterSemaphoreSlim.WaitAsync();
				if (RegisterIsEnabled == false)
				{
					RegisterSemaphoreSlim.Release();
					return;
				}
				RegisterIsEnabled = false;
				RegisterSemaphoreSlim.Release();

				// Suggestions from an earlier failed attempt are hidden before each new try.
				SocialHandleSuggestionsVisibility = Microsoft.UI.Xaml.Visibility.Collapsed;

				// All three fields are needed: age must be attested as over 18 with a time, a
				// handle must be present, and the terms time must be set. Otherwise the fill
				// warning shows and nothing is posted.
				if (IsAgeAttestationConfirmed(PhotoShareProvisionPostRequestV3.AgeAttestation) == false || PhotoShareProvisionPostRequestV3.SocialHandle == null || PhotoShareProvisionPostRequestV3.TouAgreedAt == null)
				{
					FillWarningVisibility = Microsoft.UI.Xaml.Visibility.Visible;
					return;
				}

				// The request is trimmed in place, so the comparison with the server's handle
				// below uses the trimmed value.
				PhotoShareProvisionPostRequestV3.SocialHandle = PhotoShareProvisionPostRequestV3.SocialHandle.Trim();

				PhotoShareDetailedHttpStatusCodeResponse<PhotoShareProvisioningStatusResponseV3> postResult = await PostProvisionV3Async(PhotoShareProvisionPostRequestV3);
				var response = postResult;
				// A null status code makes Value throw, which ends in the catch below. Codes not
				// listed here, including 422, leave RegisterMessage as it was, and so do
				// PaymentRequired and MethodNotAllowed.
				switch (response.HttpStatusCode!.Value)
				{
					case HttpStatusCode.OK:
						RegisterMessage = Photoshareregstep3page.NoContentRegisterMessage;
						break;
					case HttpStatusCode.BadRequest:
					case HttpStatusCode.Unauthorized:
					case HttpStatusCode.Forbidden:
					case HttpStatusCode.NotFound:
						RegisterMessage = Photoshareregstep3page.ProblemProcessingInfo;
						break;
					case HttpStatusCode.NotAcceptable:
						RegisterMessage = Photoshareregstep3page.VersionProblemProcessingInfo;
						break;
					case HttpStatusCode.PaymentRequired:
					case HttpStatusCode.MethodNotAllowed:
						break;
				}

				if (response.HttpStatusCode.Value == HttpStatusCode.OK)
				{
					// The server may return a different handle than the one sent. In that case the
					// next page shows the server's handle instead of going straight to loading.
					if (response.Model!.SocialHandle != PhotoShareProvisionPostRequestV3.SocialHandle)
					{
						FrameContainer.Navigate<PhotoShareRegStep4SocHandleUpdatedV3Page>(response.Model.SocialHandle);
						// The back stack is cleared on both success paths, so the user cannot
						// return to this step after provisioning.
						FrameContainer.ClearBackStack();
						return;
					}
					FrameContainer.Navigate<PhotoShareLoadingPage>();
					FrameContainer.ClearBackStack();
					return;
				}

				if (response.HttpStatusCode.Value == HttpStatusCode.UnprocessableEntity)
				{
					var serverErrors = response.ServerFaildDetails;
					// Only the first detail named social_handle is used; other 422 details are
					// ignored here.
					var socialHandleError = serverErrors!.FirstOrDefault(e => e.Name == "social_handle");

					if (socialHandleError != null)
					{
						if (socialHandleError.Status == "101.8") // Social Handle status codes
						{
							if (socialHandleError.Reason == "already_in_use")
							{
								string errorMessage = Photoshareregstep3page.SocialHandleAlreadyInUse;
								List<string> suggestions = socialHandleError.Suggestions!;
								// Server suggestions are run through the same validator as user
								// input. If none pass, visibility stays Collapsed from above and
								// only the already-in-use message is shown.
								string[] validatedSuggestions = suggestions.Where(shs => ValidatorHelper.IsSocialHandleV3(shs).Item1).ToArray();

								if (validatedSuggestions.Length != 0)
								{
									errorMessage += Environment.NewLine + Environment.NewLine + Photoshareregstep3page.SocialHandleSuggestionsByServer;
									SocialHandleSuggestions = new ObservableCollection<string>(validatedSuggestions);
									SocialHandleSuggestionsVisibility = Microsoft.UI.Xaml.Visibility.Visible;
								}
								RegisterMessage = errorMessage;
							}
							else
							{
								RegisterMessage = Photoshareregstep3page.SocialHandleAlreadyInUse;
							}
						}
						else
						{
							RegisterMessage = Photoshareregstep3page.SocialHandleCannotBeUsed;
						}
					}
				}
				else
				{
					Logger.LogError($"{nameof(PhotoShareRegStep3V3PageVM)}->RegisterAsync : this.PhotoShareService.PostProvisionV3Async HttpStatusCode:{response.HttpStatusCode} Model: {response.Model}");
					Logger.LogError($"{nameof(PhotoShareRegStep3V3PageVM)}->RegisterAsync : this.PhotoShareService.PostProvisionV3Async PhotoShareProvisionPostRequestV3: {Newtonsoft.Json.JsonConvert.SerializeObject(PhotoShareProvisionPostRequestV3)}");
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
			}
			finally
			{
				// Runs on every exit from the try, including the early returns and exceptions, so
				// Register can be used again.
				await RegisterSemaphoreSlim.WaitAsync();
				RegisterIsEnabled = true;
				RegisterSemaphoreSlim.Release();
			}
		}

		/// <summary>
		/// Posts provisioning with TouAgreedAt. If server returns 103.4 for TouAgreedAt, retry once without TouAgreedAt.
		/// </summary>
		private async Task<PhotoShareDetailedHttpStatusCodeResponse<PhotoShareProvisioningStatusResponseV3>> PostProvisionV3Async(PhotoShareProvisionPostRequestV3 photoShareProvisionPostRequestV3)
		{
			PhotoShareDetailedHttpStatusCodeResponse<PhotoShareProvisioningStatusResponseV3> response = await PhotoShareService.PostProvisionV3Async(photoShareProvisionPostRequestV3, true);
			// If the first reply does not call for a retry, it is returned unchanged.
			if (!ShouldRetryPostProvisionWithoutTouAgreedAt(response))
			{
				return response;
			}

			// A fresh request is built so the page's own request keeps its TouAgreedAt. Only one
			// retry happens, and its result is returned whatever it is.
			PhotoShareProvisionPostRequestV3 retryRequest = new()
			{
				AgeAttestation = photoShareProvisionPostRequestV3.AgeAttestation,
				SocialHandle = photoShareProvisionPostRequestV3.SocialHandle,
				TouAgreedAt = null
			};
			PhotoShareDetailedHttpStatusCodeResponse<PhotoShareProvisioningStatusResponseV3> retryResponse = await PhotoShareService.PostProvisionV3Async(retryRequest, true);
			return retryResponse;
		}

		private static bool ShouldRetryPostProvisionWithoutTouAgreedAt(
			PhotoShareDetailedHttpStatusCodeResponse<PhotoShareProvisioningStatusResponseV3> response)
		{
			if (response.HttpStatusCode is not HttpStatusCode.UnprocessableEntity)
			{
				return false;
			}

			var serverErrors = response.ServerFaildDetails;
			// A null details list counts as no match, so no retry.
			return serverErrors?.Any(IsTouAgreedAtTooEarlyError) == true;
		}

		private static bool IsTouAgreedAtTooEarlyError(PhotoShareProvisionPostResponse422V3ExceptionDetail serverFaildDetail)
		{
			// Both the name and the status code must match, ignoring case.
			return string.Equals(serverFaildDetail.Name, "tou_agreed_at", StringComparison.OrdinalIgnoreCase) && string.Equals(serverFaildDetail.Status, "103.4", StringComparison.OrdinalIgnoreCase);
		}

		private string? selectedSocialHandleSuggestion;
		public string? SelectedSocialHandleSuggestion
		{
			get => selectedSocialHandleSuggestion;
			set
			{
				if (selectedSocialHandleSuggestion == value)
					return;
				this.RaisePropertyChanging();
				selectedSocialHandleSuggestion = value;
				OnSelectedSocialHandleSuggestionChanged(value);
				this.RaisePropertyChanged();
			}
		}

		private void OnSelectedSocialHandleSuggestionChanged(string? value)
		{
			// Picks only take effect while the suggestion list is visible. Going through
			// SocialHandle also writes the pick into the request.
			if (value != null && SocialHandleSuggestionsVisibility == Microsoft.UI.Xaml.Visibility.Visible)
			{
				SocialHandle = value;
			}
		}

		private ObservableCollection<string>? socialHandleSuggestions;
		public ObservableCollection<string>? SocialHandleSuggestions
		{
			get => socialHandleSuggestions;
			set => this.RaiseAndSetIfChanged(ref socialHandleSuggestions, value);
		}

		private Microsoft.UI.Xaml.Visibility socialHandleSuggestionsVisibility;
		public Microsoft.UI.Xaml.Visibility SocialHandleSuggestionsVisibility
		{
			get => socialHandleSuggestionsVisibility;
			set => this.RaiseAndSetIfChanged(ref socialHandleSuggestionsVisibility, value);
		}

		public bool IsAgeAttestationConfirmed(AgeAttestationRequestV3? attestationRequest)
		{
			return attestationRequest is not null && attestationRequest.Attestation == Core.Enums.PhotoShare.AgeAttestStatus.over_18 && attestationRequest.AttestedAt.HasValue;
		}

		private string? registerMessage;
		public string? RegisterMessage
		{
			get => registerMessage;
			// RegisterVisibility has no setter of its own, so its name is passed along with this
			// change.
			set => this.RaiseAndSetIfChangedAlso(ref registerMessage, value, [nameof(RegisterVisibility)]);
		}

		public Microsoft.UI.Xaml.Visibility RegisterVisibility => RegisterMessage == null
			? Microsoft.UI.Xaml.Visibility.Collapsed
			: Microsoft.UI.Xaml.Visibility.Visible;

		private Microsoft.UI.Xaml.Visibility fillWarningVisibility;
		public Microsoft.UI.Xaml.Visibility FillWarningVisibility
		{
			get => fillWarningVisibility;
			set => this.RaiseAndSetIfChanged(ref fillWarningVisibility, value);
		}

		/// <summary>
		/// Null when Parameter holds anything else. Members above dereference it without a check,
		/// so Parameter must hold a request before they run.
		/// </summary>
		public PhotoShareProvisionPostRequestV3 PhotoShareProvisionPostRequestV3 => Parameter as PhotoShareProvisionPostRequestV3;

		private Func<string, (bool Success, string? Message)>? socialHandleRequiredFunc;
		public Func<string, (bool Success, string? Message)>? SocialHandleRequiredFunc
		{
			get => socialHandleRequiredFunc;
			set => this.RaiseAndSetIfChanged(ref socialHandleRequiredFunc, value);
		}

		/// <summary>
		/// Validation also enables or disables the Register button as a side effect, so the button
		/// follows every validated input.
		/// </summary>
		public (bool Success, string? Message) SocialHandleRequiredAndRegisterButtonIsEnabledUpdate(string input)
		{
			var shr = ValidatorHelper.IsSocialHandleV3(input);
			RegisterButtonIsEnabled = shr.Item1;
			return (shr.Item1, GetSocialHandleMessage(shr.Item2));
		}

		public static string? GetSocialHandleMessage(SHUnsucessRequiredResultV3 result)
		{
			// Unlisted results fall back to the generic cannot-be-used text.
			return result switch
			{
				SHUnsucessRequiredResultV3.None => null,
				SHUnsucessRequiredResultV3.Length3CharactersAtLeast => Photoshareregstep3page.UsernameMinimumLength,
				SHUnsucessRequiredResultV3.LengthLessThanOrEqualsTo20 => Photoshareregstep3page.UsernameTooLong,
				SHUnsucessRequiredResultV3.CanOnlyContainDigitLetterUnderscore => Photoshareregstep3page.UsernameAllowedCharactersV3,
				_ => Photoshareregstep3page.SocialHandleCannotBeUsed,
			};
		}

		private bool IsEmail(string? input) => Regex.IsMatch(input ?? "", "^[^@\\s]+@[^@\\s]+\\.[^@\\s]+$");

		private bool registerButtonIsEnabled;
		public bool RegisterButtonIsEnabled
		{
			get => registerButtonIsEnabled;
			set => this.RaiseAndSetIfChanged(ref registerButtonIsEnabled, value);
		}

		public override Task OnBladePageLoadedAsync()
		{
			// Copies the request's handle into the bound property. Because the setter skips equal
			// values, it does not write the same handle back into the request.
			SocialHandle = PhotoShareProvisionPostRequestV3.SocialHandle;
			return Task.CompletedTask;
		}
	}
}
