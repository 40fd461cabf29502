using System.Reflection;
using System.Runtime.CompilerServices;
using LanviTix.WinUI;
using LanviTix.WinUI.Common.Classes;
using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Settings;
using LanviTix.WinUI.Presentation.Classes.Blade;
using LanviTix.WinUI.Presentation.Classes.Blade.LayerPages;
using LanviTix.WinUI.Presentation.Classes.PageNavigation;
using LanviTix.WinUI.Presentation.Framework;
using LanviTix.WinUI.Presentation.Services;
using LanviTix.WinUI.Presentation.ViewModels;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages;
using LanviTix.WinUI.Presentation.ViewModels.Video;
using LanviTix.WinUI.Presentation.ViewModels.Video.AdVideoPlayer;
using LanviTix.WinUI.Presentation.ViewModels.MessageBanner;
using LanviTix.WinUI.Presentation.Views;
using LanviTix.WinUI.Services.Classes;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.VisualStudio.Threading;
using Xunit;

namespace LanviTix.App.Tests;

/// <summary>
/// The start path's container: AppStartupCoordinator.InitializeRemainingServices runs as written (it only registers);
/// the steps before it that make UI objects (window, frame, sync provider, settings) are stood in for by their
/// registrations, by type, with factories that are never called. Then the coordinator's own check,
/// BladeViewModelFactory.FindUnresolvable, must find a satisfiable constructor for every type it registers and
/// for MainPageVM and the blade view models.
/// </summary>
public class StartupTests
{
    [Fact]
    public void EveryRegisteredAndResolvedTypeHasASatisfiableConstructor()
    {
        var builder = Host.CreateDefaultBuilder();
        var config = new ConfigurationBuilder().AddInMemoryCollection().Build();
        IServiceCollection collection = null!;
        builder.ConfigureServices(services =>
        {
            collection = services;
            // What InitializeMinimalStartupServicesAsync, InitializeSettingProvidersAsync, SetLoggingLevel,
            // CreateMainWindow and InitializeLoginServices register as instances.
            foreach (var type in new[]
                     {
                         typeof(ILanviTixApp), typeof(ILanviTixAppConfig), typeof(SettingNameMapper),
                         typeof(ICommandBarVM), typeof(BladeSectionSelection), typeof(IThemeChanger), typeof(ResourceDictionary),
                         typeof(IStringResourceObtainer), typeof(IRemoteConfigService), typeof(IHttpClientService),
                         typeof(SettingsManager), typeof(IClientSettings), typeof(ISettingPersistence), typeof(IDiagnosticInfoService),
                         typeof(ILanviTixLogger), typeof(Microsoft.Extensions.Logging.ILogger), typeof(MainWindow), typeof(MainWindowVM),
                         typeof(Window), typeof(DispatcherQueue), typeof(JoinableTaskContext), typeof(IWinUISyncProvider),
                         typeof(IDisplayMonitorManager), typeof(MapObjectDetailsVM.Factory), typeof(UploadOptionsVM.Factory),
                         typeof(LanviTixAccountPageVM), typeof(IIdentityServices), typeof(ILicenseService), typeof(ITectonicSettings),
                         typeof(Frame), typeof(INotifier), typeof(INetworkMonitor),
                     })
            {
                services.AddSingleton(type, _ => throw new NotSupportedException("UI-step instance; not built here"));
            }
            // HostBuilder.Build resolves IConfiguration itself (ResolveHost), so it is the real instance, as in step 1.
            services.AddSingleton<IConfiguration>(config);
            // ... and as types, whose constructors are checked below.
            services.AddSingleton<BladePageActivator>();
            services.AddSingleton<IViewModelFactory, ViewModelFactory>();
            services.AddSingleton<IBladeContentCache, BladeContentCache>();
            services.AddSingleton<ISceneSettingsMapper, SceneSettingsMapper>();
            services.AddTransient<BladeVM>();
            services.AddTransient<IHurricaneCollectionViewContainer, HurricaneCollectionViewContainer>();
            services.AddSingleton<IFrameContainer, FrameContainer>();
        });

        var app = (LanviTixApp)RuntimeHelpers.GetUninitializedObject(typeof(LanviTixApp));
        SetAutoProperty(app, nameof(LanviTixApp.AppConfiguration), new LanviTix.WinUI.Enterprise.AppConfigValues());
        var coordinator = (AppStartupCoordinator)RuntimeHelpers.GetUninitializedObject(typeof(AppStartupCoordinator));
        SetField(coordinator, "_hostBuilder", builder);
        SetField(coordinator, "_config", config);
        SetAutoProperty(coordinator, "LanviTixApp", app);
        SetAutoProperty(coordinator, nameof(AppStartupCoordinator.Logger),
            new LanviTixLogger(NullLogger.Instance, Path.Combine(Path.GetTempPath(), "startup-test.txt"), Microsoft.Extensions.Logging.LogLevel.None));

        typeof(AppStartupCoordinator).GetMethod("InitializeRemainingServices", BindingFlags.Instance | BindingFlags.NonPublic)!
            .Invoke(coordinator, null);

        var isService = app.ServiceProvider.GetRequiredService<IServiceProviderIsService>();
        var registered = collection.Where(d => d.ImplementationType is { IsGenericTypeDefinition: false } t && t.Namespace?.StartsWith("LanviTix") == true)
            .Select(d => d.ImplementationType!);
        var unresolvable = BladeViewModelFactory.FindUnresolvable(isService, registered.Distinct())
            .Concat(BladeViewModelFactory.FindUnresolvable(isService, [typeof(MainPageVM), typeof(MessageBannerVM),
                typeof(VideoPortalVM), typeof(AdVideoPlayerVM), typeof(FullscreenVideoPlayerVM), typeof(BladeVM)]))
            .Concat(BladeViewModelFactory.FindUnresolvable(isService,
                BladeViewModelFactory.ContainerBuiltViewModelTypes(typeof(AppStartupCoordinator).Assembly), typeof(IFrameContainer)))
            .Concat(BladeViewModelFactory.FindUnresolvable(isService, [typeof(MapObjectDetailsVM), typeof(UploadOptionsVM)], typeof(IFrameContainer)))
            .ToList();

        Assert.Empty(unresolvable);
    }

    private static void SetField(object target, string name, object value)
        => target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic)!.SetValue(target, value);

    private static void SetAutoProperty(object target, string name, object value)
        => target.GetType().GetField($"<{name}>k__BackingField", BindingFlags.Instance | BindingFlags.NonPublic)!.SetValue(target, value);
}
