/*
 * Backs the main map page: the constructor stores the services and child view models the view
 * binds to, then wires reactive subscriptions that keep visibility flags, command-bar toggles and
 * blade navigation in step with settings, license state, network state and map events. Constructor
 * subscriptions go into the base Disposables and live until Dispose, while HandleActivation adds
 * subscriptions to the disposables it is given. Command-line navigation flags are only acted on
 * after Load sets IsLoaded, deep links wait for the map engine to report it is initialized, and
 * map-tap handling starts once GraphicEventObservable is assigned. Closing the sync provider's
 * window disposes the whole view model.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.Logging;
using LanviTix.WinUI.Common.Settings;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Classes.Tectonic;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models.Settings;
using LanviTix.WinUI.Core.Models.Tectonic;
using LanviTix.WinUI.Core.StaticHelpers;
using LanviTix.WinUI.Presentation.Classes.Blade;
using LanviTix.WinUI.Presentation.Classes.Blade.Messages;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;
using LanviTix.WinUI.Presentation.Enums.Blade;
using LanviTix.WinUI.Presentation.Enums.Blade.Messages;
using LanviTix.WinUI.Presentation.Services;
using LanviTix.WinUI.Presentation.ViewModels.Controls;
using LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct;
using LanviTix.WinUI.Presentation.AnimationProduct;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Crosswind;
using LanviTix.WinUI.Presentation.ViewModels.Controls.PresetsCommandBar;
using LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification;
using LanviTix.WinUI.Presentation.ViewModels.MessageBanner;
using LanviTix.WinUI.Presentation.ViewModels.Video;
using PubfinityWrapper;
using ReactiveUI;
using System.ComponentModel;
using System.Diagnostics;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reflection;
using System.Windows.Input;
using TectonicWinUI;
using TectonicWinUI.Interfaces;
using TectonicWinUI.Models;
using TectonicWinUI.Models.MapObjects;
using Windows.Devices.Geolocation;
using Windows.Foundation;
using Windows.Networking.Connectivity;
using WinRT;

namespace LanviTix.WinUI.Presentation.ViewModels
{
	/// <summary>
	/// Data context for the MainPage page
	/// </summary>
	public partial class MainPageVM : LanviTixViewModel, IMainPageVM
	{
		// mechanism to track the number of failures accessing the network.
		private static int networkFailureCount;

		public MainPageVM(
			ILanviTixLogger logger,
			IMVVMNavigator navigator,
			IStringResourceObtainer stringResourceObtainer,
			IClientSettings clientSettings,
			SettingsManager settingsManager,
			ITectonicSettings tectonicSettings,
			IAppWindowContainer appWindow,
			IDeviceGeolocatorManager geolocatorManager,
			ILanviTixApp lanviTixApp,
			IWinUISyncProvider winUISyncProvider,
			ICommandBarVM commandBarVM,
			MainPageMessagesVM messages,
			DualPaneVM dualPane,
			VideoToolbarVM video,
			IPhotoShareManager photoShareManager,
			IIdentityServices identityServices,
			INetworkMonitor networkMonitor,
			IOperatingSystemNotifier operatingSystemNotifier,
			IPubfinityService pubfinityService,
			PresetsViewModel presetsViewModel,
			IMessenger messenger,
			IObservablesService observablesService,
			IBladeContentCache bladeContentCache,
			PanelLayoutVM panel,
			DeepLinkCoordinator deepLinkCoordinator,
			LegendV2ViewModel.Factory createLegend,
			CategorySelectionViewModel categorySelection,
			PushNotificationPopupVM pushNotificationPopup,
			LocationSearchVM locationSearch,
			HistoricalRadarVM historicalRadar,
			MessageBannerVM messageBanner,
			VideoPortalVM videoPortal,
			FullscreenVideoPlayerVM fullscreenVideoPlayer,
			CrosswindBarVM crosswindBar,
			MapToolsVM mapTools,
			ToolbarLayoutVM toolbar,
			BladePageActivator pageActivator,
			BladeVM blade
		)
		{
			PageActivator = pageActivator;
			Blade = blade;
			CrosswindBar = crosswindBar;
			MapTools = mapTools;
			Toolbar = toolbar;
			LocationSearch = locationSearch;
			HistoricalRadar = historicalRadar;
			Banner = messageBanner;
			VideoPortal = videoPortal;
			FullscreenVideoPlayer = fullscreenVideoPlayer;
			_createLegend = createLegend;
			CategorySelection = categorySelection;
			PushNotificationPopup = pushNotificationPopup;
			DualPane = dualPane;
			Video = video;
			Panel = panel;
			DeepLinks = deepLinkCoordinator;
			// Gives the deep-link coordinator a stream of the primary map's load state, so it can
			// wait for the map before acting on a link.
			DeepLinks.PrimaryMapLoaded = DualPane.WhenAnyValue(vm => vm.IsPrimaryTectonicLoaded);
			this.navigator = navigator;
			Logger = logger;
			SettingsManager = settingsManager;
			StringResourceObtainer = stringResourceObtainer;
			ClientSettings = clientSettings;
			TectonicSettings = tectonicSettings;
			AppWindow = appWindow;
			ObservablesService = observablesService;
			GeolocatorManager = geolocatorManager;
			LanviTixApp = lanviTixApp;
			WinUISyncProvider = winUISyncProvider;
			PhotoShareManager = photoShareManager;
			IdentityServices = identityServices;
			NetworkMonitor = networkMonitor;
			OperatingSystemNotifier = operatingSystemNotifier;
			PubfinityService = pubfinityService;
			Presets = presetsViewModel;
			// WhenAnyValue emits the current value on subscribe, so the preset bar gets the
			// toolbar's slot count at once and again on each later change.
			Toolbar.WhenAnyValue(toolbarLayout => toolbarLayout.PresetSlotsShown)
				.Subscribe(shown => Presets.VisibleSlotCount = shown)
				.DisposeWith(Disposables);
			Messenger = messenger;

			// This overload passes the receiver in as recipient, so the handler does not capture
			// this; Dispose removes the registration with UnregisterAll.
			Messenger.Register<MainPageVM, ShowMapObjectDetailsMessage>(
				this, (recipient, message) => recipient.MapObjects = message.MapObjects);

			// Each non-null value assigned to GraphicEventObservable calls
			// HookUpGraphicEventObservables, which subscribes to that new observable.
			this.WhenAnyValue(mVm => mVm.GraphicEventObservable)
				.Where(geo => geo != null)
				.Subscribe(_ => HookUpGraphicEventObservables())
				.DisposeWith(Disposables);

			MainCommandBarVM = commandBarVM;

			// Read once here from the license service; IsRouteCastEntitled, by contrast, re-reads
			// the license on every call.
			IsRouteCastAvailable = IdentityServices.LicenseService.IsEnterpriseActive
				|| IdentityServices.LicenseService.IsPremiumSubcriptionActive;

			CenterMapOnCurrentLocationCommand = new AsyncRelayCommand(CenterMapOnCurrentLocationActionAsync);
			BottomAppBarVisibility = Visibility.Visible;
			Messages = messages;
			// When the window behind the sync provider closes, the handler disposes this view
			// model.
			WinUISyncProvider.Closed += WinUISyncProvider_Closed;
			// Fires with the current pair on subscribe and again whenever either the internet flag
			// or the connectivity level changes.
			networkMonitor.WhenAnyValue(nm => nm.IsInternetAccessAvailable, nm => nm.NetworkConnectivity)
				.Subscribe(netCon => ProcessInternetAccessChange((netCon.Property1, netCon.Property2)))
				;
			// The banner shows only when the remote override enables Pubfinity and the app
			// configuration shows ads; the cast requires ConfigOverrides to be a RemoteConfig,
			// otherwise it throws InvalidCastException.
			PubfinityAdBannerVisible = ((RemoteConfig)settingsManager.ConfigOverrides).FeatureSettingOverrides.IsPubfinityEnabled && lanviTixApp.AppConfiguration.ShowAds ? Visibility.Visible : Visibility.Collapsed;

			TectonicSettings.WhenAnyValue(ts => ts.AnimationType)
			.Subscribe(
				animationType =>
				{
					// This runs immediately on subscribe, so it depends on IsRouteCastAvailable
					// having been set above; for example, a non-historical animation with no
					// enterprise or premium license gives Collapsed.
					RouteCastVisibility = animationType != AnimationType.Historical && IsRouteCastAvailable ? Visibility.Visible : Visibility.Collapsed;
					IsShowingHistoricalRadar = animationType == AnimationType.Historical;
				}
			).DisposeWith(Disposables);

			// Mirrors the page's aspect flag into the dual-pane layout as its portrait state.
			this.WhenAnyValue(t => t.IsThinnerThanTaller).Subscribe(isthin => DualPane.IsPortrait = isthin).DisposeWith(Disposables);
			this.WhenAnyValue(t => t.IsLoaded).Subscribe(isLoaded =>
			{
				if (isLoaded)
				{
					// Removing before adding keeps exactly one handler attached even if IsLoaded
					// becomes true more than once.
					LanviTixApp.CommandLineArgs.PropertyChanged -= CommandLineArgs_PropertyChanged;
					LanviTixApp.CommandLineArgs.PropertyChanged += CommandLineArgs_PropertyChanged;
					// Handles flags that were already set before the page loaded; later changes
					// arrive through CommandLineArgs_PropertyChanged.
					OnIsVideoPortalNavigationChanged();
					OnIsBladeNavigationChanged();
				}
			}).DisposeWith(Disposables);

			// Any purchase nag from the license service opens the premium purchase page in the
			// Layers section of the blade.
			IdentityServices.LicenseService.ShowPurchaseNagObservable.Subscribe(_ =>
			{
				// let anyone know we want to go to Premium page
				messenger?.Send(new BladeNavigationMessage(
					BladeSectionType.Layers,
					typeof(PremiumPurchasePage)));
			}).DisposeWith(Disposables);

			// do processing to figure out if the system has a place to go.
			tectonicSettings.WhenAnyValue(ts => ts.IsTectonicInitialized)
				.Where(iti => iti)
				.Subscribe(
				  _ => { DeepLinks.ProcessDeeplinkAsync().FireAndForget(nameof(MainPageVM), Environment.StackTrace); }
			   ).DisposeWith(Disposables);

			// Preload heavy blade contents once the engine initializes.
			tectonicSettings.WhenAnyValue(ts => ts.IsTectonicInitialized)
				.Where(iti => iti)
				.Take(1)
				.Subscribe(_ =>
				{
					// Take(1) limits this to the first time initialization is reported, unlike the
					// deep-link subscription above, which runs on every true value.
					bladeContentCache.Preload<LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent>();
					bladeContentCache.Preload<LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent>();
				}).DisposeWith(Disposables);
		}

		/// <summary>
		/// Only the two navigation flags are acted on; every other property name is ignored.
		/// </summary>
		private void CommandLineArgs_PropertyChanged(object? sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(ICommandLineParser.IsVideoPortalNavigation))
			{
				OnIsVideoPortalNavigationChanged();
			}
			if (e.PropertyName == nameof(ICommandLineParser.IsBladeNavigation))
			{
				OnIsBladeNavigationChanged();
			}
		}

		private void OnIsVideoPortalNavigationChanged()
		{
			// The flag is one-shot: clearing it raises PropertyChanged again, but the re-entrant
			// call sees false and does nothing.
			if (LanviTixApp?.CommandLineArgs.IsVideoPortalNavigation ?? false)
			{
				LanviTixApp.CommandLineArgs.IsVideoPortalNavigation = false;
				MainCommandBarVM.IsVideoToggleButtonChecked = true;
			}
		}

		private void OnIsBladeNavigationChanged()
		{
			if (LanviTixApp?.CommandLineArgs.IsBladeNavigation ?? false)
			{
				// Cleared first for the same one-shot reason as the video portal flag.
				LanviTixApp.CommandLineArgs.IsBladeNavigation = false;

				string? BladeSectionTypeString = LanviTixApp?.CommandLineArgs.BladeSectionType;
				string? BladePageType = LanviTixApp?.CommandLineArgs.BladePageType;
				// GetType looks the full type name up in this assembly only; when it is not found,
				// bladePage is null and no navigation message is sent.
				Type? bladePage = Assembly.GetExecutingAssembly()
				   .GetType(BladePageType);

				var x = Assembly.GetExecutingAssembly()
					.GetTypes()
					.Where(t => t.Name.Contains(BladeSectionTypeString))
					.ToArray();

				// Navigation needs both a section string that parses as a BladeSectionType, such
				// as "Layers" giving BladeSectionType.Layers, and a page type that was found.
				if (Enum.TryParse<BladeSectionType>(BladeSectionTypeString, out var BladeSectionType) && bladePage != null)
				{
					Messenger?.Send(new BladeNavigationMessage(BladeSectionType, bladePage));
				}
			}
		}

		#region Services/Models/Providers
		public ITectonicSettings TectonicSettings { get; }
		public SettingsManager SettingsManager { get; }
		public IClientSettings ClientSettings { get; }
		public ILanviTixLogger Logger { get; }
		public IAppWindowContainer AppWindow { get; }
		public IObservablesService ObservablesService { get; }
		public IDeviceGeolocatorManager GeolocatorManager { get; }
		public ILanviTixApp LanviTixApp { get; }
		public IWinUISyncProvider WinUISyncProvider { get; }
		public IPhotoShareManager PhotoShareManager { get; }
		public IIdentityServices IdentityServices { get; }
		/// <summary>
		/// Forwarded on every read from IdentityServices rather than stored.
		/// </summary>
		public IMSAuthService MSAuthService => IdentityServices.MSAuthService;
		public INetworkMonitor NetworkMonitor { get; }
		public IOperatingSystemNotifier OperatingSystemNotifier { get; }
		public IPubfinityService PubfinityService { get; }
		public PresetsViewModel Presets { get; }
		public IMessenger Messenger { get; }
		public ICommandBarVM MainCommandBarVM { get; }
		public IStringResourceObtainer StringResourceObtainer { get; }
		public DeepLinkCoordinator DeepLinks { get; }
		#endregion

		public MainPageMessagesVM Messages { get; }
		public DualPaneVM DualPane { get; }
		public VideoToolbarVM Video { get; }
		public PanelLayoutVM Panel { get; }

		/// <summary>
		/// Assigning this raises a change notification, which the constructor subscription turns
		/// into tap handling.
		/// </summary>
		public IObservable<TectonicGraphicEvent> GraphicEventObservable
		{
			get => _graphicEventObservable;
			set => this.RaiseAndSetIfChanged(ref _graphicEventObservable, value);
		}
		private IObservable<TectonicGraphicEvent> _graphicEventObservable;

		#region View State
		/// <summary>
		/// Collapsed until ProcessInternetAccessChange decides internet access is missing.
		/// </summary>
		public Visibility InternetWarningVisiblity
		{
			get => _internetWarningVisibility;
			set => this.RaiseAndSetIfChanged(ref _internetWarningVisibility, value);
		}

		/// <summary>
		/// Filled either by a ShowMapObjectDetailsMessage or by a tap that leaves several objects,
		/// for display as a listing.
		/// </summary>
		public IEnumerable<IMapObject> MapObjects
		{
			get => _mapObjects;
			set => this.RaiseAndSetIfChanged(ref _mapObjects, value);
		}
		#endregion

		#region Visibility Watchers
		private Visibility _internetWarningVisibility = Visibility.Collapsed;
		private IEnumerable<IMapObject> _mapObjects;
		private bool _isLoaded;
		#endregion

		#region Page State
		/// <summary>
		/// Set through Load; becoming true starts command-line navigation handling in the
		/// constructor subscription.
		/// </summary>
		public bool IsLoaded
		{
			get => _isLoaded;
			set => this.RaiseAndSetIfChanged(ref _isLoaded, value);
		}

		public bool IsSelectedSinglePhotoViewer
		{
			get => _isSelectedSinglePhotoViewer;
			set => this.RaiseAndSetIfChanged(ref _isSelectedSinglePhotoViewer, value);
		}
		bool _isSelectedSinglePhotoViewer;

		public Visibility BottomAppBarVisibility
		{
			get => _bottomAppBarVisibility;
			set => this.RaiseAndSetIfChanged(ref _bottomAppBarVisibility, value);
		}
		Visibility _bottomAppBarVisibility;

		public bool IsLocationServicesActive
		{
			get => _isLocationServicesActive;
			set => this.RaiseAndSetIfChanged(ref _isLocationServicesActive, value);
		}
		bool _isLocationServicesActive;

		public Visibility PubfinityAdBannerVisible
		{
			get => _pubfinityAdBannerVisible;
			set => this.RaiseAndSetIfChanged(ref _pubfinityAdBannerVisible, value);
		}
		Visibility _pubfinityAdBannerVisible;

		/// <summary>
		/// Pushed into DualPane.IsPortrait by a constructor subscription.
		/// </summary>
		public bool IsThinnerThanTaller
		{
			get => _isThinnerThanTaller;
			set => this.RaiseAndSetIfChanged(ref _isThinnerThanTaller, value);
		}
		bool _isThinnerThanTaller;

		public Visibility RouteCastVisibility
		{
			get => _routeCastVisibility;
			set => this.RaiseAndSetIfChanged(ref _routeCastVisibility, value);
		}
		Visibility _routeCastVisibility;

		public bool IsRouteCastAvailable
		{
			get => _isRouteCastAvailable;
			set => this.RaiseAndSetIfChanged(ref _isRouteCastAvailable, value);
		}
		bool _isRouteCastAvailable;

		/// <summary>
		/// Kept equal to whether the map's animation type is Historical.
		/// </summary>
		public bool IsShowingHistoricalRadar
		{
			get => _isShowingHistoricalRadar;
			set => this.RaiseAndSetIfChanged(ref _isShowingHistoricalRadar, value);
		}
		bool _isShowingHistoricalRadar;
		#endregion
		#region Event Handlers

		/// <summary>
		/// The tuple is only logged; availability is decided from the monitor's current values,
		/// counting either internet level or the explicit flag as available.
		/// </summary>
		private void ProcessInternetAccessChange((bool InternetConnectivity, NetworkConnectivityLevel NetLvl) netCon)
		{
			Logger.Log(LogLevel.Debug,
				"Network Monitor reported a change in internet access availability: NetLevel={NetLvl}, InternetConnectivity={InterCon}",
				netCon.NetLvl, netCon.InternetConnectivity);

			bool isInternetAccessAvailable = NetworkMonitor.NetworkConnectivity == NetworkConnectivityLevel.InternetAccess
				|| NetworkMonitor.NetworkConnectivity ==
				NetworkConnectivityLevel.ConstrainedInternetAccess || NetworkMonitor.IsInternetAccessAvailable;

			// Before Windows 11, brief failures are tolerated: each unavailable report increments
			// the shared counter and any available report resets it to zero. Counts 1, 2 and 3 are
			// below 4 and still count as available; only the fourth consecutive unavailable report
			// shows the warning.
			if (!SystemInformation.IsRunningWindows11OrBetter)
			{
				if (isInternetAccessAvailable)
				{
					Interlocked.Exchange(ref networkFailureCount, 0);
				}
				else
				{
					int networkCount = Interlocked.Increment(ref networkFailureCount);
					isInternetAccessAvailable = networkCount < 4;
				}
			}
			// The visibility change is queued onto the UI thread because this handler can run off
			// it; the enqueue result is discarded.
			_ = WinUISyncProvider.TryEnqueue(() =>
			{
				InternetWarningVisiblity = isInternetAccessAvailable ? Visibility.Collapsed : Visibility.Visible;
			});
		}

		#endregion
		#region Event Handler Actions

		/// <summary>
		/// Hides the blade before asking the geolocator for a fresh location so the map is visible
		/// when it moves.
		/// </summary>
		private async Task CenterMapOnCurrentLocationActionAsync()
		{
			Panel.TryToHideBlade();
			await GeolocatorManager.UpdateLocationAsync();
		}
		#endregion
		/// <summary>
		/// Everything added to disposables here belongs to the current activation, not to the
		/// lifetime of the view model.
		/// </summary>
		public override void HandleActivation(CompositeDisposable disposables)
		{
			HookupUXMods(disposables);

			// ObserveOn moves handling to the main thread, since the handler sets a bound
			// property.
			this.ClientSettings.WhenAnyValue(cs => cs.UserAcmeMsalInfo)
				.ObserveOn(RxSchedulers.MainThreadScheduler)
				.Subscribe(userAcmeMsalInfo =>
				{
					// An invalid sign-in clears the single-photo viewer selection; a valid one
					// leaves it as it was.
					if (!userAcmeMsalInfo.IsValid)
					{
						IsSelectedSinglePhotoViewer = false;
					}
				})
				.DisposeWith(disposables);

			// Location services count as active only when access is Allowed; any other status
			// gives false.
			GeolocatorManager.WhenAnyValue(glm => glm.GeolocationAccessStatus)
				.ObserveOn(RxSchedulers.MainThreadScheduler)
				.Subscribe(glas =>
				{
					IsLocationServicesActive = glas == GeolocationAccessStatus.Allowed;
				})
				.DisposeWith(disposables)
				;
		}
		private void HookupUXMods(CompositeDisposable disposables)
		{
			// Entering historical mode unchecks the command bar's toggle group; leaving it changes
			// nothing.
			_ = this.WhenAnyValue(t => t.TectonicSettings.AnimationType)
				.Select(aniType => aniType == AnimationType.Historical)
				.Subscribe(isShowingHist =>
				{
					if (isShowingHist)
						MainCommandBarVM.UncheckToggleGroup();
				})
				.DisposeWith(disposables);
		}

		/// <summary>
		/// set up observables when the GraphicEventObservable is set.
		/// </summary>
		private void HookUpGraphicEventObservables()
		{
			// Only Tapped events are handled; the null-forgiving operators assume a tap always
			// carries map objects.
			GraphicEventObservable
				.Where(mouseEvent => mouseEvent.eventType == GraphicEventType.Tapped)
				.Subscribe(mouseTap =>
				{
					// The filters below are deferred LINQ queries over the tap's objects, so Any,
					// Count and First in the queued action re-run them on the UI thread.
					var mapFilteredObjects = mouseTap.mapObjects!;
					// when several objects are tapped, drop the road forecast ones.
					if (mapFilteredObjects.Count() > 1)
					{
						// With several objects tapped, all road forecast objects are dropped.
						mapFilteredObjects = mapFilteredObjects.Where(e => e is not RoadForecastMapObject);
					}
					else
					{
						// for raods only keep the valid ones.
						mapFilteredObjects = mouseTap.mapObjects!.Where(e => (e is not RoadForecastMapObject geo) || geo.ValidTime != null);
					}

					WinUISyncProvider.TryEnqueue(() =>
					{
						if (mapFilteredObjects.Any())
						{
							// One station left from a tap that reported several selects that
							// station. One station from a one-object tap matches here too but does
							// nothing, because the else branches are skipped.
							if (mapFilteredObjects.Count() == 1 && mapFilteredObjects.First() is PerStationMapObject perStationMapObject)
							{
								if (mouseTap.mapObjects!.Count() > 1)
								{  // pesky 'T' reports entire global set of same type when someone clicks on one of the events.
								   // select station, which brings up the alert blade.
									TectonicSettings.SelectedStation = perStationMapObject;
									return;
								}
							}
							else if (mapFilteredObjects.Count() == 1 && mapFilteredObjects.First() is RoadForecastMapObject)
							{
								// A single road forecast object either turns on RouteCast for
								// entitled users or opens the premium page with RouteCast details.
								if (IsRouteCastEntitled())
									MainCommandBarVM.IsRouteCastToggleButtonChecked = true;
								else // let them know that they can buy the premium roads
									Messenger?.Send(new BladeNavigationMessage(
										BladeSectionType.Layers,
										typeof(PremiumPurchasePage),
										new PremiumPurchasePageMessage(new PremiumDetailsMessage(PremiumDetailsMessageType.RouteCast))));
							}
							else
							{
								// multiple. Display on alert listing.
								MapObjects = mapFilteredObjects;
							}
						}
					});
				})
				.DisposeWith(Disposables);
		}

		/// <summary>
		/// if the user is entitled to RouteCast
		/// </summary>
		/// <returns></returns>
		public bool IsRouteCastEntitled()
		{
			// Uses the same rule as IsRouteCastAvailable but reads the license state at call time.
			return IdentityServices.LicenseService.IsEnterpriseActive || IdentityServices.LicenseService.IsPremiumSubcriptionActive;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Unregistering first stops messages reaching this instance while its children are
				// torn down.
				Messenger.UnregisterAll(this);
				Messages.Dispose();
				DualPane.Dispose();
				Video.Dispose();
				Panel.Dispose();
				CrosswindBar.Dispose();
				Blade.Dispose();
				// Disposes each legend handed out by CreateLegend, then empties the list.
				foreach (var item in _legends) item.Dispose();
				_legends.Clear();
			}
			// Called in every case so the base class can release its own resources, including the
			// Disposables subscriptions.
			base.Dispose(disposing);
		}

		public CategorySelectionViewModel CategorySelection { get; }
		public PushNotificationPopupVM PushNotificationPopup { get; }
		/// <summary>
		/// This is the blade component for the main page's view model.
		/// </summary>
		public BladeVM Blade { get; }
		public BladePageActivator PageActivator { get; }
		public CrosswindBarVM CrosswindBar { get; }
		public LocationSearchVM LocationSearch { get; }
		public HistoricalRadarVM HistoricalRadar { get; }
		public MapToolsVM MapTools { get; }
		public ToolbarLayoutVM Toolbar { get; }
		public MessageBannerVM Banner { get; }
		public VideoPortalVM VideoPortal { get; }
		public FullscreenVideoPlayerVM FullscreenVideoPlayer { get; }
		private readonly LegendV2ViewModel.Factory _createLegend;
		private readonly List<LegendV2ViewModel> _legends = new();

		/// <summary>
		/// Each legend is recorded so that Dispose can dispose it; callers do not own its disposal.
		/// </summary>
		public LegendV2ViewModel CreateLegend(ITectonicSettings mapSettings, bool isSecondary)
		{
			var legend = _createLegend(mapSettings, isSecondary);
			_legends.Add(legend);
			return legend;
		}

		public ICommand CenterMapOnCurrentLocationCommand { get; private set; }
		/// <summary>
		/// Setting IsLoaded starts command-line navigation handling in the constructor.
		/// </summary>
		public void Load() => IsLoaded = true;

		private readonly IMVVMNavigator navigator;

		/// <summary>
		/// A tap on the map hides the blade and unchecks the video toggle.
		/// </summary>
		[RelayCommand] // MapTappedCommand
		public void MapTapped()
		{
			Panel.TryToHideBlade();
			MainCommandBarVM.IsVideoToggleButtonChecked = false;
		}

		[RelayCommand] // PresetsCommandbarClickCommand
		private void PresetsCommandbarClick()
		{
			Panel.TryToHideBlade();
		}

		/// <summary>
		/// Closing the window disposes this view model, ending its subscriptions and its child view
		/// models.
		/// </summary>
		private void WinUISyncProvider_Closed(object sender, WindowEventArgs args)
		{
			Dispose();
		}

		public Visibility WeatherChatBotVisibility
		{
			get
			{
				// Computed on every read: visible only when Gale is enabled and the build is
				// in-house or a premium subscription is active.
				Visibility whatToRun = (LanviTixApp.AppConfiguration.IsInHouse ||
					this.IdentityServices.LicenseService.IsPremiumSubcriptionActive) &&
					SettingsManager.IsGaleFeatureEnabled ?
					Visibility.Visible : Visibility.Collapsed;
				return whatToRun;
			}
		}

		/// <summary>
		/// Raises a change notification when a different suggester is assigned.
		/// </summary>
		public IMapZoomSuggester PrimaryMapZoomSuggester
		{
			get { return _primaryMapZoomSuggester; }
			set { this.RaiseAndSetIfChanged(ref _primaryMapZoomSuggester, value); }
		}
		IMapZoomSuggester _primaryMapZoomSuggester;
	}
}
