/*
 * Two Australian fire switches, each on by default and stored under its own property name. Each is
 * tagged with a fixed key through PhenomProperties. The usage comes from the caller, and OzAlerts
 * builds one with its own usage.
 */
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;

namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Oz
{
    public partial class FireAlerts : MapAndPushAlertGroupBase
    {
        /// <summary>
        /// OzAlerts adds aus. to incoming keys before passing them to this group's
        /// TryTurnOnAlertType and TryShutOffAlert, so these constants carry the same prefix.
        /// </summary>
        private const string kFireBan = "aus.ban.w";
        private const string kFireWeather = "aus.fww.w";
        public FireAlerts(AlertUsageType usage,
            ISettingPersistence settingPersistence,
            IClientSettings clientSettings,
            ILanviTixLogger logger,
            IStringResourceObtainer stringResourceObtainer) :
            base(usage, settingPersistence, clientSettings, logger, stringResourceObtainer)
        {
        }

        /// <summary>
        /// Only the key is given, so the other PhenomProperties settings keep whatever defaults the
        /// attribute defines.
        /// </summary>
        [PhenomProperties(kFireBan)]
        public bool IsOzFireBanAdviceEnabled
        {
            get => (bool)GetSettingWithDefault(nameof(IsOzFireBanAdviceEnabled), true);
            set
            {
                SetSetting(nameof(IsOzFireBanAdviceEnabled), value);
            }
        }

        [PhenomProperties(kFireWeather)]
        public bool IsOzFireWeatherWarningEnabled
        {
            get => (bool)GetSettingWithDefault(nameof(IsOzFireWeatherWarningEnabled), true);
            set
            {
                SetSetting(nameof(IsOzFireWeatherWarningEnabled), value);
            }
        }
    }
}
