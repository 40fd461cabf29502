/*
 * Builds the notification preferences settings panel in code and sets it as the control's content
 * from the constructor. CreateAlertSettingsPanel stacks a quiet-hours expander, per-region cyclone
 * toggles, avalanche and hail level groups, hotspot toggles, a rain intensity combo box and a
 * webhook section. Every value-bearing control gets its state through ViewModelBinding, so the UI
 * reads and writes the view model assigned by the host instead of holding copies. The helper
 * methods pair one new control with one binding, and LookupConverter finds a converter by key in
 * local or application resources.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using LanviTix.WinUI.Core.Helpers;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Windows.Foundation;
using Windows.Graphics;
using Localized = LanviTix.Languages.Localized;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;

[WinRT.GeneratedBindableCustomProperty]
public sealed partial class NotificationPreferencesContent : UserControl, INotifyPropertyChanged, IBladeContent<NotificationPreferencesPageVM>
{
    /// <summary>
    /// Both prefixes end with a dot so a property name can be appended directly; with the
    /// "ViewModel." prefix added later, "IsDndEnabled" becomes
    /// "ViewModel.SettingsManager.PushAlerts.Dnd.IsDndEnabled".
    /// </summary>
    private const string NotificationAlertsPath = "SettingsManager.PushAlerts.NotificationAlerts.";
    private const string DndPath = "SettingsManager.PushAlerts.Dnd.";

    /// <summary>
    /// Kept as a field because the rain combo box names it as its XYFocusDown target, so it must be
    /// assigned before that combo box is created.
    /// </summary>
    private LanviTixToggleButton LighteningProximityToggleSwitch;
    private Expander dndExpander;

    /// <summary>
    /// The labels are read once while the panel is built and assigned as plain Text, not bound, so
    /// they hold whatever the localized resources return at construction.
    /// </summary>
    private static Localized.PresentationResources.AlerttitlesResources Alerttitles => Localized.Presentation.Alerttitles;
    private static Localized.PresentationResources.NotificationpreferencespageResources Notificationpreferencespage => Localized.Presentation.Notificationpreferencespage;

    public NotificationPreferencesContent()
    {
        // The panel is built before any view model exists, so its bindings have nothing to read
        // until the host assigns ViewModel and PropertyChanged makes them re-evaluate.
        Content = CreateAlertSettingsPanel();
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Set by the hosting page. Every binding here is rooted at this control with a "ViewModel."
    /// path, so replacing it raises PropertyChanged and the bindings follow the new instance.
    /// </summary>
    public NotificationPreferencesPageVM ViewModel
    {
        get;
        set
        {
            // Assigning the same instance again returns early, so no PropertyChanged is raised and
            // the bindings are not re-evaluated needlessly.
            if (ReferenceEquals(field, value)) return;
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ViewModel)));
        }
    }

    private StackPanel CreateAlertSettingsPanel()
    {
        var panel = new StackPanel();

        // Quiet hours
        dndExpander = new Expander();
        // Expanding or collapsing the section writes IsDndEnabled back, so the expander doubles as
        // the quiet-hours on/off switch.
        dndExpander.SetBinding(Expander.IsExpandedProperty, ViewModelBinding(DndPath + "IsDndEnabled", BindingMode.TwoWay));
        var dndPanel = new StackPanel();
        dndPanel.Children.Add(new TextBlock { Text = Alerttitles.NotificationsWillAlwaysTextBlockText });
        dndPanel.Children.Add(new TextBlock { Text = Alerttitles.StartTextBlockText });
        var dndStartPicker = new TimePicker();
        dndStartPicker.SetBinding(TimePicker.TimeProperty, ViewModelBinding(DndPath + "DndStart", BindingMode.TwoWay));
        dndPanel.Children.Add(dndStartPicker);
        dndPanel.Children.Add(new TextBlock { Text = Alerttitles.EndTextBlockText });
        var dndEndPicker = new TimePicker();
        dndEndPicker.SetBinding(TimePicker.TimeProperty, ViewModelBinding(DndPath + "DndEnd", BindingMode.TwoWay));
        dndPanel.Children.Add(dndEndPicker);
        dndExpander.Content = dndPanel;
        panel.Children.Add(dndExpander);

        // Tropical cyclone formation
        panel.Children.Add(CreateAlertToggle(NotificationAlertsPath + "IsIndianSouthCycloneFormationEnabled", Notificationpreferencespage.SouthIndianCyclonesButtonText));
        panel.Children.Add(CreateAlertToggle(NotificationAlertsPath + "IsIndianNorthCycloneFormationEnabled", Notificationpreferencespage.NorthIndianCyclonesButtonText));
        panel.Children.Add(CreateAlertToggle(NotificationAlertsPath + "IsPacificSouthCycloneFormationEnabled", Notificationpreferencespage.SouthPacificCyclonesButtonText));
        panel.Children.Add(CreateAlertToggle(NotificationAlertsPath + "IsPacificNorthWestCycloneFormationEnabled", Alerttitles.NorthWestPacificCyclonesButtonText));
        panel.Children.Add(CreateAlertToggle(NotificationAlertsPath + "IsPacificCentralCycloneFormationEnabled", Notificationpreferencespage.CentralPacificCyclonesTextBlockText));
        panel.Children.Add(CreateAlertToggle(NotificationAlertsPath + "IsPacificEastCycloneFormationEnabled", Notificationpreferencespage.EastPacificCycloneTextBlockText));
        panel.Children.Add(CreateAlertToggle(NotificationAlertsPath + "IsAtlanticCycloneFormationEnabled", Notificationpreferencespage.AtlanticCyclonesTextBlockText));

        // Created directly rather than through CreateAlertToggle, so this toggle gets its IsOn
        // binding but no Text label.
        var webVideoToggle = new LanviTixToggleButton();
        webVideoToggle.SetBinding(LanviTixToggleButton.IsOnProperty, ViewModelBinding(NotificationAlertsPath + "IsWebVideoAlertEnabled", BindingMode.TwoWay));
        panel.Children.Add(webVideoToggle);

        // Avalanche danger
        var avalancheToggle = CreateAlertToggle(NotificationAlertsPath + "IsAvalancheDangerEnabled", Alerttitles.AvalancheButtonText);
        // MiddleText is OneWay, showing the view model's current level label beside the toggle.
        avalancheToggle.SetBinding(LanviTixToggleButton.MiddleTextProperty, ViewModelBinding(NotificationAlertsPath + "AvalancheLevelLabel"));
        panel.Children.Add(avalancheToggle);
        var avalancheLevels = new RadioButtons();
        // The level group is enabled from the same flag the toggle writes, so levels can be picked
        // only while avalanche alerts are on; each button's IsChecked is TwoWay to its own flag,
        // IsAvalanche1Enabled through IsAvalanche5Enabled.
        avalancheLevels.SetBinding(Control.IsEnabledProperty, ViewModelBinding(NotificationAlertsPath + "IsAvalancheDangerEnabled"));
        avalancheLevels.Items.Add(CreateLevelRadioButton(Alerttitles.LowRadioButtonContent, NotificationAlertsPath + "IsAvalanche1Enabled"));
        avalancheLevels.Items.Add(CreateLevelRadioButton(Alerttitles.ModerateRadioButtonContent, NotificationAlertsPath + "IsAvalanche2Enabled"));
        avalancheLevels.Items.Add(CreateLevelRadioButton(Alerttitles.ConsiderableRadioButtonContent, NotificationAlertsPath + "IsAvalanche3Enabled"));
        avalancheLevels.Items.Add(CreateLevelRadioButton(Alerttitles.HighRadioButtonContent, NotificationAlertsPath + "IsAvalanche4Enabled"));
        avalancheLevels.Items.Add(CreateLevelRadioButton(Alerttitles.ExtremeRadioButtonContent, NotificationAlertsPath + "IsAvalanche5Enabled"));
        panel.Children.Add(avalancheLevels);

        panel.Children.Add(CreateAlertToggle(NotificationAlertsPath + "IsVideoAlertEnabled", Notificationpreferencespage.LiveStreamsVideosButtonText));

        // Hotspots
        var hotspotsToggle = CreateAlertToggle(NotificationAlertsPath + "HotSpots.AreAnyEnabled", null);
        hotspotsToggle.SetBinding(LanviTixToggleButton.MiddleTextProperty, ViewModelBinding(NotificationAlertsPath + "HotSpots.SelectionText"));
        panel.Children.Add(hotspotsToggle);
        // The hotspot levels are added from 5 down to 3, matching the High, Medium, first-level
        // label order.
        panel.Children.Add(CreateAlertToggle(NotificationAlertsPath + "HotSpots.IsHotspots5Enabled", Alerttitles.HighToggleText));
        panel.Children.Add(CreateAlertToggle(NotificationAlertsPath + "HotSpots.IsHotspots4Enabled", Alerttitles.MediumToggleText));
        panel.Children.Add(CreateAlertToggle(NotificationAlertsPath + "HotSpots.IsHotspots3Enabled", Alerttitles.Hs1stToggleText));

        panel.Children.Add(CreateAlertToggle(NotificationAlertsPath + "IsEarthquakeAlertEnabled", Notificationpreferencespage.SignificantEarthquakesButtonText));

        LighteningProximityToggleSwitch = CreateAlertToggle(NotificationAlertsPath + "IsLightningProximityAlertEnabled", Notificationpreferencespage.LightningProximityAlertsButtonText);
        panel.Children.Add(LighteningProximityToggleSwitch);

        // Rain
        panel.Children.Add(new TextBlock { Text = Notificationpreferencespage.RainAlertsTextBlockText });
        // Pressing down in directional navigation moves focus from the combo box to the lightning
        // toggle, even though that toggle sits above it in the panel.
        var rainIntensityComboBox = new ComboBox { XYFocusDown = LighteningProximityToggleSwitch };
        // These paths have no section prefix, so they resolve on the view model itself rather than
        // under SettingsManager.
        rainIntensityComboBox.SetBinding(ItemsControl.ItemsSourceProperty, ViewModelBinding("RainAlertIntensityElements"));
        rainIntensityComboBox.SetBinding(Selector.SelectedItemProperty, ViewModelBinding("SelectedRainAlertIntensity", BindingMode.TwoWay));
        panel.Children.Add(rainIntensityComboBox);

        // Hail
        var hailPanel = new StackPanel();
        // Built by hand instead of with ViewModelBinding because it needs a converter; the effect
        // of the "false" parameter is decided by the converter found under that key.
        hailPanel.SetBinding(UIElement.VisibilityProperty, new Binding
        {
            Source = this,
            Path = new PropertyPath("ViewModel.ClientSettings.IsHailFeatureActivated"),
            Mode = BindingMode.OneWay,
            Converter = LookupConverter("BoolToVisibilityConverter"),
            ConverterParameter = "false"
        });
        // Same pattern as the avalanche section: a TwoWay on/off toggle, a OneWay label, and a
        // level group enabled by that flag.
        var hailToggle = CreateAlertToggle(NotificationAlertsPath + "IsHailAlertsEnabled", Alerttitles.HailAlertsButtonText);
        hailToggle.SetBinding(LanviTixToggleButton.MiddleTextProperty, ViewModelBinding(NotificationAlertsPath + "HailThresholdLabel"));
        hailPanel.Children.Add(hailToggle);
        var hailLevels = new RadioButtons();
        hailLevels.SetBinding(Control.IsEnabledProperty, ViewModelBinding(NotificationAlertsPath + "IsHailAlertsEnabled"));
        hailLevels.Items.Add(CreateLevelRadioButton(Alerttitles.NormalRadioButtonContent, NotificationAlertsPath + "IsHailNormalSelected"));
        hailLevels.Items.Add(CreateLevelRadioButton(Alerttitles.SevereRadioButtonContent, NotificationAlertsPath + "IsHailSevereSelected"));
        hailPanel.Children.Add(hailLevels);
        panel.Children.Add(hailPanel);

        // Webhooks
        var webhookPanel = new StackPanel();
        // No converter is used here, so the view model's WebhookVisibility value is applied to
        // Visibility as it is.
        webhookPanel.SetBinding(UIElement.VisibilityProperty, ViewModelBinding("WebhookVisibility"));
        var webhookToggle = new ConfigToggleButton();
        // The toggle carries no IsOn binding; only its ConfigCommand is taken from the view model.
        webhookToggle.SetBinding(ConfigToggleButton.ConfigCommandProperty, ViewModelBinding("GotoNotificationWebhookPageCommand"));
        webhookPanel.Children.Add(webhookToggle);
        webhookPanel.Children.Add(new TextBlock { Text = Notificationpreferencespage.WebhookDescriptionTextBlockText });
        panel.Children.Add(webhookPanel);

        return panel;
    }

    /// <summary>
    /// Creates a labelled toggle whose on state follows the given view-model path, using
    /// TwoWay mode.
    /// </summary>
    private LanviTixToggleButton CreateAlertToggle(string isOnPath, string text)
    {
        // Text is a one-time assignment; only the on state is bound.
        var toggle = new LanviTixToggleButton { Text = text };
        toggle.SetBinding(LanviTixToggleButton.IsOnProperty, ViewModelBinding(isOnPath, BindingMode.TwoWay));
        return toggle;
    }

    private RadioButton CreateLevelRadioButton(string content, string isCheckedPath)
    {
        // Each button writes its own boolean through its TwoWay IsChecked binding; how the flags
        // in one group relate is left to the view model.
        var radioButton = new RadioButton { Content = content };
        radioButton.SetBinding(ToggleButton.IsCheckedProperty, ViewModelBinding(isCheckedPath, BindingMode.TwoWay));
        return radioButton;
    }

    /// <summary>
    /// Every binding uses this control as its source with a "ViewModel." prefix, so the ViewModel
    /// property must raise PropertyChanged when it is replaced, or all bindings keep the old
    /// instance. Mode defaults to OneWay; editable inputs pass TwoWay.
    /// </summary>
    private Binding ViewModelBinding(string path, BindingMode mode = BindingMode.OneWay)
    {
        // Using this control as Source, instead of relying on DataContext, ties every binding to
        // the ViewModel property and its change notification.
        return new Binding
        {
            Source = this,
            Path = new PropertyPath("ViewModel." + path),
            Mode = mode
        };
    }

    private IValueConverter LookupConverter(string key)
    {
        // The control's own Resources are checked first, then the application's. Nothing in this
        // control adds to its own Resources before the panel is built, so the lookup for
        // BoolToVisibilityConverter falls through to the application dictionary; the cast throws
        // if the entry found is not an IValueConverter.
        return (IValueConverter)(Resources.TryGetValue(key, out object converter) ? converter : Application.Current.Resources[key]);
    }
}
