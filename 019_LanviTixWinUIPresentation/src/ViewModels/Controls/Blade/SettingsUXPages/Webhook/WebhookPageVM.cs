/*
 * Drives a settings page that edits a single main webhook. It loads the webhook from the webhook
 * manager, exposes it for binding, and creates, updates, tests, refreshes or deletes it through
 * the manager and service. Button visibility follows the manager's uploaded flag, while button
 * enablement combines field validity, the manager's modified flag and whether the current URL is
 * in the manager's invalid-URL list. Each time Webhook is replaced, the edit handler is moved from
 * the old instance to the new one, and edits can trigger an automatic create or update. Each catch
 * block logs, navigates to the exception page and pops the back stack.
 */
using Acme.Core;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using LanviTix.WinUI.Common.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models.Webhook;
using LanviTix.WinUI.Core.StaticHelpers;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.Webhook;
using ReactiveUI;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Reactive;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using WinRT;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.Webhook;

public partial class WebhookPageVM : BladePageVM
{
	/// <summary>
	/// Colour tone of the status banner; Error is used for the invalid-URL, degraded and suspended
	/// states.
	/// </summary>
	public enum WebhookStatusTone
	{
		Healthy,
		Error,
	}

	/// <summary>
	/// Status category that GetStatusDisplay derives from health status and upload state; Hidden
	/// covers both not-uploaded and unrecognised statuses.
	/// </summary>
	public enum WebhookStatusDisplay
	{
		Hidden,
		Healthy,
		Degraded,
		Suspended
	}

	/// <summary>
	/// Bundle of everything the status banner binds to, built fresh on each read of
	/// WebhookStatusData.
	/// </summary>
	public record WebhookStatusInfo(
		Visibility StatusVisibility,
		Symbol Symbol,
		string Message,
		WebhookStatusTone Tone,
		Visibility CircleVisibility)
	{
		/// <summary>
		/// Fixed at Collapsed regardless of the record's other values.
		/// </summary>
		public Visibility RefreshButtonVisibility => Visibility.Collapsed;
	}

	/// <summary>
	/// Serves both as fallback text and, through nameof, as the resource key for the invalid-URL
	/// message.
	/// </summary>
	private const string urlInvalidMessage = "Webhook URL is invalid. Please verify and update.";
	/// <summary>
	/// Backing field for Webhook; null before the page loads and after navigating away.
	/// </summary>
	private WebhookResponse? webhook;
	private IWebhookService webhookService;
	/// <summary>
	/// Backing field of AllFieldsAreCorrect; a change to true can start an automatic create or
	/// update.
	/// </summary>
	private bool allFieldsAreCorrect;
	/// <summary>
	/// Shown after an accepted test event and hidden again after a deletion.
	/// </summary>
	private Visibility testEventMessageVisibility = Visibility.Collapsed;
	/// <summary>
	/// Hidden at the start of each update and shown only when the update reports no failure.
	/// </summary>
	private Visibility successfulUpdateMessageVisibility = Visibility.Collapsed;

	public ILanviTixLogger Logger { get; }
	public IStringResourceObtainer StringResourceObtainer { get; }
	public IWinUISyncProvider WinUISyncProvider { get; }
	public IWebhookManager WebhookManager { get; }

	/// <summary>
	/// Subscribes to the manager's property changes to recompute button visibility. It also
	/// subscribes to changes in the invalid-URL list to recompute the status banner.
	/// </summary>
	public WebhookPageVM(
		ILanviTixLogger logger,
		IStringResourceObtainer stringResourceObtainer,
		IFrameContainer frameContainer,
		IWinUISyncProvider winUISyncProvider,
		IWebhookManager webhookManager,
		IWebhookService webhookService)
		: base(frameContainer)
	{
		Logger = logger;
		StringResourceObtainer = stringResourceObtainer;
		WinUISyncProvider = winUISyncProvider;
		WebhookManager = webhookManager;
		this.WebhookService = webhookService;

		WebhookManager.PropertyChanged += WebhookManager_PropertyChanged;

		// Subscribes only if the list implements INotifyCollectionChanged; otherwise the banner is
		// not re-announced on list changes.
		if (WebhookManager.InvalidURLList is INotifyCollectionChanged incc)
			incc.CollectionChanged += NotifyCollectionChanged_CollectionChanged;
	}

	// Title binding for the page header
	public override string Title =>
		StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("WebhookPage", "WebhookSettings", "Webhook Settings") ?? "Webhook Settings";

	/// <summary>
	/// Loads the main webhook and attaches the edit handler here, because later replacements detach
	/// the handler from the previous instance before attaching it to the new one.
	/// </summary>
	public override async Task OnBladePageLoadedAsync()
	{
		try
		{
			// The Webhook setter also announces both button enablement flags and the status data.
			Webhook = await WebhookManager.GetMainWebhookAsync();

			Webhook.PropertyChanged += Webhook_PropertyChanged;
		}
		catch (Exception ex)
		{
			Logger.LogException(ex);
			FrameContainer.Navigate<WebhookExceptionPage>();
			// Navigating to the exception page and then popping the back stack is the pair used on
			// every failure path.
			FrameContainer.PopBackStack();
		}
	}

	public WebhookResponse? Webhook
	{
		get => webhook;
		// Passes the dependent properties that read Webhook along with it, so their bindings can
		// be re-evaluated when the instance changes.
		set => this.RaiseAndSetIfChangedAlso(ref webhook, value,
			new[] { nameof(UpdateButtonEnabled), nameof(CreateButtonEnabled), nameof(WebhookStatusData) });
	}

	public IWebhookService WebhookService
	{
		get => webhookService;
		set => this.RaiseAndSetIfChanged(ref webhookService, value);
	}

	/// <summary>
	/// Sends the manager's pending changes. The result carries separate responses for the
	/// enable-state change and the modify call, checked in that order. A failed enable-state change
	/// goes to the exception page. A failed modify goes there too, unless it was a 400 whose
	/// details include the URL-updated-too-recently code. A null result, or one with no failing
	/// code, counts as success.
	/// </summary>
	[RelayCommand] // Update (PUT) or Modify
	public async Task UpdateAsync() // Make sure SuccessfulUpdateMessageVisibility is invisible if errors occur at Get call
	{
		// PUT to webhooks
		try
		{
			// Hidden first so an earlier success message does not linger through a failing call.
			SuccessfulUpdateMessageVisibility = Visibility.Collapsed;

			var serverResponse = await WebhookManager.UpdateMainWebhookAsync();

			// Comparing to false means a null sub-response or null status code is not treated as a
			// failure; e.g. a null ChangeEnableStateResponse yields null, which is not equal to
			// false.
			if (serverResponse is not null && serverResponse.ChangeEnableStateResponse?.HttpStatusCode?.IsSuccessCode() == false)
			{
				Logger.Log($"UpdateAsync ChangeEnableStateResponse's  HttpStatusCode: {serverResponse?.ChangeEnableStateResponse?.HttpStatusCode} ", LogLevel.Trace);
				FrameContainer.Navigate<WebhookExceptionPage>();
				FrameContainer.PopBackStack();
			}
			else if (serverResponse is not null && serverResponse.ModifyWebhookResponse?.HttpStatusCode?.IsSuccessCode() == false)
			{
				bool isClientErrorStatusCode = serverResponse.ModifyWebhookResponse?.HttpStatusCode == System.Net.HttpStatusCode.BadRequest;
				// The null-forgiving operator holds because isClientErrorStatusCode can be true
				// only when ModifyWebhookResponse is non-null.
				bool isUpdatedTooRecently = isClientErrorStatusCode &&
					(serverResponse.ModifyWebhookResponse!.WebhookProvision400ErrorResponse?.Detail?.Contains(Core.Enums.Webhook.WebhookProvisionDetailError.WebhookURLUpdatedTooRecently) ?? false);

				if (!isUpdatedTooRecently)
				{
					Logger.Log($"UpdateAsync ModifyWebhookResponse's  HttpStatusCode: {serverResponse?.ModifyWebhookResponse?.HttpStatusCode} ", LogLevel.Trace);
					FrameContainer.Navigate<WebhookExceptionPage>();
					FrameContainer.PopBackStack();
				}
			}
			else
			{
				SuccessfulUpdateMessageVisibility = Visibility.Visible;
				this.RaisePropertyChanged(nameof(UpdateButtonVisibility));
				this.RaisePropertyChanged(nameof(UpdateButtonEnabled));
			}
		}
		catch (Exception ex)
		{
			Logger.LogException(ex);
			FrameContainer.Navigate<WebhookExceptionPage>();
			FrameContainer.PopBackStack();
		}

		// Refresh button state (enabled/disabled) after operation
		this.RaisePropertyChanged(nameof(UpdateButtonEnabled));
	}

	/// <summary>
	/// Uploads the webhook. On success it re-fetches the webhook from the manager and moves the
	/// edit handler to the new instance. Failures other than a 400 containing the too-recently
	/// detail are logged with their detail codes and go to the exception page.
	/// </summary>
	[RelayCommand] // Create (POST)
	public async Task CreateAsync()
	{
		try
		{
			var serverResponse = await WebhookManager.UploadMainWebhookAsync();

			if (serverResponse.HttpStatusCode.IsSuccessCode())
			{
				// Webhook must be non-null here; detaching first stops the old instance from
				// driving this view model.
				Webhook!.PropertyChanged -= Webhook_PropertyChanged;

				Webhook = await WebhookManager.GetMainWebhookAsync();

				Webhook.PropertyChanged += Webhook_PropertyChanged;

				// Raise INPC for button-visibility bindings
				this.RaisePropertyChanged(nameof(UpdateButtonVisibility));
				this.RaisePropertyChanged(nameof(UpdateButtonEnabled));
			}
			else
			{
				bool isClientErrorStatusCode = serverResponse?.HttpStatusCode == System.Net.HttpStatusCode.BadRequest;
				// Reads as: not a 400, or a 400 whose details are absent or lack the too-recently
				// code.
				if (!isClientErrorStatusCode || serverResponse?.WebhookProvision400ErrorResponse?.Detail?.Contains(Core.Enums.Webhook.WebhookProvisionDetailError.WebhookURLUpdatedTooRecently) != true)
				{
					string details = string.Empty;
					// Joins the detail codes with a trailing separator; codes A and B give "A|B|"
					// in the log.
					foreach (Core.Enums.Webhook.WebhookProvisionDetailError webhookProvisionDetailError in serverResponse?.WebhookProvision400ErrorResponse?.Detail ?? [])
					{
						details += $"{webhookProvisionDetailError}|";
					}

					Logger.Log($"CreateAsync HttpStatusCode: {serverResponse?.HttpStatusCode} {(string.IsNullOrEmpty(details) ? string.Empty : $"detail: {details}")}", LogLevel.Trace);
					FrameContainer.Navigate<WebhookExceptionPage>();
					FrameContainer.PopBackStack();
				}
			}

			// Refresh button state (enabled/disabled) after operation
			this.RaisePropertyChanged(nameof(CreateButtonEnabled));
		}
		catch (Exception ex)
		{
			Logger.LogException(ex);
			FrameContainer.Navigate<WebhookExceptionPage>();
			FrameContainer.PopBackStack();
		}
	}

	// Gate Update: required fields present AND URL not invalid
	public bool UpdateButtonEnabled
	{
		// Update needs valid fields, unsaved modifications in the manager and a URL outside the
		// invalid list. The empty setter means the value is only recomputed when a change
		// notification makes bindings re-read it.
		get => AllFieldsAreCorrect && WebhookManager.IsMainWebhookModified && !WebhookManager.InvalidURLList.Contains(Webhook?.Url);
		set { }
	}

	// Gate Create separately: required fields present AND URL not invalid
	public bool CreateButtonEnabled
	{
		// Same as update enablement, but without requiring the manager's modified flag.
		get => AllFieldsAreCorrect && !WebhookManager.InvalidURLList.Contains(Webhook?.Url);
		set { }
	}

	public bool AllFieldsAreCorrect
	{
		get { return allFieldsAreCorrect; }
		set
		{
			// Equal values return early, so a repeated assignment causes no notifications and no
			// automatic save.
			if (EqualityComparer<bool>.Default.Equals(allFieldsAreCorrect, value))
				return;

			this.RaisePropertyChanging(nameof(AllFieldsAreCorrect));
			allFieldsAreCorrect = value;
			// The handler runs after the field is stored, so the save it starts reads the new
			// value and the new enablement.
			OnAllFieldsAreCorrectChanged(value);

			this.RaisePropertyChanged(nameof(AllFieldsAreCorrect));
			this.RaisePropertyChanged(nameof(UpdateButtonEnabled));
			this.RaisePropertyChanged(nameof(CreateButtonEnabled));
		}
	}

	private void OnAllFieldsAreCorrectChanged(bool value)
	{
		// Started without awaiting; FireAndForget receives the class name and the current stack
		// trace, and the setter returns before the save finishes.
		OnAllFieldsAreCorrectChangedAsync(value)
							  .FireAndForget(nameof(WebhookPageVM), Environment.StackTrace);
	}

	private async Task OnAllFieldsAreCorrectChangedAsync(bool value)
	{
		// Only a change to true triggers a save; create is checked before update.
		if (value)
		{
			if (CreateButtonVisibility == Visibility.Visible && CreateButtonEnabled)
				await CreateAsync();
			else if (UpdateButtonVisibility == Visibility.Visible && UpdateButtonEnabled)
				await UpdateAsync();
		}
	}

	/// <summary>
	/// Only 202 Accepted counts as success and shows the confirmation. Any other code, including
	/// 200, is logged as an error and goes to the exception page. A null status code throws at
	/// .Value and lands in the catch block.
	/// </summary>
	[RelayCommand] // Ping webhook endpoint with a test message
	public async Task SendTestEventAsync()
	{
		try
		{
			var serverResponse = await WebhookService.SendTestNotificationToWebhookAsync(Webhook!.Id);

			// Bubble up invalid webhook response
			if (serverResponse.HttpStatusCode!.Value == System.Net.HttpStatusCode.Accepted)
			{
				TestEventMessageVisibility = Visibility.Visible;
			}
			else
			{
				Logger.LogError($"SendTestEventAsync {serverResponse.HttpStatusCode}");
				FrameContainer.Navigate<WebhookExceptionPage>();
				FrameContainer.PopBackStack();
			}
		}
		catch (Exception ex)
		{
			Logger.LogException(ex);
			FrameContainer.Navigate<WebhookExceptionPage>();
			FrameContainer.PopBackStack();
		}
	}

	public Visibility TestEventMessageVisibility
	{
		get => testEventMessageVisibility;
		set => this.RaiseAndSetIfChanged(ref testEventMessageVisibility, value);
	}

	public Visibility SuccessfulUpdateMessageVisibility
	{
		get => successfulUpdateMessageVisibility;
		set => this.RaiseAndSetIfChanged(ref successfulUpdateMessageVisibility, value);
	}


	/// <summary>
	/// Asks for confirmation first. On the primary button it removes the webhook, shows an
	/// acknowledgement dialog, reloads the main webhook from the manager and hides the test-event
	/// message. Cancel leaves everything unchanged.
	/// </summary>
	[RelayCommand] // Delete main webhook
	public async Task DeleteWebhookAsync()
	{
		// DELETE to webhooks
		try
		{
			// Invoke click handler when user confirms deleting webhook
			ContentDialog contentDialog = new()
			{
				Content = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("WebhookPage", "AreYouSure", "Are you sure?") ?? "Are you sure?",
				Title = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("WebhookPage", "WarningWebhookWillBeDeleted", "Warning, the webhook will be deleted.") ?? "Warning, the webhook will be deleted.",
				IsPrimaryButtonEnabled = true,
				IsSecondaryButtonEnabled = true,
				PrimaryButtonText = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("WebhookPage", "Delete", "Delete") ?? "Delete",
				SecondaryButtonText = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("WebhookPage", "Cancel", "Cancel") ?? "Cancel",
			};
			var result = await WinUISyncProvider.ShowModalAsync(contentDialog);
			if (result == ContentDialogResult.Primary)
			{
				// Captures the current instance before removal so its handler can be detached
				// after the reload.
				var serverResponse = Webhook;
				await WebhookManager.RemoveMainWebhookAsync();
				ContentDialog contentDialog2 = new()
				{
					Content = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("WebhookPage", "WebhookDeleted", "Webhook Deleted") ?? "Webhook Deleted",
					Title = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("WebhookPage", "WebhookWasDeleted", "The webhook was deleted") ?? "The webhook was deleted",
					IsPrimaryButtonEnabled = true,
					IsSecondaryButtonEnabled = false,
					PrimaryButtonText = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("WebhookPage", "Accept", "Accept") ?? "Accept",
				};
				await WinUISyncProvider.ShowModalAsync(contentDialog2);

				serverResponse!.PropertyChanged -= Webhook_PropertyChanged;

				Webhook = await WebhookManager.GetMainWebhookAsync();
				// Attaches through the backing field, which the Webhook assignment just above has
				// set.
				webhook.PropertyChanged += Webhook_PropertyChanged;

				TestEventMessageVisibility = Visibility.Collapsed;
			}
		}
		catch (Exception ex)
		{
			Logger.LogException(ex);
			FrameContainer.Navigate<WebhookExceptionPage>();
			FrameContainer.PopBackStack();
		}
	}

	/// <summary>
	/// Update and create visibility are complementary, both derived from the manager's uploaded
	/// flag.
	/// </summary>
	public Visibility UpdateButtonVisibility =>
		WebhookManager.IsMainWebhookUploaded ? Visibility.Visible : Visibility.Collapsed;

	public Visibility CreateButtonVisibility =>
		!WebhookManager.IsMainWebhookUploaded ? Visibility.Visible : Visibility.Collapsed;

	/// <summary>
	/// Every manager property change re-announces both visibilities, whichever property changed.
	/// </summary>
	private void WebhookManager_PropertyChanged(object? sender, PropertyChangedEventArgs e)
	{
		this.RaisePropertyChanged(nameof(UpdateButtonVisibility));
		this.RaisePropertyChanged(nameof(CreateButtonVisibility));
	}



	/// <summary>
	/// Detaches the handler and clears Webhook so the old instance no longer notifies this view
	/// model; the next load attaches the handler again.
	/// </summary>
	public override void OnNavigatingFrom()
	{
		if (webhook is not null)
			webhook.PropertyChanged -= Webhook_PropertyChanged;
		Webhook = null;
	}

	/// <summary>
	/// Computed on every read. A null webhook hides the banner, and an invalid URL takes priority
	/// over health status. Otherwise the health category picks the symbol, message, tone and
	/// circle. For example, an uploaded webhook that is Degraded with a dominant Timeout failure
	/// gives the degraded message followed by the timeout text, with the Important symbol and Error
	/// tone.
	/// </summary>
	public WebhookStatusInfo? WebhookStatusData
	{
		get
		{
			if (Webhook is null)
				return new(
					StatusVisibility: Visibility.Collapsed,
					Symbol: Symbol.Accept,
					Message: string.Empty,
					CircleVisibility: Visibility.Collapsed,
					Tone: WebhookStatusTone.Healthy);

			if (WebhookManager.InvalidURLList.Contains(Webhook.Url))
			{
				return new WebhookStatusInfo(
					StatusVisibility: Visibility.Visible,
					Symbol: Symbol.Important,
					Message: StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("WebhookPage", nameof(urlInvalidMessage), urlInvalidMessage) ?? urlInvalidMessage,
					Tone: WebhookStatusTone.Error,
					CircleVisibility: Visibility.Visible);
			}

			Visibility statusVisibility = Visibility.Collapsed;
			Visibility circleVisibility = Visibility.Collapsed;
			Symbol symbol = Symbol.Accept;
			string message = string.Empty;
			WebhookStatusTone tone = WebhookStatusTone.Healthy;
			// The defaults above match Hidden, which the switch also sets explicitly.
			var webhookStatusDisplay = WebhookPageVM.GetStatusDisplay(Webhook.HealthStatus, WebhookManager.IsMainWebhookUploaded);

			switch (webhookStatusDisplay)
			{
				case WebhookStatusDisplay.Healthy:
					statusVisibility = Visibility.Visible;
					symbol = Symbol.Accept;
					message = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("WebhookPage", "LastDeliverySuccessful", "Last delivery was successful.") ?? "Last delivery was successful.";
					tone = WebhookStatusTone.Healthy;
					circleVisibility = Visibility.Collapsed;
					break;
				case WebhookStatusDisplay.Degraded:
					statusVisibility = Visibility.Visible;
					symbol = Symbol.Important;
					message = (StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("WebhookPage", "SomeRecentDeliveriesNotSucessful", "Some recent deliveries were not sucessful.") ?? "Some recent deliveries were not sucessful.") + GetWebhookMessageBySuspendedErrorDescription();
					tone = WebhookStatusTone.Error;
					circleVisibility = Visibility.Visible;
					break;
				case WebhookStatusDisplay.Suspended:
					statusVisibility = Visibility.Visible;
					symbol = Symbol.Important;
					message = (StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("WebhookPage", "WebhookSuspended", "Webhook is suspended.") ?? "Webhook is suspended.") + GetWebhookMessageBySuspendedErrorDescription();
					tone = WebhookStatusTone.Error;
					circleVisibility = Visibility.Visible;
					break;
				case WebhookStatusDisplay.Hidden:
				default:
					statusVisibility = Visibility.Collapsed;
					symbol = Symbol.Accept;
					message = string.Empty;
					tone = WebhookStatusTone.Healthy;
					circleVisibility = Visibility.Collapsed;
					break;
			}

			return new WebhookStatusInfo(
				StatusVisibility: statusVisibility,
				Symbol: symbol,
				Message: message,
				Tone: tone,
				CircleVisibility: circleVisibility);
		}
	}

	/// <summary>
	/// A webhook that is not uploaded always maps to Hidden whatever its health, and unrecognised
	/// health values map to Hidden as well. For example, (Suspended, false) gives Hidden and
	/// (Suspended, true) gives Suspended.
	/// </summary>
	public static WebhookStatusDisplay GetStatusDisplay(
		Core.Enums.Webhook.WebhookStatus healthStatus,
		bool isMainWebhookUploaded)
	{
		if (!isMainWebhookUploaded)
			return WebhookStatusDisplay.Hidden;

		return healthStatus switch
		{
			Core.Enums.Webhook.WebhookStatus.Healthy => WebhookStatusDisplay.Healthy,
			Core.Enums.Webhook.WebhookStatus.Degraded => WebhookStatusDisplay.Degraded,
			Core.Enums.Webhook.WebhookStatus.Suspended => WebhookStatusDisplay.Suspended,
			_ => WebhookStatusDisplay.Hidden
		};
	}


	/// <summary>
	/// Appended to the degraded and suspended messages. Without a dominant failure it logs at trace
	/// level and returns empty, so only the base message shows.
	/// </summary>
	private string GetWebhookMessageBySuspendedErrorDescription()
	{
		if (Webhook?.ActivitySummary?.DominantFailure is not null)
		{
			return Webhook.ActivitySummary.DominantFailure.Error switch
			{
				Core.Enums.Webhook.WebhookError.NetworkError => StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("WebhookPage", "UnableConnect", "Unable to connect") ?? "Unable to connect",
				Core.Enums.Webhook.WebhookError.TlsError => StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("WebhookPage", "SecureConnectionFailed", "Secure connection failed.") ?? "Secure connection failed.",
				Core.Enums.Webhook.WebhookError.Timeout => StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("WebhookPage", "RequestTimedOut", "The request timed out.") ?? "The request timed out.",
				Core.Enums.Webhook.WebhookError.HttpError => (StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("WebhookPage", "ThereWasProblemProcessingRequest", "There was a problem processing your request.") ?? "There was a problem processing your request.") + GetHttpErrorDetailSuffix(Webhook.ActivitySummary.DominantFailure),
				_ => StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("WebhookPage", "UnexpectedErrorOcurred", "An unexpected error occurred.") ?? "An unexpected error occurred."
			};
		}

		Logger.Log($"{nameof(GetWebhookMessageBySuspendedErrorDescription)} : {nameof(Webhook)}.{nameof(Webhook.ActivitySummary)}.{nameof(Webhook.ActivitySummary.DominantFailure)}.{nameof(Webhook.ActivitySummary.DominantFailure.Error)} is missing while the {nameof(Webhook)}.Status is {Webhook.HealthStatus}", LogLevel.Trace);
		return string.Empty;
	}

	/// <summary>
	/// Adds the server detail in parentheses with a leading space, but only for HTTP errors that
	/// carry one; detail X gives " (X)".
	/// </summary>
	private string GetHttpErrorDetailSuffix(Core.Models.Webhook.WebhookErrorDescription webhookErrorDescription)
	{
		if (webhookErrorDescription is not null
			&& webhookErrorDescription.Error == Core.Enums.Webhook.WebhookError.HttpError
			&& webhookErrorDescription.Detail is not null)
		{
			return $" ({webhookErrorDescription.Detail})";
		}
		return string.Empty;
	}

	/// <summary>
	/// Re-fetches through the manager's refresh call and moves the edit handler to the new
	/// instance. Webhook must already be loaded; if it is null, the dereference throws and the
	/// catch path runs.
	/// </summary>
	[RelayCommand] // Refresh / re-GET the current webhook
	public async Task RefreshAsync()
	{
		// GET to webhooks
		try
		{
			// Detach the old instance's PC handler before replacing it.
			var serverResponse = Webhook;
			serverResponse!.PropertyChanged -= Webhook_PropertyChanged;

			Webhook = await WebhookManager.RefreshMainWebhookAsync();

			Webhook.PropertyChanged += Webhook_PropertyChanged;

			// Refresh action's buttons.
			this.RaisePropertyChanged(nameof(UpdateButtonVisibility));
			this.RaisePropertyChanged(nameof(UpdateButtonEnabled));
		}
		catch (Exception ex)
		{
			Logger.LogException(ex);
			FrameContainer.Navigate<WebhookExceptionPage>();
			FrameContainer.PopBackStack();
		}
	}

	public string RefreshToolTip => StringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault("WebhookPage", "RefreshToolTip", "Refresh webhook") ?? "Refresh webhook";

	/// <summary>
	/// Re-announces the status banner whenever the invalid-URL list changes.
	/// </summary>
	private void OnWebhookManagerInvalidUrlListCollectionChanged()
	{
		this.RaisePropertyChanged(nameof(WebhookStatusData));
	}

	private void NotifyCollectionChanged_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
	{
		OnWebhookManagerInvalidUrlListCollectionChanged();
	}

	public Visibility CreateUpdateButtonVisibility => Visibility.Collapsed;

	/// <summary>
	/// Runs the async handler without awaiting, so the webhook's property-change event returns
	/// immediately.
	/// </summary>
	private void Webhook_PropertyChanged(object? sender, PropertyChangedEventArgs e)
	{
		Webhook_PropertyChangedAsync(sender, e)
							  .FireAndForget(nameof(WebhookPageVM), Environment.StackTrace);
	}

	/// <summary>
	/// Every edit re-evaluates update enablement. URL edits also refresh create enablement and the
	/// banner, because both test the URL against the invalid list. Toggling Enabled may trigger an
	/// automatic update.
	/// </summary>
	private async Task Webhook_PropertyChangedAsync(object? sender, PropertyChangedEventArgs e)
	{
		this.RaisePropertyChanged(nameof(UpdateButtonEnabled));

		if (e.PropertyName == nameof(Webhook.Url))
		{
			this.RaisePropertyChanged(nameof(CreateButtonEnabled));
			this.RaisePropertyChanged(nameof(WebhookStatusData));
		}

		if (e.PropertyName == nameof(Webhook.Enabled))
			await OnWebhookEnabledChangedAsync();
	}

	/// <summary>
	/// Saves automatically only when the fields are valid, the webhook is already uploaded and
	/// there are modifications to send.
	/// </summary>
	public async Task OnWebhookEnabledChangedAsync()
	{
		if (AllFieldsAreCorrect && UpdateButtonVisibility == Visibility.Visible && UpdateButtonEnabled)
		{
			await UpdateAsync();
		}
	}

}
