/*
 * Hosts the Enterprise edition's application object and the configuration it hands to its base
 * class. The constructor hooks the XAML unhandled-exception event, resolves a log folder, and
 * creates the startup coordinator whose Logger every diagnostic helper uses. It then logs package
 * diagnostics and an environment warning before loading XAML resources, and OnLaunched passes
 * launch to the coordinator with edition arguments. Unrecoverable failures go to RedAlert, which
 * rebuilds the global Serilog logger to write a crash file, with a message box as a last resort.
 * AppConfigValues builds plugin-based services from the service provider and returns null where a
 * prerequisite is not registered.
 */
using System;
using System.Diagnostics;
using System.IO;
using Windows.Foundation;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Windows.AppNotifications;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.StaticHelpers;
using LanviTix.WinUI.Presentation.Services;
using Serilog;
using LanviTix.Extensibility.Hosting;
using LanviTix.Extensibility.Hosting.Settings;
using LanviTix.Extensibility.Hosting.Forms;
using LanviTix.Extensibility.Hosting.Supervision;
using LanviTix.Extensibility.Hosting.Transport;
using LanviTix.Extensibility.Hosting.Discovery;
using LanviTix.Extension.LocationFeed;
using LanviTix.Extension.LocationBridge;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.Core.Interfaces.Services;
using System.Linq;
namespace LanviTix.WinUI.Enterprise;

/// <summary>
/// Provides application-specific behavior to supplement the default Application class.
/// </summary>
public partial class App : LanviTixApp
{
    /// <summary>
    /// Log folder from SystemInformation.GetPathForLog, with the command-line PathForLog value
    /// passed in; RedAlert falls back to the local cache folder when this is blank or does not
    /// exist.
    /// </summary>
    private readonly string _writePath;
    /// <summary>
    /// Created in the constructor before any diagnostic helper runs; its Logger is the sink for
    /// LogDiag, LogDiagError and LogPackageDiagnostics.
    /// </summary>
    private readonly AppStartupCoordinator _appStartupCoordinator;
#pragma warning disable CA1822 // Member can not be marked static, generated code
    /// <summary>
    /// Handles XAML unhandled exceptions (e.g., during XamlDirectObject.Init() page construction).
    /// </summary>
    private void App_UnhandledException(object sender, Microsoft.UI.Xaml.UnhandledExceptionEventArgs e)
    {
        var exc = e.Exception;
        // Invalid-argument exceptions that the coordinator recognises as XAML-originated are
        // marked handled and not logged, so they do not reach RedAlert.
        if (AppStartupCoordinator.IsXamlOriginatedInvalidArg(exc))
        {
            e.Handled = true;
            return;
        }

        // Every other exception is written to the crash log; Handled stays false, so the runtime
        // still applies its own handling afterwards.
        RedAlert(exc, false);
    }
#pragma warning restore CA1822 // Member can not be marked static, generated code

    private void RedAlert(Exception exc, bool skipMessage = false)
    {
        try
        {
            // Ensure the write path exists, or fall back to the local cache folder.
            var logPath = _writePath;
            // A missing folder would make the file sink fail, so the cache folder is used instead.
            if (string.IsNullOrWhiteSpace(_writePath) || !Directory.Exists(_writePath))
            {
                logPath = SystemInformation.LocalCacheFolderPath;
            }

            // With hourly rolling, Serilog adds the period to this base name, so each hour of
            // crashes lands in its own file.
            var logFile = Path.Combine(logPath, "MRwUnhandledErrorsLog.txt");

            // Re-initialize the global logger to ensure file output for this crash scenario.
            Log.Logger = new LoggerConfiguration()
                .WriteTo.File(
                    logFile,
                    outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}",
                    rollingInterval: RollingInterval.Hour
                )
                .CreateLogger();

            // A null exception is still logged, as a synthetic InvalidProgramException, so the
            // crash entry is never lost.
            if (exc != null)
            {
                Log.Error(exc, "Unhandled Exception");
            }
            else
            {
                Log.Error(new InvalidProgramException("We had a redalert but no exception was provided"),
                    "Unhandled Exception");
            }

            Log.Information("Stack :: " + (exc?.StackTrace ?? "No Stack Provided"));
            // Flushing and disposing here pushes the entries to disk before the process goes down.
            Log.CloseAndFlush();
        }
        catch (Exception e)
        {
            // Reached only when logging itself failed; the debugger break gives a developer a
            // chance to inspect it.
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }

            // The text carries the logging failure's message, not the original exception's.
            var rd = "LanviTix encountered an unexpected error during startup and needs to close.\r\n\r\nError: " +
                     e.Message;
            System.Windows.Forms.MessageBox.Show(rd, "LanviTix Startup Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
        }
    }

    public App() : base(new AppConfigValues()) // logger only avail after inherit
    {
        // Subscribed first so that XAML exceptions raised during the rest of construction reach
        // the handler.
        UnhandledException += App_UnhandledException;

        _writePath = SystemInformation.GetPathForLog(CommandLineArgs.PathForLog);
        _appStartupCoordinator = new AppStartupCoordinator(this); // no need for a brush here
        // Runs after the coordinator exists because it writes through the coordinator's logger.
        LogPackageDiagnostics();

        // is the app running under the 64bit emulation layer? We don't work well under these conditions so prepare to crash
        // this can happen because we have an AnyCPU build and because people are downloading the ARM64 version to a vm
        UnsupportedEnvironmentDetector.WarnIfRunningInUnsupportedConfiguration(_appStartupCoordinator.Logger);

        LogDiag("[AppDiag] Calling InitializeComponent (App.xaml + SharedAppResources.xaml)...");
        // A failure loading App.xaml or the shared resources is logged with its type and message,
        // logged in full, then rethrown to the caller that created App.
        try
        {
            this.InitializeComponent();
        }
        catch (Exception icEx)
        {
            LogDiagError("[AppDiag] *** InitializeComponent THREW: " + icEx.GetType().Name + ": " + icEx.Message);
            _appStartupCoordinator.Logger.Log(icEx);
            throw;
        }
        LogDiag("[AppDiag] InitializeComponent returned OK.");

    }
    protected override async void OnLaunched(LaunchActivatedEventArgs args)
    {
        LogDiag("[AppDiag] OnLaunched called – entering OnLaunchedAsync.");
        try
        {
            // Edition identifier and free-window cutoff are passed to the coordinator, which
            // carries out the actual launch sequence.
            await _appStartupCoordinator.OnLaunchedAsync(args, "entprem1", freeWindow: new DateTimeOffset(2027, 2, 1, 0, 0, 0, TimeSpan.Zero));
        }
        catch (Exception ex)
        {
            // Because OnLaunched is async void, this catch is the only place a launch failure can
            // be observed; it logs the whole chain, writes the crash file, tells the user and
            // exits.
            LogDiagError("[AppDiag] *** OnLaunchedAsync THREW: " + ex.GetType().Name + ": " + ex.Message);
            LogExceptionChainToLog(ex);
            RedAlert(ex);
            string message =
                    "Unable to start LanviTix, received error of:" + Environment.NewLine +
                    ex.Message + " ";
            System.Windows.MessageBox.Show(message);
            // Exit code 0 is used even though startup failed.
            Environment.Exit(0);
        }
    }

    // ────────── Diagnostic helpers ──────────

    private void LogDiag(string message)
    {
        // Swallows every exception so a logging problem can never interrupt startup.
        try { _appStartupCoordinator.Logger.Log(message, LogLevel.Information); } catch { }
    }

    private void LogDiagError(string message)
    {
        try { _appStartupCoordinator.Logger.LogError(message); } catch { }
    }

    /// <summary>Walks the full exception chain and logs every level via the app logger.</summary>
    private void LogExceptionChainToLog(Exception ex)
    {
        try
        {
            var sb = new System.Text.StringBuilder();
            var current = ex;
            int depth = 0;
            // Walks outer to inner; for example an exception wrapping one inner exception yields
            // Exception[0] then Exception[1], each with its Data entries and stack.
            while (current != null)
            {
                // HResult prints as eight hex digits, so -2146233088 appears as 0x80131500.
                sb.AppendLine($"  [AppDiag] Exception[{depth}]: {current.GetType().FullName}: {current.Message} (0x{current.HResult:X8})");
                if (current.Data.Count > 0)
                {
                    foreach (var key in current.Data.Keys)
                        sb.AppendLine($"  [AppDiag]   Data[{key}]: {current.Data[key]}");
                }
                if (!string.IsNullOrWhiteSpace(current.StackTrace))
                {
                    sb.AppendLine($"  [AppDiag]   Stack: {current.StackTrace}");
                }
                current = current.InnerException;
                depth++;
            }
            // The whole chain is sent as one error entry rather than one entry per level.
            LogDiagError(sb.ToString());
        }
        catch { }
    }

    /// <summary>Logs package identity, runtime properties and dependency info via the app logger.</summary>
    private void LogPackageDiagnostics()
    {
        try
        {
            var sb = new System.Text.StringBuilder();
            sb.AppendLine("──── Package Diagnostics ────");

            // WinAppSDK Runtime version (from the actual running SDK, not the app version)
            var winAppSdkVersion = typeof(Microsoft.UI.Xaml.Application).Assembly.GetName().Version;
            sb.AppendLine($"  WinAppSDK Runtime Version : {winAppSdkVersion}");
            sb.AppendLine($"  OS Version                : {Environment.OSVersion.Version}");
            sb.AppendLine($"  Architecture              : {System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture}");
            sb.AppendLine($"  IsPackaged                : {DeploymentHelper.IsPackaged}");

            // Packaged builds report package identity and paths; unpackaged builds report assembly
            // version, executable and data path instead.
            if (DeploymentHelper.IsPackaged)
            {
                try
                {
                    var pkg = Windows.ApplicationModel.Package.Current;
                    sb.AppendLine($"  Package FullName          : {pkg.Id.FullName}");
                    sb.AppendLine($"  InstalledPath             : {pkg.InstalledPath}");

                    // Each risky property read has its own try, so one failure adds a FAILED line
                    // and the remaining fields are still collected.
                    try { sb.AppendLine($"  EffectivePath             : {pkg.EffectivePath}"); }
                    catch (Exception ex) { sb.AppendLine($"  EffectivePath             : [FAILED] {ex.GetType().Name}: {ex.Message}"); }

                    try { sb.AppendLine($"  MutablePath               : {pkg.MutablePath}"); }
                    catch (Exception ex) { sb.AppendLine($"  MutablePath               : [FAILED] {ex.GetType().Name}: {ex.Message}"); sb.AppendLine("  *** MutablePath failure detected ***"); }

                    try { sb.AppendLine($"  Status.VerifyIsOK         : {pkg.Status.VerifyIsOK()}"); }
                    catch (Exception ex) { sb.AppendLine($"  Status.VerifyIsOK         : [FAILED] {ex.GetType().Name}: {ex.Message}"); }

                    sb.AppendLine($"  IsDevelopmentMode         : {pkg.IsDevelopmentMode}");
                    sb.AppendLine($"  SignatureKind             : {pkg.SignatureKind}");

                    sb.AppendLine("  Dependencies:");
                    foreach (var dep in pkg.Dependencies)
                    {
                        sb.AppendLine($"    - {dep.Id.FullName}");
                    }
                }
                catch (Exception ex)
                {
                    // Failure in the outer package query keeps whatever lines were already
                    // appended.
                    sb.AppendLine($"  Package query failed      : {ex.GetType().Name}: {ex.Message}");
                }
            }
            else
            {
                var asmVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                sb.AppendLine($"  Assembly Version          : {asmVersion}");
                sb.AppendLine($"  Executable Path           : {Environment.ProcessPath}");
                sb.AppendLine($"  Data Path                 : {SystemInformation.UnpackagedLocalAppDataPath}");
            }

            sb.AppendLine("──── End Package Diagnostics ────");
            // The report goes out as a single Warning-level entry.
            _appStartupCoordinator.Logger.Log(sb.ToString(), LogLevel.Warning);
        }
        catch
        {
            // Diagnostics must never throw
        }
    }
}

/// <summary>
/// Edition configuration supplied to the LanviTixApp base constructor: fixed identity values, not a
/// store release, and factories for plugin-based services.
/// </summary>
public class AppConfigValues : ILanviTixAppConfig
{
    // ILanviTixAppConfig impl

    public string Name => "LanviTix.Enterprise";
    public string PlatformIdentifier => "Windows.LanviTix.Enterprise";
    public LanviTixAppType AppType { get; } = LanviTixAppType.Enterprise;

    public bool IsDeprecatedBuild => false;

    public bool IsStoreRelease => false;

    /// <summary>
    /// No store link for this edition; the null-forgiving operator hides the null from the
    /// non-nullable signature.
    /// </summary>
    public System.Uri StoreLink => null!;

    public PubfinityWrapper.IPubfinityService PubfinityService(IServiceProvider sp) =>
        new PubfinityWrapper.EmptyPubfinityService();

    /// <summary>
    /// Creates the external-position feed over the plugin position source.
    /// Null when no plugin supervisor is registered.
    /// </summary>
    public IExternalLocationFeed CreateExternalLocationFeed(IServiceProvider sp)
    {
        // Requires the concrete PluginSupervisor; if none is registered, or another
        // IPluginSupervisor type is, the feed is null.
        if (sp.GetService<IPluginSupervisor>() is not PluginSupervisor supervisor)
        {
            return null!;
        }

        // Settings are required here, so a missing IClientSettings throws instead of returning
        // null.
        var settings = sp.GetRequiredService<IClientSettings>();
        var log = LanviTix.WinUI.Presentation.Services.PluginLogging.PluginLogRouting.CreateSink(
            sp.GetService<ILanviTixLogger>(), settings);
        // The timeout lambda reads the setting each time it is invoked and clamps negatives, so -5
        // gives zero seconds and 30 gives thirty.
        return new ExternalLocationFeed(
            () => new PluginPositionSourceProvider(supervisor, log),
            () => System.TimeSpan.FromSeconds(System.Math.Max(0, settings.ExternalLocationStaleTimeoutSeconds)),
            log,
            () => PluginPositionStaleLimit.Resolve(supervisor, settings.ExternalLocationStaleTimeoutSeconds));
    }

    /// <summary>
    /// Creates the plugin supervisor over the registered plugin catalogs with an
    /// out-of-process proxy factory. Null when no catalog is registered.
    /// </summary>
    public IPluginSupervisor CreatePluginSupervisor(IServiceProvider sp)
    {
        // All registered catalogs are gathered; with zero catalogs there is nothing to supervise
        // and null is returned.
        var catalogs = sp.GetServices<IPluginCatalog>().ToArray();
        if (catalogs.Length == 0)
        {
            return null!;
        }

        // Unlike the other factories these use GetService, so any missing logger, settings, launch
        // options or store is passed on as null.
        var logger = sp.GetService<ILanviTixLogger>();
        var settings = sp.GetService<IClientSettings>();
        var log = LanviTix.WinUI.Presentation.Services.PluginLogging.PluginLogRouting.CreateSink(logger, settings);
        var launchOptions = sp.GetService<PluginHostLaunchOptions>();
        // No operator policy is applied; each discovered plugin gets its own out-of-process proxy
        // sharing the launch options and log sink.
        return new PluginSupervisor(
            catalogs,
            operatorPolicy: null,
            proxyFactory: discovered => new OutOfProcPluginProxy(discovered, launchOptions, log),
            log: log,
            stateStore: sp.GetService<PluginStateStore>(),
            configStore: sp.GetService<PluginConfigStore>(),
            settingsRegistry: sp.GetService<IPluginSettingsRegistry>());
    }

    /// <summary>
    /// Creates the crosswind watch over the plugin supervisor.
    /// Null when no plugin supervisor is registered.
    /// </summary>
    public ICrosswindWatch CreateCrosswindWatch(IServiceProvider sp)
    {
        // Same prerequisite as the location feed: a concrete PluginSupervisor must be registered,
        // otherwise null.
        if (sp.GetService<IPluginSupervisor>() is not PluginSupervisor supervisor)
        {
            return null!;
        }
        var settings = sp.GetRequiredService<IClientSettings>();
        var log = LanviTix.WinUI.Presentation.Services.PluginLogging.PluginLogRouting.CreateSink(
            sp.GetService<ILanviTixLogger>(), settings);
        return new LanviTix.Extension.LocationFeed.PluginCrosswindWatch(supervisor, settings, log);
    }

    /// <summary>
    /// Creates the ship route watch over the plugin supervisor.
    /// Null when no plugin supervisor is registered.
    /// </summary>
    public IShipRouteWatch CreateShipRouteWatch(IServiceProvider sp)
    {
        // Returns null without a concrete PluginSupervisor; the settings are used only to build
        // the log sink, which is passed to the watch together with the supervisor.
        if (sp.GetService<IPluginSupervisor>() is not PluginSupervisor supervisor)
        {
            return null!;
        }
        var settings = sp.GetRequiredService<IClientSettings>();
        var log = LanviTix.WinUI.Presentation.Services.PluginLogging.PluginLogRouting.CreateSink(
            sp.GetService<ILanviTixLogger>(), settings);
        return new LanviTix.Extension.LocationFeed.PluginShipRouteWatch(supervisor, log);
    }
}
