/*
 * Lists every plugin the supervisor knows as rows sorted by display name, and keeps them current
 * as plugin state changes. On activation, when the supervisor is the concrete PluginSupervisor,
 * each known plugin is upserted and then PluginStateChanged is subscribed. That subscription is
 * undone when the activation disposables are disposed. Each change is queued onto the WinUI
 * dispatcher before it touches the bound Rows collection.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using LanviTix.Core.Interfaces.Services;
using LanviTix.Extensibility;
using LanviTix.Extensibility.Hosting.Supervision;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;
using ReactiveUI;
using System.Collections.ObjectModel;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;
public class PluginManagerPageVM : BladePageVM
{
    private readonly IPluginSupervisor _pluginSupervisor;

    public ILanviTixLogger Logger { get; }
    public IWinUISyncProvider WinUISyncProvider { get; }

    public ObservableCollection<PluginManagerRowVM> Rows { get; } = new();

    public PluginManagerPageVM(
        ILanviTixLogger logger,
        IFrameContainer frameContainer,
        IWinUISyncProvider winUISyncProvider,
        IPluginSupervisor pluginSupervisor)
        : base(frameContainer)
    {
        Logger = logger;
        WinUISyncProvider = winUISyncProvider;
        _pluginSupervisor = pluginSupervisor;
        // EmptyStateVisibility is derived from Rows.Count, so each add or remove has to notify it,
        // or the empty-state placeholder would not update.
        Rows.CollectionChanged += (_, _) => this.RaisePropertyChanged(nameof(EmptyStateVisibility));
    }

    public override void HandleActivation(CompositeDisposable disposables)
    {
        base.HandleActivation(disposables);

        // Only the concrete PluginSupervisor exposes AllPlugins and the event, so any other
        // IPluginSupervisor leaves the list empty.
        if (_pluginSupervisor is PluginSupervisor supervisor)
        {
            foreach (PluginRuntimeInfo info in supervisor.AllPlugins)
            {
                // Rows outlive deactivation, so a later activation updates existing rows here
                // instead of duplicating them.
                UpsertRow(supervisor, info);
            }

            supervisor.PluginStateChanged += OnPluginStateChanged;
            Disposable.Create(() => supervisor.PluginStateChanged -= OnPluginStateChanged).DisposeWith(disposables);
        }
    }

    public Visibility EmptyStateVisibility => Rows.Count == 0 ? Visibility.Visible : Visibility.Collapsed;

    private void UpsertRow(PluginSupervisor supervisor, PluginRuntimeInfo info)
    {
        // Rows are matched by exact ordinal id. An existing row is updated in place and keeps its
        // position even if its display name changed.
        PluginManagerRowVM? existing = Rows.FirstOrDefault(r => string.Equals(r.PluginId, info.PluginId, System.StringComparison.Ordinal));
        if (existing is not null)
        {
            existing.Update(info);
            return;
        }

        // Insert at the position keeping the list ordered by display name.
        int index = 0;
        // Rows are compared case-insensitively. For example, with "Alpha" and "Delta", inserting
        // "charlie" stops at index 1. A name equal to an existing one goes before it.
        while (index < Rows.Count && string.Compare(Rows[index].DisplayName, info.DisplayName, System.StringComparison.OrdinalIgnoreCase) < 0)
        {
            index++;
        }

        Rows.Insert(index, new PluginManagerRowVM(info, supervisor, Logger, pluginId => FrameContainer.Navigate<PluginDetailPage>(pluginId)));
    }

    private void OnPluginStateChanged(object? sender, PluginRuntimeInfo info)
    {
        WinUISyncProvider.Queue.TryEnqueue(DispatcherQueuePriority.Normal, () =>
        {
            // The same cast is repeated inside the queued lambda, which runs later on the UI
            // thread.
            if (_pluginSupervisor is PluginSupervisor supervisor)
            {
                UpsertRow(supervisor, info);
            }
        });
    }

    public override string Title => "Plugin Manager";
}
