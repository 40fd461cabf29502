/*
 * Lists the installed plug-ins as rows and offers switches and navigation for the enterprise
 * settings. Plug-ins are loaded only when the injected supervisor is the concrete
 * PluginSupervisor. On activation every known plug-in goes through UpsertRow, and the page
 * subscribes to state changes until the activation disposables are disposed. Each state event is
 * queued onto the UI dispatcher and merged through the same UpsertRow, so a row is updated in
 * place or inserted in name order. The visibility properties depend on that supervisor type and on
 * the row count, and both switches read and write ClientSettings directly.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using LanviTix.Core.Interfaces.Services;
using LanviTix.Extensibility.Hosting.Supervision;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;
using ReactiveUI;
using System.Collections.ObjectModel;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

/// <summary>
/// First page of the enterprise settings section: one row per installed plug-in (status, on/off,
/// detail), the way to the plug-in manager, and the crosswind and day/night switches with their pages.
/// </summary>
public partial class EnterpriseSettingsDefaultPageVM : BladePageVM
{
    private readonly IPluginSupervisor _pluginSupervisor;

    public ILanviTixLogger Logger { get; }
    public IWinUISyncProvider WinUISyncProvider { get; }
    public IClientSettings ClientSettings { get; }

    public ObservableCollection<PluginRowVM> PluginRows { get; } = new();

    public EnterpriseSettingsDefaultPageVM(ILanviTixLogger logger, IFrameContainer frameContainer, IWinUISyncProvider winUISyncProvider,
        IPluginSupervisor pluginSupervisor, IClientSettings clientSettings) : base(frameContainer)
    {
        Logger = logger;
        WinUISyncProvider = winUISyncProvider;
        _pluginSupervisor = pluginSupervisor;
        ClientSettings = clientSettings;
        // EmptyStateVisibility depends on PluginRows.Count, so every insert or removal raises it
        // again; without this the empty-state text would not change when rows arrive.
        PluginRows.CollectionChanged += (_, _) => this.RaisePropertyChanged(nameof(EmptyStateVisibility));
    }

    public override string Title => "Enterprise Settings";

    public override void HandleActivation(CompositeDisposable disposables)
    {
        base.HandleActivation(disposables);
        // Only the concrete supervisor lists plug-ins and reports their state.
        if (_pluginSupervisor is PluginSupervisor supervisor)
        {
            foreach (PluginRuntimeInfo info in supervisor.AllPlugins)
            {
                UpsertRow(supervisor, info);
            }

            supervisor.PluginStateChanged += OnPluginStateChanged;
            // The subscription keeps a reference to this page, so it is removed with the
            // activation disposables. Rows are not cleared on a later activation; UpsertRow
            // updates existing rows instead of adding duplicates.
            Disposable.Create(() => supervisor.PluginStateChanged -= OnPluginStateChanged).DisposeWith(disposables);
        }

        // The settings may have changed while the page was away, so the toggles are told to
        // re-read them.
        this.RaisePropertyChanged(nameof(CrosswindOn));
        this.RaisePropertyChanged(nameof(DayNightOn));
    }

    private bool IntegrationsAvailable => _pluginSupervisor is PluginSupervisor;

    public Visibility IntegrationsUnavailableVisibility => IntegrationsAvailable ? Visibility.Collapsed : Visibility.Visible;
    public string IntegrationsUnavailableText => IntegrationsAvailable ? string.Empty : "Plug-in hosting is not available in this edition.";
    /// <summary>
    /// Shown only when hosting is available and there are zero rows; without hosting, the
    /// unavailable text shows instead.
    /// </summary>
    public Visibility EmptyStateVisibility => IntegrationsAvailable && PluginRows.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
    public Visibility ManagePluginsVisibility => IntegrationsAvailable ? Visibility.Visible : Visibility.Collapsed;

    private void UpsertRow(PluginSupervisor supervisor, PluginRuntimeInfo info)
    {
        // An ordinal ID match means the plug-in already has a row, which is refreshed rather than
        // added again.
        PluginRowVM? existing = PluginRows.FirstOrDefault(r => string.Equals(r.PluginId, info.PluginId, StringComparison.Ordinal));
        if (existing is not null)
        {
            existing.Update(info);
            return;
        }

        // Kept in display-name order, as the plug-in manager does.
        int index = 0;
        // The scan stops at the first row whose name is not smaller, ignoring case. For rows
        // "Alpha" and "Gamma" and a new "beta", "Alpha" is smaller and "Gamma" is not, so the new
        // row goes in at index 1. An equal name goes before the existing row.
        while (index < PluginRows.Count && string.Compare(PluginRows[index].DisplayName, info.DisplayName, StringComparison.OrdinalIgnoreCase) < 0)
        {
            index++;
        }

        // Each row gets a callback that opens PluginDetailPage with the plug-in's ID.
        PluginRows.Insert(index, new PluginRowVM(info, supervisor, Logger, pluginId => FrameContainer.Navigate<PluginDetailPage>(pluginId)));
    }

    private void OnPluginStateChanged(object? sender, PluginRuntimeInfo info)
    {
        // The state event can fire off the UI thread; the rows are bound to the view.
        WinUISyncProvider.Queue.TryEnqueue(DispatcherQueuePriority.Normal, () =>
        {
            // The type test runs again inside the queued callback because UpsertRow needs the
            // concrete supervisor.
            if (_pluginSupervisor is PluginSupervisor supervisor)
            {
                UpsertRow(supervisor, info);
            }
        });
    }

    public bool CrosswindOn
    {
        get => ClientSettings.ExternalLocationCrosswindEnabled;
        // An unchanged value returns before writing or raising, so a binding echoing the same
        // value does nothing.
        set { if (value == ClientSettings.ExternalLocationCrosswindEnabled) return; ClientSettings.ExternalLocationCrosswindEnabled = value; this.RaisePropertyChanged(); }
    }

    public bool DayNightOn
    {
        get => ClientSettings.DayNightDisplayEnabled;
        set { if (value == ClientSettings.DayNightDisplayEnabled) return; ClientSettings.DayNightDisplayEnabled = value; this.RaisePropertyChanged(); }
    }

    [RelayCommand]
    public void GotoPluginManagerPage() => FrameContainer.Navigate<PluginManagerPage>();

    [RelayCommand]
    public void GotoCrosswindSettingsPage() => FrameContainer.Navigate<CrosswindSettingsPage>();

    [RelayCommand]
    public void GotoDayNightSettingsPage() => FrameContainer.Navigate<DayNightSettingsPage>();
}
