/*
 * Copies on/off changes from the page's switches back into the alert settings reached through
 * dataRoot.ViewModel.SettingsManager.MapAlerts. There is one method per switch, and each reads
 * that switch's IsOn and writes one bool property. Methods in the same group walk the same path
 * (Can.WinterSnowFreeze, Can.HurricaneTropical, Can.FloodCoastalMarine, Can.ThunderTornado or
 * Oz.ThunderStorms) and differ only in the property they set. The first method of each group sets
 * the group's AreAnyEnabled through MapAndPushAlertGroupBase; the others each set one alert flag.
 * All methods share the initialized flag and dataRoot, and none writes anything until initialized
 * is true and its whole path is non-null.
 */
namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages
{
    public sealed partial class WeatherAlertSettingsContent : global::Microsoft.UI.Xaml.Controls.UserControl, global::System.ComponentModel.INotifyPropertyChanged, global::LanviTix.WinUI.Core.Interfaces.Blade.IBladeContent<global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.WeatherAlertSettingsPageVM>, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class WeatherAlertSettingsContent_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, IWeatherAlertSettingsContent_Bindings
        {
            // Update method for 'IsOn' property.
            private void UpdateTwoWay_84_IsOn()
            {
                // The && chain is evaluated left to right and stops at the first false test, so
                // each link is dereferenced only after the one before it has been found non-null.
                // For example, if MapAlerts.Can is null when the switch flips, the method returns
                // without writing. The switch keeps its new position while the setting keeps its
                // old value, and nothing is rolled back or reported.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.WinterSnowFreeze != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.WinterSnowFreeze).AreAnyEnabled = this.obj84.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_86_IsOn()
            {
                // This guard is the same as the one on the group switch above and ends at
                // WinterSnowFreeze. Only the group object has to exist; the flag being written is
                // a plain bool property on it.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.WinterSnowFreeze != null)
                {
                    // Copies obj86.IsOn into the winter storm warning flag. The path is read again
                    // from dataRoot on every call, so if ViewModel or SettingsManager has been
                    // replaced, the write lands on the current object rather than an earlier one.
                    this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.WinterSnowFreeze.IsCanWinterStormWarningEnabled = this.obj86.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_87_IsOn()
            {
                // The initialized test comes first. A change to obj87.IsOn made while initialized
                // is false is never copied back, even if the whole settings path already exists.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.WinterSnowFreeze != null)
                {
                    // Writes only the watch flag. The warning flag set by the method above is a
                    // separate property and is not touched here.
                    this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.WinterSnowFreeze.IsCanWinterStormWatchEnabled = this.obj87.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_88_IsOn()
            {
                // The same seven-part null guard appears in every winter-group method. If a new
                // link is added to the path, each of these conditions has to be extended to match.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.WinterSnowFreeze != null)
                {
                    // Copies obj88's state into the snow squall warning flag. The value is the
                    // switch's bool as it stands at call time, with no comparison against the
                    // current setting, so setting the same value twice simply assigns it twice.
                    this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.WinterSnowFreeze.IsCanSnowSquallWarningEnabled = this.obj88.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_89_IsOn()
            {
                // A null WinterSnowFreeze is enough to drop this write without any notice, so the
                // switch and the stored flag can disagree until the view is refreshed from the
                // settings.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.WinterSnowFreeze != null)
                {
                    // Writes the snow squall watch flag from obj89. Like the other per-alert
                    // methods, it sets a property on the group object directly, not through the
                    // MapAndPushAlertGroupBase cast.
                    this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.WinterSnowFreeze.IsCanSnowSquallWatchEnabled = this.obj89.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_90_IsOn()
            {
                // Shares the guard of the other winter methods. Only the object assigned to,
                // WinterSnowFreeze, is required to be non-null, not any sibling group.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.WinterSnowFreeze != null)
                {
                    // Writes the snowfall warning flag. Each switch maps to exactly one property,
                    // so obj90 affects no other alert through this method.
                    this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.WinterSnowFreeze.IsCanSnowfallWarningEnabled = this.obj90.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_91_IsOn()
            {
                // The guard is repeated in full rather than shared, so a change to the null rules
                // for the winter group has to be made in each of these methods.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.WinterSnowFreeze != null)
                {
                    // Copies obj91.IsOn into the frost advisory flag. true means the switch is on
                    // and false means it is off, with no third state.
                    this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.WinterSnowFreeze.IsCanFrostAdvisoryEnabled = this.obj91.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_92_IsOn()
            {
                // The guard follows the same order as the member accesses on the next line, so no
                // property in the write can be reached through a null reference.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.WinterSnowFreeze != null)
                {
                    // Writes the freezing rain warning flag from obj92.
                    this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.WinterSnowFreeze.IsCanFreezingRainWarningEnabled = this.obj92.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_93_IsOn()
            {
                // If initialized is false, this returns before touching dataRoot at all.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.WinterSnowFreeze != null)
                {
                    // Sets the flash freeze warning flag to obj93's current IsOn.
                    this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.WinterSnowFreeze.IsCanFlashFreezeWarningEnabled = this.obj93.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_94_IsOn()
            {
                // Guard for obj94; identical to the others in the winter group.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.WinterSnowFreeze != null)
                {
                    // Writes the freezing drizzle advisory flag.
                    this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.WinterSnowFreeze.IsCanFreezingDrizzleAdvisoryEnabled = this.obj94.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_95_IsOn()
            {
                // Same winter guard. A null ViewModel stops the write at the second test, before
                // SettingsManager is read.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.WinterSnowFreeze != null)
                {
                    // Copies obj95.IsOn into the extreme cold warning flag.
                    this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.WinterSnowFreeze.IsCanExtremeColdWarningEnabled = this.obj95.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_96_IsOn()
            {
                // Guard for obj96, checking initialized and then each link down to
                // WinterSnowFreeze.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.WinterSnowFreeze != null)
                {
                    // Writes the blizzard warning flag from obj96.
                    this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.WinterSnowFreeze.IsCanBlizzardWarningEnabled = this.obj96.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_97_IsOn()
            {
                // Same guard. The method has no return value, so a skipped write cannot be
                // detected by the caller.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.WinterSnowFreeze != null)
                {
                    // Writes the blowing snow advisory flag from obj97.
                    this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.WinterSnowFreeze.IsCanBlowingSnowAdvisoryEnabled = this.obj97.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_98_IsOn()
            {
                // This is the last winter-group guard; the following methods switch their final
                // test to HurricaneTropical.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.WinterSnowFreeze != null)
                {
                    // Writes the arctic outflow warning flag. After this assignment, this object's
                    // winter flags written by these methods hold the values of obj86 to obj98 as
                    // last copied.
                    this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.WinterSnowFreeze.IsCanArcticOutflowWarningEnabled = this.obj98.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_100_IsOn()
            {
                // The final test now checks HurricaneTropical instead of WinterSnowFreeze. A
                // missing winter group does not block this write, and a missing hurricane group
                // does not block the winter ones.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.HurricaneTropical != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.HurricaneTropical).AreAnyEnabled = this.obj100.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_102_IsOn()
            {
                // Guard for the first hurricane flag. The MapAlerts.Can prefix is the same as in
                // the winter methods.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.HurricaneTropical != null)
                {
                    // Writes the tropical storm warning flag from obj102.
                    this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.HurricaneTropical.IsCanTropicalStormWarningEnabled = this.obj102.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_103_IsOn()
            {
                // Same hurricane guard. It has to stay in step with the member path used on the
                // next line.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.HurricaneTropical != null)
                {
                    // Writes the tropical storm watch flag from obj103.
                    this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.HurricaneTropical.IsCanTropicalStormWatchEnabled = this.obj103.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_104_IsOn()
            {
                // Guard for obj104; initialized is checked before any property read.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.HurricaneTropical != null)
                {
                    // Copies obj104.IsOn into the tropical cyclone statement flag.
                    this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.HurricaneTropical.IsCanTropicalCycloneStatementEnabled = this.obj104.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_105_IsOn()
            {
                // Same hurricane guard as above.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.HurricaneTropical != null)
                {
                    // Writes the hurricane warning flag from obj105.
                    this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.HurricaneTropical.IsCanHurricaneWarningEnabled = this.obj105.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_106_IsOn()
            {
                // This is the last hurricane guard; obj106 is the final hurricane switch handled
                // here.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.HurricaneTropical != null)
                {
                    // Writes the hurricane watch flag from obj106.
                    this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.HurricaneTropical.IsCanHurricaneWatchEnabled = this.obj106.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_108_IsOn()
            {
                // Group switch for FloodCoastalMarine. Like the other group methods, the
                // assignment that follows casts the group to MapAndPushAlertGroupBase before
                // setting AreAnyEnabled, so the member declared on that base type is the one
                // written.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.FloodCoastalMarine != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.FloodCoastalMarine).AreAnyEnabled = this.obj108.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_110_IsOn()
            {
                // Flood-group guard, ending at FloodCoastalMarine.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.FloodCoastalMarine != null)
                {
                    // Writes the high water level warning flag from obj110.
                    this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.FloodCoastalMarine.IsCanHighWaterLevelWarningEnabled = this.obj110.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_111_IsOn()
            {
                // Same flood guard; a null Can stops it at the sixth test.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.FloodCoastalMarine != null)
                {
                    // Writes the waterspout watch flag from obj111.
                    this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.FloodCoastalMarine.IsCanWaterspoutWatchEnabled = this.obj111.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_112_IsOn()
            {
                // Guard for obj112, identical to the other flood methods.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.FloodCoastalMarine != null)
                {
                    // Copies obj112.IsOn into the tsunami warning flag.
                    this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.FloodCoastalMarine.IsCanTsunamiWarningEnabled = this.obj112.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_113_IsOn()
            {
                // Same flood guard.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.FloodCoastalMarine != null)
                {
                    // Writes the tsunami watch flag from obj113. It is separate from the warning
                    // and advisory flags.
                    this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.FloodCoastalMarine.IsCanTsunamiWatchEnabled = this.obj113.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_114_IsOn()
            {
                // Same flood guard for obj114.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.FloodCoastalMarine != null)
                {
                    // Writes the tsunami advisory flag.
                    this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.FloodCoastalMarine.IsCanTsunamiAdvisoryEnabled = this.obj114.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_115_IsOn()
            {
                // Guard for obj115, ending at FloodCoastalMarine.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.FloodCoastalMarine != null)
                {
                    // Writes the storm surge warning flag from obj115.
                    this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.FloodCoastalMarine.IsCanStormSurgeWarningEnabled = this.obj115.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_116_IsOn()
            {
                // Same flood guard.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.FloodCoastalMarine != null)
                {
                    // Writes the special marine warning flag from obj116.
                    this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.FloodCoastalMarine.IsCanSpecialMarineWarningEnabled = this.obj116.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_117_IsOn()
            {
                // Same flood guard for obj117.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.FloodCoastalMarine != null)
                {
                    // Writes the special marine watch flag.
                    this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.FloodCoastalMarine.IsCanSpecialMarineWatchEnabled = this.obj117.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_118_IsOn()
            {
                // Same flood guard for obj118.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.FloodCoastalMarine != null)
                {
                    // Writes the heavy rainfall warning flag from obj118.
                    this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.FloodCoastalMarine.IsCanHeavyRainfallWarningEnabled = this.obj118.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_119_IsOn()
            {
                // This is the last flood guard.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.FloodCoastalMarine != null)
                {
                    // Writes the marine weather advisory flag from obj119.
                    this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.FloodCoastalMarine.IsCanMarineWeatherAdvisoryEnabled = this.obj119.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_121_IsOn()
            {
                // Group switch for ThunderTornado. As with the other group switches, the write
                // that follows goes to AreAnyEnabled through the MapAndPushAlertGroupBase cast
                // rather than to any single alert flag.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.ThunderTornado != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.ThunderTornado).AreAnyEnabled = this.obj121.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_123_IsOn()
            {
                // Thunder-group guard, ending at ThunderTornado.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.ThunderTornado != null)
                {
                    // Writes the tornado warning flag from obj123.
                    this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.ThunderTornado.IsCanTornadoWarningEnabled = this.obj123.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_124_IsOn()
            {
                // Same thunder guard.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.ThunderTornado != null)
                {
                    // Writes the tornado watch flag from obj124.
                    this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.ThunderTornado.IsCanTornadoWatchEnabled = this.obj124.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_125_IsOn()
            {
                // Same thunder guard for obj125.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.ThunderTornado != null)
                {
                    // Writes the severe thunderstorm warning flag.
                    this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.ThunderTornado.IsCanSevereThunderstormWarningEnabled = this.obj125.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_126_IsOn()
            {
                // Same thunder guard for obj126.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.ThunderTornado != null)
                {
                    // Writes the severe thunderstorm watch flag.
                    this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.ThunderTornado.IsCanSevereThunderstormWatchEnabled = this.obj126.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_127_IsOn()
            {
                // Same thunder guard for obj127.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.ThunderTornado != null)
                {
                    // Writes the squall warning flag from obj127.
                    this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.ThunderTornado.IsCanSquallWarningEnabled = this.obj127.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_128_IsOn()
            {
                // This is the last thunder guard.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.ThunderTornado != null)
                {
                    // Writes the squall watch flag from obj128.
                    this.dataRoot.ViewModel.SettingsManager.MapAlerts.Can.ThunderTornado.IsCanSquallWatchEnabled = this.obj128.IsOn; ;
                }
            }

            // Update method for 'IsOn' property.
            private void UpdateTwoWay_131_IsOn()
            {
                // Unlike every method above, this path goes through MapAlerts.Oz instead of
                // MapAlerts.Can and ends at ThunderStorms. A null Can does not block this write,
                // and a null Oz blocks only this one. The assignment that follows sets
                // AreAnyEnabled through the MapAndPushAlertGroupBase cast, the same way as the
                // other group switches.
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Oz != null && this.dataRoot.ViewModel.SettingsManager.MapAlerts.Oz.ThunderStorms != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)this.dataRoot.ViewModel.SettingsManager.MapAlerts.Oz.ThunderStorms).AreAnyEnabled = this.obj131.IsOn; ;
                }
            }
        };
    }
}
