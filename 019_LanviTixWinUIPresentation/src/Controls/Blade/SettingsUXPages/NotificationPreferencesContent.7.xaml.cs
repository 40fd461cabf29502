/*
 * Builds, in code, a vertical stack of toggle buttons for notification and weather-alert
 * preferences, each bound one-way to a settings property reached by a path string from this
 * control. CreateNotificationAlertToggles fixes the layout: four notification toggles, a heading,
 * a group toggle for the Special group followed by its member toggles, then a group toggle for
 * Marine. CreateAlertToggle and CreateAlertGroupToggle each produce one button, and both get their
 * bindings from CreateOneWayBinding, whose source is the control itself. Because every binding is
 * one-way, flipping a toggle does not write back through these bindings.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LanviTix.WinUI.Common.Settings.MapAndPushAlerts;
using LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Core.Interfaces.Managers;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.PreferencesOptions;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;
using System.ComponentModel;
using System.Text.Json;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Microsoft.UI.Xaml.Data;
using LanviTix.WinUI.Services.Generic.DataSources.Alerts;
using LanviTix.Languages;
using System.Numerics;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Navigation;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages
{
    public sealed partial class NotificationPreferencesContent : UserControl, IBladeContent<NotificationPreferencesPageVM>, INotifyPropertyChanged
    {
        /// <summary>
        /// Both prefixes end with a dot so a property name can be appended directly. They resolve
        /// from this control's ViewModel property, so renaming any member along the chain makes the
        /// binding fail at runtime instead of at compile time.
        /// </summary>
        private const string NotificationAlertsPath = "ViewModel.SettingsManager.PushAlerts.NotificationAlerts.";
        private const string NwsAlertsPath = "ViewModel.SettingsManager.PushAlerts.Nws.";

        private StackPanel CreateNotificationAlertToggles()
        {
            var panel = new StackPanel();

            // Add order is display order; each toggle lands below the previous one in the stack.
            panel.Children.Add(CreateAlertToggle(NotificationAlertsPath + "IsSnowAlertsEnabled",
                Localized.Presentation.Alerttitles.SnowfallButtonText));
            // Stringsupport is read with a null-conditional operator, so this label and the next
            // may arrive as null, unlike the Alerttitles labels.
            panel.Children.Add(CreateAlertToggle(NotificationAlertsPath + "IsMeteorologyNoteAlertEnabled",
                Localized.Presentation.Stringsupport?.NotificationsMeteorologyNotesToggleText));
            panel.Children.Add(CreateAlertToggle(NotificationAlertsPath + "IsMesoscaleDiscussionAlertEnabled",
                Localized.Presentation.Stringsupport?.MrNotifSettingMesoscaleDiscussion));
            panel.Children.Add(CreateAlertToggle(NotificationAlertsPath + "IsSpcAlertEnabled",
                Localized.Presentation.Alerttitles.ThunderstormsButtonText));

            // Plain heading with no binding; it separates the notification toggles above from the
            // group toggles and member toggles below.
            panel.Children.Add(new TextBlock { Text = Localized.Presentation.Alerttitles.NwsWeatherAlertsTextBlockText });

            // The member prefix keeps a trailing dot, but the group toggle on the next line takes
            // the path without it, because CreateAlertGroupToggle appends ".AreAnyEnabled" itself,
            // giving "ViewModel.SettingsManager.PushAlerts.Nws.Special.AreAnyEnabled".
            const string specialPath = NwsAlertsPath + "Special.";
            panel.Children.Add(CreateAlertGroupToggle(NwsAlertsPath + "Special"));
            panel.Children.Add(CreateAlertToggle(specialPath + "IsVolcanoWarningEnabled",
                Localized.Presentation.Alerttitles.VolcanoWarningButtonText));
            panel.Children.Add(CreateAlertToggle(specialPath + "IsFireWarningEnabled",
                Localized.Presentation.Alerttitles.FireWarningButtonText));
            panel.Children.Add(CreateAlertToggle(specialPath + "IsEvacuationImmediateEnabled",
                Localized.Presentation.Alerttitles.EvacuationImmediateButtonText));
            panel.Children.Add(CreateAlertToggle(specialPath + "IsEarthquakeWarningEnabled",
                Localized.Presentation.Alerttitles.EarthquakeWarningButtonText));
            panel.Children.Add(CreateAlertToggle(specialPath + "IsWindAdvisoryEnabled",
                Localized.Presentation.Alerttitles.WindAdvisoryButtonText));
            panel.Children.Add(CreateAlertToggle(specialPath + "IsSpecialWeatherAdvisoryEnabled",
                Localized.Presentation.Alerttitles.SpecialWeatherAdvisoryButtonText));
            panel.Children.Add(CreateAlertToggle(specialPath + "IsFireWeatherWatchEnabled",
                Localized.Presentation.Alerttitles.FireWeatherWatchButtonText));
            panel.Children.Add(CreateAlertToggle(specialPath + "IsRedFlagWarningEnabled",
                Localized.Presentation.Alerttitles.RedFlagWarningButtonText));
            panel.Children.Add(CreateAlertToggle(specialPath + "IsHighWindWatchEnabled",
                Localized.Presentation.Alerttitles.HighWindWatchButtonText));
            panel.Children.Add(CreateAlertToggle(specialPath + "IsHighWindWarningEnabled",
                Localized.Presentation.Alerttitles.HighWindWarningButtonText));
            panel.Children.Add(CreateAlertToggle(specialPath + "IsHeatAdvisoryEnabled",
                Localized.Presentation.Alerttitles.HeatAdvisoryButtonText));
            panel.Children.Add(CreateAlertToggle(specialPath + "IsExtremeHeatWatchEnabled",
                Localized.Presentation.Alerttitles.ExtremeHeatWatchButtonText));
            // CreateAlertToggle assigns Text only when it is non-null; passing null would keep the
            // toggle's default Text.
            panel.Children.Add(CreateAlertToggle(specialPath + "IsExtremeHeatWarningEnabled",
                Localized.Presentation.Alerttitles.ExtremeHeatWarningButtonText));
            panel.Children.Add(CreateAlertToggle(specialPath + "IsFreezingFogAdvisoryEnabled",
                Localized.Presentation.Alerttitles.FreezingFogAdvisoryButtonText));
            panel.Children.Add(CreateAlertToggle(specialPath + "IsDenseFogAdvisoryEnabled",
                Localized.Presentation.Alerttitles.DenseFogAdvisoryButtonText));

            // Marine gets only its group toggle here; no member toggles for it are added to this
            // panel.
            panel.Children.Add(CreateAlertGroupToggle(NwsAlertsPath + "Marine"));

            return panel;
        }

        /// <summary>
        /// isOnPath must be a complete path from this control, such as a prefix plus a property
        /// name; text may be null.
        /// </summary>
        private LanviTixToggleButton CreateAlertToggle(string isOnPath, string text)
        {
            var toggle = new LanviTixToggleButton();
            // Only IsOn is bound, so the label is fixed when the button is created and does not
            // follow later changes to the localized string.
            toggle.SetBinding(LanviTixToggleButton.IsOnProperty, CreateOneWayBinding(isOnPath));
            if (text != null)
            {
                toggle.Text = text;
            }
            return toggle;
        }

        /// <summary>
        /// groupPath must have no trailing dot, or the appended suffixes would produce an empty
        /// segment and the binding would fail.
        /// </summary>
        private LanviTixToggleButton CreateAlertGroupToggle(string groupPath)
        {
            var toggle = new LanviTixToggleButton();
            // The group button shows on when the group reports any member enabled, and shows the
            // group's SelectionText as middle text; it receives no Text label.
            toggle.SetBinding(LanviTixToggleButton.IsOnProperty, CreateOneWayBinding(groupPath + ".AreAnyEnabled"));
            toggle.SetBinding(LanviTixToggleButton.MiddleTextProperty, CreateOneWayBinding(groupPath + ".SelectionText"));
            return toggle;
        }

        /// <summary>
        /// Using this control as Source, not the DataContext, is why every path starts with
        /// ViewModel. Updates reach the toggle only if the objects along the path raise change
        /// notifications.
        /// </summary>
        private Binding CreateOneWayBinding(string path)
        {
            return new Binding
            {
                Source = this,
                Path = new PropertyPath(path),
                Mode = BindingMode.OneWay
            };
        }
    }
}
