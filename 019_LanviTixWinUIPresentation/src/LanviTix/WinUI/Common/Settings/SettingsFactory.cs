using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Settings;

namespace LanviTix.WinUI.Common.Settings;

/// <summary>
/// Static factory for creating and initializing setting managers with all dependencies.
/// </summary>
public static class SettingsFactory
{
    #region Static Methods

    /// <summary>
    /// Creates and asynchronously initializes a SettingsManager with all required dependencies.
    /// </summary>
    /// <param name="appConfig">The application configuration providing access to paths and settings.</param>
    /// <param name="logger">The logger for recording settings-related events.</param>
    /// <param name="nameMap">The settings name mapper for handling settings keys and names.</param>
    /// <param name="commandBarVM">The command bar view model for UI command operations.</param>
    /// <param name="stringResourceObtainer">Provides string resources/localization services.</param>
    /// <param name="remoteConfigService">Remote Config Service for configuration management.</param>
    /// <returns>A fully initialized SettingsManager instance.</returns>
    public static async Task<SettingsManager> CreateSettingsManagerAsync(ILanviTixAppConfig appConfig,
        ILanviTixLogger logger,
        SettingNameMapper nameMap,
        ICommandBarVM commandBarVM,
        IStringResourceObtainer stringResourceObtainer,
        IRemoteConfigService remoteConfigService,
        Func<IScenesService> scenesService)
    {
        // The manager is only usable after InitializeAsync completes, so callers receive it
        // already loaded.
        SettingsManager rtrn = new(appConfig, logger, nameMap, commandBarVM, stringResourceObtainer, remoteConfigService, scenesService);
        await rtrn.InitializeAsync();
        // This is set after initialization so the current time is kept rather than replaced by the
        // loaded value.
        rtrn.PushNotificationLastOpen = DateTimeOffset.UtcNow;
        return rtrn;
    }

    /// <summary>
    /// The manager is passed twice because it serves as two of the tectonic initializer's
    /// parameters. It also keeps a reference to the result.
    /// </summary>
    public static ITectonicSettings InitTectonicSettings(ILanviTixApp app, 
        IWinUISyncProvider winUISyncProvider, 
        SettingsManager settings, ILanviTixLogger logger, SettingNameMapper nameMap)
    {
        var rtrn= TectonicWinUI.TectonicWinUI.InitTectonicSettings(app, winUISyncProvider, settings, settings, nameMap, logger);
        // This cast requires the running application to be a LanviTixApp and would throw otherwise.
        rtrn.UserAgentString=((LanviTixApp)LanviTixApp.Current).UserAgent;
        settings.TectonicSettings = rtrn;
        return rtrn;
    }
    #endregion
}
