/*
 * Builds in code the alert section of a settings page: a do-not-disturb expander, Mexican alert
 * toggles, and French alert groups, each a summary toggle placed above a panel of its item
 * toggles. Each control is bound one way to a property path under this control's ViewModel, so the
 * view model holds the state and the controls only show it. CreateAlertPreferencesLayout puts the
 * panel together through CreateAlertToggle and CreateAlertGroupToggle, which both build their
 * bindings with ViewModelBinding. Value separately exposes the view model's rain alert intensity
 * and raises change notification for it.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using LanviTix.Languages;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Presentation.Behaviors;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;
using System.ComponentModel;
using System.IO;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using Windows.Foundation;
using Windows.Foundation.Collections;
using System.Text.Json;
using LanviTix.WinUI.Common.Extensions;
using System.Windows.Forms.Design;
using LanviTix.WinUI.Core.Services.Blade;
using LanviTix.WinUI.Common.Services;
using Windows.Services.Maps;
using Acme.Core;
using CommunityToolkit.WinUI.Controls;
using LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages
{
    public sealed partial class NotificationPreferencesContent : UserControl, INotifyPropertyChanged, IBladeContent<NotificationPreferencesPageVM>
    {
        /// <summary>
        /// Gives ViewModel a typed name. Value reads and writes through it, so ViewModel must be
        /// set before Value is used, or a NullReferenceException is thrown.
        /// </summary>
        public NotificationPreferencesPageVM NotificationPreferencesPageVM => ViewModel;

        public int Value
        {
            get
            {
                return NotificationPreferencesPageVM.SelectedRainAlertIntensity;
            }
            set
            {
                // Writing and notifying only on a real change avoids extra PropertyChanged events.
                // For example, if the intensity is 2, setting 2 does nothing, while setting 3
                // stores 3 and raises the event once.
                if (value != NotificationPreferencesPageVM.SelectedRainAlertIntensity)
                {
                    NotificationPreferencesPageVM.SelectedRainAlertIntensity = value;
                    // The event is raised after the write, so a listener that reads Value gets the
                    // new intensity.
                    OnPropertyChanged(nameof(Value));
                }
            }
        }

        /// <summary>
        /// Path strings are relative to ViewModel. For example,
        /// "SettingsManager.PushAlerts.Mex.IsMexRainEnabled" becomes
        /// "ViewModel.SettingsManager.PushAlerts.Mex.IsMexRainEnabled" and is resolved against this
        /// control. Because the paths are plain strings, the compiler does not check them when view
        /// model properties are renamed. OneWay means changes to a control never flow back to the
        /// view model through this binding.
        /// </summary>
        private Binding ViewModelBinding(string path)
        {
            return new Binding
            {
                Source = this,
                Path = new PropertyPath("ViewModel." + path),
                Mode = BindingMode.OneWay,
            };
        }

        /// <summary>
        /// Used for single alerts, and also as the base step for group toggles, where only the IsOn
        /// path differs.
        /// </summary>
        private LanviTixToggleButton CreateAlertToggle(string text, string isOnPath)
        {
            var toggle = new LanviTixToggleButton { Text = text };
            toggle.SetBinding(LanviTixToggleButton.IsOnProperty, ViewModelBinding(isOnPath));
            return toggle;
        }

        /// <summary>
        /// A group toggle is on when its group reports AreAnyEnabled. Its middle text comes from
        /// the group's SelectionText, so one path prefix drives both bindings.
        /// </summary>
        private LanviTixToggleButton CreateAlertGroupToggle(string text, string groupPath)
        {
            var toggle = CreateAlertToggle(text, groupPath + ".AreAnyEnabled");
            toggle.SetBinding(LanviTixToggleButton.MiddleTextProperty, ViewModelBinding(groupPath + ".SelectionText"));
            return toggle;
        }

        private StackPanel CreateAlertPreferencesLayout()
        {
            // Directional focus going left, right or up from the expander moves to DndExpander.
            // Down is left at its default.
            var dndSettingsExpander = new SettingsExpander
            {
                Header = Localized.Presentation.Alerttitles.SpecifyYourSettingsExpanderHeader,
                Description = Localized.Presentation.Alerttitles.SpecifyYourSettingsExpanderDescription,
                XYFocusLeft = DndExpander,
                XYFocusRight = DndExpander,
                XYFocusUp = DndExpander,
            };
            // The expander opens and closes as the do-not-disturb flag changes in the view model.
            // Expanding it by hand does not change that flag, because the binding is one way.
            dndSettingsExpander.SetBinding(SettingsExpander.IsExpandedProperty, ViewModelBinding("SettingsManager.PushAlerts.Dnd.IsDndEnabled"));

            var newText = new TextBlock { Text = Localized.Presentation.Alerttitles.NewTextBlockText };

            var mexHeader = new TextBlock { Text = Localized.Presentation.Alerttitles.MexweatheralertsHeaderTextText };
            var mexTropicalCyclone = CreateAlertToggle(Localized.Presentation.Notificationpreferencespage.TropicalCycloneButtonText, "SettingsManager.PushAlerts.Mex.IsMexTropicalCycloneEnabled");
            var mexRain = CreateAlertToggle(Localized.Presentation.Alerttitles.RainButtonText, "SettingsManager.PushAlerts.Mex.IsMexRainEnabled");
            var mexColdFront = CreateAlertToggle(Localized.Presentation.Alerttitles.ColdFrontButtonText, "SettingsManager.PushAlerts.Mex.IsMexColdFrontEnabled");

            var frHeader = new TextBlock { Text = Localized.Presentation.Alerttitles.FrenchWeatherAlerts };

            // Each French group is a group toggle followed by a panel of that group's items. The
            // item paths extend the same group path that the group toggle summarises.
            var frSpecial = CreateAlertGroupToggle(Localized.Presentation.Alerttitles.SpecialButtonText, "SettingsManager.PushAlerts.Fr.Special");
            var frSpecialItems = new StackPanel();
            frSpecialItems.Children.Add(CreateAlertToggle(Localized.Presentation.Alerttitles.HighTemperatureText, "SettingsManager.PushAlerts.Fr.Special.IsFrHighTemperatureEnabled"));
            frSpecialItems.Children.Add(CreateAlertToggle(Localized.Presentation.Alerttitles.ForestFireText, "SettingsManager.PushAlerts.Fr.Special.IsFrForestFireEnabled"));
            frSpecialItems.Children.Add(CreateAlertToggle(Localized.Presentation.Alerttitles.FogText, "SettingsManager.PushAlerts.Fr.Special.IsFrFogEnabled"));
            frSpecialItems.Children.Add(CreateAlertToggle(Localized.Presentation.Alerttitles.DroughtText, "SettingsManager.PushAlerts.Fr.Special.IsFrDroughtEnabled"));
            frSpecialItems.Children.Add(CreateAlertToggle(Localized.Presentation.Alerttitles.RainText, "SettingsManager.PushAlerts.Fr.Special.IsFrRainEnabled"));
            frSpecialItems.Children.Add(CreateAlertToggle(Localized.Presentation.Alerttitles.AvalanchesText, "SettingsManager.PushAlerts.Fr.Special.IsFrAvalanchesEnabled"));

            var frFloodCoastalMarine = CreateAlertGroupToggle(Localized.Presentation.Alerttitles.FloodCoastMarineText, "SettingsManager.PushAlerts.Fr.FloodCoastalMarine");
            var frFloodCoastalMarineItems = new StackPanel();
            frFloodCoastalMarineItems.Children.Add(CreateAlertToggle(Localized.Presentation.Alerttitles.RainFloodText, "SettingsManager.PushAlerts.Fr.FloodCoastalMarine.IsFrRainFloodEnabled"));
            frFloodCoastalMarineItems.Children.Add(CreateAlertToggle(Localized.Presentation.Alerttitles.MarineHazardText, "SettingsManager.PushAlerts.Fr.FloodCoastalMarine.IsFrMarineHazardEnabled"));
            frFloodCoastalMarineItems.Children.Add(CreateAlertToggle(Localized.Presentation.Alerttitles.CoastalEventText, "SettingsManager.PushAlerts.Fr.FloodCoastalMarine.IsFrCoastalEventEnabled"));
            frFloodCoastalMarineItems.Children.Add(CreateAlertToggle(Localized.Presentation.Alerttitles.FloodingText, "SettingsManager.PushAlerts.Fr.FloodCoastalMarine.IsFrFloodingEnabled"));

            // Only IsOn is bound here, to the winter group's AreAnyEnabled. No text is set on this
            // toggle.
            var frWinterSnowFreeze = new LanviTixToggleButton();
            frWinterSnowFreeze.SetBinding(LanviTixToggleButton.IsOnProperty, ViewModelBinding("SettingsManager.PushAlerts.Fr.WinterSnowFreeze.AreAnyEnabled"));

            // Children are stacked top to bottom in the order they are added, so each group toggle
            // sits directly above its items panel. Reordering these calls changes the on-screen
            // order.
            var layout = new StackPanel();
            layout.Children.Add(dndSettingsExpander);
            layout.Children.Add(newText);
            layout.Children.Add(mexHeader);
            layout.Children.Add(mexTropicalCyclone);
            layout.Children.Add(mexRain);
            layout.Children.Add(mexColdFront);
            layout.Children.Add(frHeader);
            layout.Children.Add(frSpecial);
            layout.Children.Add(frSpecialItems);
            layout.Children.Add(frFloodCoastalMarine);
            layout.Children.Add(frFloodCoastalMarineItems);
            layout.Children.Add(frWinterSnowFreeze);
            return layout;
        }
    }
}
