using System.Diagnostics;
using Windows.Storage;
using Windows.UI.Popups;

using LanviTix.Chat.WinUI;
using LanviTix.WinUI.Common;
using LanviTix.WinUI.Common.Classes;
using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Core.Classes;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Settings;
using LanviTix.WinUI.Core.StaticHelpers;
using LanviTix.WinUI.Presentation.Classes;
using LanviTix.WinUI.Presentation.Classes.Blade;
using LanviTix.WinUI.Presentation.Classes.Blade.LayerPages;
using LanviTix.WinUI.Presentation.Classes.PageNavigation;
using LanviTix.WinUI.Presentation.Controls;
using LanviTix.WinUI.Presentation.Framework;
using LanviTix.WinUI.Presentation.Interfaces.ToastPush;
using LanviTix.WinUI.Presentation.ViewModels;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages;
using LanviTix.WinUI.Presentation.Views;
using LanviTix.WinUI.Resources;
using LanviTix.WinUI.Services.Classes;
using LanviTix.WinUI.Services.Classes.Identity;

using Acme.Core;

using CommunityToolkit.Mvvm.Messaging;

using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Configuration.UserSecrets;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.Windows.AppLifecycle;
using Microsoft.Windows.AppNotifications;
using Microsoft.Windows.AppNotifications.Builder;
using Microsoft.Windows.PushNotifications;

using LanviTix.Extensibility.Hosting;
using LanviTix.Extensibility.Hosting.Forms;
using LanviTix.Extensibility.Hosting.Supervision;
using Serilog;
using Serilog.Events;
using Acme.Core.Logging;

using TectonicWinUI;
using Windows.ApplicationModel.Activation;

using Application = Microsoft.UI.Xaml.Application;
using Frame = Microsoft.UI.Xaml.Controls.Frame;
using JoinableTaskContext = Microsoft.VisualStudio.Threading.JoinableTaskContext;
using LaunchActivatedEventArgs = Microsoft.UI.Xaml.LaunchActivatedEventArgs;
using SysLoggerFactory = Microsoft.Extensions.Logging.LoggerFactory;
using UnhandledExceptionEventHandler = Microsoft.UI.Xaml.UnhandledExceptionEventHandler;

using AppInstance = Microsoft.Windows.AppLifecycle.AppInstance;

using ExtendedActivationKind = Microsoft.Windows.AppLifecycle.ExtendedActivationKind;

namespace LanviTix.WinUI.Presentation.Services;

public partial class AppStartupCoordinator
{
	#region InitializeLoginServices
	private void InitializeLoginServices()
	{
		// The sync provider made with the main window (CreateMainWindow, which also registers it
		// with its dispatcher queue and context) has to exist before the Windows 10 warning and the
		// network monitor, since both use it.
		ExceptionEmitterHelper.ThrowWhenNull(WinUISyncProvider, "WinUISyncProvider is made with the main window");

		// This call also bumps the start counter every time the app launches, whether or not the
		// dialog is shown.
		TryShowWindows10Warning();
		NetworkMonitor = new NetworkMonitor(Logger, WinUISyncProvider);
		NetworkMonitor.Start();

		// Identity services take these settings as a constructor argument, so they must be created
		// first.
		TectonicSettings = SettingsFactory.InitTectonicSettings(LanviTixApp, WinUISyncProvider, SettingsManager, Logger, SettingsNameMapper);

		IdentityServices = new IdentityServices(LanviTixApp, Logger, SettingsManager, WinUISyncProvider, TectonicSettings, SettingsManager, _config, SettingsManager, NetworkMonitor, StringResourceObtainer, httpClientService);

		// One frame instance backs the frame container, the notifier and the Frame registration,
		// so navigation and notifications share one visual host.
		var mainFrame = CreateMainFrame();
		FrameContainer = new FrameContainer(mainFrame);
		Notifier = new Notifier(mainFrame);

		LanviTixAccountPageVM = new LanviTixAccountPageVM(Logger, StringResourceObtainer, SettingsManager, FrameContainer, IdentityServices, Notifier);

		// batch host services registrations
		_hostBuilder.ConfigureServices((context, services) =>
		{

			// These registrations only take effect when the host is built; the lambda captures the
			// frame built above.
			services.AddSingleton<BladePageActivator>();
			services.AddSingleton<IViewModelFactory, ViewModelFactory>();
			services.AddSingleton<IBladeContentCache, BladeContentCache>();
			services.AddSingleton<ISceneSettingsMapper, SceneSettingsMapper>();
			services.AddSingleton<MapObjectDetailsVM.Factory>(MapObjectDetailsVM.CreateFactory);
			services.AddSingleton<UploadOptionsVM.Factory>(UploadOptionsVM.CreateFactory);
			services.AddTransient<BladeVM>();
			services.AddSingleton<LanviTixAccountPageVM>(LanviTixAccountPageVM);
			services.AddTransient<IHurricaneCollectionViewContainer, HurricaneCollectionViewContainer>();

			services.AddSingleton<IIdentityServices>(IdentityServices);
			// Resolving through IIdentityServices makes the licence service the same object that
			// IdentityServices owns, not a second instance.
			services.AddSingleton<ILicenseService>(sp => sp.GetRequiredService<IIdentityServices>().LicenseService);
			services.AddSingleton<ITectonicSettings>(TectonicSettings);

			services.AddSingleton<Microsoft.UI.Xaml.Controls.Frame>(mainFrame); // should we refrain from services with Xaml dependencies?
			// The type registration makes the container build its own FrameContainer from the
			// registered Frame; it is a different object from the FrameContainer property handed
			// to the account page view model.
			services.AddSingleton<IFrameContainer, FrameContainer>();
			services.AddSingleton<INotifier>(Notifier);
			services.AddSingleton<INetworkMonitor>(NetworkMonitor);

		});
	}
	#endregion
	#region TryShowWindows10Warning
	private void TryShowWindows10Warning()
	{
		// The counter below is incremented even when this is false.
		if (SettingsManager.ShowWin10Warning)
		{
			var title = "Windows 10 Support Notice";
			var message = "Due to Microsoft's end of support for Windows 10, certain features in LanviTix may be degraded or unavailable. Please consider updating to Windows 11 to ensure full compatibility.";

			var dialog = new MessageDialog(message, title);

			// Add the "More Information" button, which opens the URL and then shows the notice again
			dialog.Commands.Add(new UICommand("More Information", async cmd =>
			{
				try
				{
					// Launch the URL associated with Windows 10 end of support
					await Windows.System.Launcher.LaunchUriAsync(new Uri("https://www.microsoft.com/en-us/windows/end-of-support"));
					// This shows the notice again after the link opens, and the re-entry
					// increments the start counter once more on each click.
					TryShowWindows10Warning();
				}
				catch
				{
				}
			}));

			// Add an "Accept" button to simply close the dialog
			dialog.Commands.Add(new UICommand("Accept"));

			// Set the default button (optional)
			dialog.DefaultCommandIndex = 0; // 0 for the first button

			// Not awaited, so this method returns and the counter is incremented before the user
			// picks a button.
			WinUISyncProvider.ShowModalAsync(dialog);
		}

		// need to increment the warning no matter what as we count app starts since last boot EVEN if they turn off the warning we still want to count
		SettingsManager.Win10WarnCurrentIteration++;
	}
	#endregion

	#region TryStartupLoginAsync
	public async Task<bool> TryStartupLoginAsync(string requiredLicenseId)
	{
		try
		{
			// An interactive sign-in only happens when no valid stored MSAL info exists; otherwise
			// the licence check runs directly.
			if (!SettingsManager.UserAcmeMsalInfo.IsValid)
			{
				var tryLogin = LanviTixAccountPageVM.SignInSignOutAsync();

				await tryLogin;
				if (tryLogin.IsFaulted)
				{
					Logger.Log(tryLogin.Exception);
					Logger.Log(tryLogin.Exception?.Message ?? "Unknown error", LogLevel.Error);
					if (Debugger.IsAttached)
					{
						Debugger.Break();
					}
					return false;
				}
			}

			// we are logged in now; determine license state
			await IdentityServices.LicenseService.BuildActiveLicensesAsync(false);
			// True only when an enterprise licence is active; every failure path returns false.
			return IdentityServices.LicenseService.IsEnterpriseActive;

		}
		catch (Exception ex)
		{
			Logger.LogException(ex);
			if (Debugger.IsAttached)
			{
				Debugger.Break();
			}
			return false;
		}
	}
	#endregion

	#region SetLoggingLevel
	private ILanviTixLogger SetLoggingLevel(LaunchActivatedEventArgs args)
	{

		// log level gymnastics
		LogLevel logLevel = LanviTixApp.CommandLineArgs.LogLevel;
		// The file sink depends on a user setting, while the level comes from the command line.
		bool logToFile = SettingsManager.LogToFile;
		var _logger = CreateLogger(_writePath, logToFile, logLevel);

		// these 2 lines preserve references beyond the local scope
		Logger = _logger;
		Logger.SetLoggerFrom(_logger);

		_hostBuilder.ConfigureServices((services) =>
		{
			services.AddSingleton<ILanviTixLogger>(Logger);
			services.AddSingleton<Microsoft.Extensions.Logging.ILogger>(Logger);
		});

		try
		{
			bool isTrace = logLevel == LogLevel.Trace;

			if (isTrace)
			{
				// Memory usage is sampled every 5 minutes, and only when the level is Trace; it is
				// tied to the app disposables and registered so the host hands out this same
				// instance.
				var usageRec = new MemoryUsageRecorder(Logger, TimeSpan.FromMinutes(5), LanviTixApp.AppDisposables, LogLevel.Trace);
				_hostBuilder.ConfigureServices((context, services) =>
				{
					services.AddSingleton(usageRec);
				});
				usageRec.Start();
			}
		}
		catch
		{

		}
		return Logger;
	}
	#endregion


	#region UnhandledException, LogDomainUnhandlerException and LogNotLoggerCreatedException
	private void UnhandledException(object sender, System.UnhandledExceptionEventArgs e)
	{
		LogDomainUnhandleException(e);
	}

	private void LogDomainUnhandleException(System.UnhandledExceptionEventArgs e)
	{
		Logger.LogError($"Domain UnhandledException, ExceptionObject: {e.ExceptionObject}, IsTerminating: {e.IsTerminating}");
	}


	private void LogNotLoggerCreatedException(Exception e)
	{
		// This is a fallback for when no logger exists, so it appends straight to the file and
		// uses no logging infrastructure.
		var txt = $"{DateTime.Now} The _logger could not be initialized as the first line in App.Xaml.cs.";
		if (e.Message != null) txt += $"Message: {e.Message}";
		if (e.StackTrace != null) txt += $"StackTrace: {e.StackTrace}";
		string writePath = SystemInformation.GetPathForLog(string.Empty);
		string writeFilePath = Path.Combine(writePath, hardcodeFileName);

		using StreamWriter sw = new StreamWriter(writeFilePath, true);

		sw.WriteLine(txt);
	}
	#endregion

	#region CreateLogger
	/// <summary>The factories behind the loggers, kept for the app's life (disposing one closes its log file); MainWindow_Closed disposes them.</summary>
	private readonly List<ILoggerFactory> _loggerFactories = [];

	/// <summary>
	/// Every call sets the global ILogger and adds another UnhandledException handler, so each
	/// extra call adds another duplicate log entry per exception.
	/// </summary>
	private LanviTixLogger CreateLogger(string writePath, bool logToFile, LogLevel logLevel, bool isForStartup = false)
	{
		var config = new LoggerConfiguration()
					.MinimumLevel.Is(Serilog.Extensions.Logging.LevelConvert.ToSerilogLevel(logLevel));

		// Startup logging goes to its own file so it does not mix with the normal run log.
		var standardLogFileName = isForStartup ? kStartupLogFileName : kStandardLogFileName;
		if (logToFile)
		{
			// Files roll on the hour or at 4 MB (4 × 1024 × 1024 = 4,194,304 bytes), whichever
			// comes first, and only the newest 5 are kept; buffered writes reach disk within 500
			// ms.
			config = config.WriteTo.File(
				Path.Combine(writePath, standardLogFileName),
				outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}",
				fileSizeLimitBytes: 4_194_304, // 4 MB
				rollOnFileSizeLimit: true,
				retainedFileCountLimit: 5,
				flushToDiskInterval: TimeSpan.FromMilliseconds(500),
				rollingInterval: RollingInterval.Hour
			);
		}

		var loggerFactory = SysLoggerFactory.Create(builder =>
		{
			builder
			.AddSerilog(config.CreateLogger(), dispose: true) // Use Serilog as the logging provider
			.AddFilter("LanviTix", logLevel);
		});
		_loggerFactories.Add(loggerFactory);

		var logger = loggerFactory.CreateLogger("LanviTix");
		var result = new LanviTixLogger(logger, Path.Combine(writePath, hardcodeFileName), logLevel);

		// This sets the logger used by the Acme.Core logging extensions across the process.
		Acme.Core.LoggingExtensions.SetILogger(result);

		Application.Current.UnhandledException += (sender, e) => result.LogException(e.Exception);
		return result;
	}
	#endregion


	/// <summary>
	/// the xaml controls fire invalid invokes from the UI. they've all been patched out, but if some pop up, 
	/// you can change this until you get the icase you wanna diagnose in the debugger. set breakpoints
	/// </summary>
	/// <param name="exc"></param>
	/// <returns></returns>
	public static bool IsXamlOriginatedInvalidArg(Exception exc)
	{
		// This matches the exact ArgumentException type, not subclasses, with this specific
		// HResult and an empty stack trace, which is how exceptions raised from XAML without
		// managed frames look.
		return exc != null && exc.GetType() == typeof(ArgumentException)
			&& exc.HResult == -2147024809 && string.IsNullOrWhiteSpace(exc.StackTrace);
	}

	private IScenesService UntypedScenesService => LanviTixApp.RetrieveService<IScenesService>();
	#region ConfigureServices
	private void ConfigureServices(HostBuilderContext context, IServiceCollection services)
	{
		// The same settings object is registered under its concrete type and two interfaces, so
		// all three resolve to one shared instance.
		services.AddSingleton(SettingsManager);
		services.AddSingleton<IClientSettings>(SettingsManager);
		services.AddSingleton<ISettingPersistence>(SettingsManager);
		services.AddSingleton(DiagnosticInfoService);
	}
	#endregion

}
