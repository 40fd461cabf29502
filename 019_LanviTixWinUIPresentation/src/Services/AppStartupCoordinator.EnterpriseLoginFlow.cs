using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.VisualStudio.Threading;
using Microsoft.Windows.AppLifecycle;
using LanviTix.WinUI.Common.Classes;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Settings;
using LanviTix.WinUI.Presentation.Classes.Blade;
using LanviTix.WinUI.Presentation.Classes.Blade.LayerPages;
using LanviTix.WinUI.Presentation.Classes.PageNavigation;
using LanviTix.WinUI.Presentation.Framework;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;
using LanviTix.WinUI.Services.Classes;
using Serilog;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Windows.System;
using Path = System.IO.Path;

namespace LanviTix.WinUI.Presentation.Services
{
  public partial class AppStartupCoordinator
  {
    #region PublicMethods
    private async Task EmailSomeoneAsync(string sendTo)
    {
      var subject = "Require Assistance with LanviTix Enterprise Startup";
      var escapedSubject = System.Uri.EscapeDataString(subject);
      // The subject is escaped so spaces and punctuation survive in the mailto query string; the
      // recipient is used as given.
      var mailtoUri = "mailto:" + sendTo + "?subject=" + escapedSubject;
      _ = await Launcher.LaunchUriAsync(new Uri(mailtoUri));
    }

    public async Task<bool> CheckForEnterpriseLoginFlowAsync(string? requiredLicenseId, DateTimeOffset? freeWindow)
    {
      // A null, empty or whitespace license id means no enterprise license is required, so startup
      // continues without taking the semaphore.
      if (string.IsNullOrWhiteSpace(requiredLicenseId))
      {
        return true;
      }

      // Held for the whole login flow and released in finally, so only one caller at a time can
      // run the dialog loop or retry sign-in.
      await _initializingSemaphore.WaitAsync();

      try
      {
        var now = DateTimeOffset.UtcNow;
        // The free window is an exclusive UTC deadline: login is skipped only while now is
        // strictly before it; a null window never skips.
        var skipLogin = freeWindow.HasValue && now < freeWindow.Value;

        Logger.LogWarning($"skipLogin = {skipLogin}, now = {now:G}, freeWindow = {freeWindow:G}");

        if (skipLogin)
        {
          Logger.LogError("Skipping Loging requirement, with license of " + requiredLicenseId);

          (IdentityServices.LicenseService as LicenseService)?.OverrideEnterpriseLicenseCheck(requiredLicenseId);
          Logger.LogError("returning true from CheckForEnterpriseLoginFlowAsync");
          return true;
        }

        // The loop repeats only after a Switch Login or Login choice; every other dialog result
        // returns false and ends startup.
        var initialized = false;
        do
        {
          // A successful login exits the loop and the method returns true.
          if (await TryStartupLoginAsync(requiredLicenseId))
          {
            break;
          }

          var dialog = new ContentDialog()
          {
            Title = "LanviTix Enterprise",
          };

          dialog.Content = "You must be logged in and licensed to use this Enterprise edition of LanviTix";

          dialog.CloseButtonText = "Cancel";
          dialog.DefaultButton = ContentDialogButton.Close;
          // A valid stored login decides the wording and buttons: help and switch login when
          // signed in, sales and login otherwise.
          var currentLogin = SettingsManager.UserAcmeMsalInfo.IsValid;
          ;
          if (currentLogin)
          {
            dialog.Content = $"{dialog.Content}{Environment.NewLine}{Environment.NewLine}While You are successfully logged in for {SettingsManager.UserAcmeMsalInfo.LoginEmail}.{Environment.NewLine}{Environment.NewLine}Highest license granted to this login is {IdentityServices.LicenseService.LicenseLevel}";
            dialog.PrimaryButtonText = "Need Help?";
            currentLogin = true;

            dialog.SecondaryButtonText = "Switch Login";
          }
          else
          {
            dialog.PrimaryButtonText = "Contact Sales";
            dialog.SecondaryButtonText = "Login";
          }

          var result = await WinUISyncProvider.ShowModalAsync(dialog);
          switch (result)
          {
            case ContentDialogResult.Primary:
              if (currentLogin)
              {
                await EmailSomeoneAsync("enterprise@support.example");

              }
              else
              {

                await EmailSomeoneAsync("sales@support.example");
              }

              // After either e-mail is offered, the method still returns false, so startup does
              // not continue.
              return false;

            case ContentDialogResult.Secondary:
              // After the sign-in or sign-out finishes, the loop tries the login again with the
              // same license id.
              await LanviTixAccountPageVM.SignInSignOutAsync();
              initialized = true;
              break;

            // Close, Cancel or any other result ends the flow as not logged in.
            default:
              return false;
          }
        }
        while (initialized);
        return true;
      }
      finally
      {
        _ = _initializingSemaphore.Release();
      }
    }
    #endregion

    #region HelperMethods
    private async Task<bool> DecideRedirectionAsync(string key)
    {
      var initialized = false;
      // Only launch, notification and protocol activations take part in single-instance routing;
      // other kinds return false and run in this process.
      if (LanviTixApp.ActivationInfo.Kind is ExtendedActivationKind.Launch or ExtendedActivationKind.ToastNotification or ExtendedActivationKind.AppNotification or ExtendedActivationKind.Protocol)
      {
        try
        {
          // The first process to register the key becomes the main instance; later ones find it
          // and forward their activation.
          var mainInstance = AppInstance.FindOrRegisterForKey(key);

          if (mainInstance.IsCurrent)
          {
            mainInstance.Activated += OnKeyInstanceActivated;
          }
          else
          {
            // True tells the caller that this process is not the main instance and its activation
            // has been handed off.
            initialized = true;
            var activationArgs = LanviTixApp.AppActivationArguments;
            if (activationArgs is not null)
            {
              await mainInstance.RedirectActivationToAsync(activationArgs);
            }
          }
        }
        catch
        {
        }
      }

      // Any failure while registering or redirecting is swallowed and returns whatever was set
      // before the failure.
      return initialized;
    }

    private async Task<string?> BrowsePluginFilePathAsync()
    {
      var picker = LanviTixApp.ServiceProvider.GetService<IFilePicker>();
      if (picker is null)
      {
        return null;
      }

      // Adds the wildcard only once, so repeated calls do not grow the filter list.
      if (!picker.FileTypeFilter.Contains("*"))
      {
        picker.FileTypeFilter.Add("*");
      }

      var file = await picker.PickSingleFileAsync();
      // A cancelled pick or a missing picker service yields null.
      return file?.Path;
    }
    #endregion

    #region StartupMethods
    // Older copies of ConfigureServices (now .5.cs), ConfigureCrashHandling (now CreateLogger's handler and
    // App.RedAlert) and InitializeUpStepTwo (now InitializeLoginServices); they build a `host` field that no
    // longer exists. Kept in the tree, not built.
#if LANVITIX_OLDER_STARTUP_COPIES
    private void ConfigureServices(
      ILanviTixAppConfig lanvitixAppConfig,
      ICommandBarVM mainCommandBarVM,
      BladeSectionSelection bladeSectionSelection,
      DefaultThemeChanger themeChanger)
    {
      // Each Build assigns a new host to the same field, so only the most recently built host is
      // kept.
      host = Host.CreateDefaultBuilder().ConfigureServices((HostBuilderContext context, IServiceCollection services) =>
      {
        _ = services.AddSingleton((ILanviTixApp)LanviTixApp)
        .AddSingleton<IConfiguration>(_config)
        .AddSingleton(lanvitixAppConfig)
        .AddSingleton(SettingsNameMapper)
        .AddSingleton(mainCommandBarVM)
        .AddSingleton(bladeSectionSelection)
        .AddSingleton<IThemeChanger>(themeChanger)
        .AddSingleton(Resources)
        .AddSingleton<IStringResourceObtainer>(StringResourceObtainer)
        .AddSingleton<IRemoteConfigService>(firebaseRemoteConfigService)
        .AddSingleton<IHttpClientService>(httpClientService);
      }).Build();
    }

    public void ConfigureCrashHandling(LanviTixLogger result, LogLevel logLevel)
    {
      var config = new LoggerConfiguration();
      host = Host.CreateDefaultBuilder().ConfigureLogging((ILoggingBuilder builder) =>
      {
        _ = builder.SetMinimumLevel(logLevel).AddSerilog(config.CreateLogger(), dispose: false)
        .AddDebug()
        .AddConsole();
      }).Build();

      // The handler logs to a crash file, then always shows an error box, even if writing the log
      // failed.
      Microsoft.UI.Xaml.Application.Current.UnhandledException += (s, e) =>
      {
        // Handle specific WinUI bug WIN-1863
        if (IsXamlOriginatedInvalidArg(e.Exception))
        {
          // This exception is marked handled and the app keeps running, with no crash log or
          // message box.
          result.Log($"[WIN-1863] Swallowed WinUI E_INVALIDARG from pointer handling: {e.Message}", LogLevel.Warning);
          e.Handled = true;
          return;
        }

        try
        {
          // Configure Serilog to write crash logs
          var basePath = _writePath;
          // Falls back to the desktop when the write path is blank or does not exist, so the crash
          // log still has a folder.
          if (string.IsNullOrWhiteSpace(_writePath) || !Directory.Exists(_writePath))
          {
            basePath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
          }

          var fallbackCrashLogPath = Path.Combine(
              basePath,
              "MRwUnhandledErrorsLog.txt");

          // Replaces the global Serilog logger for this crash; CloseAndFlush then writes out the
          // entries before the message box.
          Log.Logger = new LoggerConfiguration()
              .WriteTo.File(
                  fallbackCrashLogPath,
                  rollingInterval: RollingInterval.Hour,
                  retainedFileCountLimit: 31,
                  fileSizeLimitBytes: 1024 * 1024 * 1024,
                  outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}")
              .CreateLogger();

          Log.Error(e.Exception, "Unhandled Exception");
          Log.Error("Message :: " + e.Message);
          Log.Error($"HResult :: 0x{e.Exception.HResult:X8}");
          Log.Error($"Stack :: {e.Exception.StackTrace ?? "No Stack Provided"}");
          Log.CloseAndFlush();
        }
        catch (Exception)
        {
          throw;
        }
        finally
        {
          try
          {
            // Breaks into an attached debugger before the user sees the message box.
            if (Debugger.IsAttached)
            {
              Debugger.Break();
            }

            var pa = ((ILanviTixApp)Microsoft.UI.Xaml.Application.Current).Version;
            var version = string.Format("Ver: {0}.{1}.{2}", pa.Major, pa.Minor, pa.Build);
            var semiFriendlyMessage = $"Sorry about this. LanviTix hit an unexpected error and has to close.";
            // A zero owner handle makes the box ownerless; errors while showing it are ignored so
            // the finally block cannot throw again.
            MessageBoxW(IntPtr.Zero, semiFriendlyMessage, "LanviTix Startup Error", MB_ICONERROR);
          }
          catch
          {
          }
        }
      };
    }

    private void InitializeUpStepTwo()
    {
      var mainFrame = new Frame();
      var disQueue = LanviTixApp.DispatcherQueue;
      // The context ties JoinableTaskFactory work to the app main thread and the synchronization
      // context current when this runs.
      var jtc = new JoinableTaskContext(LanviTixApp.MainThread, System.Threading.SynchronizationContext.Current);

      host = Microsoft.Extensions.Hosting.Host.CreateDefaultBuilder().ConfigureServices((HostBuilderContext context, IServiceCollection services) =>
      {
        _ = services.AddSingleton<ISceneSettingsMapper, SceneSettingsMapper>()
          .AddSingleton<Microsoft.UI.Dispatching.DispatcherQueue>(disQueue)
          .AddSingleton<IWinUISyncProvider>(WinUISyncProvider)
          .AddSingleton<IBladeContentCache, BladeContentCache>()
          .AddSingleton<IViewModelFactory, LanviTix.WinUI.Presentation.Framework.ViewModelFactory>()
          .AddSingleton<BladePageActivator>()
          .AddSingleton((Func<IServiceProvider, MapObjectDetailsVM.Factory>)MapObjectDetailsVM.CreateFactory)
          .AddTransient<BladeVM>()
          .AddSingleton((Func<IServiceProvider, UploadOptionsVM.Factory>)UploadOptionsVM.CreateFactory)
          .AddTransient<IHurricaneCollectionViewContainer, HurricaneCollectionViewContainer>()
          .AddSingleton(jtc)
          .AddSingleton(TectonicSettings)
          .AddSingleton<IIdentityServices>(IdentityServices)
          .AddSingleton<ILicenseService>((IServiceProvider sp) =>
          {
            // Resolved lazily from the registered identity services, so both registrations hand
            // out the same license service.
            return sp.GetRequiredService<IIdentityServices>().LicenseService;
          })
          .AddSingleton<IFrameContainer, FrameContainer>()
          .AddSingleton(mainFrame)
          .AddSingleton<INotifier>(Notifier)
          .AddSingleton<LanviTixAccountPageVM>(LanviTixAccountPageVM)
          .AddSingleton<INetworkMonitor>(NetworkMonitor);
      }).Build();
    }
#endif
    #endregion
  }
}
