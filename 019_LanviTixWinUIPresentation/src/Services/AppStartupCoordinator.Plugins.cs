using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Acme.Core;
using LanviTix.Core.Interfaces.Services;
using LanviTix.Extensibility.Hosting.Forms;
using LanviTix.Extensibility.Hosting.Supervision;
using LanviTix.Extensibility.Hosting.Transport;
using LanviTix.WinUI.Common.Classes;
using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Settings;
using LanviTix.WinUI.Presentation.Services.PluginForms;
using LanviTix.WinUI.Presentation.ViewModels;
using LanviTix.WinUI.Presentation.Views;
using System.Text.Json.Nodes;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Services;
using LanviTix.WinUI.Services.Classes;

namespace LanviTix.WinUI.Presentation.Services;

public partial class AppStartupCoordinator
{
    /// <summary>
    /// Starts the plugin supervisor and wires its request layer. No-op when
    /// no plugin subsystem is registered or when <c>IsPluginsActivated</c> is off.
    /// </summary>
    private void StartPluginSupervisor()
    {
        try
        {
            // Activation switch: OFF means the whole subsystem stays dormant.
            if (LanviTixApp.ServiceProvider.GetService<IClientSettings>()?.IsPluginsActivated == false)
            {
                Logger.LogWarning("[AppStartup] Plugin subsystem is remotely deactivated (IsPluginsActivated=false) — not starting");
                return;
            }

            IPluginSupervisor? supervisor = LanviTixApp?.ServiceProvider?.GetService<IPluginSupervisor>();
            // The null-object supervisor counts as "no plugin subsystem". Stopping on it here
            // keeps handlers from being wired to a supervisor that never raises events.
            if (supervisor is null or LanviTix.Core.Classes.NullPluginSupervisor)
            {
                return;
            }

            // Form schemas are relayed by the host; collecting and validating
            // the values happens here. Persisted configuration of a plugin is
            // replayed first.
            if (supervisor is PluginSupervisor interactive)
            {
                // If no PluginConfigStore is registered, the field stays null. Persisted
                // configurations are then neither replayed nor saved, and every request prompts.
                _pluginConfigStore ??= LanviTixApp?.ServiceProvider?.GetService<Extensibility.Hosting.Forms.PluginConfigStore>();
                // Handlers are attached before StartAsync below, so requests and state changes
                // raised while plugins start are not missed.
                interactive.UserInputRequested += OnPluginUserInputRequested;
                // Start/stop the external location feed as plugin states change.
                interactive.PluginStateChanged += OnPluginStateChangedReconcileFeed;

                // The main command bar exposes the plugin surface.
                if (LanviTixApp?.ServiceProvider?.GetService<ICommandBarVM>() is MainCommandBarVM mainCommandBarVm)
                {
                    mainCommandBarVm.AttachPluginSupervisor(interactive, LanviTixApp?.ServiceProvider?.GetService<IWinUISyncProvider>());
                }
            }

            Logger.LogWarning("[AppStartup] Starting plugin supervisor (after main window)");

            // Off-thread; failures are logged — a broken plugin must never prevent app startup.
            _ = Task.Run(() => supervisor.StartAsync())
                .ContinueWith(t => Logger.LogError("Plugin supervisor start failed: " + t.Exception?.GetBaseException().Message),
                    System.Threading.CancellationToken.None,
                    TaskContinuationOptions.OnlyOnFaulted,
                    TaskScheduler.Default);
        }
        catch (Exception exception)
        {
            // This catches only failures in the synchronous wiring above. Failures inside
            // StartAsync reach the continuation instead.
            Logger.LogError("Plugin supervisor could not be started: " + exception.Message);
        }
    }

    /// <summary>
    /// Reconciles the external-location feed with the plugin set after any
    /// state change: started while a position publisher is engaged, stopped
    /// otherwise.
    /// </summary>
    private void OnPluginStateChangedReconcileFeed(object? sender, PluginRuntimeInfo info)
    {
        try
        {
            // HasEngagedPublisher exists only on the concrete PluginSupervisor. Any other
            // supervisor leaves the feed untouched.
            if (LanviTixApp?.ServiceProvider?.GetService<IPluginSupervisor>() is not PluginSupervisor supervisor)
            {
                return;
            }

            IExternalLocationFeed? feed = LanviTixApp?.ServiceProvider?.GetService<IExternalLocationFeed>();
            // The null-object feed is skipped so its start or stop is never requested.
            if (feed is null or LanviTix.WinUI.Services.Classes.NullExternalLocationFeed)
            {
                return;
            }

            // This runs on every state change of any plugin. Start or stop can therefore be
            // requested while the feed is already in that state.
            Task reconcile = supervisor.HasEngagedPublisher("position")
                ? feed.StartAsync()
                : feed.StopAsync();

            // The task is not awaited, so the supervisor raising the event is never blocked.
            // Faults are only logged.
            _ = reconcile.ContinueWith(t => Logger.LogError("External location feed reconcile failed: " + t.Exception?.GetBaseException().Message),
                System.Threading.CancellationToken.None,
                TaskContinuationOptions.OnlyOnFaulted,
                TaskScheduler.Default);
        }
        catch (Exception exception)
        {
            Logger.LogError("External location feed reconcile failed: " + exception.Message);
        }
    }

    /// <summary>
    /// Handles plugin configuration requests: the form is rendered by the
    /// host and each request is completed exactly once. Persisted
    /// configurations are replayed first, provided they are host-valid.
    /// </summary>
    private void OnPluginUserInputRequested(object? sender, PluginUserInputRequest request)
    {
        PluginFormSchema? schema;
        try
        {
            // A parse that succeeds but yields no schema is treated like a failed parse.
            if (!PluginFormSchema.TryParse(request.Schema, out schema, out IReadOnlyList<string> fhProblems) || schema is null)
            {
                Logger.LogWarning($"Plugin \"{request.PluginId}\" requested an unsupported configuration form ({string.Join("; ", fhProblems)}) — cancelled");
                // Completing with null tells the plugin the configuration was cancelled. Every
                // exit from this handler completes the request exactly once.
                request.Complete(null);
                return;
            }

            // A persisted configuration is replayed without prompting, but
            // only after host validation — one that no longer conforms falls
            // through to the prompt instead of reaching the plugin.
            JsonNode? persisted = _pluginConfigStore?.Load(request.PluginId);
            // ValidateResult returning no problems is the only condition for replay. A stored
            // configuration that fails it is not deleted here. It is overwritten only if the user
            // confirms the new form.
            if (persisted is not null && schema.ValidateResult(persisted).Count == 0)
            {
                Logger.LogWarning($"Plugin \"{request.PluginId}\": replaying persisted configuration");
                request.Complete(persisted);
                return;
            }

            // The form needs the window's XamlRoot, so it is shown on the UI dispatcher. The
            // request stays open until the dialog closes.
            MainWindow.DispatcherQueue.TryEnqueue(async () =>
            {
                try
                {
                    JsonNode? values = await PluginFormRenderer.ShowAsync(
                        schema,
                        MainWindow.Content.XamlRoot,
                        BrowsePluginFilePathAsync);

                    if (values is not null)
                    {
                        // Only confirmed values are saved. A cancelled form leaves any stored
                        // configuration as it was.
                        _pluginConfigStore?.Save(request.PluginId, values);
                        // Secrets are redacted for the log only. The saved and completed values
                        // keep them.
                        Logger.LogWarning($"Plugin \"{request.PluginId}\": configuration collected " + schema.RedactSecrets(values).ToJsonString());
                    }
                    else
                    {
                        Logger.LogWarning($"Plugin \"{request.PluginId}\": configuration cancelled by the user");
                    }

                    request.Complete(values);
                }
                catch (Exception exception)
                {
                    Logger.LogError($"Plugin \"{request.PluginId}\" configuration form failed: " + exception.Message);
                    // A failing form completes with null so the plugin is not left waiting.
                    request.Complete(null);
                }
            });
        }
        catch (Exception exception)
        {
            Logger.LogError($"Plugin \"{request.PluginId}\" configuration request failed: " + exception.Message);
            request.Complete(null);
            return;
        }
    }

    private void StopPluginSupervisor()
    {
        try
        {
            IPluginSupervisor? supervisor = LanviTixApp?.ServiceProvider?.GetService<IPluginSupervisor>();
            if (supervisor is null or LanviTix.Core.Classes.NullPluginSupervisor)
            {
                return;
            }

            if (supervisor is PluginSupervisor interactive)
            {
                // Detaching first means plugins stopping below no longer start or stop the
                // location feed during shutdown.
                interactive.PluginStateChanged -= OnPluginStateChangedReconcileFeed;
            }

            Logger.LogWarning("Stopping plugin supervisor");

            // Bounded wait: stopping must never hold up application shutdown.
            Task.Run(supervisor.StopAsync).WaitAsync(TimeSpan.FromSeconds(5)).GetAwaiter().GetResult();
        }
        catch (Exception exception)
        {
            Logger.LogWarning("Plugin supervisor stop failed or timed out: " + exception.Message);
        }
    }

    /// <summary>
    /// Stops the external location feed before shutdown.
    /// </summary>
    private void StopExternalLocationFeed()
    {
        try
        {
            IExternalLocationFeed? feed = LanviTixApp?.ServiceProvider?.GetService<IExternalLocationFeed>();
            if (feed is not null)
            {
                Logger.LogWarning("Stopping external location feed before shutdown");

                // Bounded wait, same rationale as StopPluginSupervisor.
                Task.Run(feed.StopAsync).WaitAsync(TimeSpan.FromSeconds(3)).GetAwaiter().GetResult();
            }
        }
        catch (Exception exception)
        {
            Logger.LogWarning("Stopping external location feed during shutdown failed or timed out: " + exception.Message);
        }
    }

    /// <summary>
    /// Disposes the ship route watch on the ordinary shutdown path.
    /// </summary>
    private void StopShipRouteWatch()
    {
        try
        {
            (LanviTixApp?.ServiceProvider?.GetService<Core.Interfaces.Services.IShipRouteWatch>() as IDisposable)?.Dispose();
        }
        catch (Exception exception)
        {
            Logger.LogWarning("Stopping ship route watch during shutdown failed: " + exception.Message);
        }
    }

    /// <summary>
    /// Stops the crosswind watch on the ordinary shutdown path.
    /// </summary>
    private void StopCrosswindWatch()
    {
        try
        {
            if (LanviTixApp?.ServiceProvider?.GetService<Core.Interfaces.Services.ICrosswindWatch>() is { } watch)
            {
                Logger.LogWarning("Stopping crosswind watch before shutdown");

                // Bounded wait, same rationale as the other watches.
                Task.Run(watch.StopAsync).WaitAsync(TimeSpan.FromSeconds(3)).GetAwaiter().GetResult();
            }
        }
        catch (Exception exception)
        {
            Logger.LogWarning("Stopping crosswind watch during shutdown failed or timed out: " + exception.Message);
        }
    }

    private void TryUnselectNotPinnedBlade(LanviTixLogger logger)
    {
        try
        {
            ICommandBarVM? mainCommandBarVM = LanviTixApp?.ServiceProvider?.GetService<ICommandBarVM>();

            // A pinned blade stays selected. An unpinned one is closed only when something is
            // selected.
            if (mainCommandBarVM is not null && !SettingsManager.IsBladePinned)
            {
                if (mainCommandBarVM?.IsAnySelected() == true)
                {
                    mainCommandBarVM?.UncheckBladeToggleGroup();
                }
            }
        }
        catch (Exception exception)
        {
            Logger.LogException(exception);
        }
    }

    /// <summary>
    /// Creates the settings manager and the diagnostic service and registers them with the host.
    /// </summary>
    private async Task InitializeSettingProvidersAsync(
        ILanviTixAppConfig lanvitixAppConfig,
        SettingNameMapper settingsNameMapper,
        ICommandBarVM mainCommandBarVM,
        LanviTix.WinUI.Presentation.Classes.StringResourceObtainer stringResourceObtainer,
        IRemoteConfigService remoteConfigService)
    {
        // The scenes service is passed as a factory, so it is resolved when first used, not while
        // settings are created.
        SettingsManager = await SettingsFactory.CreateSettingsManagerAsync(
            lanvitixAppConfig,
            Logger,
            settingsNameMapper,
            mainCommandBarVM,
            stringResourceObtainer,
            remoteConfigService,
            () => LanviTixApp.RetrieveService<IScenesService>()!);

        // Placed immediately after SettingsManager creation because the diagnostic
        // service is constructed from it and must be visible to DI (ConfigureServices)
        // from the very first host build — see the ConfigureServices below.
        DiagnosticInfoService = new DiagnosticInfoService(SettingsManager);

        if (LanviTixApp!.AppConfiguration.IsInHouse)
        {
            // This is set after the manager is created, so in-house builds always start with
            // experimental features on.
            SettingsManager.IsExperimentalActive = true;
        }

        // The callback runs when the host is built. The same SettingsManager instance answers for
        // its own type, IClientSettings and ISettingPersistence.
        _hostBuilder.ConfigureServices((context, services) =>
        {
            services.AddSingleton(SettingsManager);
            services.AddSingleton<Core.Interfaces.Settings.IClientSettings>(SettingsManager);
            services.AddSingleton<Core.Interfaces.ISettingPersistence>(SettingsManager);
            services.AddSingleton(DiagnosticInfoService);
        });
    }

    /// <summary>
    /// Builds configuration from embedded secrets resource.
    /// </summary>
    private void BuildConfigurationInformation()
    {
        // The embedded JSON is the only configuration source. GetRuntimeSecrets throws when it is
        // absent, so startup fails here.
        IConfigurationBuilder builder = new ConfigurationBuilder()
        .AddJsonStream(GetRuntimeSecrets());

        _config = builder.Build();
    }

    /// <summary>
    /// Gets runtime secrets resource stream.
    /// </summary>
    /// <exception cref="FileNotFoundException">
    /// Thrown if secrets resource not found.
    /// </exception>
    private Stream GetRuntimeSecrets()
    {
        var myAssembly = typeof(AppStartupCoordinator).Assembly;

        // Define the resource name. In .NET, embedded resources are typically named like:
        // "<AssemblyName>.<Namespace>.<FileName>"
        string resourceName = "LanviTix.WinUI.Presentation.release.secrets.json";
        // GetManifestResourceStream returns null when no resource has exactly this name.
        var stream = myAssembly.GetManifestResourceStream(resourceName);

        if (stream is null)
        {
            if (System.Diagnostics.Debugger.IsAttached)
            {
                // This stops in the debugger before the exception so the missing resource is seen
                // at its source.
                System.Diagnostics.Debugger.Break();
            }

            Logger.LogCritical($"Could not find embedded resource: {resourceName}");
#pragma warning disable CS0162 // Unreachable code detected
            throw new FileNotFoundException($"Could not find embedded resource: {resourceName}");
#pragma warning restore CS0162 // Unreachable code detected
        }

        return stream;
    }

    /// <summary>
    /// Displays initial splash screen and creates main window.
    /// </summary>
    private async Task ShowSplashScreenAsync(Brush background, Image logo)
    {
        // The semaphore is held while the window is created and login services start. Steps
        // waiting on it see MainWindow already set.
        await _initializingSemaphore.WaitAsync();

        Logger.LogInformation($"[AppStartup] Loading Splash Screen");
        _splashScreen = LoadSplashScreen(background, logo);
        Logger.LogInformation($"[AppStartup] Creating Main Window");
        MainWindow = CreateMainWindow();
        MainWindow.Content = _splashScreen;
        // Closed is subscribed before Activate so the handler is in place as soon as the window
        // can close.
        MainWindow.Closed += MainWindow_Closed;
        Logger.LogInformation($"[AppStartup] Main Window Activating ");
        MainWindow.Activate();
        // Giving way to actual UI
        // Closing early splash screen after UI first activation
        EarlySplashScreen.Close();

        Logger.LogInformation($"[AppStartup] Initializing Login Services");
        InitializeLoginServices();

        _initializingSemaphore.Release();            //Initialization semaphore release

        Logger.LogInformation($"[AppStartup] Completed ShowSplashScreen");
    }

    /// <summary>
    /// Loads splash screen content.
    /// </summary>
    private Page LoadSplashScreen(Brush background, Image logo)
    {
        var result = new SplashScreen();
        // With a null brush, the page keeps its own background.
        if (background is not null)
        {
            result.Background = background;
        }
        result.InitializeComponent();

        return result;
    }

    /// <summary>
    /// Creates and registers main window services.
    /// </summary>
    private MainWindow CreateMainWindow()
    {
        MainWindow window = new MainWindow(Resources, Logger, LanviTixApp!);
        DisplayMonitorManager = new DisplayMonitorManager(
            new Classes.AppWindowContainer(window.AppWindow),
            LanviTixApp,
            Logger,
            SettingsManager!);
        DisplayMonitorManager.CheckAppWindowVisibilityOnRealMonitors();

        // GetForCurrentThread returns null off a UI thread. This must run on the thread that owns
        // the window.
        DispatcherQueue dispatcherQueue = DispatcherQueue.GetForCurrentThread();
        Microsoft.VisualStudio.Threading.JoinableTaskContext joinableTaskContext = new();
        var syncProvider = WinUISyncProvider = new WinUISyncProvider(dispatcherQueue, window, joinableTaskContext, Logger);
        // SettingsManager must already exist, so InitializeSettingProvidersAsync has to run before
        // this.
        SettingsManager!.UISyncProvider = syncProvider;

        _hostBuilder.ConfigureServices((context, services) =>
        {
            services.AddSingleton(window);
            services.AddSingleton(window.ViewModel);
            // The window is registered both as MainWindow and as Window, so either type resolves
            // to the same instance.
            services.AddSingleton<Window>(window);
            services.AddSingleton<DispatcherQueue>(dispatcherQueue);
            services.AddSingleton<Microsoft.VisualStudio.Threading.JoinableTaskContext>(joinableTaskContext);
            services.AddSingleton<IWinUISyncProvider>(syncProvider);
            services.AddSingleton<IDisplayMonitorManager>(DisplayMonitorManager);
        });




        return window;
    }
}
