/*
 * Loads feature-flag overrides from a remote config service and copies them onto the client and
 * tectonic settings. StartAsync fetches the model, stores it in ConfigOverrideModel and only then
 * calls OverrideSettings, which reads that property. GetConfigOverrideModelAsync picks one of six
 * parameter entries by app flavor (enterprise, in-house or other) and by whether the package
 * revision from GetMRwRev is at least 900. It returns null on any failure, so the settings keep
 * their current values.
 */
using System.Threading.Tasks;
using LanviTix.WinUI.Common.Services;
using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Core.Classes;
using LanviTix.WinUI.Core.Helpers;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models.Settings;
using Microsoft.Extensions.Logging;
using Windows.ApplicationModel;
using LanviTix.WinUI.Core.StaticHelpers;
using LanviTix.WinUI.Core.Interfaces.Services;
using System;
using LanviTix.WinUI.Services.Models.Firebase;
using Acme.Core;
using Windows.Management.Policies;

namespace LanviTix.WinUI.Services.Classes
{
    public class ConfigOverrideManager
    {
        private readonly ILanviTixLogger logger;
        private readonly ILanviTixAppConfig lanviTixAppConfig;
        private readonly IClientSettings clientSettings;
        private readonly ITectonicSettings tectonicSettings;
        private readonly IRemoteConfigService remoteConfigService;

        public ConfigOverrideManager(
            ILanviTixLogger logger,
                ILanviTixAppConfig lanviTixAppConfig,
                IClientSettings clientSettings,
                ITectonicSettings tectonicSettings,
                IRemoteConfigService remoteConfigService
            )
        {
            // Each dependency is checked at construction, with an empty message string passed to
            // the helper.
            ExceptionEmitterHelper.ThrowWhenNull(logger, "");    
            ExceptionEmitterHelper.ThrowWhenNull(lanviTixAppConfig, "");
            ExceptionEmitterHelper.ThrowWhenNull(clientSettings, "");
            ExceptionEmitterHelper.ThrowWhenNull(tectonicSettings, "");
            ExceptionEmitterHelper.ThrowWhenNull(remoteConfigService, "");
            this.logger = logger;
            this.lanviTixAppConfig = lanviTixAppConfig;
            this.clientSettings = clientSettings;
            this.tectonicSettings = tectonicSettings;
            this.remoteConfigService = remoteConfigService;

        }

        /// <summary>
        /// When the fetch returns null, nothing is applied and ConfigOverrideModel keeps its
        /// previous value.
        /// </summary>
        public async Task StartAsync()
        {
            var overrideSettingsModel = await GetConfigOverrideModelAsync();

            if(overrideSettingsModel is not null)
            {
                ConfigOverrideModel = overrideSettingsModel;
                OverrideSettings();
            }
        }

        /// <summary>
        /// Requires ConfigOverrideModel to be set, as StartAsync does; if it is still null, reading
        /// FeatureSettingOverrides throws.
        /// </summary>
        public void OverrideSettings()
        {
            var features = ConfigOverrideModel.FeatureSettingOverrides;
            // A model without a feature block leaves every setting untouched.
            if (features is null)
                return;

            // Flags are copied without condition, so a false in the remote model turns off a
            // feature that was on before.
            clientSettings.IsGaleFeatureEnabled = features.IsGaleFeatureEnabled;
            clientSettings.IsWebhooksActivated = features.IsWebhooksActivated;
            clientSettings.IsYoutubeVideoV3Activated = features.IsYoutubeVideoV3Activated;
            clientSettings.IsCameraStreamologyActivated = features.IsCameraStreamologyActivated;
            tectonicSettings.Streamology2AccessCode = features.Streamology2AccessCode;
            // A missing Streamology_Camera block sets the VAST URL to null.
            clientSettings.StreamologyCameraVASTUrl = features.Streamology_Camera?.VAST_Url;

            clientSettings.AreV3MessagesActivated = features.AreV3MessagesActivated;
            clientSettings.IsNewSpcOutlookLayerActivated = features.IsNewSpcOutlookLayerActivated;
            clientSettings.IsHailFeatureActivated = features.IsHailFeatureActivated;
            clientSettings.IsPhotoShareV3Activated = features.IsPhotoShareV3Activated;
            clientSettings.IsMesoscaleDiscussionsActivated = features.IsMesoscaleDiscussionsActivated;
            clientSettings.IsMeteorologyNotesActivated = features.IsMeteorologyNotesActivated;
            clientSettings.IsPluginsActivated = features.IsPluginsActivated;
            clientSettings.IsVerticalSliceActivated = features.IsVerticalSliceActivated;
            clientSettings.IsPanelPlacementActivated = features.IsPanelPlacementActivated;
            clientSettings.IsPanelFloatingLookActivated = features.IsPanelFloatingLookActivated;
            clientSettings.IsLiveVideoChatActivated = features.IsLiveVideoChatActivated;

            var eclipse = features.Eclipse;
            // A missing Eclipse block resets both URLs to "" and both timestamps to 0 rather than
            // keeping the old values.
            tectonicSettings.EclipseUrl = eclipse?.EclipseUrl ?? "";
            tectonicSettings.EclipseShadowUrl = eclipse?.EclipseShadowUrl ?? "";
            tectonicSettings.EclipseStartingTimestamp = eclipse?.EclipseStartingTimestamp ?? 0;
            tectonicSettings.EclipseEndingTimestamp = eclipse?.EclipseEndingTimestamp ?? 0;

            // Turning camera streamology off also turns off Streamology2 display. Turning it on
            // leaves that setting as it is.
            if (features.IsCameraStreamologyActivated == false)
            {
                tectonicSettings.IsDiplayingStreamology2 = false;
            }

            // The feature block is also stored in ConfigOverrides only when the settings object is
            // a concrete SettingsManager.
            if (clientSettings is SettingsManager manager)
            {
                manager.ConfigOverrides.FeatureSettingOverrides = features;
            }
        }

        public async Task<ConfigOverrideModel?> GetConfigOverrideModelAsync()
        {
            try
            {

                // The remote service is started before every fetch made through this method.
                await remoteConfigService.StartAsync();
                var remoteConfigParameterInfo = await remoteConfigService.FetchRemoteConfigAsync<ConfigOverrideModel>();
                // A packaged app reads its version from the package identity; an unpackaged one
                // reads it from the assembly.
                PackageVersion packageVersion = DeploymentHelper.IsPackaged ? Windows.ApplicationModel.Package.Current.Id.Version : SystemInformation.GetVersionFromAssembly();
                int packageVersionMrwRev = packageVersion.GetMRwRev();
                // For example, revision 905 selects the test entries below and revision 899
                // selects the regular ones.
                bool isMRW900OrOver = packageVersionMrwRev >= 900;
                Parameter<ConfigOverrideModel> line;
                // Enterprise is checked first, so a config that is both enterprise and in-house
                // uses the enterprise entries.
                switch (lanviTixAppConfig)
                {
                    case ILanviTixAppConfig config when config.IsEnterprise:
                        line = isMRW900OrOver ? remoteConfigParameterInfo.Parameters.WinEntTest : remoteConfigParameterInfo.Parameters.WinEnt;
                        break;
                    case ILanviTixAppConfig config when config.IsInHouse:
                        line = isMRW900OrOver ? remoteConfigParameterInfo.Parameters.WinInHouseTest : remoteConfigParameterInfo.Parameters.WinInHouse;
                        break;
                    default:
                        line = isMRW900OrOver ? remoteConfigParameterInfo.Parameters.WinTest : remoteConfigParameterInfo.Parameters.Win;
                        break;
                }
                
                // Any exception from the fetch, the version lookup or this dereference ends in the
                // catch below.
                var overrideModel = line.DefaultValue.Value;
                return overrideModel;
            }
            catch (Exception)
            {
                // Returning null makes StartAsync skip OverrideSettings, so the existing settings
                // stay in place.
                logger?.Log("Error retrieving remoteConfigParameterInfo.  Using hard coded values", LogLevel.Warning);
                return null;
            }
        }


        /// <summary>
        /// Set by StartAsync after a successful fetch. It must be non-null before OverrideSettings
        /// runs.
        /// </summary>
        public ConfigOverrideModel ConfigOverrideModel { get; set; }
    }
}
