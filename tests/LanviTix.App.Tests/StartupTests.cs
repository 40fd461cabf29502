using System.Reflection;
using System.Runtime.CompilerServices;
using LanviTix.WinUI;
using LanviTix.WinUI.Common.Classes;
using LanviTix.WinUI.Common.Interfaces.Services;
using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Presentation.Classes.Blade;
using LanviTix.WinUI.Presentation.Interfaces.ToastPush;
using LanviTix.WinUI.Presentation.Services;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade;
using LanviTix.WinUI.Services.Messaging;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace LanviTix.App.Tests;

/// <summary>
/// The start path's container as the coordinator's own steps fill it: the registration callbacks that
/// InitializeMinimalStartupServicesAsync, InitializeSettingProvidersAsync, SetLoggingLevel, CreateMainWindow and
/// InitializeLoginServices hand the host builder run as written, then InitializeRemainingServices runs (it only registers)
/// and builds the host. The steps themselves also make the window, frame, resources and logger, which need a running
/// WinUI app: what the callbacks capture of those is an uninitialised stand-in, registered and never used. Then the
/// coordinator's own check, BladeViewModelFactory.FindUnresolvable, must find a satisfiable constructor for every type
/// registered (MainPageVM among them) and for the blade view models, and what the launch takes from the container must be there.
/// </summary>
public class StartupTests
{
    [Fact]
    public void EveryRegisteredAndResolvedTypeHasASatisfiableConstructor()
    {
        var builder = Host.CreateDefaultBuilder();
        var app = (LanviTixApp)RuntimeHelpers.GetUninitializedObject(typeof(LanviTixApp));
        SetAutoProperty(app, nameof(LanviTixApp.AppConfiguration), new LanviTix.WinUI.Enterprise.AppConfigValues());
        var coordinator = (AppStartupCoordinator)RuntimeHelpers.GetUninitializedObject(typeof(AppStartupCoordinator));
        SetField(coordinator, "_hostBuilder", builder);
        SetField(coordinator, "_config", new ConfigurationBuilder().AddInMemoryCollection().Build());
        SetAutoProperty(coordinator, "LanviTixApp", app);
        SetAutoProperty(coordinator, nameof(AppStartupCoordinator.Logger),
            new LanviTixLogger(NullLogger.Instance, Path.Combine(Path.GetTempPath(), "startup-test.txt"), Microsoft.Extensions.Logging.LogLevel.None));
        StandIns(coordinator, coordinator);

        // Each step's callbacks are its lambdas (<Step>b__) and local functions (<Step>g__) that take the service collection.
        var steps = new[] { "InitializeMinimalStartupServicesAsync", "InitializeSettingProvidersAsync", "SetLoggingLevel", "CreateMainWindow", "InitializeLoginServices" }
            .Select(step => (step, callbacks: typeof(AppStartupCoordinator).GetNestedTypes(BindingFlags.NonPublic).Prepend(typeof(AppStartupCoordinator))
                .SelectMany(t => t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                .Where(m => (m.Name.StartsWith($"<{step}>b__") || m.Name.StartsWith($"<{step}>g__")) && m.GetParameters().LastOrDefault()?.ParameterType == typeof(IServiceCollection))
                .ToList())).ToList();
        Assert.Empty(steps.Where(s => s.callbacks.Count == 0).Select(s => s.step));

        IServiceCollection collection = null!;
        builder.ConfigureServices(services =>
        {
            collection = services;
            foreach (var callback in steps.SelectMany(s => s.callbacks))
                callback.Invoke(callback.DeclaringType == typeof(AppStartupCoordinator) ? coordinator
                        : StandIns(RuntimeHelpers.GetUninitializedObject(callback.DeclaringType!), coordinator, deep: true),
                    callback.GetParameters().Length == 2 ? [null, services] : [services]);
        });

        typeof(AppStartupCoordinator).GetMethod("InitializeRemainingServices", BindingFlags.Instance | BindingFlags.NonPublic)!
            .Invoke(coordinator, null);

        var isService = app.ServiceProvider.GetRequiredService<IServiceProviderIsService>();
        var registered = collection.Where(d => d.ImplementationType is { IsGenericTypeDefinition: false } t && t.Namespace?.StartsWith("LanviTix") == true)
            .Select(d => d.ImplementationType!);
        var unresolvable = BladeViewModelFactory.FindUnresolvable(isService, registered.Distinct())
            .Concat(BladeViewModelFactory.FindUnresolvable(isService,
                BladeViewModelFactory.ContainerBuiltViewModelTypes(typeof(AppStartupCoordinator).Assembly), typeof(IFrameContainer)))
            .Concat(BladeViewModelFactory.FindUnresolvable(isService, [typeof(MapObjectDetailsVM), typeof(UploadOptionsVM)], typeof(IFrameContainer)))
            .ToList();

        Assert.Empty(unresolvable);
        // What the launch takes from the container by type (NormalLaunchAsync, AfterActivationStartupAsync, the navigator's factory).
        Assert.Empty(new[] { typeof(ILanguageManager), typeof(ILiveVideoChatManager), typeof(IAppUpdateService), typeof(INetworkMonitor),
            typeof(SettingsManager), typeof(IDeviceGeolocatorManager), typeof(ICrosswindWatch), typeof(IShipRouteWatch), typeof(IPushNotificationManager),
            typeof(INotificationTagService), typeof(INotificationTagManager), typeof(IPushToastNotificationManagerGeneral), typeof(IVideoCountsManager),
            typeof(IMVVMNavigator), typeof(ICustomUserOverlayManager), typeof(IIdentityServices), typeof(IClientSettings), typeof(IWhatsNewService),
            typeof(IFrameContainer), typeof(IThemeChanger), typeof(ILanviTixLogger) }.Where(t => !isService.IsService(t)));
    }

    /// <summary>Fills the target's empty fields: a closure's coordinator is the coordinator, an interface a Stub, a class an
    /// uninitialised instance; with <paramref name="deep"/> the app's own classes get theirs filled too (the window's view model).</summary>
    private static object StandIns(object target, AppStartupCoordinator coordinator, bool deep = false)
    {
        foreach (var field in target.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                     .Where(f => f.GetValue(target) is null))
        {
            var type = field.FieldType;
            if (type == typeof(AppStartupCoordinator)) field.SetValue(target, coordinator);
            else if (type.IsInterface) field.SetValue(target, typeof(Stub<>).MakeGenericType(type).GetMethod("Of")!.Invoke(null, null));
            else if (type.IsClass && !type.IsAbstract && !type.IsArray && type != typeof(string) && !type.IsSubclassOf(typeof(Delegate)))
            {
                var standIn = RuntimeHelpers.GetUninitializedObject(type);
                field.SetValue(target, deep && type.Namespace!.StartsWith("LanviTix") ? StandIns(standIn, coordinator) : standIn);
            }
        }
        return target;
    }

    private static void SetField(object target, string name, object value)
        => target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic)!.SetValue(target, value);

    private static void SetAutoProperty(object target, string name, object value)
        => target.GetType().GetField($"<{name}>k__BackingField", BindingFlags.Instance | BindingFlags.NonPublic)!.SetValue(target, value);
}
