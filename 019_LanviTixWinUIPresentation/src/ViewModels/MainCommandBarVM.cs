/*
 * Drives the main command bar's toggle buttons and its plugin attention flags. Most toggles keep
 * no state of their own: each getter and setter goes to SectionSelection, which holds the one open
 * blade section. When that selection raises Changed, OnSectionChanged raises PropertyChanged for
 * the closed and opened sections' toolbar property names, which it looks up through
 * BladeSectionRegistry, so bound buttons read their state again. The video toggle is stored here,
 * because opening a section unchecks it and checking it closes the section. IsSelectedEvent tells
 * the page whether any toggle is still selected, and AttachPluginSupervisor keeps PluginsWarning
 * and PluginsCaution up to date.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LanviTix.Extensibility.Hosting.Supervision;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Presentation.Classes.Blade;
using LanviTix.WinUI.Presentation.Enums.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LanviTix.WinUI.Presentation.ViewModels;

public class MainCommandBarVM : ReactiveObject, ICommandBarVM
{
    /// <summary>
    /// Read only by RouteCast, to check the enterprise flag of the configuration.
    /// </summary>
    private readonly ILanviTixApp _lanviTixApp;
    private readonly IStringResourceObtainer _stringResourceObtainer;

    /// <summary>
    /// Backing fields for the attention flags; RefreshPluginAttention never sets both of them to
    /// true.
    /// </summary>
    private bool _pluginsCaution;
    private bool _pluginsWarning;
    private bool _isVideoToggleButtonChecked;
    private bool _isLocationSearchSelected;

    /// <summary>
    /// Any null argument throws ArgumentNullException, and each instance gets a new InstanceGuid.
    /// </summary>
    public MainCommandBarVM(ILanviTixApp lanviTixApp, IStringResourceObtainer stringResourceObtainer, BladeSectionSelection sectionSelection)
    {
        InstanceGuid = Guid.NewGuid();
        _lanviTixApp = lanviTixApp ?? throw new ArgumentNullException(nameof(lanviTixApp));
        _stringResourceObtainer = stringResourceObtainer ?? throw new ArgumentNullException(nameof(stringResourceObtainer));
        SectionSelection = sectionSelection ?? throw new ArgumentNullException(nameof(sectionSelection));

        // This subscription is the only path by which the section-backed toggle properties raise
        // change notifications.
        SectionSelection.Changed += OnSectionChanged;
    }

    /// <summary>
    /// Single-selection state machine for the blade sections.
    /// </summary>
    public BladeSectionSelection SectionSelection { get; }

    /// <summary>True when a plugin needs attention at caution level and none at warning level.</summary>
    public bool PluginsCaution
    {
        get => _pluginsCaution;
        // Raises changing and changed only when the value really differs, so setting the same
        // value again is silent.
        private set
        {
            if (_pluginsCaution == value)
                return;

            this.RaisePropertyChanging();
            _pluginsCaution = value;
            this.RaisePropertyChanged();
        }
    }

    /// <summary>
    /// True when at least one plugin's severity is Warning.
    /// </summary>
    public bool PluginsWarning
    {
        get => _pluginsWarning;
        private set
        {
            if (_pluginsWarning == value)
                return;

            this.RaisePropertyChanging();
            _pluginsWarning = value;
            this.RaisePropertyChanged();
        }
    }

    /// <summary>
    /// Subscribes to plugin state changes and keeps <see cref="PluginsCaution"/> /
    /// <see cref="PluginsWarning"/> in sync via the status formatter's severities.
    /// UI mutations are marshalled through the supplied sync when it has a queue.
    /// </summary>
    public void AttachPluginSupervisor(PluginSupervisor supervisor, IWinUISyncProvider sync)
    {
        // Each call adds another handler, so calling this twice for one supervisor refreshes the
        // flags twice per state change.
        supervisor.PluginStateChanged += (_, _) => RefreshPluginAttention(supervisor, sync);
        // Sets the flags at once from the current plugins, instead of waiting for the first state
        // change.
        RefreshPluginAttention(supervisor, sync);
    }

    private void RefreshPluginAttention(PluginSupervisor supervisor, IWinUISyncProvider sync)
    {
        // Copied to a list so that both Contains checks below read the same snapshot of
        // severities.
        var severities = supervisor.Plugins.Select(PluginStatusFormatter.Severity).ToList();
        var warning = severities.Contains(PluginAttentionSeverity.Warning);
        // Warning outranks caution; {Caution, Warning} gives warning true and caution false,
        // {Caution} gives caution only, and an empty list gives both false.
        var caution = !warning && severities.Contains(PluginAttentionSeverity.Caution);

        // Captures the values computed above, so a queued call applies the severities as they were
        // at this refresh.
        void UpdateUI()
        {
            PluginsWarning = warning;
            PluginsCaution = caution;
        }

        // With no sync or no queue, the flags are set on the calling thread.
        var queue = sync?.Queue;
        if (queue != null)
            queue.TryEnqueue(UpdateUI);
        else
            UpdateUI();
    }

    /// <summary>
    /// Stored locally because the video pane is not a blade section.
    /// </summary>
    public bool IsVideoToggleButtonChecked
    {
        get => _isVideoToggleButtonChecked;
        set
        {
            // Stops when the value is unchanged, so repeated sets neither close the selection nor
            // fire the event.
            if (!SetVideoChecked(value))
                return;

            if (value)
            {
                // The video pane sits outside the blade selection, so it is opened manually and
                // still collapses the blade — notify the page that something is selected.
                SectionSelection.Close();
                IsSelectedEvent?.Invoke(this, true);
            }
            else if (!IsAnySelected())
            {
                IsSelectedEvent?.Invoke(this, false);
            }
        }
    }

    /// <summary>
    /// Returns whether the value changed; OnSectionChanged uses it to clear video without the
    /// setter's closing of the selection and event firing.
    /// </summary>
    private bool SetVideoChecked(bool value)
    {
        if (_isVideoToggleButtonChecked == value)
            return false;

        this.RaisePropertyChanging();
        _isVideoToggleButtonChecked = value;
        this.RaisePropertyChanged();
        return true;
    }

    /// <summary>
    /// Section-backed toggle: the change notification comes from OnSectionChanged, not from this
    /// setter.
    /// </summary>
    public bool IsMapTypeToggleButtonChecked
    {
        get => SectionSelection.IsOpen(BladeSectionType.MapType);
        set => SectionSelection.SetOpen(BladeSectionType.MapType, value);
    }

    public bool IsLayerToggleButtonChecked
    {
        get => SectionSelection.IsOpen(BladeSectionType.Layers);
        set => SectionSelection.SetOpen(BladeSectionType.Layers, value);
    }

    public bool IsForecastToggleButtonChecked
    {
        get => SectionSelection.IsOpen(BladeSectionType.Forecast);
        set => SectionSelection.SetOpen(BladeSectionType.Forecast, value);
    }

    public bool IsAppSettingsToggleButtonChecked
    {
        get => SectionSelection.IsOpen(BladeSectionType.Settings);
        set => SectionSelection.SetOpen(BladeSectionType.Settings, value);
    }

    public bool IsEntSettingsToggleButtonChecked
    {
        get => SectionSelection.IsOpen(BladeSectionType.EnterpriseSettings);
        set => SectionSelection.SetOpen(BladeSectionType.EnterpriseSettings, value);
    }

    public bool IsWeatherChatBotToggleButtonChecked
    {
        get => SectionSelection.IsOpen(BladeSectionType.WeatherChatBot);
        set => SectionSelection.SetOpen(BladeSectionType.WeatherChatBot, value);
    }

    public bool IsShareToggleButtonChecked
    {
        get => SectionSelection.IsOpen(BladeSectionType.Share);
        set => SectionSelection.SetOpen(BladeSectionType.Share, value);
    }

    public bool IsUploadToggleButtonChecked
    {
        get => SectionSelection.IsOpen(BladeSectionType.Upload);
        set => SectionSelection.SetOpen(BladeSectionType.Upload, value);
    }

    /// <summary>
    /// Held here, apart from the section selection, and it raises change events on every set.
    /// </summary>
    public bool IsLocationSearchSelected
    {
        get => _isLocationSearchSelected;
        set
        {
            this.RaisePropertyChanging();
            _isLocationSearchSelected = value;
            this.RaisePropertyChanged();
        }
    }

    public bool IsRouteCastToggleButtonChecked
    {
        get => SectionSelection.IsOpen(BladeSectionType.RouteCast);
        set => SectionSelection.SetOpen(BladeSectionType.RouteCast, value);
    }

    public Microsoft.UI.Xaml.Visibility IsShareToggleButtonVisibility =>
        Microsoft.UI.Xaml.Visibility.Collapsed;

    public Microsoft.UI.Xaml.Visibility IsUploadToggleButtonVisibility =>
        Microsoft.UI.Xaml.Visibility.Visible;

    /// <summary>
    /// Set once in the constructor to a new Guid.
    /// </summary>
    public Guid InstanceGuid { get; protected set; }

    public void UncheckToggleGroup() => UncheckToggleGroupExcept(string.Empty);

    /// <summary>
    /// Leaves the video toggle as it is and only closes an open toolbar section.
    /// </summary>
    public void UncheckBladeToggleGroup()
    {
        UncheckToggleGroupExcept(nameof(IsVideoToggleButtonChecked));
    }

    /// <summary>
    /// Clears the toolbar toggle group, skipping the control named <paramref name="propertyName"/>
    /// (which the caller is about to set itself).
    /// </summary>
    public void UncheckToggleGroupExcept(string propertyName)
    {
        // Goes through the public setter, so clearing video here can fire IsSelectedEvent with
        // false.
        if (propertyName != nameof(IsVideoToggleButtonChecked))
            IsVideoToggleButtonChecked = false;

        // When no toolbar property is found, or it is the caller's own, the selection stays open;
        // for example, with Layers open, passing nameof(IsLayerToggleButtonChecked) clears video
        // but keeps Layers.
        var currentButton = BladeSectionRegistry.Find(SectionSelection.SelectedSection)?.ToolbarProperty;
        if (currentButton != null && currentButton != propertyName)
            SectionSelection.Close();
    }

    private void OnSectionChanged(object? sender, BladeSectionChange change)
    {
        // Notifies both the closed and the opened toggle so each one reads IsOpen again; sections
        // without a toolbar property raise nothing.
        var closed = BladeSectionRegistry.Find(change.Closed)?.ToolbarProperty;
        if (closed != null)
            this.RaisePropertyChanged(closed);

        var opened = BladeSectionRegistry.Find(change.Opened)?.ToolbarProperty;
        if (opened != null)
            this.RaisePropertyChanged(opened);

        // Opening a section unchecks video without going through the setter, so the new section is
        // not closed again; when Opened is None the short-circuit leaves video alone.
        var videoClosed = change.Opened != BladeSectionType.None && SetVideoChecked(false);

        // Switching from Layers to Forecast fires true; closing Forecast to None fires false only
        // if video is also unchecked.
        if (BladeSectionRegistry.HasToolbarButton(change.Opened))
            IsSelectedEvent?.Invoke(this, true);
        else if ((BladeSectionRegistry.HasToolbarButton(change.Closed) || videoClosed) && !IsAnySelected())
            IsSelectedEvent?.Invoke(this, false);
    }

    public bool IsAnySelected() => IsVideoToggleButtonChecked
        || BladeSectionRegistry.HasToolbarButton(SectionSelection.SelectedSection);

    public bool IsAnyBladeToggleButtonSelected() => BladeSectionRegistry.HasToolbarButton(SectionSelection.SelectedSection);

    /// <summary>
    /// The argument is true when a toggle became selected and false when the last one was cleared;
    /// true can fire again while one is already selected.
    /// </summary>
    public event EventHandler<bool>? IsSelectedEvent;

    public string RouteCast
    {
        get
        {
            // Read on every get and not notified, so a change to the enterprise flag shows only
            // when the binding reads it again.
            var isEnterprise = _lanviTixApp.AppConfiguration.IsEnterprise;
            return _stringResourceObtainer.GetStringLanguageValueOrDefault("PresetsCommandbar", "RouteCast", isEnterprise ? "Fleet Dispatch" : "RouteCast");
        }
    }
}
