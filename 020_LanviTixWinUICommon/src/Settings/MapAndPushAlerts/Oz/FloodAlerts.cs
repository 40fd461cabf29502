/*
 * Four Australian switches covering flood warnings, flood watches, hazardous surf and marine wind
 * warnings. Each is on by default, stored under its own property name and tagged with a fixed key
 * through PhenomProperties. OzAlerts owns one instance and hands it any aus.-prefixed key that is
 * not air quality, so the surf and marine keys are matched here alongside the flood ones.
 */
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;

namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Oz
{
    public partial class FloodAlerts : MapAndPushAlertGroupBase
    {
        /// <summary>
        /// Written with the aus. prefix because OzAlerts adds that prefix before delegating, so
        /// keys reaching this group already have that form.
        /// </summary>
        private const string kFloodWarning = "aus.flw.w";
        private const string kFloodWatch = "aus.fla.a";
        private const string kHazSurfWarn = "aus.hsw.w";
        private const string kMarineWindWarning = "aus.mww.w";

        public FloodAlerts(AlertUsageType usage,
            ISettingPersistence settingPersistence,
            IClientSettings clientSettings,
            ILanviTixLogger logger,
            IStringResourceObtainer stringResourceObtainer) :
            base(usage, settingPersistence, clientSettings, logger, stringResourceObtainer)
        {
        }

        /// <summary>
        /// The attribute names only the key; unlike the NotificationAlerts switches, no map, push,
        /// default or sort flags are set here.
        /// </summary>
        [PhenomProperties(kFloodWarning)]
        public bool IsOzFloodWarningEnabled
        {
            get => (bool)GetSettingWithDefault(nameof(IsOzFloodWarningEnabled), true);
            set
            {
                SetSetting(nameof(IsOzFloodWarningEnabled), value);
            }
        }
        [PhenomProperties(kFloodWatch)]
        public bool IsOzFloodWatchEnabled
        {
            get => (bool)GetSettingWithDefault(nameof(IsOzFloodWatchEnabled), true);
            set
            {
                SetSetting(nameof(IsOzFloodWatchEnabled), value);
            }
        }
        /// <summary>
        /// Hazardous surf sits in the flood group, so turning this key on or off through OzAlerts
        /// reaches it via Flood, not ThunderStorms.
        /// </summary>
        [PhenomProperties(kHazSurfWarn)]
        public bool IsOzHazardousSurfWarningEnabled
        {
            get => (bool)GetSettingWithDefault(nameof(IsOzHazardousSurfWarningEnabled), true);
            set
            {
                SetSetting(nameof(IsOzHazardousSurfWarningEnabled), value);
            }
        }

        [PhenomProperties(kMarineWindWarning)]
        public bool IsOzMarineWindWarningEnabled
        {
            get => (bool)GetSettingWithDefault(nameof(IsOzMarineWindWarningEnabled), true);
            set
            {
                SetSetting(nameof(IsOzMarineWindWarningEnabled), value);
            }
        }
    }
}
