using Acme.Core;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml;
using LanviTix.Extensibility.Hosting.Discovery;
using LanviTix.Extensibility.Hosting.Supervision;
using LanviTix.WinUI.Core.Interfaces;
using ReactiveUI;
using System.Windows.Input;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;
/// <summary>
/// One installed plugin in the Enterprise plugins list. Updated in place
/// from the supervisor's state-changed event.
/// </summary>
public sealed class PluginRowVM : ReactiveObject
{
    private readonly PluginSupervisor _supervisor;
    private readonly ILanviTixLogger? _logger;
    private PluginRuntimeInfo _info;

    public PluginRowVM(PluginRuntimeInfo info, PluginSupervisor supervisor, ILanviTixLogger? logger, System.Action<string> openDetail)
    {
        _info = info;
        _supervisor = supervisor;
        _logger = logger;
        OpenDetailCommand = new RelayCommand(() => openDetail(PluginId));
    }

    public ICommand OpenDetailCommand { get; }

    public string PluginId => _info.PluginId;
    /// <summary>
    /// Distinct prefix from the Plugin Manager rows so automation ids don't collide when both lists
    /// exist.
    /// </summary>
    public string AutomationId => $"Settings.Enterprise.{PluginId}";
    public string DisplayName => _info.DisplayName;

    /// <summary>Plain-language one-line status.</summary>
    public string StatusText => PluginStatusFormatter.StatusText(_info);

    /// <summary>Row tint shown when the plugin's severity is Caution.</summary>
    public Visibility CautionVisibility => PluginStatusFormatter.Severity(_info) == PluginAttentionSeverity.Caution ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>Row tint shown when the plugin's severity is Warning.</summary>
    public Visibility WarningVisibility => PluginStatusFormatter.Severity(_info) == PluginAttentionSeverity.Warning ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>The on/off toggle shows only for a plugin that loaded cleanly.</summary>
    public Visibility ToggleVisibility => _info.Discovery == PluginDiscoveryState.Eligible ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>False while the plugin still needs setup.</summary>
    public bool IsToggleEnabled => _info.Runtime != PluginRuntimeState.NeedsConfiguration;

    /// <summary>Bound two-way to the on/off switch; toggling calls <see cref="PluginSupervisor.EnableAsync"/>/<see cref="PluginSupervisor.DisableAsync"/>.</summary>
    public bool IsOn
    {
        // Only Off reads as off; running, failed, needs-setup and deactivated states all show the
        // switch on.
        get => _info.Runtime != PluginRuntimeState.Disabled;
        set
        {
            // Skips the supervisor call when the binding writes back the value it already shows.
            if (IsOn == value)
            {
                return;
            }

            // Not awaited: the switch may briefly show the requested value until the final resync
            // reports the real state.
            _ = SetEnabledAsync(value);
        }
    }

    private async System.Threading.Tasks.Task SetEnabledAsync(bool enabled)
    {
        try
        {
            if (enabled)
            {
                await _supervisor.EnableAsync(PluginId);
            }
            else
            {
                await _supervisor.DisableAsync(PluginId);
            }
        }
        catch (System.Exception ex)
        {
            // Logged and swallowed because the discarded task has no observer.
            _logger?.LogException(ex);
        }

        // Always resync the switch, whatever the outcome of the call.
        this.RaisePropertyChanged(nameof(IsOn));
    }

    /// <summary>Apply a fresh supervisor snapshot to this row and raise change notifications for its displayed values.</summary>
    public void Update(PluginRuntimeInfo info)
    {
        _info = info;
        this.RaisePropertyChanged(nameof(DisplayName));
        this.RaisePropertyChanged(nameof(StatusText));
        this.RaisePropertyChanged(nameof(ToggleVisibility));
        this.RaisePropertyChanged(nameof(CautionVisibility));
        this.RaisePropertyChanged(nameof(WarningVisibility));
        this.RaisePropertyChanged(nameof(IsToggleEnabled));
        // Severity drives both tints and the toggle depends on discovery and runtime state, so all
        // derived properties are re-raised, not only the changed field.
        this.RaisePropertyChanged(nameof(IsOn));
    }
}
