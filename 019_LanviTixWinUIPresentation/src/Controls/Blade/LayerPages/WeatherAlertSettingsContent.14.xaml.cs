/*
 * Copies on/off values from controls on the weather alert settings page into the map alert flags
 * held under ViewModel.SettingsManager.MapAlerts.Nws, which is the control-to-source half of a
 * two-way binding. The nested bindings class keeps the page in dataRoot and each control in a
 * numbered field such as obj228. Every UpdateTwoWay method pairs one of those fields with one
 * settings property. All of the methods share the initialized flag and dataRoot, and do nothing
 * until initialized is true and dataRoot is set. Each then walks the member chain from ViewModel
 * down to an alert group, so a null link drops the value instead of throwing. Three groups are
 * written: HurricaneTropical, FloodCoastal and ThunderTornado, and the last two are also written
 * through a group-wide AreAnyEnabled switch.
 */
#nullable enable
using Microsoft.UI;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Input.InertialMotion;
using Microsoft.UI.Xaml.Interop;
using Microsoft.UI.Xaml.Media;
using LanviTix.WinUI.Common.AccuWeather;
using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Common.Settings.MapAndPushAlerts;
using System.ComponentModel;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;
using LanviTix.WinUI.ViewModels.Controls.Blade.LayerPages;
using LanviTix.WinUI.ViewModels.Controls.Blade.LayerPages.Settings.Map.General;
using LanviTix.WinUI.ViewModels.Controls.Blade.LayerPages.Settings.Map.More;
using LanviTix.WinUI.ViewModels.Controls.Blade.LayerPages.Settings.PushNotifications;
using LanviTix.WinUI.ViewModels.Controls.Blade.LayerPages.Settings.Units;
using LanviTix.WinUI.Views.Controls.Enums;
using LanviTix.WinUI.Views.Controls.LayerPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;

public sealed partial class WeatherAlertSettingsContent :
    UserControl,
    INotifyPropertyChanged,
    IBladeContent<WeatherAlertSettingsPageVM>,
    global::Microsoft.UI.Xaml.Markup.IComponentConnector
{
    private partial class WeatherAlertSettingsContent_obj1_Bindings :
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            IWeatherAlertSettingsContent_Bindings
    {
        /// <summary>
        /// Stores obj228.IsOn as the storm surge watch flag of the HurricaneTropical group. The
        /// method returns nothing and reports nothing. When a guard fails, the call ends silently
        /// and the setting keeps its previous value.
        /// </summary>
        private void UpdateTwoWay_228_IsOn()
        {
            // This guard comes before the chain below because that chain starts at
            // dataRoot.ViewModel. A call made while initialized is false leaves every settings
            // flag untouched, whatever the control shows at that moment.
            if (initialized && dataRoot != null)
            {
                // The && operator evaluates left to right and stops at the first false test, so
                // each link is read only after the one before it has proved non-null. For example,
                // if MapAlerts were null, Nws would never be read and the method would end without
                // writing.
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.HurricaneTropical != null)

                {
                    // IsOn is read at the moment of the call, so the stored value is the control's
                    // current position. A true here sets the storm surge watch flag to true even
                    // if it was false before, and a false clears it.
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.HurricaneTropical.IsStormSurgeWatchEnabled = obj228.IsOn;
                }
            }
        }
        /// <summary>
        /// Uses the same guards and chain as the storm surge watch writer, but sends obj229's value
        /// to IsStormSurgeWarningEnabled. Watch and warning are separate properties, so this call
        /// changes only the warning flag.
        /// </summary>
        private void UpdateTwoWay_229_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                // The last link uses != null instead of is not null. If the group's type defines
                // its own equality operator, that operator decides whether the write happens. The
                // earlier links use the pattern test, which ignores such operators.
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.HurricaneTropical != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.HurricaneTropical.IsStormSurgeWarningEnabled = obj229.IsOn;
                }
            }
        }
        /// <summary>
        /// Writes obj230.IsOn to IsHurricaneForceWindWatchEnabled. Example: with initialized true,
        /// dataRoot set, every link present and obj230.IsOn false, the flag becomes false. With
        /// HurricaneTropical null, the same call stores nothing.
        /// </summary>
        private void UpdateTwoWay_230_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                // Each link is read again from dataRoot on every call, so a HurricaneTropical
                // object that is replaced on the settings manager is still the one that receives
                // the value.
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.HurricaneTropical != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.HurricaneTropical.IsHurricaneForceWindWatchEnabled = obj230.IsOn;
                }
            }
        }
        /// <summary>
        /// Does the same for the hurricane force wind warning flag, taking its value from obj231.
        /// The two methods read different fields, so swapping obj230 and obj231 would cross the
        /// watch and warning settings.
        /// </summary>
        private void UpdateTwoWay_231_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.HurricaneTropical != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.HurricaneTropical.IsHurricaneForceWindWarningEnabled = obj231.IsOn;
                }
            }
        }
        /// <summary>
        /// Copies obj232.IsOn into IsHurricaneLocalStatementEnabled. Only this single flag is
        /// written, and the other HurricaneTropical flags keep whatever values they had.
        /// </summary>
        private void UpdateTwoWay_232_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.HurricaneTropical != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.HurricaneTropical.IsHurricaneLocalStatementEnabled = obj232.IsOn;
                }
            }
        }
        /// <summary>
        /// Sets IsHurricaneWatchEnabled from obj233. Its warning counterpart is written from obj234
        /// by the next method, and neither method reads the other's flag.
        /// </summary>
        private void UpdateTwoWay_233_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.HurricaneTropical != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.HurricaneTropical.IsHurricaneWatchEnabled = obj233.IsOn;
                }
            }
        }
        /// <summary>
        /// Sets IsHurricaneWarningEnabled from obj234. Because the watch flag is a separate
        /// property, both flags can be on, both off, or either one alone.
        /// </summary>
        private void UpdateTwoWay_234_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.HurricaneTropical != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.HurricaneTropical.IsHurricaneWarningEnabled = obj234.IsOn;
                }
            }
        }
        /// <summary>
        /// Copies obj235.IsOn into IsExtremeWindWarningEnabled. This is the last HurricaneTropical
        /// flag written in this class; the methods after it target FloodCoastal, and their chains
        /// end with a different null check.
        /// </summary>
        private void UpdateTwoWay_235_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.HurricaneTropical != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.HurricaneTropical.IsExtremeWindWarningEnabled = obj235.IsOn;
                }
            }
        }
        /// <summary>
        /// Writes obj237.IsOn to the FloodCoastal group's AreAnyEnabled, a single group-wide switch
        /// rather than one alert flag. The target is cast to MapAndPushAlertGroupBase, so the
        /// member is bound through that type. If the group's own type hides AreAnyEnabled with a
        /// new member, the base member is still the one set, while a virtual override would still
        /// run.
        /// </summary>
        private void UpdateTwoWay_237_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                // The chain here ends at FloodCoastal. If FloodCoastal is null, this group switch
                // is discarded, and so is every per-alert value written by the FloodCoastal
                // methods below.
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal != null)

                {
                    ((MapAndPushAlertGroupBase)dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal).AreAnyEnabled = obj237.IsOn;
                }
            }
        }
        /// <summary>
        /// Stores obj239.IsOn in IsTsunamiInformationStatementEnabled. Example: with initialized
        /// true, all links present and obj239.IsOn true, the flag becomes true, and no other
        /// FloodCoastal flag is touched.
        /// </summary>
        private void UpdateTwoWay_239_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal.IsTsunamiInformationStatementEnabled = obj239.IsOn;
                }
            }
        }
        /// <summary>
        /// Stores obj240.IsOn in IsTsunamiAdvisoryEnabled. This per-alert write does not read
        /// AreAnyEnabled, which is set from obj237, so it goes through whatever the group switch
        /// holds.
        /// </summary>
        private void UpdateTwoWay_240_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal.IsTsunamiAdvisoryEnabled = obj240.IsOn;
                }
            }
        }
        /// <summary>
        /// Sets IsTsunamiWatchEnabled from obj241. As with the tsunami advisory, a failed guard
        /// leaves the previous value in place rather than resetting it to false.
        /// </summary>
        private void UpdateTwoWay_241_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal.IsTsunamiWatchEnabled = obj241.IsOn;
                }
            }
        }
        /// <summary>
        /// Sets IsTsunamiWarningEnabled from obj242. This is the warning counterpart of the tsunami
        /// watch value taken from obj241.
        /// </summary>
        private void UpdateTwoWay_242_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal.IsTsunamiWarningEnabled = obj242.IsOn;
                }
            }
        }
        /// <summary>
        /// Copies obj243.IsOn into IsRipCurrentStatementEnabled. Each FloodCoastal method checks
        /// the whole chain itself, so calling them in any order gives the same result for the same
        /// control positions.
        /// </summary>
        private void UpdateTwoWay_243_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal.IsRipCurrentStatementEnabled = obj243.IsOn;
                }
            }
        }
        /// <summary>
        /// Copies obj244.IsOn into IsMarineWeatherStatementEnabled. With dataRoot null, the method
        /// fails at the first test and never reads obj244.
        /// </summary>
        private void UpdateTwoWay_244_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal.IsMarineWeatherStatementEnabled = obj244.IsOn;
                }
            }
        }
        /// <summary>
        /// Sets IsLakeshoreFloodStatementEnabled from obj245. It is the first of four lakeshore
        /// flood flags written by consecutive methods: statement, advisory, watch and warning.
        /// </summary>
        private void UpdateTwoWay_245_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal.IsLakeshoreFloodStatementEnabled = obj245.IsOn;
                }
            }
        }
        /// <summary>
        /// Sets IsLakeshoreFloodAdvisoryEnabled from obj246. The statement flag from obj245 is not
        /// changed by this call.
        /// </summary>
        private void UpdateTwoWay_246_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal.IsLakeshoreFloodAdvisoryEnabled = obj246.IsOn;
                }
            }
        }
        /// <summary>
        /// Sets IsLakeshoreFloodWatchEnabled from obj247, using the control's IsOn as it stands at
        /// the time of the call.
        /// </summary>
        private void UpdateTwoWay_247_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal.IsLakeshoreFloodWatchEnabled = obj247.IsOn;
                }
            }
        }
        /// <summary>
        /// Sets IsLakeshoreFloodWarningEnabled from obj248, which completes the lakeshore flood set
        /// started with obj245.
        /// </summary>
        private void UpdateTwoWay_248_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal.IsLakeshoreFloodWarningEnabled = obj248.IsOn;
                }
            }
        }
        /// <summary>
        /// Stores obj249.IsOn in IsHighSurfAdvisoryEnabled. The matching high surf warning flag is
        /// written separately, from obj250.
        /// </summary>
        private void UpdateTwoWay_249_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal.IsHighSurfAdvisoryEnabled = obj249.IsOn;
                }
            }
        }
        /// <summary>
        /// Stores obj250.IsOn in IsHighSurfWarningEnabled. Example: a call made while initialized
        /// is false leaves the warning flag as it was, even if obj250 shows on.
        /// </summary>
        private void UpdateTwoWay_250_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal.IsHighSurfWarningEnabled = obj250.IsOn;
                }
            }
        }
        /// <summary>
        /// Sets IsFreezingSprayAdvisoryEnabled from obj251. The heavy freezing spray watch and
        /// warning flags follow, from obj252 and obj253.
        /// </summary>
        private void UpdateTwoWay_251_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal.IsFreezingSprayAdvisoryEnabled = obj251.IsOn;
                }
            }
        }
        /// <summary>
        /// Sets IsHeavyFreezingSprayWatchEnabled from obj252. This is a separate property from the
        /// plain freezing spray advisory written from obj251.
        /// </summary>
        private void UpdateTwoWay_252_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal.IsHeavyFreezingSprayWatchEnabled = obj252.IsOn;
                }
            }
        }
        /// <summary>
        /// Sets IsHeavyFreezingSprayWarningEnabled from obj253, the warning counterpart of the
        /// heavy freezing spray watch.
        /// </summary>
        private void UpdateTwoWay_253_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal.IsHeavyFreezingSprayWarningEnabled = obj253.IsOn;
                }
            }
        }
        /// <summary>
        /// Copies obj254.IsOn into IsFloodStatementEnabled, the first of the flood flags that
        /// follow.
        /// </summary>
        private void UpdateTwoWay_254_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal.IsFloodStatementEnabled = obj254.IsOn;
                }
            }
        }
        /// <summary>
        /// Copies obj255.IsOn into IsFloodWarningEnabled, using the same FloodCoastal chain and
        /// guards as its neighbours.
        /// </summary>
        private void UpdateTwoWay_255_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal.IsFloodWarningEnabled = obj255.IsOn;
                }
            }
        }
        /// <summary>
        /// Copies obj256.IsOn into IsFloodAdvisoryEnabled. A null Nws link leaves this flag
        /// unchanged.
        /// </summary>
        private void UpdateTwoWay_256_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal.IsFloodAdvisoryEnabled = obj256.IsOn;
                }
            }
        }
        /// <summary>
        /// Sets IsArealFloodWatchEnabled from obj257. The areal flood warning is written from
        /// obj259, two methods further on.
        /// </summary>
        private void UpdateTwoWay_257_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal.IsArealFloodWatchEnabled = obj257.IsOn;
                }
            }
        }
        /// <summary>
        /// Sets IsFloodWatchEnabled from obj258. This is a separate property from the areal flood
        /// watch set by obj257.
        /// </summary>
        private void UpdateTwoWay_258_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal.IsFloodWatchEnabled = obj258.IsOn;
                }
            }
        }
        /// <summary>
        /// Sets IsArealFloodWarningEnabled from obj259, the warning counterpart of the areal flood
        /// watch.
        /// </summary>
        private void UpdateTwoWay_259_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal.IsArealFloodWarningEnabled = obj259.IsOn;
                }
            }
        }
        /// <summary>
        /// Copies obj260.IsOn into IsFloodWarningEnabled, following the same checks as the other
        /// FloodCoastal methods.
        /// </summary>
        private void UpdateTwoWay_260_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal.IsFloodWarningEnabled = obj260.IsOn;
                }
            }
        }
        /// <summary>
        /// Sets IsFLashFloodWatchEnabled from obj261. The matching warning flag, spelled
        /// IsFlashFloodWarningEnabled, is written from obj262.
        /// </summary>
        private void UpdateTwoWay_261_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal.IsFLashFloodWatchEnabled = obj261.IsOn;
                }
            }
        }
        /// <summary>
        /// Sets IsFlashFloodWarningEnabled from obj262. Like every method here, it writes only when
        /// all five links of the chain are present.
        /// </summary>
        private void UpdateTwoWay_262_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal.IsFlashFloodWarningEnabled = obj262.IsOn;
                }
            }
        }
        /// <summary>
        /// Copies obj263.IsOn into IsCoastFloodStatementEnabled. The coastal flood advisory, watch
        /// and warning flags are written by the three methods after it.
        /// </summary>
        private void UpdateTwoWay_263_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal.IsCoastFloodStatementEnabled = obj263.IsOn;
                }
            }
        }
        /// <summary>
        /// Copies obj264.IsOn into IsCoastalFloodAdvisoryEnabled. This leaves the coastal flood
        /// statement flag from obj263 as it was.
        /// </summary>
        private void UpdateTwoWay_264_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal.IsCoastalFloodAdvisoryEnabled = obj264.IsOn;
                }
            }
        }
        /// <summary>
        /// Copies obj265.IsOn into IsCoastalFloodWatchEnabled, using the current position of
        /// obj265.
        /// </summary>
        private void UpdateTwoWay_265_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal.IsCoastalFloodWatchEnabled = obj265.IsOn;
                }
            }
        }
        /// <summary>
        /// Copies obj266.IsOn into IsCoastFloodWarningEnabled, the last of the coastal flood set.
        /// </summary>
        private void UpdateTwoWay_266_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal.IsCoastFloodWarningEnabled = obj266.IsOn;
                }
            }
        }
        /// <summary>
        /// Sets IsBriskWindAdvisorEnabled from obj267. It is written in the FloodCoastal group like
        /// the marine flags before it.
        /// </summary>
        private void UpdateTwoWay_267_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal.IsBriskWindAdvisorEnabled = obj267.IsOn;
                }
            }
        }
        /// <summary>
        /// Sets IsBeachHazardEnabled from obj268. This is the last FloodCoastal flag written here;
        /// the next method moves on to the ThunderTornado group.
        /// </summary>
        private void UpdateTwoWay_268_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal != null)

                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.FloodCoastal.IsBeachHazardEnabled = obj268.IsOn;
                }
            }
        }
        /// <summary>
        /// Writes obj270.IsOn to the ThunderTornado group's AreAnyEnabled through the same
        /// MapAndPushAlertGroupBase cast as the FloodCoastal switch. It is the only ThunderTornado
        /// value this class writes.
        /// </summary>
        private void UpdateTwoWay_270_IsOn()
        {
            if (initialized && dataRoot != null)
            {
                // The chain here ends at ThunderTornado. If ThunderTornado is null, the group
                // switch keeps its old value and no exception is raised.
                if (dataRoot.ViewModel is not null
                    && dataRoot.ViewModel.SettingsManager is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws is not null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.ThunderTornado != null)

                {
                    ((MapAndPushAlertGroupBase)dataRoot.ViewModel.SettingsManager.MapAlerts.Nws.ThunderTornado).AreAnyEnabled = obj270.IsOn;
                }
            }
        }
    }
}
