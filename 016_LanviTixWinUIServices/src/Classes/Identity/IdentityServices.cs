/*
 * Builds the identity services, which are the license, device registration and Microsoft auth
 * services, in dependency order, then starts license initialization in the background. The license
 * service is created first because the other two take it. Device registration is then assigned
 * back onto it, so the two services reference each other. The auth service is built last, from
 * both of them.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Reactive.Disposables;

using Acme.Core;

using Microsoft.Extensions.Configuration;

using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;

using ReactiveUI;

namespace LanviTix.WinUI.Services.Classes.Identity;

public class IdentityServices : ReactiveObject, IIdentityServices, IDisposable
{
    private readonly CompositeDisposable _disposables = [];
    private readonly INetworkMonitor _networkMonitor;
    /// <summary>
    /// Field initializers run before the constructor body, so the URL read into url at construction
    /// is already set.
    /// </summary>
    private readonly string kProductionUrl = UrlManager.DeviceInstallUrl;

    public IdentityServices(
        ILanviTixApp app,
        ILanviTixLogger logger,
        IClientSettings clientSettings,
        IWinUISyncProvider syncProvider,
        ITectonicSettings tectonicSettings,
        ISettingPersistence settingPersistence,
        IConfiguration configuration,
        SettingsManager settingsManager,
        INetworkMonitor networkMonitor,
        IStringResourceObtainer stringResourceObtainer,
        IHttpClientService httpClientService)
    {
        string url = kProductionUrl;
        _networkMonitor = networkMonitor;

        // License Service
        var licenseService = new LicenseService(app, logger, clientSettings, syncProvider, tectonicSettings, settingsManager);
        LicenseService = licenseService;
        // The device install URL captured above is passed in as this service's endpoint.
        DeviceRegistrationService = new DeviceRegistrationService(settingPersistence, clientSettings, app, logger, configuration, LicenseService, syncProvider, stringResourceObtainer, httpClientService, url);

        // Set after construction because DeviceRegistrationService needs LicenseService in its own
        // constructor, so this back-reference can only be filled in afterwards.
        LicenseService.RegistrationService = DeviceRegistrationService;

        MSAuthService = new MSAuth.MSAuthService(clientSettings, app, logger, syncProvider, DeviceRegistrationService, licenseService, networkMonitor, httpClientService);

        try
        {
            // The constructor does not wait for initialization, so callers may use LicenseService
            // before InitializeAsync finishes. The catch covers only exceptions raised while
            // starting the call, which are logged as critical and break into an attached debugger.
            TaskExtensions.FireAndForget(licenseService.InitializeAsync(), true, "IdentityServices() Constructor LicenseService.InitializeAsync", Environment.StackTrace);
        }
        catch (Exception ex)
        {
            logger.Log("Had a problem trying to initialize the LicenseService in the backgound from the IdentityServices Constructor", Microsoft.Extensions.Logging.LogLevel.Critical);
            logger.Log(ex);
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }
        }
    }

    public ILicenseService LicenseService { get; init; }

    public IMSAuthService MSAuthService { get; init; }

    public IDeviceRegistrationService DeviceRegistrationService { get; init; }

    public void Dispose()
    {
        _disposables.Dispose();
    }
}
