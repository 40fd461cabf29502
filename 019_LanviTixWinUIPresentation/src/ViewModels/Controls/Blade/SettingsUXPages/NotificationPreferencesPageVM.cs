/*
 * Backs the notification preferences settings page by turning stored client settings into bindable
 * values and writing user choices back. The constructor builds a two-way map between localized
 * rain-intensity labels and RainAlertIntensity values, and the picker offers the label side of
 * that map. SelectedRainAlertIntensity reads and writes ClientSettings.SelectedRainAlertIntensity
 * through the same map, so the page only handles labels while the setting stores the enum.
 * UpdateNotificationTags separately pushes the enabled push-alert keys, and WebhookVisibility and
 * GotoNotificationWebhookPage control access to the webhook page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Common.Classes;
using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Common.Settings.MapAndPushAlerts;
using LanviTix.WinUI.Core.Enums;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.Webhook;
using ReactiveUI;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

public partial class NotificationPreferencesPageVM
    : BladePageVM
{
    /// <summary>
    /// Label-to-intensity map in both directions, filled once in the constructor; the property
    /// getter and setter both depend on it.
    /// </summary>
    DoubleDictionary<string, RainAlertIntensity> rainAlertIntensityDoubleDict;

    public NotificationPreferencesPageVM(ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer, IClientSettings clientSettings, IFrameContainer frameContainer, ILanviTixApp lanviTixApp)
        : base(frameContainer)
    {
        Logger = logger;
        StringResourceObtainer = stringResourceObtainer;
        ClientSettings = clientSettings;
        LanviTixApp = lanviTixApp;
        // Each label is looked up in the page's string resources, and the English text is used
        // when the lookup returns null, so every intensity always has a non-null label.
        rainAlertIntensityDoubleDict = new DoubleDictionary<string, RainAlertIntensity>(
        [
            new KeyValuePair<string, RainAlertIntensity>(this.StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(nameof(NotificationPreferencesPage), "RainAlertIntensityNone", "None") ?? "None", RainAlertIntensity.None),
            new KeyValuePair<string, RainAlertIntensity>(this.StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(nameof(NotificationPreferencesPage), "RainAlertIntensityDrizzle", "Drizzle") ?? "Drizzle", RainAlertIntensity.Drizzle),
            new KeyValuePair<string, RainAlertIntensity>(this.StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(nameof(NotificationPreferencesPage), "RainAlertIntensityLight", "Light") ?? "Light", RainAlertIntensity.Light),
            new KeyValuePair<string, RainAlertIntensity>(this.StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(nameof(NotificationPreferencesPage), "RainAlertIntensityModerate", "Moderate") ?? "Moderate", RainAlertIntensity.Moderate),
            new KeyValuePair<string, RainAlertIntensity>(this.StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(nameof(NotificationPreferencesPage), "RainAlertIntensityHeavy", "Heavy") ?? "Heavy", RainAlertIntensity.Heavy)
        ]);

        // Snapshot of the labels taken once, so a language change after construction does not
        // refresh this list.
        RainAlertIntensityElements = rainAlertIntensityDoubleDict.GetListKeys.ToList();
    }
    public ILanviTixLogger Logger { get; }
    public IStringResourceObtainer StringResourceObtainer { get; }

    public SettingsManager SettingsManager
    {
        // Exposes the concrete settings type needed for PushAlerts; it throws InvalidCastException
        // when the injected IClientSettings is any other implementation.
        get => ClientSettings as SettingsManager ?? throw new InvalidCastException();
    }

    public override string Title => this.StringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault(nameof(NotificationPreferencesPage), "NotificationPreferences", "Notification Preferences") ?? "Notification Preferences";

    /// <summary>
    /// Because this is async void, callers cannot await it or see failures, so every exception is
    /// caught and logged here instead of reaching the caller.
    /// </summary>
    public async void UpdateNotificationTags()
    {
        try
        {
            // The cast throws when PushAlerts is not a MapPushAlerts, and the catch below handles
            // that like any other failure.
            await ((MapPushAlerts)SettingsManager.PushAlerts).SetEnabledPhenomKeysAsync();
        }
        catch (Exception ex)
        {
            Logger.Log(ex);
            // Stops in an attached debugger so failures are noticed during development, while
            // release runs only log them.
            if (System.Diagnostics.Debugger.IsAttached) { System.Diagnostics.Debugger.Break(); }
        }
    }
    public List<string> RainAlertIntensityElements { get; }
    public string? SelectedRainAlertIntensity
    {
        get => this.rainAlertIntensityDoubleDict.GetFromDictionary2(ClientSettings.SelectedRainAlertIntensity);
        set
        {
            // A null selection, such as a picker clearing its value, is ignored, so the stored
            // intensity is never reset to an unmapped value.
            if (value == null)
            {
                return;
            }

            // Change events fire only when the label actually differs; for example, when the
            // setting is Moderate and "Moderate" is selected again, nothing is raised or written.
            if (this.rainAlertIntensityDoubleDict.GetFromDictionary2(ClientSettings.SelectedRainAlertIntensity) != value)
            {
                this.RaisePropertyChanging();
                // Converts the chosen label back to its enum value before storing it.
                ClientSettings.SelectedRainAlertIntensity = this.rainAlertIntensityDoubleDict.GetFromDictionary1(value);
                this.RaisePropertyChanged();
            }
            
        }
    }

    [RelayCommand]
    public void GotoNotificationWebhookPage()
    {
        this.FrameContainer.Navigate<WebhookLoadingPage>();
    }

    public Visibility WebhookVisibility
    {
        get
        {
            // The webhook entry is shown only when webhooks are activated and the app
            // configuration is not enterprise; if either condition fails, it is collapsed.
            return ClientSettings.IsWebhooksActivated && !LanviTixApp.AppConfiguration.IsEnterprise
                            ? Visibility.Visible
                            : Visibility.Collapsed;
        }
    }



    public IClientSettings ClientSettings { get; }
    public ILanviTixApp LanviTixApp { get; }
}
