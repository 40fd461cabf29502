/*
 * Stores the UK red, amber and yellow switches, each on by default and tagged through
 * PhenomProperties. It also offers two combined views, red-plus-amber and all colours, built on
 * those switches. The setters keep one ordering rule: turning yellow on forces red and amber on,
 * and turning the red-amber pair off forces yellow off. Each setter raises change notices for the
 * combined values that depend on it.
 */
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
using ReactiveUI;

namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Uk
{
    public partial class UkAlertsRay : MapAndPushAlertGroupBase
    {
        public UkAlertsRay(AlertUsageType usage, ISettingPersistence settingsManager, IClientSettings clientSettings, ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer) 
            : base(usage, settingsManager, clientSettings, logger, stringResourceObtainer)
        {
        }

        /// <summary>
        /// Red and amber default to bypassing do-not-disturb; yellow does not. Changing red
        /// re-notifies yellow because the yellow control's state is tied to red and amber through
        /// the combined setters.
        /// </summary>
        [PhenomProperties("uk.red", isMapAlert: true, isPushAlert: true, isNotifyDefaultOn: true,
        isDisplayDefaultOn: true, isBypassDndDefaultOn: true, sortOrder: 1)]
        public bool AreRedAlertsEnabled
        {
            get => (bool)GetSettingWithDefault(nameof(AreRedAlertsEnabled), true);
            set
            {
                SetSetting(nameof(AreRedAlertsEnabled), value);
                this.RaisePropertyChanged(nameof(AreYellowAlertsEnabled));
            }
        }
        [PhenomProperties("uk.amber", isMapAlert: true, isPushAlert: true, isNotifyDefaultOn: true,
        isDisplayDefaultOn: true, isBypassDndDefaultOn: true, sortOrder: 2)]

        public bool AreAmberAlertsEnabled
        {
            get => (bool)GetSettingWithDefault(nameof(AreAmberAlertsEnabled), true);
            set
            {
                SetSetting(nameof(AreAmberAlertsEnabled), value);
                this.RaisePropertyChanged(nameof(AreYellowAlertsEnabled));
            }
        }

        [PhenomProperties("uk.yellow", isMapAlert: true, isPushAlert: true, isNotifyDefaultOn: true,
        isDisplayDefaultOn: true, isBypassDndDefaultOn: false, sortOrder: 3)]
        public bool AreYellowAlertsEnabled
        {
            get => (bool)GetSettingWithDefault(nameof(AreYellowAlertsEnabled), true);
            set
            {
                // Compares with the current stored value so that a repeat assignment writes
                // nothing and does not push red and amber on again. The change notices below still
                // fire either way.
                bool oldVal = this.AreYellowAlertsEnabled;
                if (oldVal != value)
                {
                    SetSetting(nameof(AreYellowAlertsEnabled), value);
                    // if we turned on something, make sure the amber and red alerts are on too
                    if (value == true)
                    {
                        // Goes through the combined setter, which sets both amber and red. That
                        // setter touches yellow only when turning off, so this call does not
                        // recurse back here.
                        AreRedAmberAlertsEnabled = true;
                    }
                }
                this.RaisePropertyChanged(nameof(AreYellowAlertsEnabled));
                this.RaisePropertyChanged(nameof(AreRedAmberAlertsEnabled));
            }
        }


        // this is the setting for yellow is off and red and amber are on.  
        // that alerts only above amber
        public bool AreRedAmberAlertsEnabled
        {
            // True only when both amber and red are on. When only one of them is on, this already
            // reads false, so assigning false changes nothing and the other one stays on.
            // Assigning true turns both on; assigning false from true turns both off and then
            // yellow as well.
            get => this.AreAmberAlertsEnabled && this.AreRedAlertsEnabled;
            set
            {
                bool oldVal = this.AreRedAmberAlertsEnabled;
                if (value != oldVal)
                {
                    AreAmberAlertsEnabled = value;
                    AreRedAlertsEnabled = value;
                    if (value == false)
                    {
                        AreYellowAlertsEnabled = false;
                    }
                }
                this.RaisePropertyChanged(nameof(AreRedAmberAlertsEnabled));
                this.RaisePropertyChanged(nameof(AreYellowAlertsEnabled));
            }
        }
        /// <summary>
        /// The chained assignment runs right to left: red, then amber, then yellow, each given
        /// value. With true, red and amber are already on when yellow turns on, so the forced
        /// red-amber step finds nothing to change. With false, all three end up off.
        /// </summary>
        public bool AreAllColorAlertsEnabled
        {
            get => this.AreYellowAlertsEnabled && this.AreAmberAlertsEnabled && this.AreRedAlertsEnabled;
            set
            {
                AreYellowAlertsEnabled = AreAmberAlertsEnabled = AreRedAlertsEnabled = value;
                this.RaisePropertyChanged(nameof(AreAllColorAlertsEnabled));
            }
        }
    }
}
