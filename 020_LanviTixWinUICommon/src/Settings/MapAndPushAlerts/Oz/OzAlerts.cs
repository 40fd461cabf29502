/*
 * Groups the Australian alert settings: an air-quality switch of its own plus fire, flood and
 * thunderstorm subgroups built with the same usage and dependencies. Turn-on and shut-off requests
 * first get an aus. prefix when it is missing. Air quality is then handled here and any other key
 * goes through the subgroups in a fixed order. GetPhenomsList joins the base list with what
 * MapAndPushAlertHelper gathers from this object.
 */
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
using System;
using System.Collections.Generic;

namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Oz
{
    public partial class OzAlerts : MapAndPushCountryAlerts
    {
        /// <summary>
        /// Matched case-insensitively after the aus. prefix has been added to the incoming key.
        /// </summary>
        private const string kAirQuality = "aus.aqa.a";
        private readonly ISettingPersistence _settingPersistence;
        private readonly IClientSettings _clientSettings;

        /// <summary>
        /// The base constructor gets no string source; stringResource is only handed on to the
        /// three subgroups.
        /// </summary>
        public OzAlerts(AlertUsageType usage,
            ISettingPersistence settingPersistence,
            IClientSettings clientSettings,
            ILanviTixLogger logger,
            IStringResourceObtainer stringResource) :
            base(usage, settingPersistence, clientSettings, logger)
        {
            _settingPersistence = settingPersistence;
            _clientSettings = clientSettings;
            Fire = new FireAlerts(usage, settingPersistence, clientSettings, logger, stringResource);
            Flood = new  FloodAlerts(usage, settingPersistence, clientSettings, logger, stringResource); 
            ThunderStorms = new ThunderStormAlerts(usage, settingPersistence, clientSettings, logger, stringResource);
        }
        [PhenomProperties(kAirQuality)]
        public bool IsOzAirQualityEnabled
        {
            get => (bool)GetSettingWithDefault(nameof(IsOzAirQualityEnabled), true); 
            set
            {
                SetSetting(nameof(IsOzAirQualityEnabled), value);
            }
        }
        public FireAlerts Fire { get; }
        public FloodAlerts Flood { get; }
        public ThunderStormAlerts ThunderStorms { get; }

        public ISettingPersistence idsettingPersistence { get; }
        public ILanviTixLogger idlogger { get; }

        /// <summary>
        /// Adds aus. when the key lacks it (checked case-insensitively), so both aqa.a and
        /// AUS.aqa.a match air quality. A null key throws at StartsWith. Any other key is offered
        /// to Fire, then Flood, then ThunderStorms, and || stops at the first group that returns
        /// true. A result of false means no group claimed the key.
        /// </summary>
        public override bool TryTurnOnAlertType(string phenomKey)
        {
            if (!phenomKey.StartsWith("aus.", StringComparison.OrdinalIgnoreCase))
            {
                phenomKey = "aus." + phenomKey;
            }
            if (phenomKey.Equals(kAirQuality, StringComparison.OrdinalIgnoreCase))
            {
                this.IsOzAirQualityEnabled = true;
                return true;
            }
            return (Fire.TryTurnOnAlertType(phenomKey) ||
                 Flood.TryTurnOnAlertType(phenomKey) ||
                 ThunderStorms.TryTurnOnAlertType(phenomKey));
        }

        /// <summary>
        /// Mirrors TryTurnOnAlertType with the same prefixing and delegation order, but sets the
        /// matched switch off.
        /// </summary>
        public override bool TryShutOffAlert(string phenomKey)
        {
            if (!phenomKey.StartsWith("aus.", StringComparison.OrdinalIgnoreCase))
            {
                phenomKey = "aus." + phenomKey;
            }
            if (phenomKey.Equals(kAirQuality, StringComparison.OrdinalIgnoreCase))
            {
                this.IsOzAirQualityEnabled = false;
                return true;
            }
            return (Fire.TryShutOffAlert(phenomKey) ||
                 Flood.TryShutOffAlert(phenomKey) ||
                 ThunderStorms.TryShutOffAlert(phenomKey)   );
        }

        /// <summary>
        /// The base list comes first, then whatever MapAndPushAlertHelper collects from this
        /// object, and both are added to the list the base returned.
        /// </summary>
        public override List<string> GetPhenomsList()
        {
            List<string> phenoms = base.GetPhenomsList(); 
            List<string> subgroupList = MapAndPushAlertHelper.GetPhenomsList(this);
            phenoms.AddRange(subgroupList);
            return phenoms;
        }


    }
}
