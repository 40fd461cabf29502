#nullable enable

using System;
using System.Reflection;
using System.Threading.Tasks;
using Acme;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Configuration.UserSecrets;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using LanviTix.Extensibility.Hosting;
using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Settings;
using LanviTix.WinUI.Presentation.Classes;
using LanviTix.WinUI.Presentation.Classes.Blade;
using LanviTix.WinUI.Presentation.Classes.PageNavigation;
using Serilog;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Presentation.Interfaces;
using LanviTix.WinUI.Presentation.ViewModels;
using LanviTix.WinUI.Presentation.ViewModels.Controls;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade;
using LanviTix.WinUI.Services;
using LanviTix.WinUI.Services.Classes;

namespace LanviTix.WinUI.Presentation.Services
{
    public partial class AppStartupCoordinator
    {
        /// <summary>
        /// Builds the core singletons, then queues their registration with the host builder.
        /// Registrations take effect only when the host is built, so nothing here can be resolved
        /// from the container yet; every dependency is passed by hand instead.
        /// </summary>
        public async Task InitializeMinimalStartupServicesAsync()
        {
            BuildConfigurationInformation();

            var lanvitixAppConfig = LanviTixApp.AppConfiguration;

            // Setting names are mapped from both settings types so either can be looked up through
            // one mapper.
            SettingsNameMapper = new SettingNameMapper([typeof(TectonicWinUI.TectonicSettings).GetTypeInfo(), typeof(SettingsManager).GetTypeInfo()]);

            var themeChanger = new DefaultThemeChanger();
            var customResourceDictionary = new ResourceDictionary
            {
                Source = new Uri("ms-appx:///lanvitix.winui.resources/ResourceDictionaries/Themes.xaml")
            };
            // The theme dictionary is wrapped in a fresh merged dictionary so the theme changer
            // works on a container rather than on the loaded Themes.xaml itself.
            var resources = new ResourceDictionary();
            resources.MergedDictionaries.Add(customResourceDictionary);
            themeChanger.ChangeTheme(resources);
            Resources = resources;

            // Logger is assumed non-null from here on; the null-forgiving operator only silences
            // the warning and does not check it.
            StringResourceObtainer = new StringResourceObtainer(Logger!);

            // One selection instance is shared by the command bar and the container, so both see
            // the same state.
            var bladeSectionSelection = new BladeSectionSelection();

            ICommandBarVM mainCommandBarVM = new MainCommandBarVM(LanviTixApp, StringResourceObtainer, bladeSectionSelection);

            // The 30 passed here is handed to the HTTP client service alongside the user agent and
            // configuration.
            httpClientService = new HttpClientService(LanviTixApp.UserAgent, 30, _config, Logger!);
            // Remote configuration depends on the HTTP client, so the client must be created
            // first.
            firebaseRemoteConfigService = CreateFirebaseRemoteConfigService(httpClientService);

            // The lambda runs when the host is built and captures these locals, so they must not
            // be reassigned afterwards.
            _hostBuilder.ConfigureServices((context, services) =>
            {
                services.AddSingleton<ILanviTixApp>(LanviTixApp)
                    .AddSingleton<IConfiguration>(_config)
                    .AddSingleton<ILanviTixAppConfig>(lanvitixAppConfig)
                    .AddSingleton(SettingsNameMapper)
                    .AddSingleton(mainCommandBarVM)
                    .AddSingleton(bladeSectionSelection)
                    .AddSingleton<IThemeChanger>(themeChanger)
                    .AddSingleton(Resources)
                    .AddSingleton<IStringResourceObtainer>(StringResourceObtainer)
                    .AddSingleton<IRemoteConfigService>(firebaseRemoteConfigService)
                    .AddSingleton<IHttpClientService>(httpClientService);
            });

            // Settings depend on remote configuration and string resources, so this runs only
            // after both exist.
            await InitializeSettingProvidersAsync(lanvitixAppConfig, SettingsNameMapper, mainCommandBarVM, StringResourceObtainer, firebaseRemoteConfigService);
        }

        // Older copy of InitializeSettingProvidersAsync; the one built is in AppStartupCoordinator.Plugins.cs.
#if LANVITIX_OLDER_STARTUP_COPIES
        private async Task InitializeSettingProvidersAsync(ILanviTixAppConfig lanvitixAppConfig, SettingNameMapper settingsNameMapper, ICommandBarVM mainCommandBarVM, IStringResourceObtainer stringResourceObtainer, IRemoteConfigService remoteConfigService)
        {
            // The scenes service is passed as a factory because it can only be retrieved once the
            // host is built.
            SettingsManager = await SettingsFactory.CreateSettingsManagerAsync(lanvitixAppConfig, Logger!, settingsNameMapper, mainCommandBarVM, stringResourceObtainer, remoteConfigService, () => LanviTixApp.RetrieveService<IScenesService>());
            DiagnosticInfoService = new DiagnosticInfoService(SettingsManager);
            if (LanviTixApp.AppConfiguration.IsInHouse)
            {
                // Experimental features are only switched on here, for in-house builds; other
                // builds keep the manager's own value.
                SettingsManager.IsExperimentalActive = true;
            }

            _hostBuilder.ConfigureServices((context, services) =>
            {
                // The same manager instance backs three service types, so all consumers share one
                // settings state.
                services.AddSingleton(SettingsManager)
                    .AddSingleton<IClientSettings>(SettingsManager)
                    .AddSingleton<ISettingPersistence>(SettingsManager)
                    .AddSingleton<IDiagnosticInfoService>(DiagnosticInfoService);
            });
        }
#endif
    }
}
