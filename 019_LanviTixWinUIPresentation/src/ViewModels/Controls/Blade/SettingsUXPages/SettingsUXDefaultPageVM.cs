/*
 * Backs the default settings blade page. It exposes flags and Visibility values computed from app
 * configuration, license state, client settings and the geolocator, plus relay commands that move
 * the blade frame to sub-pages or talk to the Store. Computed getters are re-read by bindings only
 * when their name is raised, so the license-change handler and HandleActivation re-raise the ones
 * that can go stale. Fullscreen is kept in step with the app window both ways: the window's event
 * writes Fullscreen, and writing Fullscreen calls back into the window. Update checking first
 * probes the package helper, then queries the Store to choose between opening the Store page and
 * showing a "no updates" dialog.
 */
using Acme.Core;
using System.Diagnostics.CodeAnalysis;
using System.Reactive.Disposables;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.UI.Xaml;
using ReactiveUI;
using Windows.Services.Store;
using WinRT.Interop;
using static LanviTix.WinUI.Core.StaticHelpers.DeploymentHelper;
using Pages = LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

public partial class SettingsUXDefaultPageVM : BladePageVM
{
    /// <summary>
    /// Store page opened by OpenMicrosoftStoreOnLanviTixAsync for every app type other than Pro.
    /// </summary>
    public System.Uri StoreUriAd { get; } = new System.Uri("ms-windows-store://pdp/?ProductId=9wzdncrfhzn6");
    /// <summary>
    /// Store page opened by OpenMicrosoftStoreOnLanviTixAsync when AppConfiguration.AppType is Pro.
    /// </summary>
    public System.Uri StoreUriPro { get; } = new System.Uri("ms-windows-store://pdp/?ProductId=9wzdncrdc354");

    /// <summary>
    /// Supplies RegulationsApply for GdprPrivacySettingsVisiblity and shows the consent dialog in
    /// ShowGdprPrivacySettings.
    /// </summary>
    private readonly PubfinityWrapper.IPubfinityService _pubfinityService;
    /// <summary>
    /// Provides the window handle that StoreContext must be tied to before Store calls from a
    /// desktop app.
    /// </summary>
    private readonly LanviTix.WinUI.Core.Interfaces.IWinUISyncProvider _uISyncProvider;
    /// <summary>
    /// Read and updated in HandleActivation to follow a pending deep link.
    /// </summary>
    private readonly LanviTix.WinUI.Core.Interfaces.Services.IDeepLinkService _deepLinkService;
    /// <summary>
    /// May be null; PushNotificationDescriptionVisibility treats null the same as geolocation
    /// access that is not allowed.
    /// </summary>
    private readonly LanviTix.WinUI.Core.Interfaces.Services.IDeviceGeolocatorManager _geolocatorManager;

	public LanviTix.WinUI.Core.Interfaces.ILanviTixLogger Logger { get; }
	public LanviTix.WinUI.Core.Interfaces.IStringResourceObtainer StringResourceObtainer { get; }
	public LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings ClientSettings { get; }
	public LanviTix.WinUI.Core.Interfaces.ITectonicSettings TectonicSettings { get; }
	public LanviTix.WinUI.Core.Interfaces.ILanviTixApp LanviTixApp { get; }

	#region Constructors

	/// <summary>
	/// Assigning AppWindow goes through its setter, which subscribes to the window's fullscreen
	/// event and copies its current state into Fullscreen.
	/// </summary>
	public SettingsUXDefaultPageVM(
		LanviTix.WinUI.Core.Interfaces.ILanviTixLogger logger,
		LanviTix.WinUI.Core.Interfaces.IStringResourceObtainer stringResourceObtainer,
		LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings clientSettings,
		LanviTix.WinUI.Core.Interfaces.ITectonicSettings tectonicSettings,
		LanviTix.WinUI.Core.Interfaces.PageNavigation.IFrameContainer FrameContainer,
		LanviTix.WinUI.Core.Interfaces.ILanviTixApp lanviTixApp,
		LanviTix.WinUI.Core.Interfaces.IWinUISyncProvider winUISyncProvider,
		LanviTix.WinUI.Core.Interfaces.IIdentityServices identityServices,
		PubfinityWrapper.IPubfinityService pubfinityService,
		LanviTix.WinUI.Core.Interfaces.Services.IPhotoShareManager photoShareManager,
		LanviTix.WinUI.Core.Interfaces.Services.IDeepLinkService deepLinkService,
		LanviTix.WinUI.Core.Interfaces.Presentation.INotifier notifier,
		CommunityToolkit.Mvvm.Messaging.IMessenger messenger,
		LanviTix.WinUI.Core.Interfaces.Services.IDeviceGeolocatorManager geolocatorManager,
		LanviTix.WinUI.Core.Interfaces.Presentation.IAppWindowContainer appWindow) :
		base(FrameContainer)
	{
		// The fullscreen switch drives this window; nothing else sets it.
		AppWindow = appWindow;
		Messenger = messenger;

		Logger = logger;
		StringResourceObtainer = stringResourceObtainer;
		ClientSettings = clientSettings;
		TectonicSettings = tectonicSettings;
		LanviTixApp = lanviTixApp;
		Notifier = notifier;
		_geolocatorManager = geolocatorManager;

		_pubfinityService = pubfinityService;
		_uISyncProvider = winUISyncProvider;
		_deepLinkService = deepLinkService;
		// The license service is taken out of the identity services and its level-change event is
		// watched so the purchase button can refresh.
		LicenseService = identityServices.LicenseService;
		LicenseService.LicenseLevelChanged += LicenseService_LicenseLevelChanged;
		PhotoShareManager = photoShareManager;
	}

	public LanviTix.WinUI.Core.Interfaces.Services.IPhotoShareManager PhotoShareManager { get; }
	public CommunityToolkit.Mvvm.Messaging.IMessenger Messenger { get; }

	/// <summary>
	/// Both push flags read the same app value, so the toggle is enabled exactly when push is
	/// supported.
	/// </summary>
	public bool IsPushSupported
	{
		get
		{
			return LanviTixApp.IsPushSupported;
		}
	}

	public bool IsPushToggleEnabled
	{
		get
		{
			return LanviTixApp.IsPushSupported;
		}
	}

	/// <summary>
	/// Two cases: unsupported push gets a fixed explanation; otherwise the localized location
	/// requirement text is used, with the English default when the obtainer is null or returns
	/// null.
	/// </summary>
	public string PushNotificationDescription
	{
		get
		{
			if (!LanviTixApp.IsPushSupported)
			{
				return "Push notifications are not supported in the self-contained edition of LanviTix. Contact your IT department for assistance.";
			}

			return StringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault("SettingsUXDefaultPage", "NotificationsRequireMessageMessage",
					"Notifications require either Fixed Location or the App System Location service to be activated")
					?? "Notifications require either Fixed Location or the App System Location service to be activated";
		}
	}
	public Visibility PushNotificationDescriptionVisibility
	{
		get
		{
			// Shown whenever push is unsupported, so the explanation above is always visible in
			// that case.
			if (!LanviTixApp.IsPushSupported)
			{
				return Visibility.Visible;
			}
			else
			{
				// With fixed location off and a null manager, null == Allowed is false, so the
				// test is true and the requirement text is shown. Any access status other than
				// Allowed gives the same result.
				if (ClientSettings.IsFixedLocationEnabled == false &&
					(_geolocatorManager?.GeolocationAccessStatus == Windows.Devices.Geolocation.GeolocationAccessStatus.Allowed) == false)
				{
					return Visibility.Visible;
				}

				return Visibility.Collapsed;
			}
		}
	}

	/// <summary>
	/// Refreshes the purchase button, whose visibility depends on IsPremiumSubcriptionActive.
	/// </summary>
	private void LicenseService_LicenseLevelChanged(LanviTix.WinUI.Core.Interfaces.IdentityServices.ILicenseService sender, Core.LicenseLevelType args)
	{
		this.RaisePropertyChanged(nameof(PurchasePremiumVisiblity));
	}
	#endregion Constructors
	/// <summary>
	/// Runs each time the page is activated.
	/// </summary>
	public override void HandleActivation(CompositeDisposable disposables)
	{
		base.HandleActivation(disposables);
		// These three values come from settings and location state that can change while the page
		// is away, and nothing else raises them.
		this.RaisePropertyChanged(nameof(LanviTixAccountSignedIn));
		this.RaisePropertyChanged(nameof(LanviTixAccountFault));
		this.RaisePropertyChanged(nameof(PushNotificationDescriptionVisibility));

		// A deep link is honored once. Each target is marked handled before it navigates.
		if (_deepLinkService.IsDeepLinkPresent && !_deepLinkService.WasHandled)
		{
			// The two target checks are independent; a target matching neither leaves WasHandled
			// unchanged.
			if (_deepLinkService.DeepLinkTarget == LanviTix.WinUI.Core.Interfaces.Services.DeepLinkTargetType.Help)
			{
				_deepLinkService.WasHandled = true;
				this.GotoHelpPage();
			}

			if (_deepLinkService.DeepLinkTarget == LanviTix.WinUI.Core.Interfaces.Services.DeepLinkTargetType.LanviTixAccount)
			{
				_deepLinkService.WasHandled = true;
				this.GotoLanviTixAccountPage();
			}
		}
	}

	/// <summary>
	/// Any measurement system other than Metric reads as false here.
	/// </summary>
	public bool IsDisplayingCelsius
	{
		get
		{
			return TectonicSettings.MeasurementSystem == Core.MeasurementSystemType.Metric;
		}
		set
		{
			// Writing the same value does nothing. That avoids rewriting the setting and raising a
			// change for no reason.
			if (value != IsDisplayingCelsius)
			{
				// true maps to Metric and false to Imperial.
				TectonicSettings.MeasurementSystem = value ? Core.MeasurementSystemType.Metric :  Core.MeasurementSystemType.Imperial;
				this.RaisePropertyChanged();
			}
		}
	}

	[RelayCommand]
	private void HyperlinkIncludedFeatures()
	{

	}

	/// <summary>
	/// Drops everything up to and including the first dot. For example, "Foo.LanviTix" yields
	/// "LanviTix". A name with no dot, or whose only dot is the last character such as "LanviTix.",
	/// is returned whole.
	/// </summary>
	public string AppName
	{
		get
		{
			// Packaged runs use the package identity name. Unpackaged runs use the entry assembly
			// name, or "LanviTix" when that is unavailable.
			string fullName = IsPackaged ? Windows.ApplicationModel.Package.Current.Id.Name : System.Reflection.Assembly.GetEntryAssembly()?.GetName().Name ?? "LanviTix";
			int index = fullName.IndexOf(".");
			if (index >= 0 && index < fullName.Length - 1)
			{
				return fullName.Substring(index + 1, fullName.Length - (index + 1));
			}

			return fullName;
		}
	}

	public string VersionInfo
	{
		get
		{
			return Classes.PackageHelper.GetVersionInfo(LanviTixApp);
		}
	}

	/// <summary>
	/// Visible only when ads are shown and privacy regulations apply; either condition false
	/// collapses it.
	/// </summary>
	public Visibility GdprPrivacySettingsVisiblity
	{
		get
		{
			if (!LanviTixApp.AppConfiguration.ShowAds ||
				!_pubfinityService.RegulationsApply)
			{
				return Visibility.Collapsed;
			}

			return Visibility.Visible;
		}
	}

	/// <summary>
	/// Enterprise and in-house configurations hide all four premium visibilities. Otherwise the
	/// purchase button and the purchased list are complementary: inactive subscription shows the
	/// button, active shows the list.
	/// </summary>
	public Visibility PurchasePremiumVisiblity
	{
		get
		{
			if (LanviTixApp.AppConfiguration.IsEnterprise || LanviTixApp.AppConfiguration.IsInHouse)
			{
				return Visibility.Collapsed;
			}

			if (LicenseService.IsPremiumSubcriptionActive == false)
			{
				return Visibility.Visible;
			}

			return Visibility.Collapsed;
		}
	}

	/// <summary>
	/// Visible only for a monthly premium duration outside enterprise and in-house builds.
	/// </summary>
	public Visibility PremiumMonthlyVisibility
	{
		get
		{
			if (LanviTixApp.AppConfiguration.IsEnterprise || LanviTixApp.AppConfiguration.IsInHouse)
			{
				return Visibility.Collapsed;
			}

			if (LicenseService.PremiumLicenseDuration != Core.LicenseDurationType.Monthly)
			{
				return Visibility.Collapsed;
			}

			return Visibility.Visible;
		}
	}

	/// <summary>
	/// Visible only for a yearly premium duration outside enterprise and in-house builds.
	/// </summary>
	public Visibility PremiumYearlyVisiblity
	{
		get
		{
			if (LanviTixApp.AppConfiguration.IsEnterprise || LanviTixApp.AppConfiguration.IsInHouse)
			{
				return Visibility.Collapsed;
			}
			if (LicenseService.PremiumLicenseDuration != Core.LicenseDurationType.Yearly)
			{
				return Visibility.Collapsed;
			}
			return Visibility.Visible;
		}
	}

	public Visibility PurchasedListVisiblity
	{
		get
		{
			if (LanviTixApp.AppConfiguration.IsEnterprise || LanviTixApp.AppConfiguration.IsInHouse)
			{
				return Visibility.Collapsed;
			}

			if (LicenseService.IsPremiumSubcriptionActive == false)
			{
				return Visibility.Collapsed;
			}

			return Visibility.Visible;
		}
	}
	/// <summary>
	/// Starts as Visibility.Visible, the enum's default value.
	/// </summary>
	public Visibility UpdateHyperlinkVisibility
	{
		get => field;
		set => this.RaiseAndSetIfChanged(ref field, value);
	}

	/// <summary>
	/// Set from the constructor and used for the dialogs in the Store and photo-share commands.
	/// </summary>
	[AllowNull]
	public LanviTix.WinUI.Core.Interfaces.Presentation.INotifier Notifier
	{
		get => field;
		set
		{
			if (EqualityComparer<LanviTix.WinUI.Core.Interfaces.Presentation.INotifier>.Default.Equals(field, value))
			{
				return;
			}

			// Changing notification precedes the store and the hook, and changed notification
			// follows them, so listeners see the new value only after OnNotifierChanged has run.
			this.RaisePropertyChanging();
			field = value;
			OnNotifierChanged(value);
			this.RaisePropertyChanged();
		}
	}

	private void OnNotifierChanged(LanviTix.WinUI.Core.Interfaces.Presentation.INotifier value)
	{

	}

	/// <summary>
	/// Drives three Visibility properties. The progress bar shows during the check; afterwards
	/// either the check button stays, or it is replaced by the "app updated" text when no update is
	/// found.
	/// </summary>
	[RelayCommand]
	public async System.Threading.Tasks.Task CheckForUpdateAsync()
	{
		CheckForUpdateVisibility = Visibility.Visible;
		YourAppUpdatedVisibility = Visibility.Collapsed;
		CheckForUpdateProgressBarVisibility = Visibility.Visible;
		// This first probe only decides which branch runs. OpenMicrosoftStoreOnLanviTixAsync
		// queries the Store again on its own.
		var updateAvailable = await Classes.PackageHelper.IsThereNewAppUpdateAsync();
		if (updateAvailable)
		{
			await OpenMicrosoftStoreOnLanviTixAsync();
			CheckForUpdateVisibility = Visibility.Visible;
			YourAppUpdatedVisibility = Visibility.Collapsed;
			CheckForUpdateProgressBarVisibility = Visibility.Collapsed;
		}
		else
		{
			CheckForUpdateVisibility = Visibility.Collapsed;
			YourAppUpdatedVisibility = Visibility.Visible;
			CheckForUpdateProgressBarVisibility = Visibility.Collapsed;
		}
	}

	/// <summary>
	/// Any exception from the Store query, the launch or the dialog is caught, and the command ends
	/// without a message.
	/// </summary>
	[RelayCommand]
	public async System.Threading.Tasks.Task OpenMicrosoftStoreOnLanviTixAsync()
	{
		try
		{
			StoreContext context = StoreContext.GetDefault();
			// Desktop WinUI apps must associate StoreContext with an owner window before Store
			// operations that may show UI.
			InitializeWithWindow.Initialize(context, _uISyncProvider.GetHwnd());
			// A non-empty list of app or optional package updates opens the product page chosen by
			// app type. An empty list shows a localized "no updates" dialog instead.
			var updates = await context.GetAppAndOptionalStorePackageUpdatesAsync();
			if (updates.Count > 0)
			{
				if (LanviTixApp.AppConfiguration.AppType == LanviTix.WinUI.Core.Interfaces.LanviTixAppType.Pro)
				{
					var launched = await Windows.System.Launcher.LaunchUriAsync(this.StoreUriPro);
				}
				else
				{
					var launched = await Windows.System.Launcher.LaunchUriAsync(this.StoreUriAd);
				}
			}
			else
			{
				var caption = StringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault("SettingsUXDefaultPage", "NoUpdatesAvailable",
					"No updates available at this time.")
					?? "No updates available at this time.";

				await Notifier.ShowMessageAsync("No Update", caption, "Ok", null, null, Microsoft.UI.Xaml.Controls.ContentDialogButton.Close);
			}
		}
		catch (Exception)
		{
		}
	}

	[AllowNull]
	public System.Uri UpdateHyperlinkUri
	{
		get => field;
		set => this.RaiseAndSetIfChanged(ref field, value);
	}

	/// <summary>
	/// Every Goto/Show navigation command follows the same pattern: check FrameContainer, then
	/// navigate the blade frame to one page type. GotoHelpPage and GotoLanviTixAccountPage are also
	/// reached from deep links in HandleActivation.
	/// </summary>
	[RelayCommand]
	public void GotoPremiumPurchasePage()
	{
		Acme.Core.ExceptionEmitterHelper.ThrowWhenNull(FrameContainer, "");
		FrameContainer?.Navigate<Pages.PremiumPurchasePage>();
	}

	[RelayCommand]
	public void GotoFixedLocationSettingsPage()
	{
		Acme.Core.ExceptionEmitterHelper.ThrowWhenNull(FrameContainer, "");
		FrameContainer?.Navigate<Pages.FixedLocationSettingsPage>();
	}

	[RelayCommand]
	public void GotoNotificationPreferencesPage()
	{
		Acme.Core.ExceptionEmitterHelper.ThrowWhenNull(FrameContainer, "");
		FrameContainer?.Navigate<Pages.NotificationPreferencesPage>();
	}

	[RelayCommand]
	public void GotoLanviTixAccountPage()
	{
		Acme.Core.ExceptionEmitterHelper.ThrowWhenNull(FrameContainer, "");
		FrameContainer?.Navigate<Pages.LanviTixAccountPage>();
	}

	[RelayCommand]
	public void GotoThemeModePage()
	{
		Acme.Core.ExceptionEmitterHelper.ThrowWhenNull(FrameContainer, "");
		FrameContainer?.Navigate<Pages.ThemeModePage>();
	}

	[RelayCommand]
	public void GotoLanguagePage()
	{
		Acme.Core.ExceptionEmitterHelper.ThrowWhenNull(FrameContainer, "");
		FrameContainer?.Navigate<Pages.LanguagePage>();
	}

	[RelayCommand]
	public void GotoHelpPage()
	{
		Acme.Core.ExceptionEmitterHelper.ThrowWhenNull(FrameContainer, "");
		FrameContainer?.Navigate<Pages.HelpPage>();
	}

	[RelayCommand]
	public void ShowAttributionsPage()
	{
		Acme.Core.ExceptionEmitterHelper.ThrowWhenNull(FrameContainer, "");
		FrameContainer?.Navigate<Pages.AttributionsPage>();
	}

	[RelayCommand]
	public void GotoAdvancedSettingsPage()
	{
		Acme.Core.ExceptionEmitterHelper.ThrowWhenNull(FrameContainer, "");
		FrameContainer?.Navigate<Pages.AdvancedSettingsPage>();
	}

	/// <summary>
	/// Goes to the account page when the user is registered and enabled. Otherwise it asks the
	/// upload section to show its loading page through a blade navigation message.
	/// </summary>
	[RelayCommand]
	public async System.Threading.Tasks.Task GotoPhotoShareAccountPageAsync()
	{
		try
		{
			Acme.Core.ExceptionEmitterHelper.ThrowWhenNull(FrameContainer, "");
			bool isPhotoShareRegistered = await PhotoShareManager.IsUserPhotoShareRegisteredAndEnabledAsync();
			if (isPhotoShareRegistered)
			{
				FrameContainer?.Navigate<Pages.PhotoShareAccountPage>();
			}
			else
			{
				// Without a messenger the unregistered case ends quietly, with no navigation.
				var messenger = this.Messenger;
				if (messenger is null)
				{
					return;
				}

				messenger.Send(Classes.Blade.Messages.BladeNavigationMessage.Create<global::LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages.PhotoShareLoadingPage>(Enums.Blade.BladeSectionType.Upload, null));
			}
		}
		catch (Exception ex)
		{
			// A failure in the registration check or navigation is logged, then a localized
			// connectivity dialog is shown.
			this.Logger.LogException(ex);
			var caption = StringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault("SettingsUXDefaultPage", "ConnectivityIssue", "Connectivity Issue");
			var message = StringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault("SettingsUXDefaultPage", "SomethingWentWrong",
					"Something went wrong. Please, try again later. If the problem persists, contact customer support.");
			await Notifier.ShowMessageAsync(caption, message, "Ok", null, null, Microsoft.UI.Xaml.Controls.ContentDialogButton.Close);
		}
	}

	/// <summary>
	/// Not a relay command; the view calls it directly. It asks the ad service to show its consent
	/// dialog.
	/// </summary>
	public void ShowGdprPrivacySettings()
	{
		Acme.Core.ExceptionEmitterHelper.ThrowWhenNull(this._pubfinityService, "");
		this._pubfinityService.ConsentDialogSurface();
	}

	public PubfinityWrapper.IPubfinityService PubfinityService
	{
		get
		{
			return _pubfinityService;
		}
	}

	/// <summary>
	/// Localized page title, falling back to "Settings".
	/// </summary>
	public override string Title
	{
		get
		{
			return StringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault("SettingsUXDefaultPage", "Title", "Settings") ?? "Settings";
		}
	}

	public LanviTix.WinUI.Core.Interfaces.IdentityServices.ILicenseService LicenseService { get; }

	/// <summary>
	/// The equality check ends the loop: when the window reports a state Fullscreen already holds,
	/// nothing is written and no call goes back to the window.
	/// </summary>
	public bool Fullscreen
	{
		get => field;
		set
		{
			if (EqualityComparer<bool>.Default.Equals(field, value))
			{
				return;
			}

			this.RaisePropertyChanging();
			field = value;
			OnFullscreenChanged(value);
			this.RaisePropertyChanged();
		}
	}
	/// <summary>
	/// Replacing the window runs OnAppWindowChanged for the new value only.
	/// </summary>
	[AllowNull]
	public LanviTix.WinUI.Core.Interfaces.Presentation.IAppWindowContainer AppWindow
	{
		get => field;
		set
		{
			if (EqualityComparer<LanviTix.WinUI.Core.Interfaces.Presentation.IAppWindowContainer>.Default.Equals(field, value))
			{
				return;
			}

			this.RaisePropertyChanging();
			field = value;
			OnAppWindowChanged(value);
			this.RaisePropertyChanged();
		}
	}

	private void OnAppWindowChanged(LanviTix.WinUI.Core.Interfaces.Presentation.IAppWindowContainer value)
	{
		if (value is not null)
		{
			value.IsFullScreenChanged += AppWindowContainer_IsFullScreenChanged;
			// Copies the window's current state. When it is true this runs OnFullscreenChanged,
			// which calls FullScreen on a window already full screen.
			Fullscreen = value.IsFullScreen;
		}
	}

	/// <summary>
	/// Window-side changes, such as the F11/ESC keys named in the tooltip, arrive here and update
	/// the toggle.
	/// </summary>
	private void AppWindowContainer_IsFullScreenChanged(object sender, bool e)
	{
		Fullscreen = e;
	}

	/// <summary>
	/// Pushes the toggle's new state to the window. Reached both from the user flipping the switch
	/// and from the window's own change event.
	/// </summary>
	private void OnFullscreenChanged(bool value)
	{
		if (value)
		{
			AppWindow.FullScreen();
		}
		else
		{
			AppWindow.UnFullScreen();
		}
	}

	/// <summary>
	/// Localized tooltip for the fullscreen switch, with an English default.
	/// </summary>
	public string FullscreenToolTipServiceToolTip
	{
		get
		{
			return StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("SettingsUXDefaultPage", "FullscreenToolTipServiceToolTip",
				"Press F11/ESC to Enable/Disable the Fullscreen mode") ?? "Press F11/ESC to Enable/Disable the Fullscreen mode";
		}
	}

	/// <summary>
	/// Signed in means the stored bearer token has at least one non-whitespace character.
	/// </summary>
	public bool LanviTixAccountSignedIn
	{
		get
		{
			return string.IsNullOrWhiteSpace(ClientSettings.UserAcmeMsalInfo.BearerToken) == false;
		}
	}

	public bool LanviTixAccountFault
	{
		get
		{
			// A fault needs a token and invalid info. Token "abc" with IsValid false gives true,
			// while an empty token gives false whatever IsValid says.
			bool Fault = LanviTixAccountSignedIn && ClientSettings.UserAcmeMsalInfo.IsValid == false;
			return Fault;
		}
	}

	/// <summary>
	/// Always visible; no condition is checked.
	/// </summary>
	public Visibility PhotosAccountVisibility
	{
		get
		{
			return Visibility.Visible;
		}
	}

	/// <summary>
	/// Starts as Visibility.Visible (the enum default), unlike the two properties below, which
	/// start Collapsed.
	/// </summary>
	public Visibility CheckForUpdateVisibility
	{
		get => field;
		set => this.RaiseAndSetIfChanged(ref field, value);
	}

	/// <summary>
	/// Shown only after CheckForUpdateAsync finds no update.
	/// </summary>
	public Visibility YourAppUpdatedVisibility
	{
		get => field;
		set => this.RaiseAndSetIfChanged(ref field, value);
	} = Visibility.Collapsed;

	/// <summary>
	/// Visible only while CheckForUpdateAsync is awaiting its checks.
	/// </summary>
	public Visibility CheckForUpdateProgressBarVisibility
	{
		get => field;
		set => this.RaiseAndSetIfChanged(ref field, value);
	} = Visibility.Collapsed;
}
