/*
 * Application-wide contract covering configuration, activation details, version, theme, the
 * keyboard input stream and the hosting container. SetHost stores the host from which the default
 * CreateInstance draws its services, so CreateInstance depends on Host having been set first.
 */
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Windows.ApplicationModel;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.Windows.AppLifecycle;
using LanviTix.WinUI.Core.Classes.ToastPush;

namespace LanviTix.WinUI.Core.Interfaces;

public interface ILanviTixApp {
    string UserAgent { get; }
    ILanviTixAppConfig AppConfiguration { get; }
    /// <summary>
    /// Keyboard events arrive as an IObservable stream, so subscribers can compose them with Rx
    /// operators.
    /// </summary>
    IObservable<KeyEventArgs> KeyboardObservable { get; }
    /// <summary>
    /// A shared CompositeDisposable; disposing it disposes everything added to it at once.
    /// </summary>
    CompositeDisposable AppDisposables { get; }
    ApplicationTheme RequestedTheme { get; }
    ICommandLineParser CommandLineArgs { get; }
    PackageVersion Version { get; }
    AppActivationArguments AppActivationArguments { get; }
    ActivationArgsInfo ActivationInfo { get; }
    /// <summary>
    /// Both message methods return UI elements that are ready to place in the visual tree.
    /// </summary>
    List<UIElement> UpdateMessages();
    List<UIElement> FirstRunMessages();
    bool IsPushSupported { get; }
    IHost Host { get; }
    void CloseAndExit();
    void SetHost(IHost host);

    /// <summary>
    /// Builds a view model from the host's services, with the given arguments for the
    /// constructor parameters the services do not supply.
    /// </summary>
    T CreateInstance<T>(params object[] arguments) where T : class
        => ActivatorUtilities.CreateInstance<T>(Host.Services, arguments);
}
