/*
 * Builds the app's service objects from a dependency injection provider, sets up logging and
 * ReactiveUI when the coordinator is constructed, reacts to activations that another launch
 * redirects to this instance, and tears the app down when the main window closes. Each Create
 * method pulls its dependencies from the given IServiceProvider and pairs them with endpoint and
 * scope constants from UrlManager and ApiScopes. The constructor must finish before the handlers
 * here run, because it sets Logger, which both the activation and close handlers write to. The
 * close handler follows a fixed shutdown order that ends by killing the process when a main window
 * exists.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.WinUI.Hack;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.Windows.AppLifecycle;
using LanviTix.WinUI.Common.Classes;
using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Classes;
using LanviTix.WinUI.Core.Classes.ToastPush;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Settings;
using LanviTix.WinUI.Core.StaticHelpers;
using LanviTix.WinUI.Presentation.Classes;
using LanviTix.WinUI.Presentation.ViewModels;
using LanviTix.WinUI.Presentation.Views;
using LanviTix.WinUI.Services;
using LanviTix.WinUI.Services.Classes;
using Newtonsoft.Json;
using ReactiveUI.Builder;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Activation;

namespace LanviTix.WinUI.Presentation.Services;

public partial class AppStartupCoordinator
{
    #region Private Methods

    /// <summary>
    /// Resolves its dependencies with GetService, so an unregistered IHttpClientService or
    /// ILanviTixLogger reaches the constructor as null instead of failing here.
    /// </summary>
    private StormChaserVideoService CreateStormChaserVideoService(IServiceProvider sp)
    {
        StormChaserVideoService stormChaserVideoService = new StormChaserVideoService(LanviTixApp.UserAgent, UrlManager.StormChaserVideoUrl, sp.GetService<IHttpClientService>(), 30, sp.GetService<ILanviTixLogger>());
        return stormChaserVideoService;
    }

    private FlightService CreateFlightService(IServiceProvider sp)
    {
        FlightService flightService = new FlightService(sp.GetService<IHttpClientService>(), UrlManager.FlightPlanInfoUrl);
        return flightService;
    }

    /// <summary>
    /// Uses GetRequiredService, so a missing INetworkMonitor registration throws
    /// InvalidOperationException at resolution instead of passing null.
    /// </summary>
    private ObservablesService CreateObservablesService(IServiceProvider sp)
    {
        ObservablesService observablesService = new ObservablesService(sp.GetRequiredService<INetworkMonitor>());
        return observablesService;
    }

    /// <summary>
    /// Reads MSAuthService straight off the resolved IIdentityServices, so if that service is not
    /// registered the call ends in a NullReferenceException here rather than in the WebhookService
    /// constructor.
    /// </summary>
    private WebhookService CreateWebhookService(IServiceProvider sp)
    {
        return new WebhookService(
            sp.GetService<IHttpClientService>(),
            ApiScopes.WebhooksScope,
            ApiScopes.WebhooksProvisioningScope,
            UrlManager.WebhooksProvisionBaseUrl,
            UrlManager.WebhooksBaseUrl,
            sp.GetService<IClientSettings>(),
            sp.GetService<IIdentityServices>().MSAuthService,
            sp.GetService<ILanviTixLogger>());
    }

    private SpcCategoricalOutlookService CreateSpcCategoricalOutlookService(IServiceProvider sp)
    {
        return new SpcCategoricalOutlookService(
            sp.GetService<IHttpClientService>(),
            UrlManager.SpcCategoricalOutlookDiscussionUrl,
            sp.GetService<IClientSettings>(),
            sp.GetService<IIdentityServices>().MSAuthService,
            sp.GetService<ILanviTixLogger>());
    }

    private LanviTix.WinUI.Services.Messaging.MessageService CreateMessageService(IServiceProvider sp)
    {
        LanviTix.WinUI.Services.Messaging.MessageService messageService = new(sp.GetService<IHttpClientService>(), UrlManager.StartupMessagesUrlV3, sp.GetService<IClientSettings>(), sp.GetService<ILanviTixLogger>());
        return messageService;
    }

    public LiveVideoChatManager CreateLiveVideoChatManager(IServiceProvider sp)
    {
        return new LiveVideoChatManager(
            sp.GetService<ILiveVideoChatService>(),
            sp.GetService<IClientSettings>(),
            sp.GetService<ITectonicSettings>(),
            sp.GetService<ILanviTixLogger>(),
            sp.GetService<IWinUISyncProvider>());
    }

    /// <summary>
    /// Resolves IIdentityServices once and takes both MSAuthService and DeviceRegistrationService
    /// from that same instance.
    /// </summary>
    private LiveVideoChatService CreateLiveVideoChatServiceService(IServiceProvider sp)
    {
        var identityServices = sp.GetService<IIdentityServices>();

        return new LiveVideoChatService(
            sp.GetService<IHttpClientService>(),
            ApiScopes.LiveVideoChaProfileScope,
            sp.GetService<IClientSettings>(),
            identityServices.MSAuthService,
            sp.GetService<ILanviTixLogger>(),
            UrlManager.LiveVideoChatBaseUrl,
            UrlManager.LiveVideoStaticViewSnapshotBaseUrl,
            identityServices.DeviceRegistrationService);
    }

    /// <summary>
    /// All scopes and URLs are passed by position, so their order here must match the constructor's
    /// parameter order exactly: the two scopes come first, then the six base URLs.
    /// </summary>
    private PhotoShareService CreatePhotoShareService(IServiceProvider sp)
    {
        return new PhotoShareService(
            sp.GetService<IHttpClientService>(),
            ApiScopes.PhotoShareProfileScope,
            ApiScopes.PhotoShareAssetsScope,
            sp.GetService<IClientSettings>(),
            sp.GetService<IIdentityServices>().MSAuthService,
            sp.GetService<ILanviTixLogger>(),
            UrlManager.PhotoShareProfileBaseUrl,
            UrlManager.PhotoShareProfileBaseUrlV3,
            UrlManager.PhotoSharePhotosBaseUrl,
            UrlManager.OldPhotoSharePhotosBaseUrl,
            UrlManager.PhotoSharePhotoTilesBaseUrl,
            UrlManager.PhotoShareThumbnailsBaseUrl);
    }

    private AvalancheService CreateAvalancheService(IServiceProvider sp)
    {
        return new AvalancheService(
        sp.GetService<IHttpClientService>(),
        sp.GetService<IClientSettings>(),
        sp.GetService<ILanviTixLogger>(),
        UrlManager.AvalancheBaseUrl);
    }
    /// <summary>
    /// Callers that ask for IReverseGeocodingService get a CachingRetryGeocodingService wrapping
    /// the OpenCage service and the shared memory cache.
    /// </summary>
    protected void SetupReverseGeoLookupServices(IServiceCollection services)
    {
        services.AddTransient<LanviTix.WinUI.Services.Classes.LocationServices.GeocodingOptions>();

        // AddMemoryCache registers a single IMemoryCache for the whole container, so every wrapper
        // built below shares the same cached lookups.
        MemoryCacheServiceCollectionExtensions.AddMemoryCache(services);
        // Registers OpenCageGeocodingService as a typed HttpClient client, so the HttpClient
        // factory can supply its client.
        HttpClientFactoryServiceCollectionExtensions.AddHttpClient<LanviTix.WinUI.Services.Classes.LocationServices.OpenCageGeocodingService>(services);

        services.AddTransient<LanviTix.WinUI.Services.Classes.LocationServices.OpenCageGeocodingService>();
        // A new wrapper is built on every resolution, but because each one receives the shared
        // cache, results cached through one instance are visible to the next.
        services.AddTransient<LanviTix.WinUI.Core.Interfaces.Services.IReverseGeocodingService>(sp =>
        {
            var openCage = sp.GetRequiredService<LanviTix.WinUI.Services.Classes.LocationServices.OpenCageGeocodingService>();
            var cache = sp.GetRequiredService<Microsoft.Extensions.Caching.Memory.IMemoryCache>();
            return new LanviTix.WinUI.Services.Classes.LocationServices.CachingRetryGeocodingService(openCage, cache);
        });

    }

    /// <summary>
    /// Builds the remote config client with the app's numeric package version and credentials read
    /// from a resource embedded in this assembly, not from the service provider.
    /// </summary>
    private FirebaseRemoteConfigService CreateFirebaseRemoteConfigService(IHttpClientService httpClientService)
    {
        var version = PackageHelper.GetVersionNumericValues();

        // Create the secrets source for the Firebase service
        var assemblyStreamProvider = new AssemblyStreamProvider(typeof(LanviTix.WinUI.Presentation.Services.AppStartupCoordinator).Assembly,
            "LanviTix.WinUI.Presentation.release.secrets.json");

        // Wraps the embedded resource provider with the property name "Firebase"; the remote
        // config service receives this wrapper instead of the raw resource stream.
        var propertyStreamProvider = new PropertyStreamProvider("Firebase", assemblyStreamProvider);

        var firebaseConfigService = new FirebaseRemoteConfigService(httpClientService,
            propertyStreamProvider,
            version,
            UrlManager.FirebaseRemoteConfigScope,
            "https://firebaseremoteconfig.googleapis.com/");
        return firebaseConfigService;
    }

    /// <summary>
    /// Assigned in the constructor; the activation and window-close handlers log through it, so
    /// they assume construction got past CreateLogger.
    /// </summary>
    public LanviTixLogger Logger { get; private set; }

    private readonly string hardcodeFileName = "hardcodelog.txt";
    private MainWindow MainWindow { get; set; }
    private ResourceDictionary Resources { get; set; }

    private SettingsManager SettingsManager { get; set; }

    private IDiagnosticInfoService DiagnosticInfoService { get; set; }

    private ILanguageManager LanguageManager { get; set; }

    private LanviTixApp LanviTixApp { get; set; }

    private SettingNameMapper SettingsNameMapper { get; set; }

    private ITectonicSettings TectonicSettings { get; set; }

    private LanviTix.WinUI.Services.Classes.Identity.IdentityServices IdentityServices { get; set; }

    private WinUISyncProvider WinUISyncProvider { get; set; }

    private NetworkMonitor NetworkMonitor { get; set; }

    private IFrameContainer FrameContainer { get; set; }

    private Notifier Notifier {
        get;
        set;
    }

    private LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.LanviTixAccountPageVM LanviTixAccountPageVM { get; set; }

    public IDisplayMonitorManager DisplayMonitorManager {
        get;
        private set;
    }

    #endregion

    /// <summary>
    /// Sets up the log folder, the logger, a startup banner and ReactiveUI. A failure after the
    /// unhandled-exception hook is recorded by a path that does not need Logger and is then
    /// rethrown to the caller.
    /// </summary>
    public AppStartupCoordinator(LanviTixApp app, Brush background, Image logo)
    {
        this.LanviTixApp = app;

        _background = background;
        _logo = logo;
        // When no user or unpackaged path works, SetLoggingPath returns the SystemInformation
        // fallback without creating it, so the directory check below is still needed.
        _writePath = SetLoggingPath(app);

        if (!Directory.Exists(_writePath))
        {
            Directory.CreateDirectory(_writePath);
        }

        if (app.CommandLineArgs.AndyMode)
        {
            var messagesDialog = new ContentDialog()
            {
                Title = "LanviTix",
                Content = "Saving Logfile to " + _writePath,
                CloseButtonText = "OK",
                DefaultButton = ContentDialogButton.Close
            };
        }

        // Hooked before the logger exists, so exceptions raised while creating it still reach
        // UnhandledException.
        AppDomain.CurrentDomain.UnhandledException += UnhandledException;

        try
        {
            Logger = CreateLogger(_writePath, logToFile: true, app.CommandLineArgs.LogLevel, true);

            var stringBuilder = new StringBuilder();

            stringBuilder.Append($"LanviTix App started at {DateTime.Now}");
            stringBuilder.AppendLine();

            var version = ((ILanviTixApp)Application.Current).Version;

            if (DeploymentHelper.IsPackaged)
            {
                stringBuilder.AppendFormat("App: {0}", Package.Current.Id.Name);
            }
            else
            {
                stringBuilder.AppendFormat("App: {0} (unpackaged)", LanviTixApp.AppConfiguration.Name);
            }

            stringBuilder.AppendLine();
            if (DeploymentHelper.IsPackaged)
            {
                stringBuilder.AppendFormat("Version: {0}.{1}.{2}", version.Major, version.Minor, version.Build);
            }
            else
            {
                stringBuilder.AppendFormat("Version: {0}.{1}.{2}.{3}", version.Major, version.Minor, version.Build, version.Revision);
            }

            // The Windows version line, preceded by a line break, is added only when running on
            // Windows 10.
            if (SystemInformation.IsRunningWindows10)
            {
                stringBuilder.AppendLine();
                stringBuilder.AppendFormat(SystemInformation.GetWindowsVersion());
            }

            Logger.LogCritical(stringBuilder.ToString());

            // Initializes ReactiveUI with its WinUI integration inside the try block, so a failure
            // here is logged and rethrown like a logger failure.
            RxAppBuilder.CreateReactiveUIBuilder()
                .WithWinUI()
                .BuildApp();

            // With this mode the dispatcher shuts down once the last window closes.
            Application.Current.DispatcherShutdownMode = DispatcherShutdownMode.OnLastWindowClose;
        }
        catch (Exception ex)
        {
            // Breaks only under a debugger. LogNotLoggerCreatedException records the error without
            // using Logger, which may still be null at this point.
            if (Debugger.IsAttached) Debugger.Break();
            LogNotLoggerCreatedException(ex);
            throw;
        }

        // Reached only if the try block completed. _hostBuilder already exists because its field
        // initializer runs before this constructor body.
        _hostBuilder.UseContentRoot(AppContext.BaseDirectory);
    }

    /// <summary>
    /// Chooses the log folder in this order: a nonblank LoggingFilesPath string from local
    /// settings, then a Logs folder under the unpackaged local app data path when the app is not
    /// packaged, then SystemInformation.GetPathForLog. A packaged app with no setting goes straight
    /// to the last choice.
    /// </summary>
    private string SetLoggingPath(LanviTixApp app)
    {
        string? loggingPath = null;

        if (DeploymentHelper.AppLocalSettings.TryGetValue("LoggingFilesPath", out object? logPathObj) &&
            logPathObj is string userPath &&
            !string.IsNullOrWhiteSpace(userPath))
        {
            loggingPath = userPath;
        }
        else if (!DeploymentHelper.IsPackaged)
        {
            loggingPath = Path.Combine(SystemInformation.UnpackagedLocalAppDataPath, "Logs");
        }

        if (!string.IsNullOrWhiteSpace(loggingPath))
        {
            // The folder counts as usable only if it can be created and a file can be written and
            // deleted there. Any exception, such as access denied on a user-chosen path, is
            // swallowed and the fallback is used.
            try
            {
                if (!Directory.Exists(loggingPath))
                    Directory.CreateDirectory(loggingPath);

                var testFile = Path.Combine(loggingPath, ".write_test");
                File.WriteAllText(testFile, "");
                File.Delete(testFile);

                return loggingPath;
            }
            catch { }
        }

        // 3. Ultimate Fallback
        string fallbackLogPath = SystemInformation.GetPathForLog(app.CommandLineArgs.PathForLog);
        return fallbackLogPath;
    }

    /// <summary>
    /// Handles activations redirected from another launch. The work runs on a thread-pool task so
    /// the event returns at once, and each UI step is queued through WinUISyncProvider.Queue.
    /// </summary>
    private void OnKeyInstanceActivated(Object sender, AppActivationArguments appActArgs)
    {
        var myrAppActArgs = (LanviTix.WinUI.Presentation.Interfaces.ToastPush.AppActivationArguments)appActArgs;

        // The protocol branch below reads Kind and ProtocolUri from this snapshot, while the
        // notification branch reads Kind from the cast arguments.
        ActivationArgsInfo activationInfo = ActivationArgsInfo.Capture(appActArgs);

        var kind = myrAppActArgs.Kind;

        string? args = (myrAppActArgs.Data as ToastNotificationActivatedEventArgs)?.Argument;

        // The whole argument object is serialized to JSON, so the log line shows every property it
        // exposes.
        var serialArgs = JsonConvert.SerializeObject(myrAppActArgs);
        Logger.Log(LogLevel.Warning, $"Another instance of LanviTix was activated with the following arguments: {serialArgs}");

        Task.Run(async () =>
        {
            // If the container has not been built yet, this throws inside the task and ends
            // handling of this activation without touching the UI.
            ArgumentNullException.ThrowIfNull(LanviTixApp.ServiceProvider, "ServiceProvider");

            // Toast and app-notification activations go to the push notification manager on the UI
            // queue. Errors there are logged and break into an attached debugger, but are not
            // rethrown.
            if (myrAppActArgs.Kind == ExtendedActivationKind.ToastNotification
                || myrAppActArgs.Kind == ExtendedActivationKind.AppNotification)
            {
                await WinUISyncProvider.Queue.EnqueueAsync(() =>
                {
                    try
                    {
                        var pushToastNotificationManager = LanviTixApp.ServiceProvider
                        .GetService<LanviTix.WinUI.Presentation.Interfaces.ToastPush.IPushToastNotificationManagerGeneral>();

                        pushToastNotificationManager?.ProcessAppActivationArguments(myrAppActArgs);
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(ex);

                        if (Debugger.IsAttached)
                        {
                            Debugger.Break();
                        }
                        return;
                    }
                });
                return;
            }
            else if (activationInfo.Kind == ExtendedActivationKind.Protocol)
            {
                // A protocol activation with no URI is not handled here and falls through to the
                // launch check at the end.
                if (activationInfo.ProtocolUri?.OriginalString is not null)
                {
                    await WinUISyncProvider.Queue.EnqueueAsync(() =>
                    {
                        // Updates widget parameters from the raw URI, then lets the deep-link
                        // service inspect the captured activation.
                        LanviTixApp.CommandLineArgs.TryUpdateWidgetParams(activationInfo.ProtocolUri.OriginalString);

                        var deeplinkService = LanviTixApp.ServiceProvider.GetService<IDeepLinkService>();
                        deeplinkService?.CheckForDeepLink(activationInfo);

                        // Goes on only if the service found a deep link or a location. If the
                        // service is missing, both checks are not true, so the lambda returns.
                        if (deeplinkService?.IsDeepLinkPresent != true
                        && deeplinkService?.HasLocation != true)
                        {
                            return;
                        }

                        var mainPageVm = LanviTixApp.ServiceProvider.GetService<MainPageVM>();

                        // Processing starts only once Tectonic settings are initialized; until
                        // then this activation runs nothing. The processing task is not awaited.
                        if (mainPageVm?.TectonicSettings.IsTectonicInitialized == true)
                        {
                            TaskExtensions.FireAndForget(mainPageVm.DeepLinks.ProcessDeeplinkAsync(), nameof(AppStartupCoordinator), Environment.StackTrace);
                        }
                        return;
                    });
                    return;
                }
            }

            // Reached by a kind that neither branch handles, or by a protocol activation with no
            // URI.
            Windows.ApplicationModel.Activation.LaunchActivatedEventArgs? pushNotificationActivatedEventArgs = myrAppActArgs.Data as Windows.ApplicationModel.Activation.LaunchActivatedEventArgs;

            // When the data is not a launch event, the app restarts itself with an empty argument
            // string; a plain launch redirect leaves the running instance as it is.
            if (pushNotificationActivatedEventArgs is null)
            {
                // Restart ourselves to handle the notification
                Microsoft.Windows.AppLifecycle.AppInstance.Restart("");
            }
        });
    }

    /// <summary>
    /// Runs the shutdown in order: UI state cleanup, a settings flush for unpackaged builds, the
    /// clean-shutdown record, stopping background work, then disposal and exit. Each bounded wait
    /// blocks this handler for at most three seconds.
    /// </summary>
    private void MainWindow_Closed(object sender, WindowEventArgs args)
    {
        LanguageManager?.TryChangeCurrentLanguage();

        TryUnselectNotPinnedBlade(Logger);

        // The selected station survives the close only in Historical animation mode; every other
        // mode clears it.
        if (TectonicSettings.AnimationType != AnimationType.Historical)
        {
            TectonicSettings.SelectedStation = null;
        }

        if (!DeploymentHelper.IsPackaged)
        {
            try
            {
                Logger.LogWarning("Flushing settings to disk before shutdown");
                // WaitAsync throws TimeoutException after three seconds without cancelling the
                // flush itself, and the catch below logs that exception.
                SettingsManager.FlushSettingsAsync()
                    .WaitAsync(TimeSpan.FromSeconds(3))
                    .GetAwaiter()
                    .GetResult();
            }
            catch (Exception ex)
            {
                Logger.LogWarning("Settings flush before shutdown failed or timed out: " + ex.Message);
            }
        }

        // A clean close resets the crash count and keeps the current settings as the last known good
        // ones (StartupHealthService); bounded like the flush above.
        try
        {
            StartupHealthService.MarkAsCleanShutdownAsync(LanviTixApp, Logger).WaitAsync(TimeSpan.FromSeconds(3)).GetAwaiter().GetResult();
        }
        catch (Exception ex)
        {
            Logger.LogWarning("Recording the clean shutdown failed: " + ex.Message);
        }

        // These stop calls run before the app's disposables are released.
        StopExternalLocationFeed();
        StopCrosswindWatch();
        StopShipRouteWatch();
        StopPluginSupervisor();

        Logger.LogWarning("MainWindow_Closed called, exiting app");

        // Disposal, Exit and Dispose run in this order, each followed by a log line, so the last
        // line written shows how far shutdown got.
        this.LanviTixApp.AppDisposables.Dispose();
        Logger.LogWarning("LanviTixApp.AppDisposables.Dispose() successful, exiting");
        ((Application)this.LanviTixApp).Exit();
        Logger.LogWarning("LanviTixApp.Exit() successful, exiting");
        this.LanviTixApp.Dispose();
        Logger.LogWarning("LanviTixApp.Dispose() successful, exiting");
        Logger.LogWarning("checking MainWindow != null");
        // Without a main window the method ends after Dispose and leaves process exit to
        // Application.Exit; with one, the process is killed outright.
        if (this.MainWindow != null)
        {
            Logger.LogWarning("System.Diagnostics.Process.GetCurrentProcess().Kill()");
            // Nothing logs after this: the log files close before the process ends.
            _loggerFactories.ForEach(factory => factory.Dispose());
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }
    }

    /// <summary>
    /// Created by its field initializer, so it exists before the constructor sets its content root.
    /// </summary>
    private readonly IHostBuilder _hostBuilder = Host.CreateDefaultBuilder();
    /// <summary>
    /// An initial and maximum count of 1 make this a mutual-exclusion lock with at most one holder
    /// at a time.
    /// </summary>
    private SemaphoreSlim _initializingSemaphore = new SemaphoreSlim(1, 1);

    /// <summary>
    /// Recomputed on every read. Unpackaged builds use PluginConfig under the unpackaged local app
    /// data path, and packaged builds use PluginConfig under the local cache folder.
    /// </summary>
    private static string PluginConfigDirectory
    {
        get
        {
            if (!DeploymentHelper.IsPackaged)
            {
                return Path.Combine(
                    SystemInformation.UnpackagedLocalAppDataPath,
                    "PluginConfig"
                );
            }

            return Path.Combine(
                SystemInformation.LocalCacheFolderPathString,
                "PluginConfig"
            );
        }
    }
}
