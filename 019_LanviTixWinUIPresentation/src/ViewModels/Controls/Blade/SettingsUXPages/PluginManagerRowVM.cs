using Acme.Core;
using CommunityToolkit.Mvvm.Input;
using LanviTix.Extensibility.Hosting.Supervision;
using LanviTix.WinUI.Core.Interfaces;
using ReactiveUI;
using System.Windows.Input;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

/// <summary>
/// One installed plugin in the Plugin Manager master-detail list — a summary only; the
/// per-plugin settings live on the detail page reached by <see cref="OpenDetailCommand"/>.
/// Updated in place from the supervisor's state-changed event.
/// </summary>
public sealed class PluginManagerRowVM : ReactiveObject
{
    private readonly PluginSupervisor _supervisor;
    private readonly ILanviTixLogger? _logger;
    private PluginRuntimeInfo _info;

    public PluginManagerRowVM(PluginRuntimeInfo info, PluginSupervisor supervisor, ILanviTixLogger? logger, System.Action<string> openDetail)
    {
        _info = info;
        _supervisor = supervisor;
        _logger = logger;
        OpenDetailCommand = new RelayCommand(() => openDetail(PluginId));
    }

    public ICommand OpenDetailCommand { get; }

    public string PluginId => _info.PluginId;
    public string AutomationId => $"Settings.Plugins.{PluginId}";
    public string DisplayName => _info.DisplayName;

    /// <summary>Plugin id and version — the identity line under the display name.</summary>
    public string IdentityText => string.IsNullOrEmpty(_info.Version) ? _info.PluginId : $"{_info.PluginId}  ·  {_info.Version}";

    /// <summary>Plain-language one-line status.</summary>
    public string StatusText => PluginStatusFormatter.StatusText(_info);

    /// <summary>Two-way bound to the on/off switch; toggling deactivates/reactivates the plugin.</summary>
    public bool IsActive
    {
        // Every runtime state except Deactivated reads as on, including failed, stopped and
        // needs-setup states.
        get => _info.Runtime != PluginRuntimeState.Deactivated;
        set
        {
            // Writing back the current value, as the binding does after a resync, starts no
            // supervisor call.
            if (IsActive == value)
            {
                return;
            }

            // Fire-and-forget: the setter returns before the supervisor finishes; the switch
            // settles when the row is resynced or updated.
            _ = SetActivatedAsync(value);
        }
    }

    private async System.Threading.Tasks.Task SetActivatedAsync(bool activated)
    {
        try
        {
            if (activated)
            {
                await _supervisor.ReactivateAsync(PluginId);
            }
            else
            {
                await _supervisor.DeactivateAsync(PluginId);
            }
        }
        catch (System.Exception ex)
        {
            // Failures are logged, not rethrown, since nothing awaits this task.
            _logger?.LogException(ex);
        }

        // Always resync the switch, whatever the outcome of the call.
        this.RaisePropertyChanged(nameof(IsActive));
    }

    /// <summary>Apply a fresh supervisor snapshot to this row and raise change notifications for its displayed values.</summary>
    public void Update(PluginRuntimeInfo info)
    {
        // Replaces the whole snapshot; every derived property is re-raised because any of them may
        // change with it.
        _info = info;
        this.RaisePropertyChanged(nameof(DisplayName));
        this.RaisePropertyChanged(nameof(IdentityText));
        this.RaisePropertyChanged(nameof(StatusText));
        this.RaisePropertyChanged(nameof(IsActive));
    }
}
