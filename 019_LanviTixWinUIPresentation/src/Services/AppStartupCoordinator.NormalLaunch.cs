/*
 * Runs the app's normal launch: it resolves a long chain of services from the app's container,
 * starts the background ones in a fixed order, loads the splash, makes the root frame the main
 * window's content, navigates to the main page and then runs post-load work. The sequence depends
 * on state shared through LanviTixApp (its ServiceProvider, AppConfiguration and ActivationInfo)
 * and on the class's MainWindow, Logger and LanguageManager members. AfterActivationStartupAsync
 * must finish before the splash and frame are shown, and AfterMainPageLoadedAsync runs only after
 * the main page navigation call returns. The remaining helpers build individual services by hand
 * from an IServiceProvider, and a debug-only check logs ViewModel types the container reports it
 * cannot build.
 */
#region USINGS
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Windows.Networking.PushNotifications;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Settings;
using LanviTix.WinUI.Presentation.Interfaces.ToastPush;
using LanviTix.WinUI.Presentation.ViewModels;
using LanviTix.WinUI.Presentation.Views;
using LanviTix.WinUI.Services;
using LanviTix.WinUI.Services.Classes;
using LanviTix.WinUI.Services.Classes.Identity;
using LanviTix.WinUI.Services.Messaging;
using Exception = System.Exception;
using Window = Microsoft.UI.Xaml.Window;
using Acme.Core;
using LanviTix.WinUI.Presentation.Classes;
using LanviTix.WinUI.Presentation.Interfaces;
using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Resources;
using LanviTix.WinUI.Core.StaticHelpers;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade;
using LanviTix.WinUI.Presentation.ViewModels.MessageBanner;
using LanviTix.WinUI.Presentation.ViewModels.Video;
using LanviTix.WinUI.Presentation.ViewModels.Video.AdVideoPlayer;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.UI.Xaml.Input;
using LanviTix.WinUI.Common.Interfaces.Services;
using LanviTix.WinUI.Presentation.Classes.Blade;
using WinRT;
using InvalidOperationException = System.InvalidOperationException;
using Microsoft.VisualStudio.Threading;
using SettingsManager = LanviTix.WinUI.Common.Settings.SettingsManager;
using System.Threading;
#endregion
namespace LanviTix.WinUI.Presentation.Services;
public partial class AppStartupCoordinator
{
    /// <summary>
    /// WIN-1947 diagnostic: on debug builds, checks the front-end's ViewModel types against
    /// the container and reports any ViewModel that the container cannot build. Types only,
    /// no instances are resolved.
    /// </summary>
    [System.Diagnostics.Conditional("DEBUG")]
    private void VerifyBladeViewModelsResolve()
    {
        // The Conditional attribute removes every call to this method from non-DEBUG builds.
        // IServiceProviderIsService answers whether a type is registered without constructing it.
        // If either the provider or that service is missing, the check is skipped rather than
        // failing startup.
        var serviceProviderIsService = this.LanviTixApp.ServiceProvider?.GetService<IServiceProviderIsService>();
        if (serviceProviderIsService is null)
        {
            return;
        }

        // The front-end assembly's ViewModels, plus further ViewModels supplied statically.
        IEnumerable<string> frontendUnresolvable = BladeViewModelFactory.FindUnresolvable(
            serviceProviderIsService,
            BladeViewModelFactory.ContainerBuiltViewModelTypes(typeof(AppStartupCoordinator).Assembly),
            typeof(IFrameContainer))
            .Concat(BladeViewModelFactory.FindUnresolvable(serviceProviderIsService,
                [
                    typeof(VideoPortalVM), typeof(PlayerChatContainerVM),
                    typeof(AdVideoPlayerVM), typeof(FullscreenVideoPlayerVM),
                ]))
            .Concat(BladeViewModelFactory.FindUnresolvable(serviceProviderIsService,
                [typeof(MessageBannerVM)]))
            .Concat(BladeViewModelFactory.FindUnresolvable(serviceProviderIsService,
                [typeof(BladeVM)]))
            .Concat(BladeViewModelFactory.FindUnresolvable(serviceProviderIsService,
                [typeof(MapObjectDetailsVM)], typeof(IFrameContainer)))
            .Concat(BladeViewModelFactory.FindUnresolvable(serviceProviderIsService,
                [typeof(UploadOptionsVM)], typeof(IFrameContainer)));

        // The concatenated groups are walked once, in the order they were listed, and each name
        // yielded produces one error entry; an empty result logs nothing.
        foreach (string unresolvable in frontendUnresolvable)
        {
            Logger.LogError("[WIN-1947] ViewModel can't be built by the container: " + unresolvable);
        }
    }


    private async Task NormalLaunchAsync(LaunchActivatedEventArgs args)
    {
        // The steps below run one after another on the launch path. Any exception that escapes a
        // step reaches the catch at the end, where it is logged, breaks into an attached debugger
        // and is rethrown, so the launch fails loudly instead of leaving a half-built window.
        try
        {
            Logger.LogInformation("[AppStartup] Language manager check");
            // Assigned to the coordinator's LanguageManager member rather than to a local, so it
            // outlives this method. GetRequiredService already throws InvalidOperationException
            // for an unregistered type, so ThrowWhenNull only guards a registration that yields
            // null.
            LanguageManager = LanviTixApp.ServiceProvider.GetRequiredService<ILanguageManager>();
            ExceptionEmitterHelper.ThrowWhenNull(LanguageManager, "Could not retrieve ILanguageManager from ServiceProvider");

            LanguageManager.CleanUpNextLanguageAvailable();

            ILiveVideoChatManager? liveVideoChatManager = LanviTixApp.ServiceProvider.GetRequiredService<ILiveVideoChatManager>();
            ExceptionEmitterHelper.ThrowWhenNull(liveVideoChatManager, "Could not retrieve ILiveVideoChatManager from ServiceProvider");
            // Awaited, so the chat manager has finished starting before the update check and the
            // rest of the chain run.
            await liveVideoChatManager.StartAsync();

            IAppUpdateService appUpdateService = LanviTixApp.ServiceProvider.GetRequiredService<IAppUpdateService>();
            ExceptionEmitterHelper.ThrowWhenNull(appUpdateService, "Could not retrieve IAppUpdateService from ServiceProvider");
               appUpdateService.CheckStreamologyMigration();

            Logger.LogInformation("[AppStartup] Network Monitor check");
            // Here it is only resolved and checked; it is resolved again near the end for the
            // connectivity update on older Windows versions.
            INetworkMonitor networkMonitorManager = LanviTixApp.ServiceProvider.GetRequiredService<INetworkMonitor>();
            ExceptionEmitterHelper.ThrowWhenNull(networkMonitorManager, "Could not retrieve INetworkMonitor from ServiceProvider");

            Logger.LogInformation("[AppStartup] Setting up the phenom keys from ClientSettings for Push and Map alerts");
            SettingsManager clientSettings = LanviTixApp.ServiceProvider.GetRequiredService<SettingsManager>();
            ExceptionEmitterHelper.ThrowWhenNull(clientSettings, "Could not retrieve SettingsManager from ServiceProvider");
            // Push alert keys are set before map alert keys, each awaited in turn, and both before
            // the push manager starts further down.
            await clientSettings.PushAlerts.SetEnabledPhenomKeysAsync();
            await clientSettings.MapAlerts.SetEnabledPhenomKeysAsync();

            Logger.LogInformation("[AppStartup] starting up Geolocator service");
            // GetService returns null for an unregistered type, and ThrowWhenNull turns that into
            // a failure of the whole launch.
            IDeviceGeolocatorManager? geolocatorManager = this.LanviTixApp.ServiceProvider.GetService<IDeviceGeolocatorManager>();
            ExceptionEmitterHelper.ThrowWhenNull(geolocatorManager, "Could not retrieve IDeviceGeolocatorManager from ServiceProvider");
            await geolocatorManager.StartGeoLocatorAsync();

            // The crosswind watch relays the position plugins' snapshots.
            Logger.LogInformation("[AppStartup] starting crosswind watch (relays the position plugins' snapshots)");
            var crosswindWatch = this.LanviTixApp.ServiceProvider.GetService<ICrosswindWatch>();
            ExceptionEmitterHelper.ThrowWhenNull(crosswindWatch, "Could not retrieve ICrosswindWatch from ServiceProvider");
            // CancellationToken.None never signals, so this start call cannot be cancelled from
            // here.
            await crosswindWatch.StartAsync(CancellationToken.None);

            // Same deal for the ship route watch (relays the ShipRoute plugin's route).
            Logger.LogInformation("[AppStartup] starting ship route watch (relays the ShipRoute plugin's route)");
            var shipRouteWatch = this.LanviTixApp.ServiceProvider.GetService<IShipRouteWatch>();
            ExceptionEmitterHelper.ThrowWhenNull(shipRouteWatch, "Could not retrieve IShipRouteWatch from ServiceProvider");
            await shipRouteWatch.StartAsync(CancellationToken.None);
            
            // The null-conditional call makes the overlay optional: with no ShipRouteMapOverlay
            // registered, Start is skipped without error, unlike the watches above. It starts only
            // after the ship route watch has started.
            this.LanviTixApp.ServiceProvider.GetService<ShipRouteMapOverlay>()?.Start();

            // Start the day-night display schedule.
            Logger.LogInformation("[AppStartup] starting the day-night display schedule");
            // Optional in the same way: a missing IDayNightDisplay means no schedule and no error.
            this.LanviTixApp.ServiceProvider.GetService<IDayNightDisplay>()?.Start();

            // get the main frame -- super impt
            // if this is not initialized properly the app will crash
            // without a clear indication, making it difficult to debug
            Logger.LogInformation("[AppStartup] getting Frame for hosting app");

            if (this.LanviTixApp.ServiceProvider is null)
            {
                ExceptionEmitterHelper.ThrowWhenNull(this.LanviTixApp.ServiceProvider, "ServiceProvider was null, after attempt to init it. This is bad, something is wrong with the startup flow");
            }
            // The frame is only fetched here; it becomes the window's content later, after the
            // activation work and the splash load.
            Frame? rootFrame = this.LanviTixApp.ServiceProvider.GetService<Frame>();
            ExceptionEmitterHelper.ThrowWhenNull(rootFrame, "Could not retrieve app's centrl frame from ServiceProvider, there must be an initialization issue");
            
            
            // Now, connect to Azure Notification Hub
            var pushMgr = this.LanviTixApp.ServiceProvider.GetService<IPushNotificationManager>();
            ExceptionEmitterHelper.ThrowWhenNull(pushMgr, "Could not retrieve IPushNotificationManager from ServiceProvider");
            try
            {
                // Skipped entirely for in-house configurations. WaitAsync stops waiting after 10
                // seconds by throwing TimeoutException, which is logged and swallowed so launch
                // continues; it does not cancel the StartAsync task itself. Any other exception
                // from the start goes to the outer catch and aborts the launch.
                if (!this.LanviTixApp.AppConfiguration.IsInHouse)
                {
                    await pushMgr.StartAsync().WaitAsync(TimeSpan.FromSeconds(10));
                }
            }
            catch (TimeoutException timeEx)
            {
                Logger.Log("_pushNotificationManager.StartAsync was taking to long", LogLevel.Trace);
                Logger.LogException(timeEx);
            }
            
            Logger.LogInformation("[AppStartup] setting up Notification Tag services");
            var tagService = this.LanviTixApp.ServiceProvider.GetService<INotificationTagService>();
            ExceptionEmitterHelper.ThrowWhenNull(tagService,"Could not retrieve INotificationTagService from ServiceProvider");
            var tagMgr = this.LanviTixApp.ServiceProvider.GetService<INotificationTagManager>();
            ExceptionEmitterHelper.ThrowWhenNull(tagMgr,"Could not retrieve INotificationTagManager from ServiceProvider");
            tagMgr.StartAsync();

            // Record the URI which brought us to the app
            var pt = this.LanviTixApp.ServiceProvider.GetService<IPushToastNotificationManagerGeneral>();
            ExceptionEmitterHelper.ThrowWhenNull(pt,"Could not retrieve IPushToastNotificationManagerGeneral from ServiceProvider");
            // The activation info held by the app is wrapped in AppActivationArguments and passed
            // to the toast manager, so it receives how the app was started.
            var aaa = new AppActivationArguments(LanviTixApp.ActivationInfo);
            pt.ProcessAppActivationArguments(aaa);

            Logger.LogInformation("[AppStartup] Setting up Video Counts manager");
            var videoCountsManager = this.LanviTixApp.ServiceProvider.GetService<IVideoCountsManager>();
            ExceptionEmitterHelper.ThrowWhenNull(videoCountsManager, "Could not retrieve IVideoCountsManager from ServiceProvider");
            
            Logger.LogInformation("[AppStartup] Confirming MainWindow exists");
            // MainWindow must already exist because its Content is replaced further down; failing
            // here gives a clear message instead of a null reference later.
            ExceptionEmitterHelper.ThrowWhenNull(MainWindow,"MainWindow never got initialized!");
            
            Logger.LogInformation("[AppStartup] confirming IMVVMNavigator exists ");
            IMVVMNavigator? navigator = this.LanviTixApp.ServiceProvider.GetService<IMVVMNavigator>();
            ExceptionEmitterHelper.ThrowWhenNull(navigator,"Could not retrieve IMVVMNavigator from ServiceProvider");
            
            var userOverlayManager = this.LanviTixApp.ServiceProvider.GetRequiredService<ICustomUserOverlayManager>();
            ExceptionEmitterHelper.ThrowWhenNull(userOverlayManager,"Could not retrieve ICustomUserOverlayManager from ServiceProvider");
            // Started before the activation work and before any page is shown.
            userOverlayManager.Start();
            
            
                // any Registration needed first
            Logger.LogInformation("[AppStartup] calling await AfterActivationStartupAsync");
            // Runs device registration, what's-new processing and the hail reset before the splash
            // appears. It is called with safeMode false, so the full branch runs.
            await AfterActivationStartupAsync();

            // Start splash
            Logger.LogInformation("[AppStartup] Loading Splash");
            // The splash is loaded through the navigator before the frame becomes the window
            // content, and the main page navigation comes only after both.
            navigator.LoadSplash();
            Logger.LogInformation("[AppStartup] Setting MainWindow.Content = frame");
            MainWindow.Content = rootFrame;

            // Monitor network connectivity level
            if (!SystemInformation.IsRunningWindows11OrBetter)
            {
                // Only on systems older than Windows 11 is the connectivity level pushed once
                // here. The ?. makes a missing monitor a no-op, although the monitor was already
                // required above.
                this.LanviTixApp.ServiceProvider.GetService<INetworkMonitor>()?.UpdateNetworkConnectivityLevel();
            }

            Logger.LogInformation("[AppStartup] calling navigator.NavigateByViewModel<MainPageVM>()");
            // Navigation comes after the frame has been made the window's content.
            navigator.NavigateByViewModel<MainPageVM>();

            // and any post processing needed in other tasks
            Logger.LogInformation("[AppStartup] Calling await AfterMainPageLoadedAsync");
            // Post-load work starts only once the navigation call has returned, and
            // StartPluginSupervisor runs last, after that work has been awaited.
            await AfterMainPageLoadedAsync();
            
            StartPluginSupervisor();

            Logger.LogInformation("[AppStartup] Normal Launch Async complete");
        }
        catch (Exception ex)
        {
            Logger.Log(ex);
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }
            // A bare throw rethrows the same exception with its stack trace intact, so the caller
            // sees the original failure after it has been logged.
            throw;
        }
        
    }
    

    async Task AfterActivationStartupAsync(bool safeMode = false)
    {
        // With safeMode true this method does nothing. Only the full-mode path checks
        // registration, processes what's-new and resets the hail layer.
        if (!safeMode)
        {
            // We are in full mode. normal launch now
            var appEssentials = LanviTixApp.ServiceProvider ?? throw new ArgumentNullException("ServiceProvider not initialized, something is wrong with the startup flow");
            // A missing provider or identity service throws ArgumentNullException, which escapes
            // to NormalLaunchAsync and stops the launch.
            var identityServices = appEssentials.GetService<IIdentityServices>() ?? throw new ArgumentNullException("DeviceRegistrationService was not found in the service provider, something is wrong with the startup flow");
            var deviceRegService = identityServices.DeviceRegistrationService;
            
            // isn't able to be tested beforehand, so test it here
            try
            {
                // A failing registration check is not fatal: the exception is logged with a
                // warning, and the what's-new processing and hail reset still run.
                await deviceRegService.CheckAcmeRegistrationAsync(false);
            }
            catch (Exception registrationEx)
            {
                Logger.Log(registrationEx);
                Logger.LogWarning("[AppStartup] device registration check failed, continuing startup without it");
            }
            
            // get the settings
            var settings = appEssentials.GetService<IClientSettings>();
            
            
            var whatsNewService = appEssentials.GetService<IWhatsNewService>() ?? throw new ArgumentNullException("ServiceProvider not initialized, something is wrong with the startup flow");
            // What's-new processing finishes before the hail check below. Unlike the registration
            // check, a failure here is not caught and ends the launch.
            await whatsNewService.ProcessAppropriateStartupAsync();

            ResetHailLayerAutoActivationIfNeeded();
        }
    }
    
    /// <summary>
    /// Turns the hail layer off again if it was switched on automatically.
    /// </summary>
    private void ResetHailLayerAutoActivationIfNeeded()
    {
        try
        {
            // The ?. means a null provider also ends in the early return. HailAutoActivatedUtc
            // acts as a marker: a non-empty value means the layer was switched on automatically.
            var tectonic = this.LanviTixApp.ServiceProvider?.GetService<ITectonicSettings>();
            if (tectonic is null || string.IsNullOrEmpty(tectonic.HailAutoActivatedUtc))
            {
                return;
            }
            // Example: if the marker holds any non-empty text, IsDisplayingHail becomes false and
            // the marker is emptied. On the next launch the IsNullOrEmpty check then returns early
            // and leaves the layer as it is.
            tectonic.IsDisplayingHail = false;
            tectonic.HailAutoActivatedUtc = string.Empty;
        }
        catch (Exception exception)
        {
            // Failures here are logged and swallowed, so the reset cannot abort startup; Logger?.
            // tolerates a missing logger.
            Logger?.Log(exception);
        }
    }

    async Task AfterMainPageLoadedAsync(bool safeMode = false)
    {
        // AFTER first load of main page, perform any other operations that are necessary
        // like start messagemanager or whatsnew service
        var clientSettings = LanviTixApp.ServiceProvider.GetRequiredService<IClientSettings>();
        // Exactly one message path runs. With V3 messages on, the message manager starts even in
        // safe mode; otherwise the older what's-new path runs, but only outside safe mode.
        // Example: safeMode true with AreV3MessagesActivated false does nothing.
        if (clientSettings.AreV3MessagesActivated)
        {
            try
            {
                // use new messages 
                var messageManager = this.LanviTixApp.ServiceProvider.GetRequiredService<IMessageManager>();
                ExceptionEmitterHelper.ThrowWhenNull(messageManager, "MessageManager was null");
                await messageManager.StartProcessAsync();
            }
            catch (Exception ex)
            {
                // Failures while starting the message manager are logged and swallowed, whereas
                // failures in the else branch propagate to the caller.
                Logger.LogException(ex);
            }
        }
        else if(!safeMode)
        {
            // use old message service
            var whatsNewService = LanviTixApp.ServiceProvider.GetService<IWhatsNewService>() ?? throw new ArgumentNullException("ServiceProvider not initialized, something is wrong with the startup flow");
            await whatsNewService.ProcessMothershipStuffAsync();
        }
    }

    #region HELPERS

    /// <summary>
    /// Create main app frame
    /// </summary>
    /// <returns></returns>
    Frame CreateMainFrame()
    {
        // Each frame made here reports failed navigations through the handler below.
        var result = new Frame();
        result.NavigationFailed += Result_NavigationFailed;
        return result;
    }

    private void Result_NavigationFailed(object sender, NavigationFailedEventArgs e)
    {
        // Logs the name of the page type the frame failed to reach; the handler only logs and
        // leaves the event args untouched. The null-forgiving Logger! assumes the logger is set by
        // the time a navigation fails.
        Logger!.LogError("Navigation Failed, trying to go to a " + e.SourcePageType.Name);
    }

    /// <summary>
    /// Create/setup notification tag service
    /// </summary>
    /// <param name="sp"></param>
    /// <returns></returns>
    NotificationTagService CreateNotificationTagService(IServiceProvider sp)
    {
        // The sp parameter matches the shape of a container factory delegate. Dependencies come
        // from GetService, so any unregistered one is passed on as null, and the base address
        // comes from UrlManager.
        var result = new NotificationTagService(sp.GetService<IHttpClientService>(),
            UrlManager.NotificationBaseUrl,
            sp.GetService<IClientSettings>(),
            sp.GetService<ITectonicSettings>(),
            sp.GetService<ILanviTixApp>(),
            sp.GetService<ILanviTixLogger>(),
            sp.GetService<IIdentityServices>(),
            30
            );
        return result;
    }
    
    /// <summary>
    /// Create/setup historical hurricane service
    /// </summary>
    /// <param name="sp"></param>
    /// <returns></returns>
    HistoricalHurricaneService CreateHistoricalHurricaneService(IServiceProvider sp)
    {
        // Needs only the HTTP client service and the historical hurricanes address from
        // UrlManager.
        var result = new HistoricalHurricaneService(
            sp.GetService<IHttpClientService>(),
            UrlManager.HistoricalHurricanesUrl);
        return result;
    }
    
    /// <summary>
    /// Create/setup push notification manager
    /// </summary>
    /// <param name="sp"></param>
    /// <param name="config"></param>
    /// <returns></returns>
    AutoPushNotificationManager CreatePushNotificationManager(IServiceProvider sp, IConfiguration config)
    {
        // The object id is read from configuration under kPushNotifyAzureObjId. Outside store
        // releases a missing value throws at once; in store releases the value is passed on
        // without that check, null included.
        var objectId = config[kPushNotifyAzureObjId];
        if (!LanviTixApp.AppConfiguration.IsStoreRelease)
        {
            ExceptionEmitterHelper.ThrowWhenNull(objectId, "objectId");
        }
        // The toast manager is wrapped in a lambda, so it is resolved from sp only when the push
        // manager invokes it rather than while this object is built, and each call asks the
        // provider again. INetworkMonitor uses GetRequiredService, so its absence throws here.
        var result = new AutoPushNotificationManager(sp.GetService<ILanviTixLogger>(), 
            LanviTixApp.AppConfiguration,
            sp.GetService<IWinUISyncProvider>(), 
            sp.GetRequiredService<INetworkMonitor>(), objectId,
            () => { return sp.GetService<IPushToastNotificationManagerGeneral>(); }, 5);
        
        return result;
    }

    /// <summary>
    /// Create/setup forecast service
    /// </summary>
    /// <param name="sp"></param>
    /// <returns></returns>
    ForecastService CreateForecastService(IServiceProvider sp)
    {
        // The current language falls back to "en-US" when the settings report none. For example, a
        // null CurrentLanguage gives "en-US", while "fr-FR" passes through unchanged.
        var result = new ForecastService(
            sp.GetService<IHttpClientService>(),
            UrlManager.ForecastUrl,
            sp.GetService<ILocationService>(),
            sp.GetService<ILanviTixLogger>(),
            sp.GetService<IClientSettings>().CurrentLanguage ?? "en-US");
        return result;
    }

    /// <summary>
    /// Create/setup wildfire service
    /// </summary>
    /// <param name="sp"></param>
    /// <returns></returns>
    WildfireService CreateWildfireService(IServiceProvider sp)
    {
        // Built from the HTTP client service alone; no address or logger is passed.
        var result = new WildfireService(
            sp.GetService<IHttpClientService>());
        return result;
    }
    
    /// <summary>
    /// Create/setup Richwx service
    /// </summary>
    /// <param name="sp"></param>
    /// <returns></returns>
    RouteWXService CreateRouteWXService(IServiceProvider sp)
    {
        // Receives only the HTTP client service and the logger.
        var result = new RouteWXService(
            sp.GetService<IHttpClientService>(), sp.GetService<ILanviTixLogger>());
        return result;
    }

    /// <summary>
    /// Create/setup earthquake service
    /// </summary>
    /// <param name="sp"></param>
    /// <returns></returns>
    EarthquakeService CreateEarthquakeService(IServiceProvider sp)
    {
        // Gets its dependencies from sp like the other helpers; the numeric argument is passed
        // through as written.
        var result = new EarthquakeService(
            sp.GetService<IHttpClientService>(),
            30, sp.GetService<ILanviTixLogger>());
        return result;
    }
    
    
    
    /// <summary>
    /// Create/setup satellite service
    /// </summary>
    /// <param name="sp"></param>
    /// <returns></returns>
    SatelliteService CreateSatelliteService(IServiceProvider sp)
    {
        // Receives two UrlManager addresses, one for the featured listing and one for fetching a
        // satellite.
        var result = new SatelliteService(
            sp.GetService<IHttpClientService>(),
            UrlManager.SatelliteFeaturedUrl,
            UrlManager.SatelliteGetSatelliteUrl);
        return result;
    }

    /// <summary>
    /// Create/setup poweroutage service
    /// </summary>
    /// <param name="sp"></param>
    /// <returns></returns>
    PoweroutageService CreatePoweroutageService(IServiceProvider sp)
    {
        // Passes the app's user agent along with the list address, so LanviTixApp.UserAgent must
        // be set before this helper runs.
        var result = new PoweroutageService(
            LanviTixApp.UserAgent,
            UrlManager.PoweroutageListUrl,
            sp.GetService<IHttpClientService>(),
            30,
            sp.GetService<ILanviTixLogger>());
        return result;
    }
    
    /// <summary>
    /// Create/setup video service
    /// </summary>
    /// <param name="sp"></param>
    /// <returns></returns>
    VideoService CreateVideoService(IServiceProvider sp)
    {
        // Takes both list addresses and their V3 variants, plus the device registration service
        // taken from the identity services, so IIdentityServices must be resolvable when this
        // runs.
        var result = new VideoService(
            LanviTixApp.UserAgent,
            UrlManager.VideosListUrl,
            UrlManager.VideosListUrlV3,
            UrlManager.VideoCategoryVideoListUrl,
            UrlManager.VideoCategoryVideoListUrlV3,
        sp.GetService<IIdentityServices>().DeviceRegistrationService,
            sp.GetService<IHttpClientService>(),
            UrlManager.VideoUrlV3,
            UrlManager.WebVideoUrlV3,
            30,
            sp.GetService<ILanviTixLogger>());
        return result;
    }
    
    /// <summary>
    /// Create/setup streamology video service
    /// </summary>
    /// <param name="sp"></param>
    /// <returns></returns>
    StreamologyVideoService CreateStreamologyVideoService(IServiceProvider sp)
    {
        // Like the power outage helper, it passes the app's user agent and a single UrlManager
        // address along with the HTTP client and logger.
        var result = new StreamologyVideoService(
            LanviTixApp.UserAgent,
            UrlManager.StreamologyVideoUrl,
            sp.GetService<IHttpClientService>(),
            30,
            sp.GetService<ILanviTixLogger>());
        return result;
    }
    
    #endregion
}
