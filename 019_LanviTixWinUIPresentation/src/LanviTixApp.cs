using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Core.Classes.ToastPush;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.StaticHelpers;
using Windows.ApplicationModel;
using AppActivationArguments = Microsoft.Windows.AppLifecycle.AppActivationArguments;
using AppInstance = Microsoft.Windows.AppLifecycle.AppInstance;

namespace LanviTix.WinUI;

/// <summary>
/// The application base every edition's App derives from: holds the edition's configuration, the
/// command line, the activation that started this process and, once AppStartupCoordinator has built
/// it, the DI host.
/// </summary>
public class LanviTixApp : Application, ILanviTixApp, IDisposable
{
    private readonly Subject<KeyEventArgs> _keyboard = new();

    public LanviTixApp(ILanviTixAppConfig appConfiguration)
    {
        AppConfiguration = appConfiguration;
        MainThread = Thread.CurrentThread;
        DispatcherQueue = DispatcherQueue.GetForCurrentThread();
        CommandLineArgs = new CommandLineParser(Environment.GetCommandLineArgs().Skip(1).ToArray());
        AppActivationArguments = AppInstance.GetCurrent().GetActivatedEventArgs();
        ActivationInfo = ActivationArgsInfo.Capture(AppActivationArguments);
        Version = ReadVersion();
        UserAgent = $"{appConfiguration.PlatformIdentifier}/{Version.Major}.{Version.Minor}.{Version.Build}.{Version.Revision}";
        AppDisposables.Add(_keyboard);
    }

    public ILanviTixAppConfig AppConfiguration { get; }
    public CommandLineParser CommandLineArgs { get; }
    ICommandLineParser ILanviTixApp.CommandLineArgs => CommandLineArgs;
    public string UserAgent { get; }
    public PackageVersion Version { get; }
    public AppActivationArguments AppActivationArguments { get; }
    public ActivationArgsInfo ActivationInfo { get; }
    public IObservable<KeyEventArgs> KeyboardObservable => _keyboard.AsObservable();
    public CompositeDisposable AppDisposables { get; } = new();

    /// <summary>Set by NotificationTagManager once the push channel is open.</summary>
    public bool IsPushSupported { get; set; }

    public Thread MainThread { get; }
    public DispatcherQueue DispatcherQueue { get; }

    public IHost Host { get; private set; }
    /// <summary>The host's services; null until the coordinator has built the host.</summary>
    public IServiceProvider ServiceProvider => Host?.Services;
    public void SetHost(IHost host) => Host = host;

    /// <summary>Null while the host is not built or the service is not registered.</summary>
    public T RetrieveService<T>() where T : class => ServiceProvider?.GetService<T>();

    public T CreateInstance<T>(params object[] arguments) where T : class
        => ActivatorUtilities.CreateInstance<T>(ServiceProvider, arguments);

    /// <summary>Messages shown after an update; this edition has none of its own.</summary>
    public virtual List<UIElement> UpdateMessages() => [];
    /// <summary>Messages shown on the first run; this edition has none of its own.</summary>
    public virtual List<UIElement> FirstRunMessages() => [];

    public void CloseAndExit()
    {
        AppDisposables.Dispose();
        Exit();
    }

    public void Dispose()
    {
        AppDisposables.Dispose();
        Host?.Dispose();
        GC.SuppressFinalize(this);
    }

    private static PackageVersion ReadVersion()
    {
        if (DeploymentHelper.IsPackaged)
        {
            return Package.Current.Id.Version;
        }
        var v = typeof(LanviTixApp).Assembly.GetName().Version ?? new System.Version(1, 0, 0, 0);
        return new PackageVersion((ushort)v.Major, (ushort)v.Minor, (ushort)Math.Max(0, v.Build), (ushort)Math.Max(0, v.Revision));
    }
}
