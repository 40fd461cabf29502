/*
 * Runs the app's launch sequence. It stops at once if DecideRedirectionAsync returns true.
 * Otherwise it shows the free-window warning and, when needed, a crash-recovery dialog, then an
 * early splash. Headless test runs branch off there. A normal launch starts minimal services, logs
 * diagnostics, sets the logging level and shows the splash screen. The enterprise login check then
 * decides the outcome: continue while holding _initializingSemaphore (config overrides, remaining
 * services, normal launch), or exit.
 */
using LanviTix.WinUI.Common.Classes;
using System.Runtime.InteropServices;
using Windows.ApplicationModel.Activation;
using CommunityToolkit.WinUI;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using LanviTix.Chat.WinUI;
using LanviTix.Extensibility.Hosting.Forms;
using LanviTix.WinUI.Common;
using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Presentation.Controls;
using LanviTix.WinUI.Presentation.TestSupport;
using LanviTix.WinUI.Presentation.ViewModels;
using LanviTix.WinUI.Resources;
using LanviTix.WinUI.Services.Classes;
using Serilog;
using TectonicWinUI;
using Windows.ApplicationModel;
using WinRT;
using LaunchActivatedEventArgs = Microsoft.UI.Xaml.LaunchActivatedEventArgs;
using MessageBox = System.Windows.Forms.MessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace LanviTix.WinUI.Presentation.Services;

public partial class AppStartupCoordinator
{
   private const string kPushNotifyAzureObjId = "PushNotify_AzureObjectId";
   private const string kStartupLogFileName   = "LanviTixStartup.txt";
   private const string kStandardLogFileName  = "LanviTixRollingLog.txt";
   private readonly string _writePath;
   /// <summary>
   /// Passed with _logo to ShowSplashScreenAsync, which uses them when drawing the splash screen.
   /// </summary>
   private readonly Brush  _background;
   private readonly Image  _logo;
   private IConfiguration _config;
   private Page           _splashScreen;

   private HttpClientService            httpClientService;
   private FirebaseRemoteConfigService  firebaseRemoteConfigService;
   private PluginConfigStore            _pluginConfigStore;

   private const uint MB_OK   = 0x00000000;
   private const uint MB_ICONERROR = 0x00000010;
   [DllImport("user32.dll", CharSet = CharSet.Unicode)]
   private static extern int MessageBoxW(IntPtr hWnd, string text, string caption, uint type);

   /// <summary>
   /// requiredLicenseId and freeWindow both default to null. They are passed to
   /// CheckForEnterpriseLoginFlowAsync, and freeWindow also decides whether WarnUserOfTimeLimit
   /// shows anything.
   /// </summary>
   public async Task OnLaunchedAsync(LaunchActivatedEventArgs args, string requiredLicenseId = null,DateTimeOffset? freeWindow = null
   )
   {
        // A true result ends this launch before any dialog, splash or service is started.
        var result = await DecideRedirectionAsync(LanviTixApp.UserAgent);

        if (result)  
        {
            LanviTixApp.Exit();                 // stop the current launch
            return;
        }

        // Runs before EarlySplashScreen.Show, so its modal box comes up ahead of the splash.
        WarnUserOfTimeLimit(args,freeWindow);

        // After repeated unclean shutdowns the user may start from the last known good settings; this
        // runs before any settings are read, and before the topmost early splash would cover it.
        var startupHealth = await StartupHealthService.CreateAsync(Logger);
        // The recovery dialog needs both an unhealthy result and non-null Data; the pattern binds
        // that Data to healthData for the dialog.
        if (!await startupHealth.IsOkayToStartAsync() && startupHealth.Data is { } healthData)
        {
            await new StartupHealthUI(Logger).ShowCrashRecoveryDialogAsync(healthData);
        }

        EarlySplashScreen.Show();
        
        Logger.LogInformation("[AppStartup] running OnLaunchedAsync ");
        
        // The test task is started without awaiting it, and OnLaunchedAsync returns with only the
        // early splash shown and no services initialized.
        if (HeadlessTests.IsHeadlessTestRun)
        {
            HeadlessTests.RunTestsHeadlessAsync().FireAndForget(nameof(AppStartupCoordinator), Environment.StackTrace);
            return;                      // skip the rest of the normal start‑up
        }
        
        Logger.LogInformation("[AppStartup] Initializing minimal startup services." );
        await InitializeMinimalStartupServicesAsync();

        Logger.LogInformation("[AppStartup] retrieving diagnostic data");
        var startupInfo = DiagnosticInfoService.StartupInfo();
        // This Trace entry is written before SetLoggingLevel applies the level taken from args.
        Logger.Log(startupInfo, LogLevel.Trace);
        
        SetLoggingLevel(args);
        
        Logger.LogInformation("[AppStartup] Showing splash screen " );
        await ShowSplashScreenAsync(_background, _logo);
        
        Logger.LogInformation("[AppStartup] Checking for Enterprise Login flow");
        // A false result skips every remaining initialization step and exits the app.
        var proceedWithLaunch = await CheckForEnterpriseLoginFlowAsync(requiredLicenseId, freeWindow);
        
        Logger.LogInformation("[AppStartup] Proceeding with launch" );
        
        if (proceedWithLaunch)
        {
            // Held across override loading, remaining service setup and NormalLaunchAsync. Any
            // other waiter on _initializingSemaphore is blocked until NormalLaunchAsync completes.
            await _initializingSemaphore.WaitAsync();

            Logger.LogInformation("[AppStartup] Loading Config Overrides" );
            var configOverrideManager = new ConfigOverrideManager(Logger,LanviTixApp.AppConfiguration, SettingsManager,TectonicSettings, firebaseRemoteConfigService);

            ApplySettingsOverrides();
            await configOverrideManager.StartAsync();

            Logger.LogInformation("[AppStartup] Initializing remaining services");
            InitializeRemainingServices();
            Logger.LogInformation("[AppStartup] Completed Remaining Services Initialization");
            
            await NormalLaunchAsync(args);

            _initializingSemaphore.Release();
            Logger.LogInformation("[AppStartup] Launch Activation");
        }
        else
        {
            Logger.LogInformation("[AppStartup] proceedWithLaunch failed so exiting");
            LanviTixApp.Exit();
        }
   }

    private void ApplySettingsOverrides()
    {
    }

    /// <summary>
    /// A warning is shown only when freeWindow is set, the end lies between now and 15 days ahead
    /// (both limits included), and the activation is a plain launch. For example, an end 10 days
    /// away shows the box; 20 days away or already past shows nothing.
    /// </summary>
    private static void WarnUserOfTimeLimit(LaunchActivatedEventArgs args, DateTimeOffset? freeWindow)
    {
        // 1. Guard: is there an active free window?
        if (freeWindow is null)        
            return;                               // no window → nothing to warn about
    
        // 2. Calculate days remaining
        var daysLeft = freeWindow.Value - DateTimeOffset.UtcNow;

        // 3. Only warn if we're within 15 days or less
        if (daysLeft > TimeSpan.FromDays(15) || daysLeft < TimeSpan.Zero)
            return;

        // Other activation kinds skip the dialog even when the window is close to ending.
        if (args.UWPLaunchActivatedEventArgs.Kind == ActivationKind.Launch)
        {
            // 4. Build the message
            var expires = freeWindow.Value.ToLocalTime();   // use local time for display
            var dateStr = expires.ToString("d MMMM yyyy");  // e.g. 30 June 2025
            var msg = 
                $"This version of LanviTix normally requires signing into a LanviTix Account with the purchase of the correct licenses and subscriptions.\r\n\r\nYou are granted an option to run this app until {dateStr}" +
                "\r\n\r\nAfter that date you will be required to login to run LanviTix.";
    
            // 5. Show the warning dialog
            MessageBox.Show(
                msg,
                "LanviTix Account will be needed",
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning
            );
        }
    }
}
