/*
 * Extends MapPushAlerts so that the push-tag list also includes the NotificationAlerts extras, and
 * publishes that combined list to client settings. The constructor fixes the usage to MapAndPush
 * and builds a DoNotDisturb and a NotificationAlerts from the same dependencies.
 * SetEnabledPhenomKeysAsync gathers codes through GetPhenomCodes and writes them to
 * PushNotificationPreferenceTags in one assignment.
 */
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts
{
    /// <summary>
    /// These push alerts will turn on and off the tags for push notifications
    /// </summary>
    public partial class PushAlerts : MapPushAlerts
    {
        public PushAlerts(ISettingPersistence settingPersistence, 
            IClientSettings clientSettings, 
            ILanviTixLogger logger,
            IStringResourceObtainer stringResourceObtainer) 
            : base(AlertUsageType.MapAndPush, settingPersistence, clientSettings, logger, stringResourceObtainer)
        {
            // DoNotDisturb is built from persistence and client settings only, without the logger
            // or string source.
            Dnd = new DoNotDisturb(settingPersistence, clientSettings);
            // these are "extras" 
            NotificationAlerts = new NotificationAlerts(settingPersistence, clientSettings, logger, stringResourceObtainer);
        }
        public NotificationAlerts NotificationAlerts { get; }
        public DoNotDisturb Dnd { get; }

        /// <summary>
        /// Starts from the base codes, then appends the NotificationAlerts tags, so those tags come
        /// after the base ones in the list.
        /// </summary>
        protected override List<string> GetPhenomCodes()
        {
            List<string> keys = base.GetPhenomCodes();
            // now add our other alerts.
            var extrasKeys = this.NotificationAlerts.GetPhenomsList();
            keys.AddRange(extrasKeys);
            return keys;
        }

        /// <summary>
        /// Has no await, so it runs synchronously and returns an already completed task. It
        /// replaces PushNotificationPreferenceTags with the full combined list each time rather
        /// than merging into the old one.
        /// </summary>
        public async override Task SetEnabledPhenomKeysAsync()
        {
            List<string> phenomItems = GetPhenomCodes();
            _clientSettings.PushNotificationPreferenceTags =  phenomItems;
            return ;
        }



    }



}
