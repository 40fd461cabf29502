/*
 * Registers the app's view models and services with the generic host builder, builds the host,
 * gives it to LanviTixApp and then checks that the blade view models can be resolved. Two
 * ConfigureServices callbacks are queued in order: page navigation first, then everything else.
 * Most factory lambdas read shared fields such as _config, Logger, LanviTixApp,
 * PluginConfigDirectory and _writePath, and they run on first resolution rather than during
 * registration. Several optional features ask LanviTixApp.AppConfiguration for an implementation
 * and fall back to a no-op type when it returns null. Any exception from registration, building or
 * the check is logged and rethrown.
 */
using System;
using System.Net.Http.Headers;
using CommunityToolkit.Mvvm.Messaging;
using LanviTix.WinUI.Common.Classes;
using LanviTix.WinUI.Common.Interfaces.Services;
using LanviTix.WinUI.Common.Services;
using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models;
using LanviTix.Core.Classes;
using LanviTix.Core.Interfaces.Services;
using LanviTix.Extensibility.Hosting;
using LanviTix.Extensibility.Hosting.Discovery;
using LanviTix.Extensibility.Hosting.Forms;
using LanviTix.Extensibility.Hosting.Settings;
using LanviTix.Extensibility.Hosting.Supervision;
using LanviTix.Extensibility.Hosting.Transport;
using LanviTix.Extensibility.Hosting.Trust;
using LanviTix.WinUI.Presentation.Classes.PageNavigation;
using LanviTix.WinUI.Presentation.Classes;
using LanviTix.WinUI.Presentation.Classes.ToastPush;
using LanviTix.WinUI.Presentation.Interfaces;
using LanviTix.WinUI.Presentation.Interfaces.ToastPush;
using LanviTix.WinUI.Presentation.ViewModels;
using LanviTix.WinUI.Presentation.ViewModels.Controls;
using LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Crosswind;
using LanviTix.WinUI.Presentation.ViewModels.Controls.FlightPlan;
using LanviTix.WinUI.Presentation.ViewModels.Controls.PresetsCommandBar;
using LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification;
using LanviTix.WinUI.Presentation.ViewModels.LocationSearch;
using LanviTix.WinUI.Presentation.ViewModels.MessageBanner;
using LanviTix.WinUI.Presentation.ViewModels.Video;
using LanviTix.WinUI.Presentation.AnimationProduct;
using LanviTix.WinUI.Presentation.ViewModels.Video.AdVideoPlayer;
using LanviTix.WinUI.Presentation.Views;
using LanviTix.WinUI.Services;
using LanviTix.WinUI.Services.Classes;
using LanviTix.WinUI.Services.Classes.LocationServices;
using LanviTix.WinUI.Services.Messaging;
using PubfinityWrapper;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.CustomOverlaySettings;
using LanviTix.WinUI.Presentation.Services.PluginLogging;
using LanviTix.WinUI.Presentation.Services.PluginSettings;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.CustomOverlaySettings;
using LanviTix.WinUI.Core.Enums;
using Acme.Core;
using Microsoft.UI.Xaml.Controls;
using TectonicWinUI;
using Microsoft.UI.Xaml;
using System.Linq;
using Serilog;
using Windows.Storage;
using Windows.Security.Cryptography;
using Windows.Security.Cryptography.Core;
using Windows.Storage.Streams;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Presentation.Models;
using Windows.Devices.Geolocation;
using Windows.Graphics.Imaging;
using Windows.Storage.Pickers;
using Microsoft.UI.Windowing;
using Microsoft.UI.Dispatching;
using LanviTix.WinUI.Common;
using LanviTix.WinUI.Presentation.Controls.Blade;
using CommunityToolkit.WinUI;
using LanviTix.WinUI.Core.StaticHelpers;
using LanviTix.WinUI.Presentation.Services;
using Microsoft.UI;
using Microsoft.Extensions.Configuration.UserSecrets;

namespace LanviTix.WinUI.Presentation.Services
{
    public partial class AppStartupCoordinator
    {

        #region Services

        /// <summary>
        /// Adds the main page navigation and all remaining services to the host builder, then
        /// builds the host and hands it to LanviTixApp. Nothing here is resolved yet; each factory
        /// lambda runs later, the first time its service is requested.
        /// </summary>
        private void InitializeRemainingServices()
        {
            // One try block covers registration, Build and the blade check, so a failure at any of
            // these steps is logged before it propagates to the caller.
            try
            {
                // Pairs MainPageVM with the MainPage view and passes the Singleton lifetime value,
                // so the navigator is given a single shared main page view model.
                var vmViewContainer = new VMViewContainer()
                    .Add<MainPageVM, MainPage>(false, LanviTix.WinUI.Presentation.Enums.PageNavigation.MVVMServiceType.Singleton);

                // ConfigureServices callbacks are stored and run in the order they were added once
                // Build is called, so navigation is registered before the services block below.
                _hostBuilder.ConfigureServices((context, services) =>
                {
                    services.AddMVVMPageNavigator(vmViewContainer); // Do not use AddSingleton as it will then parse all interfaces.
                });

                _hostBuilder.ConfigureServices((context, services) =>
                {
                    // The key is read once, when this callback runs, and the lambda that builds
                    // ILocationService below keeps this value.
                    var geocodeskey = _config["GeocodesKey"];
                    // The check only acts when a debugger is attached; without one, nothing is
                    // logged here and registration goes on with an empty or missing key.
                    if (string.IsNullOrWhiteSpace(geocodeskey) && System.Diagnostics.Debugger.IsAttached)
                    {
                        Logger.LogCritical("GeocodesKey is missing from configuration, Check to make sure the release.secrets.json file is present, you may need to add the file manually because it is NOT saved in GitHub");
                        System.Diagnostics.Debugger.Break();
                    }

                    // With Microsoft.Extensions.DependencyInjection, this registration keeps its
                    // own singleton, separate from any other registration of the concrete
                    // MainPageVM type.
                    services.AddSingleton<IMainPageVM, MainPageVM>();

                    // 11/7/23 change it from Transient to a Singleton
                    services.AddSingleton<WildFirePanelVM.Factory>(WildFirePanelVM.CreateFactory); // WildFirePanelVM

                    // Transient registrations give every resolution a fresh instance, so these
                    // view models hold no state shared between the views that request them.
                    services.AddTransient<FlightPlanVM>();
                    services.AddTransient<MessageStandardBannerVM>();
                    services.AddTransient<MessageLayerBannerVM>();
                    services.AddTransient<FullscreenVideoPlayerVM>();
                    services.AddTransient<AdVideoPlayerVM>();
                    services.AddTransient<PlayerChatContainerVM>();
                    services.AddTransient<VideoPortalVM>();
                    services.AddTransient<MessageBannerVM>();
                    services.AddTransient<CrosswindBarVM>();
                    services.AddTransient<HistoricalRadarVM>();
                    services.AddTransient<SimpleLocationSearchVM>();
                    services.AddTransient<LocationSearchVM>();
                    // PushNotificationPopupVM is a singleton among transients, so every consumer
                    // sees the same popup state.
                    services.AddSingleton<PushNotificationPopupVM>();

                    // AInstance track updates require a singleton!
                    services.AddSingleton<CategorySelectionViewModel>();

                    // Some of the lazy models expect this to stay persistent accross tour, ex, LayerV2DetailsHelper
                    services.AddSingleton<LegendV2ViewModel.Factory>(LegendV2ViewModel.CreateFactory);

                    // These layout and toolbar view models are singletons, so state changed by one
                    // consumer is visible to all the others that resolve them.
                    services.AddSingleton<ToolbarLayoutVM>();
                    services.AddSingleton<MapToolsVM>();
                    services.AddSingleton<PresetsViewModel>();
                    services.AddSingleton<PanelLayoutVM>();
                    services.AddSingleton<VideoToolbarVM>();
                    services.AddSingleton<DualPaneVM>();
                    services.AddSingleton<MainPageMessagesVM>();

                    // The coordinator is registered by its concrete type, so consumers must
                    // request DeepLinkCoordinator itself rather than an interface.
                    services.AddSingleton<DeepLinkCoordinator>();
                    services.AddSingleton<IDeepLinkPresenter, DeepLinkPresenter>();
                    // The factory calls CheckForDeepLink with LanviTixApp.ActivationInfo when the
                    // service is first resolved, so the launch activation is examined at that
                    // moment and not when the host is built.
                    services.AddSingleton<IDeepLinkService>(sp =>
                    {
                        var service = new DeepLinkService(Logger!, LanviTixApp);
                        service.CheckForDeepLink(LanviTixApp.ActivationInfo);
                        return service;
                    });

                    // The coordinator receives the service provider itself, so it can resolve
                    // other services later, when it needs them.
                    services.AddSingleton<IMultiPaneCoordinatorService>(sp =>
                    {
                        return new MultiPaneCoordinatorService(sp);
                    });

                    // LanviTixApp.AppConfiguration chooses the implementation, so different app
                    // configurations can supply different services behind the same interface.
                    services.AddSingleton<IPubfinityService>(sp =>
                    {
                        return LanviTixApp.AppConfiguration.PubfinityService(sp);
                    });

                    services.AddSingleton<IKeyboardInputService, KeyboardInputService>();
                    services.AddSingleton<IAppUpdateService, AppUpdateService>();
                    services.AddSingleton<ILanguageManager, LanguageManager>();
                    // When AddSingleton<TService, TImplementation> is given a factory, the
                    // implementation type only limits what the factory may return; the instance
                    // comes from CreateSpcCategoricalOutlookService, and the container caches the
                    // result.
                    services.AddSingleton<ISpcCategoricalOutlookService, SpcCategoricalOutlookService>(sp =>
                    {
                        return CreateSpcCategoricalOutlookService(sp);
                    });
                    services.AddSingleton<ICustomUserOverlayManager, CustomUserOverlayManager>();
                    services.AddSingleton<IVideoCountsManager, VideoCountsManager>();
                    services.AddSingleton<IOperatingSystemNotifier, OperatingSystemNotifier>();

                    // Same factory pattern: the container calls CreateObservablesService once, on
                    // first request, and reuses the result afterwards.
                    services.AddSingleton<IObservablesService, ObservablesService>(sp =>
                    {
                        return CreateObservablesService(sp);
                    });
                    services.AddSingleton<IDisplayMonitorManager, DisplayMonitorManager>();
                    services.AddSingleton<IPhotoShareManager, PhotoShareManager>();
                    services.AddSingleton<IWebhookManager, WebhookManager>();
                    services.AddSingleton<IMessageManager, MessageManager>();
                    // The message, webhook, avalanche, live video chat and photo share services
                    // below are all built by helper methods that receive the provider, so each
                    // helper can resolve its own dependencies.
                    services.AddSingleton<IMessageService, MessageService>(sp =>
                    {
                        return CreateMessageService(sp);
                    });
                    services.AddSingleton<IWebhookService, WebhookService>(sp =>
                    {
                        return CreateWebhookService(sp);
                    });

                    services.AddSingleton<IAvalancheService, AvalancheService>(sp =>
                    {
                        return CreateAvalancheService(sp); ;
                    });

                    services.AddSingleton<ILiveVideoChatManager, LiveVideoChatManager>(sp =>
                    {
                        return CreateLiveVideoChatManager(sp);
                    });

                    services.AddSingleton<ILiveVideoChatService, LiveVideoChatService>(sp =>
                    {
                        return CreateLiveVideoChatServiceService(sp);
                    });

                    services.AddSingleton<IPhotoShareService, PhotoShareService>(sp =>
                    {
                        return CreatePhotoShareService(sp);
                    });

                    // The implementation type is written with its full namespace.
                    services.AddSingleton<IMapShareFileGenerator, LanviTix.WinUI.Presentation.Classes.MapShareFileGen.MapShareFileGenerator>();
                    services.AddSingleton<IVideoGenerator, VideoGenerator>();
                    services.AddSingleton<ISharingFileWindow, SharingFileWindow>();
                    // IMessenger resolves to WeakReferenceMessenger.Default, a process-wide
                    // instance, so messages sent through the injected messenger and through
                    // Default directly reach the same recipients; it holds recipients through weak
                    // references, so they can be garbage collected without unregistering.
                    services.AddSingleton<IMessenger>(sp =>
                    {
                        return WeakReferenceMessenger.Default;
                    });

                    services.AddSingleton<IAnalyticsService, AnalyticsService>();


                    // Built by CreateHistoricalHurricaneService on first request and cached from
                    // then on.
                    services.AddSingleton<IHistoricalHurricaneService, HistoricalHurricaneService>(sp =>
                    {
                        return CreateHistoricalHurricaneService(sp);
                    });

                    services.AddSingleton<IWhatsNewService, WhatsNewService>();
                    services.AddSingleton<IPushToastNotificationManagerGeneral, PushToastNotificationManagerGeneral>();

                    services.AddSingleton<INotificationTagManager, NotificationTagManager>();

                    services.AddSingleton<IScenesService, ScenesService>();

                    // This factory also receives _config, so the push notification manager can
                    // read configuration values when it is created.
                    services.AddSingleton<IPushNotificationManager, AutoPushNotificationManager>(sp =>
                    {
                        return CreatePushNotificationManager(sp, _config);
                    });

                    services.AddSingleton<INotificationTagService, NotificationTagService>(sp =>
                    {
                        return CreateNotificationTagService(sp);
                    });

                    // I'm going to add this just for inside here /Presentation/Controls/Blade and any other area that requires FilePicker
                    services.AddSingleton<UploadOptionsDefaultPageVM.FilePickerFactory>(sp => new UploadOptionsDefaultPageVM.FilePickerFactory(() => new LanviTix.WinUI.Presentation.Classes.FilePicker(sp.GetRequiredService<IWinUISyncProvider>())));

                    services.AddSingleton<IOverlayNameDialogService, OverlayNameDialogService>();

                    // The FilePickerFactory registered above creates a new FilePicker with
                    // IWinUISyncProvider on each call, while this registration shares one
                    // FilePicker across all IFilePicker consumers.
                    services.AddSingleton<IFilePicker, LanviTix.WinUI.Presentation.Classes.FilePicker>();

                    // The wildfire service is registered against the closed generic interface for
                    // WildfireV5 and NewsArticle, so consumers must request exactly that type.
                    services.AddSingleton<IWildfireService<WildfireV5, NewsArticle>, WildfireService>(sp =>
                    {
                        return CreateWildfireService(sp);
                    });

                    services.AddSingleton<IEarthquakeService<EarthquakeNewsArticle>, EarthquakeService>(sp =>
                    {
                        return CreateEarthquakeService(sp);
                    });

                    // The AppWindow is taken from a MainWindow resolved with GetService, and
                    // ThrowWhenNull is called on it before the container is built; because this is
                    // a singleton, the window found on first resolution is kept for the life of
                    // the host.
                    services.AddSingleton<IAppWindowContainer>(sp =>
                    {
                        var appWindow = sp.GetService<MainWindow>()?.AppWindow;
                        ExceptionEmitterHelper.ThrowWhenNull(appWindow, "");
                        return new AppWindowContainer(appWindow!);
                    });

                    services.AddSingleton<ILocationService>(sp =>
                    {
                        // Uses the GeocodesKey value captured when the callback ran, reads
                        // LocationServiceAuth from _config at resolution time, and resolves
                        // IHttpClientService with GetService, which returns null instead of
                        // throwing when that service is not registered.
                        return new LocationService(_config["LocationServiceAuth"], geocodeskey!, sp.GetService<IHttpClientService>(), Logger!, "https://atlas.microsoft.com");

                    });

                    services.AddSingleton<IInHouseLocationService>(sp =>
                    {
                        // Unlike the factory above, this reads GeocodesKey from _config again at
                        // resolution time instead of using the captured geocodeskey variable.
                        return new InHouseLocationService(sp.GetService<IHttpClientService>(), _config["GeocodesKey"], UrlManager.InHouseGeoCodesBaseUrl);
                    });

                    // Built by CreateRouteWXService, following the same lazy, cached factory
                    // pattern.
                    services.AddSingleton<IRouteWXService, RouteWXService>(sp =>
                    {
                        return CreateRouteWXService(sp);
                    });

                    // Registered without a factory, so the container builds AppCommandRegistry
                    // from its constructor dependencies.
                    services.AddSingleton<IAppCommandRegistry, AppCommandRegistry>();

                    // LanviTix: plugin host. Either the real supervisor from the
                    // storefront build, or the silent null.
                    services.AddSingleton<IPluginSupervisor>(sp =>
                    {
                        // When AppConfiguration returns null, a NullPluginSupervisor is used
                        // instead, so IPluginSupervisor never resolves to null.
                        var supervisor = LanviTixApp.AppConfiguration.CreatePluginSupervisor(sp);
                        return supervisor ?? new NullPluginSupervisor();
                    });

                    // Per-plugin config store and runtime state store, both keyed off
                    // the plugin config directory.
                    services.AddSingleton<PluginConfigStore>(_ =>
                        new PluginConfigStore(PluginConfigDirectory));
                    // Both stores are built from the same PluginConfigDirectory; the state store's
                    // type is qualified with its namespace.
                    services.AddSingleton<Extensibility.Hosting.Supervision.PluginStateStore>(_ =>
                        new Extensibility.Hosting.Supervision.PluginStateStore(PluginConfigDirectory));

                    // Plugin settings registry.
                    services.AddSingleton<IPluginSettingsRegistry>(sp =>
                        new AppPluginSettingsRegistry(
                            sp.GetRequiredService<IClientSettings>(),
                            sp.GetRequiredService<ITectonicSettings>(),
                            sp.GetRequiredService<IWinUISyncProvider>(),
                            m => Logger!.LogWarning(m)));

                    // Plugin host launch options: the log directory and a log level
                    // resolved from the user's client settings via PluginLogRouting.
                    services.AddSingleton<PluginHostLaunchOptions>(sp => new PluginHostLaunchOptions
                    {
                        LogDirectory = _writePath,
                        LogLevel     = () => PluginLogRouting.ResolveLevel(sp.GetService<IClientSettings>()),
                    });

                    // The overlay is registered by its concrete type as one shared instance.
                    services.AddSingleton<ShipRouteMapOverlay>();

                    // 7/16/25 100% Reliable way of detecting DayTime and making the background change on the toolbar and other panels!
                    services.AddSingleton<IDayNightDisplay, DayNightDisplay>();

                    // 11/16/25 Ship Route layer watch. LanviTix public SKU ships a no-op;
                    // commercial runtime replaces this with a real implementation.
                    services.AddSingleton<IShipRouteWatch>(sp =>
                        LanviTixApp.AppConfiguration.CreateShipRouteWatch(sp) ?? new LanviTix.WinUI.Services.Classes.NullShipRouteWatch());

                    // 11/24/25 Crosswind bar watch. Same NullX fallback pattern.
                    services.AddSingleton<ICrosswindWatch>(sp =>
                        LanviTixApp.AppConfiguration.CreateCrosswindWatch(sp) ?? new LanviTix.WinUI.Services.Classes.NullCrosswindWatch());

                    // 4/21/26 LanviTix public SKU ships a no-op external location feed.
                    // Commercial runtime replaces this with a real implementation.
                    services.AddSingleton<IExternalLocationFeed>(sp =>
                        LanviTixApp.AppConfiguration.CreateExternalLocationFeed(sp) ?? new LanviTix.WinUI.Services.Classes.NullExternalLocationFeed());
                    // The geolocator manager and service are singletons, each built from its
                    // constructor dependencies.
                    services.AddSingleton<IDeviceGeolocatorManager, DeviceGeolocatorManager>();
                    services.AddSingleton<IDeviceGeolocatorService, DeviceGeolocatorService>();
                    // Geolocator is the Windows.Devices.Geolocation type; registering it lets the
                    // container create one shared instance for any constructor that asks for it.
                    services.AddSingleton<Geolocator>();
                    // Satellite, flight, storm chaser video, streaming video, power outage and
                    // general video services all use helper factories that the container calls
                    // once, on first request.
                    services.AddSingleton<ISatelliteService, SatelliteService>(sp =>
                    {
                        return CreateSatelliteService(sp);
                    });

                    services.AddSingleton<IFlightService, FlightService>(sp =>
                    {
                        return CreateFlightService(sp);
                    });

                    services.AddSingleton<IStormChaserVideoService, StormChaserVideoService>(sp =>
                    {
                        return CreateStormChaserVideoService(sp);
                    });

                    services.AddSingleton<IStreamologyVideoService, StreamologyVideoService>(sp =>
                    {
                        return CreateStreamologyVideoService(sp); ;
                    });

                    services.AddSingleton<IPoweroutageService, PoweroutageService>(sp =>
                    {
                        return CreatePoweroutageService(sp);
                    });

                    services.AddSingleton<IVideoService, VideoService>(sp =>
                    {
                        return CreateVideoService(sp); ;
                    });

                    // --- Forecast Services ---
                    services.AddSingleton<ForecastManager>();
                    // ForecastManager and NowcastManager are registered by concrete type as
                    // singletons, so every consumer shares one instance of each.
                    services.AddSingleton<NowcastManager>();

                    // CreateForecastService builds the forecast service the first time
                    // IForecastService is requested.
                    services.AddSingleton<IForecastService, ForecastService>(sp =>
                    {
                        return CreateForecastService(sp);
                    });

                    // IPluginCatalog is registered only for unpackaged runs or when the
                    // configuration allows plugins in packaged builds; otherwise there is no
                    // registration, so GetService returns null and GetRequiredService throws for
                    // it.
                    if (DeploymentHelper.IsPackaged is false || LanviTixApp.AppConfiguration.AllowPluginsWhenPackaged is true)
                    {
                        // Plugin trust + signature verification — wire the in-tree Acme anchors.
                        services.AddSingleton<IPluginCatalog>(sp =>
                        {
                            // The trust policy combines the anchors from AcmePluginTrust with a
                            // Windows Authenticode verifier, and sends its warnings to Logger.
                            var policy = new AuthenticodePluginTrustPolicy(
                                anchors: AcmePluginTrust.CreateAnchors(),
                                verifier: new WindowsAuthenticodeVerifier(),
                                log: m => Logger!.LogWarning(m));

                            // The catalog works on the default plugin root with that policy and
                            // resolves IPluginSettingsRegistry from the container, which the
                            // registration above supplies.
                            var catalog = new FolderPluginCatalog(
                                PluginHostingDefaults.DefaultPluginRoot,
                                policy,
                                log: m => Logger!.LogWarning(m),
                                settingsRegistry: sp.GetRequiredService<IPluginSettingsRegistry>());

                            // The catalog is cached as the singleton, so the policy and verifier
                            // are created only once.
                            return catalog;
                        });
                    }
                });

                _hostBuilder.ConfigureContainer<IServiceCollection>((context, services) =>
                {
                });

                // And finally build the container
                LanviTixApp.SetHost(_hostBuilder.Build());
                // Runs only after Build succeeded and the host was handed to LanviTixApp; any
                // exception it throws is caught and logged by the handler below.
                VerifyBladeViewModelsResolve();
            }
            catch (Exception ex)
            {
                // The exception is logged before anything else, so it is recorded even when no
                // debugger is attached and the rethrow ends startup.
                Logger.Log(ex);

                // Breaking here lets a developer inspect the failure before the exception is
                // rethrown.
                if (System.Diagnostics.Debugger.IsAttached)
                    System.Diagnostics.Debugger.Break();

                // Now that we log it, Throw it so it hits our crash report place!
                throw;
            }
        }
        #endregion
    }
}
