/*
 * Keeps a weather alert settings panel's controls in step with its data. SetDataRoot attaches the
 * owning WeatherAlertSettingsContent, Activated or Loading runs Initialize, and Update_ walks down
 * from that root. The walk splits into two branches: one follows ViewModel to its TectonicSettings
 * and SettingsManager, and the other reads the static localized Presentation and Controls strings.
 * Each level refreshes its child listeners in bindingsTracking before reading values, so later
 * property changes re-enter the walk at the right node. A phase bitmask decides which branches
 * run, and the leaves push values into obj5 through XamlBindingSetters.
 */
using System.ComponentModel;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using LanviTix.Extensibility.Hosting;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using ReactiveUI;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;
using Windows.Foundation;
using Windows.Foundation.Collections;
using WinRT;
namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;
public sealed partial class WeatherAlertSettingsContent : UserControl, INotifyPropertyChanged, IBladeContent<WeatherAlertSettingsPageVM>, global::Microsoft.UI.Xaml.Markup.IComponentConnector
{
    private partial class WeatherAlertSettingsContent_obj1_Bindings :
        global::Microsoft.UI.Xaml.Markup.IComponentConnector,
        IWeatherAlertSettingsContent_Bindings
    {
        public bool SetDataRoot(object newDataRoot)
        {
            // Old listeners are released before the root changes, even when the new root is null,
            // so no handler stays hooked to the previous control.
            bindingsTracking.ReleaseAllListeners();
            if (newDataRoot is not null)
            {
                // As<T> gives the WinRT projected view of the object. The root is replaced only
                // for a non-null value, so a null call leaves the old dataRoot in place with its
                // listeners already gone.
                this.dataRoot = newDataRoot.As<global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent>();
                return true;
            }
            else
            {
                // Returning false tells the caller that no root was set.
                return false;
            }
        }
        /// <summary>
        /// Window activation and element loading both lead to the same Initialize, so either event
        /// starts the binding walk.
        /// </summary>
        public void Activated(object obj, global::Microsoft.UI.Xaml.WindowActivatedEventArgs data)
        {
            Initialize();
        }
        public void Loading(global::Microsoft.UI.Xaml.FrameworkElement src, object data)
        {
            Initialize();
        }
        private void Update_(global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent obj, int phase)
        {
            // Listeners are refreshed before the null check, so a null root still clears the
            // listeners on the old one.
            this.bindingsTracking.UpdateChildListeners_(obj);
            if (obj != null)
            {
                // For example, phase 1073741824 passes this mask and refreshes the ViewModel
                // branch but fails the next check, so the sliders are not updated. Phase 1 or
                // 1<<31 passes both checks.
                if ((phase & (1 | 1073741824 | (1 << 31))) != 0)
                {
                    // WeatherAlertSettingsContent.ViewModel
                    this.Update_ViewModel(obj.ViewModel, phase);
                }
                if ((phase & (1 | (1 << 31))) != 0)
                {
                    // WeatherAlertSettingsContent.WatchOpacitySlider
                    this.Update_WatchOpacitySlider(obj.WatchOpacitySlider, phase);
                    // WeatherAlertSettingsContent.WarningOpacitySlider
                    this.Update_WarningOpacitySlider(obj.WarningOpacitySlider, phase);
                }
            }
            // These calls sit outside the null check because the localized text comes from static
            // resources, not from obj. It is applied even when there is no root.
            this.Update_LanviTix_Languages_Localized_Presentation(global::LanviTix.Languages.Localized.Presentation, phase);
            this.Update_LanviTix_Languages_Localized_Controls(global::LanviTix.Languages.Localized.Controls, phase);
        }
        private void Update_ViewModel(global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.WeatherAlertSettingsPageVM obj, int phase)
        {
            // A null ViewModel still updates the listeners, so nothing stays attached to a
            // replaced view model.
            this.bindingsTracking.UpdateChildListeners_ViewModel(obj);
            if (obj != null)
            {
                if ((phase & (1 | 1073741824 | (1 << 31))) != 0)
                {
                    // WeatherAlertSettingsContent.ViewModel.TectonicSettings
                    this.Update_ViewModel_TectonicSettings(obj.TectonicSettings, phase);
                    // WeatherAlertSettingsContent.ViewModel.SettingsManager
                    this.Update_ViewModel_SettingsManager(obj.SettingsManager, phase);
                }
            }
        }
        private void Update_ViewModel_TectonicSettings(global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings obj, int phase)
        {
            this.bindingsTracking.UpdateChildListeners_ViewModel_TectonicSettings(obj);
            if (obj != null)
            {
                // The three reads below cast obj to ISceneTectonicSettings, so this branch needs
                // TectonicSettings to implement that interface. An object that does not implement
                // it fails the cast.
                if ((phase & (1 | 1073741824 | (1 << 31))) != 0)
                {
                    // WeatherAlertSettingsContent.ViewModel.TectonicSettings.IsDisplayingWatchesWithFill
                    this.Update_ViewModel_TectonicSettings_IsDisplayingWatchesWithFill((((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)obj).IsDisplayingWatchesWithFill), phase);
                    // WeatherAlertSettingsContent.ViewModel.TectonicSettings.WatchOpacity
                    this.Update_ViewModel_TectonicSettings_WatchOpacity((((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)obj).WatchOpacity), phase);
                    // WeatherAlertSettingsContent.ViewModel.TectonicSettings.WarningOpacity
                    this.Update_ViewModel_TectonicSettings_WarningOpacity((((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)obj).WarningOpacity), phase);
                }
            }
        }
        private void Update_ViewModel_TectonicSettings_IsDisplayingWatchesWithFill(bool obj, int phase)
        {
            if ((phase & (1 | 1073741824 | (1 << 31))) != 0)
            {
                // The bool is written to the IsOn value of the toggle in obj5, so the toggle shows
                // whether watches are drawn with fill.
                global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj5, obj);
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation(global::LanviTix.Languages.Localized.PresentationResources obj, int phase)
        {
            if (obj != null)
            {
                // Only phase bits 1 and 1<<31 refresh text, so a pass with only 1073741824 set
                // leaves the labels unchanged.
                if ((phase & (1 | (1 << 31))) != 0)
                {
                    // Localized.Presentation.Weatheralertsettingspage
                    this.Update_LanviTix_Languages_Localized_Presentation_Weatheralertsettingspage(obj.Weatheralertsettingspage, phase);
                    // Localized.Presentation.Alerttitles
                    this.Update_LanviTix_Languages_Localized_Presentation_Alerttitles(obj.Alerttitles, phase);
                }
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Weatheralertsettingspage(global::LanviTix.Languages.Localized.PresentationResources.WeatheralertsettingspageResources obj, int phase)
        {
            if (obj != null)
            {
                if ((phase & (1 | (1 << 31))) != 0)
                {
                    // Localized.Presentation.Weatheralertsettingspage.FillShapesToggleButtonText
                    this.Update_LanviTix_Languages_Localized_Presentation_Weatheralertsettingspage_FillShapesToggleButtonText(obj.FillShapesToggleButtonText, phase);
                    // Localized.Presentation.Weatheralertsettingspage.WatchOpacityTextBlockText
                    this.Update_LanviTix_Languages_Localized_Presentation_Weatheralertsettingspage_WatchOpacityTextBlockText(obj.WatchOpacityTextBlockText, phase);
                    // Localized.Presentation.Weatheralertsettingspage.WarningOpacityTextBlockText
                    this.Update_LanviTix_Languages_Localized_Presentation_Weatheralertsettingspage_WarningOpacityTextBlockText(obj.WarningOpacityTextBlockText, phase);
                }
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Weatheralertsettingspage_FillShapesToggleButtonText(string obj, int phase)
        {
            if ((phase & (1 | (1 << 31))) != 0)
            {
                // The fill-shapes label goes to the same obj5 toggle that receives the IsOn value,
                // with its Text set and the third argument passed as null.
                global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj5, obj, null);
            }
        }
    }
}
