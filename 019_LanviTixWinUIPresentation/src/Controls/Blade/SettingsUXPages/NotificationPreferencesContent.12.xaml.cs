/*
 * Pushes the on/off state of individual alert switches on the notification preferences page back
 * into the push-alert settings, with one method per switch. Each method walks from dataRoot's
 * ViewModel to its SettingsManager and PushAlerts, and goes on only when PushAlerts is a
 * MapPushAlerts whose Nws holds the relevant group. That group is AirDustSmoke for the first seven
 * setters and WinterSnowFreeze for the rest. Each method copies one control field's IsOn into one
 * property of that group, so data moves only from control to settings in these methods. All of
 * them share the initialized flag and dataRoot, and they do nothing until initialized is true and
 * dataRoot is non-null.
 */
using System.ComponentModel;

using CommunityToolkit.WinUI.Controls;

using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;

using LanviTix.WinUI.Common.Settings.Appearance.Animations;
using LanviTix.WinUI.Common.Settings.Appearance.MapFeelAndCarto;
using LanviTix.WinUI.Common.Settings.MapAndPushAlerts;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;

/// <summary>
/// The notification preferences settings page.
/// </summary>
public sealed partial class NotificationPreferencesContent :
    UserControl,
    INotifyPropertyChanged,
    IBladeContent<NotificationPreferencesPageVM>,
    global::Microsoft.UI.Xaml.Markup.IComponentConnector
{
    #region Bindings extension

    private partial class NotificationPreferencesContent_obj1_Bindings :
        global::Microsoft.UI.Xaml.Markup.IComponentConnector,
        INotificationPreferencesContent_Bindings
    {
        /// <summary>
        /// Writes the IsOn value of obj202 to IsDuststormWarningEnabled on the NWS AirDustSmoke
        /// group. Every setter below repeats this same guard chain, so any change to how the
        /// settings object is reached has to be made in each one separately.
        /// </summary>
        private void UpdateTwoWay_202_IsOn()
        {
            // Both conditions must hold before anything else is read. While initialized is false
            // or dataRoot is null, the call returns with no effect, so a switch flipped in that
            // state leaves the stored setting unchanged and nothing retries the write later in
            // this method.
            if (this.initialized && this.dataRoot != null)
            {
                // The property patterns test for null and bind a local in one step. If ViewModel
                // or its SettingsManager is null, the method falls through and exits silently
                // instead of throwing a NullReferenceException.
                if (dataRoot.ViewModel is { } vm && vm.SettingsManager is { } settingsManager)
                {
                    // This is a type pattern, not just a null check. A PushAlerts object of any
                    // type other than MapPushAlerts, or a null one, fails the match, and no alert
                    // flag is written even though the switch has changed.
                    if (settingsManager.PushAlerts is MapPushAlerts mapPushAlerts)
                    {
                        // Nws and its AirDustSmoke group are each checked for null. For example,
                        // with Nws present but AirDustSmoke null, execution reaches this point,
                        // the second pattern fails, and nothing is written.
                        if(mapPushAlerts.Nws is { } nws && nws.AirDustSmoke is { } alert)
                        {
                            // Only the flag that matches this switch changes; the other
                            // AirDustSmoke flags keep whatever values they already had.
                            alert.IsDuststormWarningEnabled = obj202.IsOn;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Follows the same path as the duststorm setter above and writes obj203's IsOn to
        /// IsDenseSmokeAdvisoryEnabled when every link in the chain resolves.
        /// </summary>
        private void UpdateTwoWay_203_IsOn()
        {
            if (this.initialized && this.dataRoot != null)
            {
                if (dataRoot.ViewModel is { } vm && vm.SettingsManager is { } settingsManager)
                {
                    if (settingsManager.PushAlerts is MapPushAlerts mapPushAlerts)
                    {
                        if (mapPushAlerts.Nws is { } nws && nws.AirDustSmoke is { } alert)
                        {
                            // The assignment is reached only after initialized, dataRoot,
                            // ViewModel, SettingsManager, the MapPushAlerts type, Nws and
                            // AirDustSmoke have all passed their checks.
                            alert.IsDenseSmokeAdvisoryEnabled = obj203.IsOn;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Copies obj204's IsOn into IsBlowingDustAdvisoryEnabled through the same initialized,
        /// dataRoot, null and type checks.
        /// </summary>
        private void UpdateTwoWay_204_IsOn()
        {
            if (this.initialized && this.dataRoot != null)
            {
                if (dataRoot.ViewModel is { } vm && vm.SettingsManager is { } settingsManager)
                {
                    if (settingsManager.PushAlerts is MapPushAlerts mapPushAlerts)
                    {
                        if (mapPushAlerts.Nws is { } nws && nws.AirDustSmoke is { } alert)
                        {
                            alert.IsBlowingDustAdvisoryEnabled = obj204.IsOn;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Copies obj205's IsOn into IsBlowingDustWarningEnabled. The advisory and the warning are
        /// stored as separate flags, so each has its own control field and its own setter.
        /// </summary>
        private void UpdateTwoWay_205_IsOn()
        {
            if (this.initialized && this.dataRoot != null)
            {
                if (dataRoot.ViewModel is { } vm && vm.SettingsManager is { } settingsManager)
                {
                    if (settingsManager.PushAlerts is MapPushAlerts mapPushAlerts)
                    {
                        if (mapPushAlerts.Nws is { } nws && nws.AirDustSmoke is { } alert)
                        {
                            alert.IsBlowingDustWarningEnabled = obj205.IsOn;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Sets IsAshfallAdvisoryEnabled from obj206; if PushAlerts is not a MapPushAlerts, the
        /// call ends without writing.
        /// </summary>
        private void UpdateTwoWay_206_IsOn()
        {
            if (this.initialized && this.dataRoot != null)
            {
                if (dataRoot.ViewModel is { } vm && vm.SettingsManager is { } settingsManager)
                {
                    if (settingsManager.PushAlerts is MapPushAlerts mapPushAlerts)
                    {
                        if (mapPushAlerts.Nws is { } nws && nws.AirDustSmoke is { } alert)
                        {
                            alert.IsAshfallAdvisoryEnabled = obj206.IsOn;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Sets IsAshfallWarningEnabled from obj207, independently of the ashfall advisory flag set
        /// by the method above.
        /// </summary>
        private void UpdateTwoWay_207_IsOn()
        {
            if (this.initialized && this.dataRoot != null)
            {
                if (dataRoot.ViewModel is { } vm && vm.SettingsManager is { } settingsManager)
                {
                    if (settingsManager.PushAlerts is MapPushAlerts mapPushAlerts)
                    {
                        if (mapPushAlerts.Nws is { } nws && nws.AirDustSmoke is { } alert)
                        {
                            alert.IsAshfallWarningEnabled = obj207.IsOn;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// This is the last of the seven AirDustSmoke setters: obj208 drives
        /// IsAirStagnationAdvisoryEnabled.
        /// </summary>
        private void UpdateTwoWay_208_IsOn()
        {
            if (this.initialized && this.dataRoot != null)
            {
                if (dataRoot.ViewModel is { } vm && vm.SettingsManager is { } settingsManager)
                {
                    if (settingsManager.PushAlerts is MapPushAlerts mapPushAlerts)
                    {
                        if (mapPushAlerts.Nws is { } nws && nws.AirDustSmoke is { } alert)
                        {
                            alert.IsAirStagnationAdvisoryEnabled = obj208.IsOn;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Unlike the others, this setter writes the group-wide flag AreAnyEnabled on the
        /// WinterSnowFreeze group rather than a single alert flag, using obj210's IsOn.
        /// </summary>
        private void UpdateTwoWay_210_IsOn()
        {
            if (this.initialized && this.dataRoot != null)
            {
                if (dataRoot.ViewModel is { } vm && vm.SettingsManager is { } settingsManager)
                {
                    if (settingsManager.PushAlerts is MapPushAlerts mapPushAlerts)
                    {
                        // The cast to MapAndPushAlertGroupBase binds the assignment to
                        // AreAnyEnabled as declared on or inherited by that base type. If the
                        // WinterSnowFreeze group's own type hid a member of the same name, the
                        // hiding member would not be the one set.
                        if (mapPushAlerts.Nws is { } nws && nws.WinterSnowFreeze is { } alert)
                        {
                            ((MapAndPushAlertGroupBase)alert).AreAnyEnabled = obj210.IsOn;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// From here on, each setter targets one WinterSnowFreeze flag. This one lets obj212 drive
        /// IsSpecialAvalancheBulletinEnabled.
        /// </summary>
        private void UpdateTwoWay_212_IsOn()
        {
            if (this.initialized && this.dataRoot != null)
            {
                if (dataRoot.ViewModel is { } vm && vm.SettingsManager is { } settingsManager)
                {
                    if (settingsManager.PushAlerts is MapPushAlerts mapPushAlerts)
                    {
                        if (mapPushAlerts.Nws is { } nws && nws.WinterSnowFreeze is { } alert)
                        {
                            // Only this bulletin flag changes; AreAnyEnabled and the other
                            // WinterSnowFreeze flags are left as they are by this method.
                            alert.IsSpecialAvalancheBulletinEnabled = obj212.IsOn;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Sets IsAvalancheWarningEnabled from obj213 after the same initialized and null checks.
        /// </summary>
        private void UpdateTwoWay_213_IsOn()
        {
            if (this.initialized && this.dataRoot != null)
            {
                if (dataRoot.ViewModel is { } vm && vm.SettingsManager is { } settingsManager)
                {
                    if (settingsManager.PushAlerts is MapPushAlerts mapPushAlerts)
                    {
                        if (mapPushAlerts.Nws is { } nws && nws.WinterSnowFreeze is { } alert)
                        {
                            alert.IsAvalancheWarningEnabled = obj213.IsOn;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Sets IsAvalancheWatchEnabled from obj214. Watch and warning are stored apart, so turning
        /// one off leaves the other as it was.
        /// </summary>
        private void UpdateTwoWay_214_IsOn()
        {
            if (this.initialized && this.dataRoot != null)
            {
                if (dataRoot.ViewModel is { } vm && vm.SettingsManager is { } settingsManager)
                {
                    if (settingsManager.PushAlerts is MapPushAlerts mapPushAlerts)
                    {
                        if (mapPushAlerts.Nws is { } nws && nws.WinterSnowFreeze is { } alert)
                        {
                            alert.IsAvalancheWatchEnabled = obj214.IsOn;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Sets IsWinterWeatherAdvisoryEnabled from obj215, provided Nws and WinterSnowFreeze are
        /// both non-null.
        /// </summary>
        private void UpdateTwoWay_215_IsOn()
        {
            if (this.initialized && this.dataRoot != null)
            {
                if (dataRoot.ViewModel is { } vm && vm.SettingsManager is { } settingsManager)
                {
                    if (settingsManager.PushAlerts is MapPushAlerts mapPushAlerts)
                    {
                        if (mapPushAlerts.Nws is { } nws && nws.WinterSnowFreeze is { } alert)
                        {
                            alert.IsWinterWeatherAdvisoryEnabled = obj215.IsOn;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Sets IsWinterStormWatchEnabled from obj216.
        /// </summary>
        private void UpdateTwoWay_216_IsOn()
        {
            if (this.initialized && this.dataRoot != null)
            {
                if (dataRoot.ViewModel is { } vm && vm.SettingsManager is { } settingsManager)
                {
                    if (settingsManager.PushAlerts is MapPushAlerts mapPushAlerts)
                    {
                        if (mapPushAlerts.Nws is { } nws && nws.WinterSnowFreeze is { } alert)
                        {
                            alert.IsWinterStormWatchEnabled = obj216.IsOn;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Sets IsWinterStormWarningEnabled from obj217, independently of the winter storm watch
        /// flag above.
        /// </summary>
        private void UpdateTwoWay_217_IsOn()
        {
            if (this.initialized && this.dataRoot != null)
            {
                if (dataRoot.ViewModel is { } vm && vm.SettingsManager is { } settingsManager)
                {
                    if (settingsManager.PushAlerts is MapPushAlerts mapPushAlerts)
                    {
                        if (mapPushAlerts.Nws is { } nws && nws.WinterSnowFreeze is { } alert)
                        {
                            alert.IsWinterStormWarningEnabled = obj217.IsOn;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Sets IsColdWeatherAdvisoryEnabled from obj218.
        /// </summary>
        private void UpdateTwoWay_218_IsOn()
        {
            if (this.initialized && this.dataRoot != null)
            {
                if (dataRoot.ViewModel is { } vm && vm.SettingsManager is { } settingsManager)
                {
                    if (settingsManager.PushAlerts is MapPushAlerts mapPushAlerts)
                    {
                        if (mapPushAlerts.Nws is { } nws && nws.WinterSnowFreeze is { } alert)
                        {
                            alert.IsColdWeatherAdvisoryEnabled = obj218.IsOn;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Sets IsWindChillWatchEnabled from obj219; a null SettingsManager makes the call a no-op
        /// rather than an error.
        /// </summary>
        private void UpdateTwoWay_219_IsOn()
        {
            if (this.initialized && this.dataRoot != null)
            {
                if (dataRoot.ViewModel is { } vm && vm.SettingsManager is { } settingsManager)
                {
                    if (settingsManager.PushAlerts is MapPushAlerts mapPushAlerts)
                    {
                        if (mapPushAlerts.Nws is { } nws && nws.WinterSnowFreeze is { } alert)
                        {
                            alert.IsWindChillWatchEnabled = obj219.IsOn;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Sets IsWindChillWarningEnabled from obj220, separate from the wind chill watch flag.
        /// </summary>
        private void UpdateTwoWay_220_IsOn()
        {
            if (this.initialized && this.dataRoot != null)
            {
                if (dataRoot.ViewModel is { } vm && vm.SettingsManager is { } settingsManager)
                {
                    if (settingsManager.PushAlerts is MapPushAlerts mapPushAlerts)
                    {
                        if (mapPushAlerts.Nws is { } nws && nws.WinterSnowFreeze is { } alert)
                        {
                            alert.IsWindChillWarningEnabled = obj220.IsOn;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Sets IsSnowSquallWarningEnabled from obj221.
        /// </summary>
        private void UpdateTwoWay_221_IsOn()
        {
            if (this.initialized && this.dataRoot != null)
            {
                if (dataRoot.ViewModel is { } vm && vm.SettingsManager is { } settingsManager)
                {
                    if (settingsManager.PushAlerts is MapPushAlerts mapPushAlerts)
                    {
                        if (mapPushAlerts.Nws is { } nws && nws.WinterSnowFreeze is { } alert)
                        {
                            alert.IsSnowSquallWarningEnabled = obj221.IsOn;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Sets IsLakeEffectSnowWarningEnabled from obj222.
        /// </summary>
        private void UpdateTwoWay_222_IsOn()
        {
            if (this.initialized && this.dataRoot != null)
            {
                if (dataRoot.ViewModel is { } vm && vm.SettingsManager is { } settingsManager)
                {
                    if (settingsManager.PushAlerts is MapPushAlerts mapPushAlerts)
                    {
                        if (mapPushAlerts.Nws is { } nws && nws.WinterSnowFreeze is { } alert)
                        {
                            alert.IsLakeEffectSnowWarningEnabled = obj222.IsOn;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Sets IsIceStormWarningEnabled from obj223 once the full chain down to WinterSnowFreeze
        /// has resolved.
        /// </summary>
        private void UpdateTwoWay_223_IsOn()
        {
            if (this.initialized && this.dataRoot != null)
            {
                if (dataRoot.ViewModel is { } vm && vm.SettingsManager is { } settingsManager)
                {
                    if (settingsManager.PushAlerts is MapPushAlerts mapPushAlerts)
                    {
                        if (mapPushAlerts.Nws is { } nws && nws.WinterSnowFreeze is { } alert)
                        {
                            alert.IsIceStormWarningEnabled = obj223.IsOn;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Sets IsHardFreezeWatchEnabled from obj224.
        /// </summary>
        private void UpdateTwoWay_224_IsOn()
        {
            if (this.initialized && this.dataRoot != null)
            {
                if (dataRoot.ViewModel is { } vm && vm.SettingsManager is { } settingsManager)
                {
                    if (settingsManager.PushAlerts is MapPushAlerts mapPushAlerts)
                    {
                        if (mapPushAlerts.Nws is { } nws && nws.WinterSnowFreeze is { } alert)
                        {
                            alert.IsHardFreezeWatchEnabled = obj224.IsOn;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Sets IsHardFreezeWarningEnabled from obj225; the hard freeze watch and warning are
        /// written by separate methods and never together.
        /// </summary>
        private void UpdateTwoWay_225_IsOn()
        {
            if (this.initialized && this.dataRoot != null)
            {
                if (dataRoot.ViewModel is { } vm && vm.SettingsManager is { } settingsManager)
                {
                    if (settingsManager.PushAlerts is MapPushAlerts mapPushAlerts)
                    {
                        if (mapPushAlerts.Nws is { } nws && nws.WinterSnowFreeze is { } alert)
                        {
                            alert.IsHardFreezeWarningEnabled = obj225.IsOn;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Sets IsFrostAdvisoryEnabled from obj226.
        /// </summary>
        private void UpdateTwoWay_226_IsOn()
        {
            if (this.initialized && this.dataRoot != null)
            {
                if (dataRoot.ViewModel is { } vm && vm.SettingsManager is { } settingsManager)
                {
                    if (settingsManager.PushAlerts is MapPushAlerts mapPushAlerts)
                    {
                        if (mapPushAlerts.Nws is { } nws && nws.WinterSnowFreeze is { } alert)
                        {
                            alert.IsFrostAdvisoryEnabled = obj226.IsOn;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Sets IsFreezeWatchEnabled from obj227, a flag distinct from IsHardFreezeWatchEnabled
        /// above.
        /// </summary>
        private void UpdateTwoWay_227_IsOn()
        {
            if (this.initialized && this.dataRoot != null)
            {
                if (dataRoot.ViewModel is { } vm && vm.SettingsManager is { } settingsManager)
                {
                    if (settingsManager.PushAlerts is MapPushAlerts mapPushAlerts)
                    {
                        if (mapPushAlerts.Nws is { } nws && nws.WinterSnowFreeze is { } alert)
                        {
                            alert.IsFreezeWatchEnabled = obj227.IsOn;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Sets IsFreezeWarningEnabled from obj228, a flag distinct from
        /// IsHardFreezeWarningEnabled.
        /// </summary>
        private void UpdateTwoWay_228_IsOn()
        {
            if (this.initialized && this.dataRoot != null)
            {
                if (dataRoot.ViewModel is { } vm && vm.SettingsManager is { } settingsManager)
                {
                    if (settingsManager.PushAlerts is MapPushAlerts mapPushAlerts)
                    {
                        if (mapPushAlerts.Nws is { } nws && nws.WinterSnowFreeze is { } alert)
                        {
                            alert.IsFreezeWarningEnabled = obj228.IsOn;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Sets IsExtremeColdWatchEnabled from obj229.
        /// </summary>
        private void UpdateTwoWay_229_IsOn()
        {
            if (this.initialized && this.dataRoot != null)
            {
                if (dataRoot.ViewModel is { } vm && vm.SettingsManager is { } settingsManager)
                {
                    if (settingsManager.PushAlerts is MapPushAlerts mapPushAlerts)
                    {
                        if (mapPushAlerts.Nws is { } nws && nws.WinterSnowFreeze is { } alert)
                        {
                            alert.IsExtremeColdWatchEnabled = obj229.IsOn;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Sets IsExtremeColdWarningEnabled from obj230.
        /// </summary>
        private void UpdateTwoWay_230_IsOn()
        {
            if (this.initialized && this.dataRoot != null)
            {
                if (dataRoot.ViewModel is { } vm && vm.SettingsManager is { } settingsManager)
                {
                    if (settingsManager.PushAlerts is MapPushAlerts mapPushAlerts)
                    {
                        if (mapPushAlerts.Nws is { } nws && nws.WinterSnowFreeze is { } alert)
                        {
                            alert.IsExtremeColdWarningEnabled = obj230.IsOn;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Sets IsBlizzardWarningEnabled from obj231, the last setter here. Like all the others, it
        /// only writes into the settings and reads nothing back into the control.
        /// </summary>
        private void UpdateTwoWay_231_IsOn()
        {
            if (this.initialized && this.dataRoot != null)
            {
                if (dataRoot.ViewModel is { } vm && vm.SettingsManager is { } settingsManager)
                {
                    if (settingsManager.PushAlerts is MapPushAlerts mapPushAlerts)
                    {
                        if (mapPushAlerts.Nws is { } nws && nws.WinterSnowFreeze is { } alert)
                        {
                            // Nothing in these methods updates other switches or the group's
                            // AreAnyEnabled after this assignment; any such follow-up would have
                            // to come from the alert group itself.
                            alert.IsBlizzardWarningEnabled = obj231.IsOn;
                        }
                    }
                }

            }
        }
    }

    #endregion
}
