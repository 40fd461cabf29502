/*
 * Copies the on/off state of controls on a weather alert settings page back into the alert
 * settings reached through the page's view model, forming the return half of two-way bindings. The
 * nested bindings class holds dataRoot (the page), an initialized flag and one field per control,
 * and each UpdateTwoWay method reads one control's IsOn and assigns it to one boolean setting. The
 * settings sit under MapAlerts.Oz (ThunderStorms, Flood, Fire, plus one flag held on Oz itself)
 * and MapAlerts.Nws (Special, Marine). Every method does nothing until initialized is true and
 * dataRoot is set. Each one null-checks the whole path, so a missing link drops the write instead
 * of throwing.
 */
using System.CodeDom.Compiler;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Common.Settings.MapAndPushAlerts;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;
using ReactiveUI;

// ReSharper disable once CheckNamespace
namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;

public sealed partial class WeatherAlertSettingsContent : UserControl, System.ComponentModel.INotifyPropertyChanged,
    IBladeContent<WeatherAlertSettingsPageVM>, global::Microsoft.UI.Xaml.Markup.IComponentConnector
{
}

partial class WeatherAlertSettingsContent
{
    private partial class WeatherAlertSettingsContent_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, WeatherAlertSettingsContent.IWeatherAlertSettingsContent_Bindings
    {
        /// <summary>
        /// Copies obj133.IsOn into IsOzSevereWeatherWarningEnabled. Every method below has this
        /// same shape, so a change to the guard rules here has to be repeated in each of them to
        /// keep the controls behaving alike.
        /// </summary>
        private void UpdateTwoWay_133_IsOn()
        {
            // Both tests must pass before anything is read from the view model. While initialized
            // is false, or whenever dataRoot is null, the IsOn value is discarded and the setting
            // keeps whatever value it had.
            if (this.initialized && dataRoot != null)
            {
                // The && chain short-circuits left to right, so each link is dereferenced only
                // after the one before it has proved non-null. Moving a deeper test ahead of a
                // shallower one would let a null link throw a NullReferenceException instead of
                // skipping the write.
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz.ThunderStorms != null)
                {
                    // The control's current IsOn is assigned without comparing it to the stored
                    // value first, so an unchanged value is still written.
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz.ThunderStorms.IsOzSevereWeatherWarningEnabled = this.obj133.IsOn;
                }
            }
        }
        
        /// <summary>
        /// Writes obj134.IsOn to IsOzSevereThunderstormWarningEnabled along the same five-link
        /// path. If the ThunderStorms group is null, the change is dropped without an error.
        /// </summary>
        private void UpdateTwoWay_134_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz.ThunderStorms != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz.ThunderStorms.IsOzSevereThunderstormWarningEnabled = this.obj134.IsOn;
                }
            }
        }
        
        /// <summary>
        /// Writes obj135.IsOn to IsOzSquallWarningEnabled. Example: if MapAlerts is null when the
        /// user switches obj135 on, the third test fails and the body is skipped. The control then
        /// shows on while the setting is left unchanged, and nothing here reverts the control.
        /// </summary>
        private void UpdateTwoWay_135_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz.ThunderStorms != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz.ThunderStorms.IsOzSquallWarningEnabled = this.obj135.IsOn;
                }
            }
        }
        
        /// <summary>
        /// Sends obj136.IsOn to IsOzRoadWeatherAlertEnabled. Like the other ThunderStorms writes,
        /// it needs ViewModel, SettingsManager, MapAlerts, Oz and ThunderStorms all present.
        /// </summary>
        private void UpdateTwoWay_136_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz.ThunderStorms != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz.ThunderStorms.IsOzRoadWeatherAlertEnabled = this.obj136.IsOn;
                }
            }
        }
        
        /// <summary>
        /// Last ThunderStorms write: obj137.IsOn becomes IsOzFrostWarningEnabled.
        /// </summary>
        private void UpdateTwoWay_137_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz.ThunderStorms != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz.ThunderStorms.IsOzFrostWarningEnabled = this.obj137.IsOn;
                }
            }
        }
        
        /// <summary>
        /// Drives the Flood group's AreAnyEnabled flag from obj139, so this control acts on the
        /// group as a whole rather than on one alert type.
        /// </summary>
        private void UpdateTwoWay_139_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                // The assignment below casts Flood to MapAndPushAlertGroupBase, so AreAnyEnabled
                // resolves to the member declared on that base type. If Flood's own type declared
                // a same-named member with new, the cast would still reach the base one.
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz.Flood != null)
                {
                    ((MapAndPushAlertGroupBase)dataRoot.ViewModel.SettingsManager.MapAlerts.Oz.Flood).AreAnyEnabled = this.obj139.IsOn;
                }
            }
        }
        
        /// <summary>
        /// Writes obj141.IsOn to IsOzMarineWindWarningEnabled. The guard checks only that Flood and
        /// its parents exist, not the group's AreAnyEnabled value, so this flag can change while
        /// the group switch is off.
        /// </summary>
        private void UpdateTwoWay_141_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz.Flood != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz.Flood.IsOzMarineWindWarningEnabled = this.obj141.IsOn;
                }
            }
        }
        
        /// <summary>
        /// obj142.IsOn goes to IsOzHazardousSurfWarningEnabled, guarded by the same Flood path.
        /// </summary>
        private void UpdateTwoWay_142_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz.Flood != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz.Flood.IsOzHazardousSurfWarningEnabled = this.obj142.IsOn;
                }
            }
        }
        
        /// <summary>
        /// Sets IsOzFloodWatchEnabled from obj143. With initialized still false, a change to obj143
        /// leaves the watch flag as it was.
        /// </summary>
        private void UpdateTwoWay_143_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz.Flood != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz.Flood.IsOzFloodWatchEnabled = this.obj143.IsOn;
                }
            }
        }
        
        /// <summary>
        /// Last Flood write: obj144.IsOn becomes IsOzFloodWarningEnabled.
        /// </summary>
        private void UpdateTwoWay_144_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz.Flood != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz.Flood.IsOzFloodWarningEnabled = this.obj144.IsOn;
                }
            }
        }
        
        /// <summary>
        /// Drives the Fire group's AreAnyEnabled flag from obj146, through the same base-class cast
        /// used for Flood.
        /// </summary>
        private void UpdateTwoWay_146_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                // Only Fire and its parents must be non-null here. A null Flood or ThunderStorms
                // does not block this write, because each method tests only its own group.
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz.Fire != null)
                {
                    ((MapAndPushAlertGroupBase)dataRoot.ViewModel.SettingsManager.MapAlerts.Oz.Fire).AreAnyEnabled = this.obj146.IsOn;
                }
            }
        }
        
        /// <summary>
        /// obj148.IsOn is written to IsOzFireWeatherWarningEnabled.
        /// </summary>
        private void UpdateTwoWay_148_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz.Fire != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz.Fire.IsOzFireWeatherWarningEnabled = this.obj148.IsOn;
                }
            }
        }
        
        /// <summary>
        /// obj149.IsOn is written to IsOzFireBanAdviceEnabled, the last of the Fire group.
        /// </summary>
        private void UpdateTwoWay_149_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz.Fire != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz.Fire.IsOzFireBanAdviceEnabled = this.obj149.IsOn;
                }
            }
        }
        
        /// <summary>
        /// Writes obj150.IsOn to IsOzAirQualityEnabled, a flag held directly on Oz rather than
        /// inside a sub-group.
        /// </summary>
        private void UpdateTwoWay_150_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                // The chain stops at Oz, four links instead of five. This flag can therefore be
                // written even when ThunderStorms, Flood and Fire are all null.
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Oz.IsOzAirQualityEnabled = this.obj150.IsOn;
                }
            }
        }
        
        /// <summary>
        /// Starts the Nws section. obj153 sets the Special group's AreAnyEnabled through the
        /// base-class cast, mirroring the Flood and Fire group switches.
        /// </summary>
        private void UpdateTwoWay_153_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                // From here the path runs through Nws instead of Oz. A null Nws blocks every write
                // below but none of the Oz writes above.
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Special != null)
                {
                    ((MapAndPushAlertGroupBase)dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Special).AreAnyEnabled = this.obj153.IsOn;
                }
            }
        }
        
        /// <summary>
        /// Writes obj155.IsOn to IsVolcanoWarningEnabled. Like every Special write, it needs
        /// Nws.Special to exist.
        /// </summary>
        private void UpdateTwoWay_155_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Special != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Special.IsVolcanoWarningEnabled = this.obj155.IsOn;
                }
            }
        }
        
        /// <summary>
        /// obj156.IsOn is stored in IsFireWarningEnabled. This is the Special group's fire flag,
        /// separate from the Oz Fire group's flags.
        /// </summary>
        private void UpdateTwoWay_156_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Special != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Special.IsFireWarningEnabled = this.obj156.IsOn;
                }
            }
        }
        
        /// <summary>
        /// Copies obj157.IsOn into IsEvacuationImmediateEnabled.
        /// </summary>
        private void UpdateTwoWay_157_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Special != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Special.IsEvacuationImmediateEnabled = this.obj157.IsOn;
                }
            }
        }
        
        /// <summary>
        /// Copies obj158.IsOn into IsEarthquakeWarningEnabled.
        /// </summary>
        private void UpdateTwoWay_158_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Special != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Special.IsEarthquakeWarningEnabled = this.obj158.IsOn;
                }
            }
        }
        
        /// <summary>
        /// obj159.IsOn drives IsWindAdvisoryEnabled. A null SettingsManager fails the second test,
        /// so the write is skipped.
        /// </summary>
        private void UpdateTwoWay_159_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Special != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Special.IsWindAdvisoryEnabled = this.obj159.IsOn;
                }
            }
        }
        
        /// <summary>
        /// obj160.IsOn drives IsSpecialWeatherAdvisoryEnabled.
        /// </summary>
        private void UpdateTwoWay_160_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Special != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Special.IsSpecialWeatherAdvisoryEnabled = this.obj160.IsOn;
                }
            }
        }
        
        /// <summary>
        /// Writes obj161.IsOn to IsFireWeatherWatchEnabled.
        /// </summary>
        private void UpdateTwoWay_161_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Special != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Special.IsFireWeatherWatchEnabled = this.obj161.IsOn;
                }
            }
        }
        
        /// <summary>
        /// Writes obj162.IsOn to IsRedFlagWarningEnabled.
        /// </summary>
        private void UpdateTwoWay_162_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Special != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Special.IsRedFlagWarningEnabled = this.obj162.IsOn;
                }
            }
        }
        
        /// <summary>
        /// obj163.IsOn sets IsHighWindWatchEnabled. The watch and warning for high wind are
        /// separate flags, each tied to its own control.
        /// </summary>
        private void UpdateTwoWay_163_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Special != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Special.IsHighWindWatchEnabled = this.obj163.IsOn;
                }
            }
        }
        
        /// <summary>
        /// obj164.IsOn sets IsHighWindWarningEnabled. This is independent of the watch flag just
        /// above, so either can be on alone.
        /// </summary>
        private void UpdateTwoWay_164_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Special != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Special.IsHighWindWarningEnabled = this.obj164.IsOn;
                }
            }
        }
        
        /// <summary>
        /// Copies obj165.IsOn into IsHeatAdvisoryEnabled.
        /// </summary>
        private void UpdateTwoWay_165_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Special != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Special.IsHeatAdvisoryEnabled = this.obj165.IsOn;
                }
            }
        }
        
        /// <summary>
        /// Copies obj166.IsOn into IsExtremeHeatWatchEnabled.
        /// </summary>
        private void UpdateTwoWay_166_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Special != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Special.IsExtremeHeatWatchEnabled = this.obj166.IsOn;
                }
            }
        }
        
        /// <summary>
        /// Copies obj167.IsOn into IsExtremeHeatWarningEnabled.
        /// </summary>
        private void UpdateTwoWay_167_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Special != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Special.IsExtremeHeatWarningEnabled = this.obj167.IsOn;
                }
            }
        }
        
        /// <summary>
        /// obj168.IsOn is written to IsFreezingFogAdvisoryEnabled.
        /// </summary>
        private void UpdateTwoWay_168_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Special != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Special.IsFreezingFogAdvisoryEnabled = this.obj168.IsOn;
                }
            }
        }
        
        /// <summary>
        /// Last Special write: obj169.IsOn becomes IsDenseFogAdvisoryEnabled.
        /// </summary>
        private void UpdateTwoWay_169_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Special != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Special.IsDenseFogAdvisoryEnabled = this.obj169.IsOn;
                }
            }
        }
        
        /// <summary>
        /// Drives the Marine group's AreAnyEnabled flag from obj171 through the
        /// MapAndPushAlertGroupBase cast, as for Special, Flood and Fire.
        /// </summary>
        private void UpdateTwoWay_171_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                // Only Marine must be non-null at the end of the chain. A null Special does not
                // stop Marine writes, and a null Marine does not stop Special writes.
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Marine != null)
                {
                    ((MapAndPushAlertGroupBase)dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Marine).AreAnyEnabled = this.obj171.IsOn;
                }
            }
        }
        
        /// <summary>
        /// Writes obj173.IsOn to IsStormWatchEnabled on the Marine group.
        /// </summary>
        private void UpdateTwoWay_173_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Marine != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Marine.IsStormWatchEnabled = this.obj173.IsOn;
                }
            }
        }
        
        /// <summary>
        /// Writes obj174.IsOn to IsStormWarningEnabled. It does not check the watch flag set just
        /// above.
        /// </summary>
        private void UpdateTwoWay_174_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Marine != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Marine.IsStormWarningEnabled = this.obj174.IsOn;
                }
            }
        }
        
        /// <summary>
        /// obj175.IsOn sets IsSpecialMarineWarningEnabled. This is a Marine flag, not a member of
        /// the Special group despite its name.
        /// </summary>
        private void UpdateTwoWay_175_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Marine != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Marine.IsSpecialMarineWarningEnabled = this.obj175.IsOn;
                }
            }
        }
        
        /// <summary>
        /// obj176.IsOn sets IsSmallCraftAdvisoryEnabled.
        /// </summary>
        private void UpdateTwoWay_176_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Marine != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Marine.IsSmallCraftAdvisoryEnabled = this.obj176.IsOn;
                }
            }
        }
        
        /// <summary>
        /// Copies obj177.IsOn into IsMarineDenseSmokeAdvisoryEnabled.
        /// </summary>
        private void UpdateTwoWay_177_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Marine != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Marine.IsMarineDenseSmokeAdvisoryEnabled = this.obj177.IsOn;
                }
            }
        }
        
        /// <summary>
        /// Copies obj178.IsOn into IsMarineDenseFogAdvisoryEnabled. This is separate from the
        /// Special group's IsDenseFogAdvisoryEnabled, so the two controls do not affect each other.
        /// </summary>
        private void UpdateTwoWay_178_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Marine != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Marine.IsMarineDenseFogAdvisoryEnabled = this.obj178.IsOn;
                }
            }
        }
        
        /// <summary>
        /// obj179.IsOn is written to IsMarineAshfallAdvisoryEnabled.
        /// </summary>
        private void UpdateTwoWay_179_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Marine != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Marine.IsMarineAshfallAdvisoryEnabled = this.obj179.IsOn;
                }
            }
        }
        
        /// <summary>
        /// obj180.IsOn is written to IsMarineAshfallWarningEnabled, independent of the ashfall
        /// advisory flag above.
        /// </summary>
        private void UpdateTwoWay_180_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Marine != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Marine.IsMarineAshfallWarningEnabled = this.obj180.IsOn;
                }
            }
        }
        
        /// <summary>
        /// Writes obj181.IsOn to IsLowWaterAdvisoryEnabled.
        /// </summary>
        private void UpdateTwoWay_181_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Marine != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Marine.IsLowWaterAdvisoryEnabled = this.obj181.IsOn;
                }
            }
        }
        
        /// <summary>
        /// Final write: obj182.IsOn goes to IsLakeWindAdvisoryEnabled, under the same initialized,
        /// dataRoot and Marine path guards as the rest of the group.
        /// </summary>
        private void UpdateTwoWay_182_IsOn()
        {
            if (this.initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel != null && 
                    dataRoot.ViewModel.SettingsManager != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws != null && 
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Marine != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.Marine.IsLakeWindAdvisoryEnabled = this.obj182.IsOn;
                }
            }
        }
        
    }
}
