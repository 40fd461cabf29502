#pragma warning disable CS0105
#pragma warning disable CS0108
using CommunityToolkit.WinUI;
using CommunityToolkit.WinUI.Controls;
using CommunityToolkit.WinUI.Converters;
using CommunityToolkit.WinUI.Behaviors;
using LanviTix.Controls;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;
using LanviTix.WinUI.Presentation.Controls;
using LanviTix.WinUI.Presentation.Controls.Blade;
using LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Interop;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Media.Media3D;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using System;
using System.Runtime.CompilerServices;
using WinRT;
namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages
{
    public sealed partial class NotificationPreferencesContent:global::Microsoft.UI.Xaml.Controls.UserControl, global::System.ComponentModel.INotifyPropertyChanged, global::LanviTix.WinUI.Core.Interfaces.Blade.IBladeContent<global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.NotificationPreferencesPageVM>, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCode]
        private partial class NotificationPreferencesContent_obj1_Bindings :
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            INotificationPreferencesContent_Bindings
        {
            private global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent dataRoot;
            private global::Microsoft.UI.Xaml.ResourceDictionary localResources;
            private global::System.WeakReference<global::Microsoft.UI.Xaml.FrameworkElement> converterLookupRoot;
            private global::LanviTix.WinUI.Presentation.Controls.HighlightedMessage obj5;
            private NotificationPreferencesContent_obj1_BindingsTracking bindingsTracking;
            public bool SetDataRoot(global::System.Object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    dataRoot = global::WinRT.CastExtensions.As<global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent>(newDataRoot);
                    return true;
                }
                return false;
            }
            public void Activated(global::System.Object obj, global::Microsoft.UI.Xaml.WindowActivatedEventArgs data)
            {
                Initialize();
            }
            public void Loading(global::Microsoft.UI.Xaml.FrameworkElement src, object data)
            {
                Initialize();
            }
            /// Provides a FrameworkElement that will be used to resolve converter resource
            public void SetConverterLookupRoot(global::Microsoft.UI.Xaml.FrameworkElement rootElement)
            {
                this.converterLookupRoot = new global::System.WeakReference<global::Microsoft.UI.Xaml.FrameworkElement>(rootElement);
            }
            public global::Microsoft.UI.Xaml.Data.IValueConverter LookupConverter(string key)
            {
                if (this.localResources == null)
                {
                    global::Microsoft.UI.Xaml.FrameworkElement instance;
                    converterLookupRoot.TryGetTarget(out instance);
                    this.localResources =  instance.Resources;
                    this.converterLookupRoot = null;
                }
                return (global::Microsoft.UI.Xaml.Data.IValueConverter)(localResources.ContainsKey(key) ?  localResources[key] :  global::Microsoft.UI.Xaml.Application.Current.Resources[key]);
            }
            private void Update_(global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_(obj);
                if (obj is not null)
                {
                    if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                    {
                        this.Update_ViewModel(obj.ViewModel, phase);
                    }
                    if ((phase & ((1 << 31) | (1 << 0))) != 0)
                    {
                        Update_DndExpander(obj.DndExpander, phase);
                        Update_LighteningProximityToggleSwitch(obj.LighteningProximityToggleSwitch, phase);
                    }
                }
                Update_LanviTix_Languages_Localized_Presentation(global::LanviTix.Languages.Localized.Presentation, phase);
                Update_LanviTix_Languages_Localized_Controls(global::LanviTix.Languages.Localized.Controls, phase);
            }
            private void Update_LanviTix_Languages_Localized_Presentation(global::LanviTix.Languages.Localized.PresentationResources obj, int phase)
            {
                if (obj is not null && (phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    this.Update_LanviTix_Languages_Localized_Presentation_Notificationpreferencespage(obj.Notificationpreferencespage, phase);
                    this.Update_LanviTix_Languages_Localized_Presentation_Alerttitles(obj.Alerttitles, phase);
                    this.Update_LanviTix_Languages_Localized_Presentation_Stringsupport(obj.Stringsupport, phase);
                }
            }
            private void Update_LanviTix_Languages_Localized_Presentation_Notificationpreferencespage(global::LanviTix.Languages.Localized.PresentationResources.NotificationpreferencespageResources obj, int phase)
            {
                if (obj is not null && (phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    Update_LanviTix_Languages_Localized_Presentation_Notificationpreferencespage_NotificationsRequireMessageMessage(obj.NotificationsRequireMessageMessage, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Notificationpreferencespage_TropicalCycloneButtonText(obj.TropicalCycloneButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Notificationpreferencespage_TropicalCycloneStatementButtonText(obj.TropicalCycloneStatementButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Notificationpreferencespage_SevereWeatherWarningButtonText(obj.SevereWeatherWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Notificationpreferencespage_CycloneFormationTextBlockText(obj.CycloneFormationTextBlockText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Notificationpreferencespage_SouthIndianCyclonesButtonText(obj.SouthIndianCyclonesButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Notificationpreferencespage_NorthIndianCyclonesButtonText(obj.NorthIndianCyclonesButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Notificationpreferencespage_SouthPacificCyclonesButtonText(obj.SouthPacificCyclonesButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Notificationpreferencespage_CentralPacificCyclonesTextBlockText(obj.CentralPacificCyclonesTextBlockText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Notificationpreferencespage_EastPacificCycloneTextBlockText(obj.EastPacificCycloneTextBlockText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Notificationpreferencespage_AtlanticCyclonesTextBlockText(obj.AtlanticCyclonesTextBlockText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Notificationpreferencespage_LiveStreamsVideosButtonText(obj.LiveStreamsVideosButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Notificationpreferencespage_SignificantEarthquakesButtonText(obj.SignificantEarthquakesButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Notificationpreferencespage_LightningProximityAlertsButtonText(obj.LightningProximityAlertsButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Notificationpreferencespage_RainAlertsTextBlockText(obj.RainAlertsTextBlockText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Notificationpreferencespage_WebhookDescriptionTextBlockText(obj.WebhookDescriptionTextBlockText, phase);
                }
            }
            private void Update_LanviTix_Languages_Localized_Presentation_Notificationpreferencespage_NotificationsRequireMessageMessage(string obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                   global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_HighlightedMessage_Message(this.obj5, obj, null);
                }
            }
        }
    }
}
