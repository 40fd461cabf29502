/*
 * Holds the extra push-notification switches that sit beside the regular alert groups. It has
 * single on/off switches tagged with PhenomProperties, a five-level avalanche choice, a two-level
 * hail choice and a nested HotspotsAlerts group. Each switch reads through GetSettingWithDefault,
 * using its own property name as the key plus a fallback default, and writes through SetSetting.
 * The avalanche and hail radio properties are views over one stored integer each, so the integer
 * setters raise change notifications for every view and label built from them. GetPhenomsList
 * starts from the base list, appends the hotspot tags, then adds at most one avalanche tag and one
 * hail tag.
 */
using Microsoft.UI.Xaml.Media;
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
using ReactiveUI;
using System.Collections.Generic;
using System.Linq;

namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts
{
    public partial class NotificationAlerts : MapAndPushAlertGroupBase
    {
        /// <summary>
        /// Always passes AlertUsageType.MapAndPush to the base, so callers cannot build this group
        /// for another usage.
        /// </summary>
        public NotificationAlerts(
            ISettingPersistence settingPersistence, 
            IClientSettings clientSettings,
            ILanviTixLogger logger,
            IStringResourceObtainer stringResourceObtainer) 
            : base(AlertUsageType.MapAndPush, settingPersistence, clientSettings, logger, stringResourceObtainer)
        {
            // The hotspot group gets the same persistence, client settings, logger and string
            // source, and the same fixed usage. Its tags reach the push list only through the
            // MapAndPushAlertHelper call in GetPhenomsList.
            HotSpots = new HotspotsAlerts(AlertUsageType.MapAndPush, settingPersistence, clientSettings, logger, stringResourceObtainer);
        }

        /// <summary>
        /// Assigned once in the constructor and get-only, so a binding to it keeps pointing at the
        /// same group for the life of this object.
        /// </summary>
        public HotspotsAlerts HotSpots { get; }

        /// <summary>
        /// A push-only switch: the attribute marks it as not a map alert, notified by default, not
        /// displayed by default and not bypassing do-not-disturb.
        /// </summary>
        [PhenomProperties("lightning", isMapAlert: false, isPushAlert: true, isNotifyDefaultOn: true,
            isDisplayDefaultOn: false, isBypassDndDefaultOn:false, sortOrder: 2)]
        public bool IsLightningProximityAlertEnabled 
        {
            // The default passed here matches isNotifyDefaultOn on the attribute; change both
            // together or the UI and the tag list will disagree on a fresh install.
            get => (bool)GetSettingWithDefault(nameof(IsLightningProximityAlertEnabled), true);
            set
            {
                SetSetting(nameof(IsLightningProximityAlertEnabled), value);
            }
        }

        /// <summary>
        /// Like lightning, the getter fallback of true agrees with isNotifyDefaultOn: true on the
        /// attribute.
        /// </summary>
        [PhenomProperties("earthquakes.significant.all", isMapAlert: false, isPushAlert: true, isNotifyDefaultOn: true,
        isDisplayDefaultOn: false, isBypassDndDefaultOn: false, sortOrder: 3)]
        public bool IsEarthquakeAlertEnabled
        {
            get => (bool)GetSettingWithDefault(nameof(IsEarthquakeAlertEnabled), true);
            set
            {
                SetSetting(nameof(IsEarthquakeAlertEnabled), value);
            }
        }

        [PhenomProperties("video.published", isMapAlert: false, isPushAlert: true, isNotifyDefaultOn: true,
        isDisplayDefaultOn: false, isBypassDndDefaultOn: false, sortOrder: 4)]
        public bool IsVideoAlertEnabled
        {
            get => (bool)GetSettingWithDefault(nameof(IsVideoAlertEnabled), true);
            set
            {
                SetSetting(nameof(IsVideoAlertEnabled), value);
            }
        }
        /// <summary>
        /// The attribute carries the phenom key string, while the stored setting is keyed by the
        /// property name through nameof, so renaming the property changes the storage key but not
        /// the phenom key.
        /// </summary>
        [PhenomProperties(phenomKey:"webvideo", isMapAlert: false, isPushAlert: true, isNotifyDefaultOn: true,
        isDisplayDefaultOn: false, isBypassDndDefaultOn: false, sortOrder: 4)]
        public bool IsWebVideoAlertEnabled
        {
            get => (bool)GetSettingWithDefault(nameof(IsWebVideoAlertEnabled), true);
            set
            {
                SetSetting(nameof(IsWebVideoAlertEnabled), value);
            }
        }

        /// <summary>
        /// Off by default: the getter fallback false agrees with isNotifyDefaultOn: false.
        /// </summary>
        [PhenomProperties(phenomKey: "spc.conv.2", isMapAlert: false, isPushAlert: true, isNotifyDefaultOn: false,
        isDisplayDefaultOn: false, isBypassDndDefaultOn: false, sortOrder: 5)]
        public bool IsSpcAlertEnabled
        {
            get => (bool)GetSettingWithDefault(nameof(IsSpcAlertEnabled), false);
            set
            {
                SetSetting(nameof(IsSpcAlertEnabled), value);
            }
        }

        /// <summary>
        /// sortOrder 14 puts this after the cyclone switches (7 to 13) even though it is declared
        /// before them.
        /// </summary>
        [PhenomProperties(phenomKey: "spc.mcd", isMapAlert: false, isPushAlert: true, isNotifyDefaultOn: true,
        isDisplayDefaultOn: false, isBypassDndDefaultOn: false, sortOrder: 14)]
        public bool IsMesoscaleDiscussionAlertEnabled
        {
            get => (bool)GetSettingWithDefault(nameof(IsMesoscaleDiscussionAlertEnabled), true);
            set
            {
                SetSetting(nameof(IsMesoscaleDiscussionAlertEnabled), value);
            }
        }

        [PhenomProperties(phenomKey:"metnote", isMapAlert: false, isPushAlert: true, isNotifyDefaultOn: true,
        isDisplayDefaultOn: false, isBypassDndDefaultOn: false, sortOrder: 15)]
        public bool IsMeteorologyNoteAlertEnabled
        {
            get => (bool)GetSettingWithDefault(nameof(IsMeteorologyNoteAlertEnabled), true);
            set
            {
                SetSetting(nameof(IsMeteorologyNoteAlertEnabled), value);
            }
        }

        /// <summary>
        /// Off by default, matching isNotifyDefaultOn: false, like the SPC switch above.
        /// </summary>
        [PhenomProperties(phenomKey: "snow.in.8", isMapAlert: false, isPushAlert: true, isNotifyDefaultOn: false,
        isDisplayDefaultOn: false, isBypassDndDefaultOn: false, sortOrder: 6)]
        public bool IsSnowAlertsEnabled 
        {
            get => (bool)GetSettingWithDefault(nameof(IsSnowAlertsEnabled), false);
            set
            {
                SetSetting(nameof(IsSnowAlertsEnabled), value);
            }
        }

        #region Cyclones 




        /// <summary>
        /// Each cyclone region switch is off by default in both the getter and the attribute. Their
        /// sortOrder values run 7 to 13 in declaration order, Atlantic first and South Indian last.
        /// </summary>
        [PhenomProperties(phenomKey: "cyclones.region.atlantic", isMapAlert: false, isPushAlert: true, isNotifyDefaultOn: false,
        isDisplayDefaultOn: false, isBypassDndDefaultOn: false, sortOrder: 7)]
        public bool IsAtlanticCycloneFormationEnabled
        {
            get => (bool)GetSettingWithDefault(nameof(IsAtlanticCycloneFormationEnabled), false);
            set
            {
                SetSetting(nameof(IsAtlanticCycloneFormationEnabled), value);
            }
        }

        [PhenomProperties(phenomKey: "cyclones.region.easternpacific", isMapAlert: false, isPushAlert: true, isNotifyDefaultOn: false,
        isDisplayDefaultOn: false, isBypassDndDefaultOn: false, sortOrder: 8)]
        public bool IsPacificEastCycloneFormationEnabled
        {
            get => (bool)GetSettingWithDefault(nameof(IsPacificEastCycloneFormationEnabled), false);
            set
            {
                SetSetting(nameof(IsPacificEastCycloneFormationEnabled), value);
            }
        }

        [PhenomProperties(phenomKey: "cyclones.region.centralpacific", isMapAlert: false, isPushAlert: true, isNotifyDefaultOn: false,
        isDisplayDefaultOn: false, isBypassDndDefaultOn: false, sortOrder: 9)]
        public bool IsPacificCentralCycloneFormationEnabled
        {
            get => (bool)GetSettingWithDefault(nameof(IsPacificCentralCycloneFormationEnabled), false);
            set
            {
                SetSetting(nameof(IsPacificCentralCycloneFormationEnabled), value);
            }
        }

        [PhenomProperties(phenomKey: "cyclones.region.northwestpacific", isMapAlert: false, isPushAlert: true, isNotifyDefaultOn: false,
       isDisplayDefaultOn: false, isBypassDndDefaultOn: false, sortOrder: 10)]
        public bool IsPacificNorthWestCycloneFormationEnabled
        {
            get => (bool)GetSettingWithDefault(nameof(IsPacificNorthWestCycloneFormationEnabled), false);
            set
            {
                SetSetting(nameof(IsPacificNorthWestCycloneFormationEnabled), value);
    }
        }

        [PhenomProperties(phenomKey: "cyclones.region.southpacific", isMapAlert: false, isPushAlert: true, isNotifyDefaultOn: false,
        isDisplayDefaultOn: false, isBypassDndDefaultOn: false, sortOrder: 11)]
        public bool IsPacificSouthCycloneFormationEnabled
        {
            get => (bool)GetSettingWithDefault(nameof(IsPacificSouthCycloneFormationEnabled), false);
            set
            {
                SetSetting(nameof(IsPacificSouthCycloneFormationEnabled), value);
            }
        }

        [PhenomProperties(phenomKey: "cyclones.region.northindian", isMapAlert: false, isPushAlert: true, isNotifyDefaultOn: false,
        isDisplayDefaultOn: false, isBypassDndDefaultOn: false, sortOrder: 12)]
        public bool IsIndianNorthCycloneFormationEnabled
        {
            get => (bool)GetSettingWithDefault(nameof(IsIndianNorthCycloneFormationEnabled), false);
            set
            {
                SetSetting(nameof(IsIndianNorthCycloneFormationEnabled), value);
            }
        }

        [PhenomProperties(phenomKey: "cyclones.region.southindian", isMapAlert: false, isPushAlert: true, isNotifyDefaultOn: false,
        isDisplayDefaultOn: false, isBypassDndDefaultOn: false, sortOrder: 13)]
        public bool IsIndianSouthCycloneFormationEnabled
        {
            get => (bool)GetSettingWithDefault(nameof(IsIndianSouthCycloneFormationEnabled), false);
            set
            {
                SetSetting(nameof(IsIndianSouthCycloneFormationEnabled), value);
            }
        }
        #endregion

        #region Avalanches
        /// <summary>
        /// Stored avalanche danger level; the radio views below write 1 to 5, and 1 is used when
        /// nothing is stored. The setter raises change for all five IsAvalancheN views and the
        /// label because they are computed from this value. For example, moving from 2 to 4 must
        /// clear the level-2 radio and check the level-4 one, or the UI shows both.
        /// </summary>
        public int AvalancheLevelSelection
        {
            get => (int)GetSettingWithDefault(nameof(AvalancheLevelSelection), 1);
            set
            {
                SetSetting(nameof(AvalancheLevelSelection), value);
                this.RaisePropertyChanged(nameof(IsAvalanche1Enabled));
                this.RaisePropertyChanged(nameof(IsAvalanche2Enabled));
                this.RaisePropertyChanged(nameof(IsAvalanche3Enabled));
                this.RaisePropertyChanged(nameof(IsAvalanche4Enabled));
                this.RaisePropertyChanged(nameof(IsAvalanche5Enabled));
                this.RaisePropertyChanged(nameof(AvalancheLevelLabel));

            }
        }

        /// <summary>
        /// Text for the avalanche row: the level name when avalanche alerts are on, otherwise Off.
        /// Each lookup passes the English text as both key and fallback. The ?? repeats that text
        /// when _stringResourceObtainer is null or the lookup returns null. A stored level outside
        /// 1 to 5, such as 0, reads as No Rating.
        /// </summary>
        public string AvalancheLevelLabel
        {
            get
            {
                return IsAvalancheDangerEnabled
                    ? AvalancheLevelSelection switch
                    {
                        1 => _stringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault(nameof(NotificationAlerts), "Low", "Low") ?? "Low",
                        2 => _stringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault(nameof(NotificationAlerts), "Moderate", "Moderate") ?? "Moderate",
                        3 => _stringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault(nameof(NotificationAlerts), "Considerable", "Considerable") ?? "Considerable",
                        4 => _stringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault(nameof(NotificationAlerts), "High", "High") ?? "High",
                        5 => _stringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault(nameof(NotificationAlerts), "Extreme", "Extreme") ?? "Extreme",
                        _ => _stringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault(nameof(NotificationAlerts), "No Rating", "No Rating") ?? "No Rating",
                    }
                    : _stringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault(nameof(NotificationAlerts), "Off", "Off") ?? "Off";
            }
        }
       
        /// <summary>
        /// Avalanche master switch, on by default. Its setter leaves AvalancheLevelSelection alone,
        /// so the chosen level survives turning the switch off and on again, and only the label
        /// needs a change notice.
        /// </summary>
        public bool IsAvalancheDangerEnabled
        {
            get => (bool)GetSettingWithDefault(nameof(IsAvalancheDangerEnabled), true);
            set
            {
                SetSetting(nameof(IsAvalancheDangerEnabled), value);
                this.RaisePropertyChanged(nameof(AvalancheLevelLabel));
            }
        }

        /// <summary>
        /// Radio-button views over AvalancheLevelSelection. Each getter is true only for its own
        /// level, and any assignment, true or false, selects that level. Their change notices come
        /// from the AvalancheLevelSelection setter, not from these setters.
        /// </summary>
        public bool IsAvalanche1Enabled
        {
            get => AvalancheLevelSelection == 1;
            set => AvalancheLevelSelection = 1;
        }
        public bool IsAvalanche2Enabled
        {
            get => AvalancheLevelSelection == 2;
            set => AvalancheLevelSelection = 2;
        }
        public bool IsAvalanche3Enabled
        {
            get => AvalancheLevelSelection == 3;
            set => AvalancheLevelSelection = 3;
        }
        public bool IsAvalanche4Enabled
        {
            get => AvalancheLevelSelection == 4;
            set => AvalancheLevelSelection = 4;
        }
        public bool IsAvalanche5Enabled
        {
            get => AvalancheLevelSelection == 5;
            set => AvalancheLevelSelection = 5;
        }



        #endregion Avalanches


        #region Hail
        /// <summary>
        /// The setter notifies both hail radio views and the label, since all three are derived
        /// from this integer.
        /// </summary>
        public int HailThresholdSelection
        {
            get => (int)GetSettingWithDefault(nameof(HailThresholdSelection), 0); // this will be 0 for normal and 1 for severe.
            set
            {
                SetSetting(nameof(HailThresholdSelection), value);
                this.RaisePropertyChanged(nameof(IsHailNormalSelected));
                this.RaisePropertyChanged(nameof(IsHailSevereSelected));
                this.RaisePropertyChanged(nameof(HailThresholdLabel));

            }
        }

        /// <summary>
        /// Hail master switch, on by default. Toggling it changes only the label and whether
        /// GetPhenomsList adds a hail tag, so the normal or severe choice is kept while it is off.
        /// </summary>
        public bool IsHailAlertsEnabled
        {
            get =>(bool) GetSettingWithDefault(nameof(IsHailAlertsEnabled), true);
            set
            {
                SetSetting(nameof(IsHailAlertsEnabled), value);
                this.RaisePropertyChanged(nameof(HailThresholdLabel));


            }
        }

        /// <summary>
        /// Same radio pattern as the avalanche levels: the normal view is true only for 0 and the
        /// severe view only for 1. Assigning either view, whatever the value, stores its number.
        /// </summary>
        public bool IsHailNormalSelected
        {
            get => HailThresholdSelection == 0;
            set => HailThresholdSelection = 0;
        }
        public bool IsHailSevereSelected
        {
            get => HailThresholdSelection == 1;
            set => HailThresholdSelection = 1;
        }

        /// <summary>
        /// Unlike the avalanche label, this takes its text from the Languages.Localized resources.
        /// It reads Off when hail alerts are off, the severe text when the stored threshold is 1,
        /// and the normal text for any other stored value.
        /// </summary>
        public string HailThresholdLabel
        {
            get
            {
                return IsHailAlertsEnabled ? IsHailSevereSelected ? Languages.Localized.Presentation.Alerttitles.SevereRadioButtonContent : Languages.Localized.Presentation.Alerttitles.NormalRadioButtonContent : Languages.Localized.Common.Notificationalerts.Off;
            }
        }
        #endregion Hail

        /// <summary>
        /// Builds this group's share of the push tags by adding to the list the base returns. The
        /// avalanche ternary checks levels 1 to 5 in order, so selection 3 yields avalanche.3, and
        /// a stored value outside 1 to 5 yields avalanche.-1. Hail yields hail.severe only for
        /// threshold 1 and hail.normal for anything else, such as 0 or 2. A disabled avalanche or
        /// hail switch adds nothing for that hazard.
        /// </summary>
        public override List<string> GetPhenomsList()
        {
            // get all the general (weather) alerts 
            List<string> phenomsList = base.GetPhenomsList();
            // get the hotspots from the hotspot alerts and add them to the list.
            List<string> hotspots = MapAndPushAlertHelper.GetPhenomsList(HotSpots);
            phenomsList.AddRange(hotspots);

            if (IsAvalancheDangerEnabled)
            {
                // we only do one level, not all levels below the selected level
                phenomsList.Add(IsAvalanche1Enabled ? "avalanche.1" : 
                                      IsAvalanche2Enabled ? "avalanche.2" : 
                                      IsAvalanche3Enabled ? "avalanche.3" : 
                                      IsAvalanche4Enabled ? "avalanche.4" :
                                      IsAvalanche5Enabled ? "avalanche.5" : "avalanche.-1");
            }

            //  hail severe vs hail normal
            if (IsHailAlertsEnabled)
            {
                phenomsList.Add(IsHailSevereSelected ? "hail.severe" : "hail.normal");
            }

            return phenomsList;
        }
    }
}
