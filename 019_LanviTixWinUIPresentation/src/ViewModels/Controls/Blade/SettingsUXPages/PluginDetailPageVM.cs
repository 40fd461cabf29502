/*
 * Shows one plugin's runtime details, health and administrator controls, with the plugin chosen by
 * a string page parameter. Refresh and RefreshAges re-read that plugin's runtime info from the
 * supervisor's inventory into _info and raise change notifications for the bound properties.
 * Supervisor state-change events, queued onto the UI dispatcher, and a one-second timer drive
 * these refreshes while the page is active. Enable/disable, retry, stale limit and restart budget
 * go through the supervisor. The configuration form is built from the schema file named in the
 * plugin's manifest; Apply validates it, saves to the config store, has the supervisor apply the
 * values and then rebuilds the form. Each supervisor call is made only when the injected
 * supervisor is the concrete PluginSupervisor; otherwise it does nothing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reactive.Disposables;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

using Acme.Core;
using Acme.Core.Helpers;

using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;

using LanviTix.Core.Interfaces.Services;
using LanviTix.Extensibility.Hosting.Discovery;
using LanviTix.Extensibility.Hosting.Forms;
using LanviTix.Extensibility.Hosting.Supervision;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using LanviTix.WinUI.Presentation.Services.PluginForms;

using ReactiveUI;

using TectonicWinUI;


namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages
{
    /// <summary>
    /// ADR 0002 slice 5 increment 2: plugin detail/control page (backlog F3) — details, live
    /// health, administrator actions (enable/disable/retry), and automatic discovery of the
    /// <c>configurationSchema</c> (item 5, increment 2d): the plugin's JSON Schema renders through
    /// <see cref="PluginFormView"/> into the page's Configuration section; Apply validates, saves
    /// the plugin's own store, and applies (restart for restart-kind fields, live hook otherwise).
    /// Live subscription + a 1-second display tick keep heartbeat/data ages ticking (age fields per
    /// backlog F3; expected interval shown alongside).
    /// </summary>
    public class PluginDetailPageVM : BladePageVM
    {
        private readonly IPluginSupervisor _pluginSupervisor;
        private readonly PluginConfigStore _configStore;
        /// <summary>
        /// Snapshot of the bound plugin's runtime info that every display property reads; it is
        /// replaced on each Refresh and RefreshAges, and it is null when the id is not in the
        /// inventory or the supervisor is not the concrete type.
        /// </summary>
        private PluginRuntimeInfo? _info;
        /// <summary>
        /// Built by LoadConfigurationFormAsync and null until a schema loads; while it is null,
        /// IsApplyEnabled stays false and ApplyAsync returns early.
        /// </summary>
        private PluginFormView? _configurationForm;
        /// <summary>
        /// Plugin id for which a form load was last started; null until the first load.
        /// OnPluginChanged compares it with PluginId to detect re-binding.
        /// </summary>
        private string? _formPluginId;
        /// <summary>
        /// Set for the duration of ApplyAsync; it blocks a second concurrent apply and disables the
        /// Apply button.
        /// </summary>
        private bool _applying;
        private readonly IFilePicker? _filePicker;

        public ILanviTixLogger Logger { get; }
        public IWinUISyncProvider WinUISyncProvider { get; }

        public PluginDetailPageVM(ILanviTixLogger logger, IFrameContainer frameContainer, IWinUISyncProvider winUISyncProvider,
            IPluginSupervisor pluginSupervisor, PluginConfigStore configStore, IFilePicker filePicker) :
            base(frameContainer)
        {
            Logger = logger;
            WinUISyncProvider = winUISyncProvider;
            _filePicker = filePicker;
            _pluginSupervisor = pluginSupervisor;
            _configStore = configStore;
            // Every later Parameter change re-reads the inventory and may reload the form; the
            // Refresh below runs with whatever Parameter holds at construction.
            ParameterChanged += (_, _) => OnPluginChanged();
            Refresh();
        }

        public override void HandleActivation(CompositeDisposable disposables)
        {
            base.HandleActivation(disposables);

            // Only the concrete supervisor exposes the event. The local function gives one
            // delegate instance, so the disposable removes exactly the handler that was added when
            // the page deactivates.
            if (_pluginSupervisor is PluginSupervisor supervisor)
            {
                void OnStateChanged(object? sender, PluginRuntimeInfo info) => OnPluginStateChanged(sender, info);
                supervisor.PluginStateChanged += OnStateChanged;
                Disposable.Create(() => supervisor.PluginStateChanged -= OnStateChanged).DisposeWith(disposables);
            }

            // 1-second display tick — heartbeat/data ages are seconds in the age (backlog F3).
            DispatcherQueueTimer timer = WinUISyncProvider.Queue.CreateTimer();
            // The timer comes from the UI dispatcher queue, so each tick runs RefreshAges on the
            // UI thread.
            timer.Interval = TimeSpan.FromSeconds(1);
            timer.Tick += (_, _) => this.RefreshAges();
            timer.Start();
            // Stopping on deactivation keeps a hidden page from polling the inventory every
            // second.
            Disposable.Create(timer.Stop).DisposeWith(disposables);

            // Not awaited; LoadConfigurationFormAsync catches and logs its own exceptions, so
            // discarding the task loses no error.
            _ = LoadConfigurationFormAsync();
        }

        /// <summary>
        /// A null or non-string parameter gives an empty id, which matches no plugin in the ordinal
        /// lookups, so _info becomes null.
        /// </summary>
        private string PluginId => Parameter as string ?? string.Empty;

        private void OnPluginChanged()
        {
            Refresh();
            // The form is reloaded only when a load already ran for a different id. On first
            // binding _formPluginId is still null and the load is left to HandleActivation. The
            // old form is cleared first so Apply cannot save the previous plugin's values under
            // the new id.
            if (_formPluginId is not null && !string.Equals(_formPluginId, PluginId, StringComparison.Ordinal))
            {
                // Same page instance re-bound to another plugin (detail overlay re-used).
                _configurationForm = null;
                this.RaisePropertyChanged(nameof(ConfigurationFormContent));
                this.RaisePropertyChanged(nameof(IsApplyEnabled));
                _ = LoadConfigurationFormAsync();
            }
        }

        private void OnPluginStateChanged(object? sender, PluginRuntimeInfo info)
        {
            // Events for other plugins are ignored; the id comparison is ordinal, so ids differing
            // only in case count as different plugins.
            if (!string.Equals(info.PluginId, this.PluginId, StringComparison.Ordinal))
            {
                return;
            }
            // The event may arrive off the UI thread, so Refresh is queued to the dispatcher; a
            // refused enqueue is ignored and that refresh is skipped.
            _ = WinUISyncProvider.Queue.TryEnqueue(() => this.Refresh());
        }

        private void RefreshAges()
        {
            // The snapshot is re-read on every tick because the age texts depend on the latest
            // timestamps as well as the clock. Only age-dependent properties and the area rows are
            // raised, which keeps this lighter than Refresh.
            _info = (_pluginSupervisor as PluginSupervisor)?.AllPlugins.FirstOrDefault(p => string.Equals(p.PluginId, this.PluginId, StringComparison.Ordinal));
            this.RaisePropertyChanged(nameof(this.LastDataText));
            this.RaisePropertyChanged(nameof(this.LastHeartbeatText));
            this.RaisePropertyChanged(nameof(this.PluginHealthText));
            this.RaisePropertyChanged(nameof(this.DataHealthText));
            this.SyncAreaStatusRows();
        }

        private void Refresh()
        {
            // Linear ordinal search over the supervisor's inventory; the first entry with a
            // matching id wins.
            _info = (_pluginSupervisor as PluginSupervisor)?.AllPlugins.FirstOrDefault(p => string.Equals(p.PluginId, this.PluginId, StringComparison.Ordinal));

            this.RaisePropertyChanged(nameof(this.Title));
            this.RaisePropertyChanged(nameof(this.StatusText));
            this.RaisePropertyChanged(nameof(this.RestartCountText));
            this.RaisePropertyChanged(nameof(this.LastErrorText));
            this.RaisePropertyChanged(nameof(this.LastErrorVisibility));
            this.RaisePropertyChanged(nameof(this.LastDataText));
            this.RaisePropertyChanged(nameof(this.LastDataVisibility));
            this.RaisePropertyChanged(nameof(this.LastHeartbeatText));
            this.RaisePropertyChanged(nameof(this.LastHeartbeatVisibility));
            this.RaisePropertyChanged(nameof(this.PluginHealthText));
            this.RaisePropertyChanged(nameof(this.DataHealthText));
            this.RaisePropertyChanged(nameof(this.HealthVisibility));
            this.RaisePropertyChanged(nameof(this.DataHealthVisibility));
            // Area rows are synced before AreaStatusVisibility is raised so that the visibility
            // reads the updated row count.
            this.SyncAreaStatusRows();
            this.RaisePropertyChanged(nameof(this.AreaStatusVisibility));
            this.RaisePropertyChanged(nameof(this.IsOn));
            this.RaisePropertyChanged(nameof(this.IsToggleEnabled));
            this.RaisePropertyChanged(nameof(this.IsRetryEnabled));
            this.RaisePropertyChanged(nameof(this.StaleLimitSeconds));
            this.RaisePropertyChanged(nameof(this.MaxAutomaticRestarts));
            this.RaisePropertyChanged(nameof(this.ActionsVisibility));
            this.RaisePropertyChanged(nameof(this.ConfigurationVisibility));
            this.RaisePropertyChanged(nameof(this.RestartWarningVisibility));
            this.RaisePropertyChanged(nameof(this.PluginIdText));
            this.RaisePropertyChanged(nameof(this.VersionText));
            this.RaisePropertyChanged(nameof(this.ContractApiVersionText));
            this.RaisePropertyChanged(nameof(this.DirectoryText));
            this.RaisePropertyChanged(nameof(this.SignerSubjectText));
            this.RaisePropertyChanged(nameof(this.SignerThumbprintText));
        }

        public override string Title => _info?.DisplayName ?? "Plugin";

        /// <summary>
        /// A null snapshot means the id is no longer in the supervisor's inventory, for example
        /// after the plugin was removed while the page was open.
        /// </summary>
        public string StatusText => _info is null ? "This plugin is no longer in the inventory." : PluginStatusFormatter.StatusText(_info);

        public string RestartCountText => (_info?.RestartCount ?? 0).ToString();

        public string LastErrorText => _info?.LastError ?? string.Empty;

        /// <summary>
        /// An error is shown only for eligible plugins; for other discovery states the error text
        /// is hidden even when set.
        /// </summary>
        public Visibility LastErrorVisibility =>
            _info?.LastError is not null && _info!.Discovery == PluginDiscoveryState.Eligible ? Visibility.Visible : Visibility.Collapsed;

        public string LastDataText => _info?.LastPayloadUtc is { } utc ? FormatAge(utc) : "— (none this session)";

        /// <summary>"11 s ago", or "3 min ago (12:04:32)" — past two minutes the absolute time is shown alongside (backlog F3).</summary>
        internal static string FormatAge(DateTimeOffset utc)
        {
            // A timestamp slightly in the future, such as one from clock skew, is clamped to zero
            // so the text never shows a negative age.
            TimeSpan age = DateTimeOffset.UtcNow - utc;
            if (age < TimeSpan.Zero)
            {
                age = TimeSpan.Zero;
            }
            // Whole seconds and minutes are truncated. For example, 119.9 s gives "119 s ago",
            // while 185 s gives "3 min ago" plus the local time in the culture's long time
            // pattern.
            return age.TotalSeconds < 120
                ? $"{(int)age.TotalSeconds} s ago"
                : $"{(int)age.TotalMinutes} min ago ({utc.ToLocalTime():T})";
        }

        /// <summary>
        /// Plugins that publish no channel have no payloads, so the last-data row is hidden for
        /// them.
        /// </summary>
        public Visibility LastDataVisibility => _info?.PublishesAnyChannel == true ? Visibility.Visible : Visibility.Collapsed;

        public string LastHeartbeatText
        {
            get
            {
                if (_info is null)
                {
                    return string.Empty;
                }
                // With a declared interval of 5 s and a heartbeat 11 s old, the result is "11 s
                // ago (expected every 5 s)".
                string expected = _info.ExpectedHeartbeatIntervalSeconds is { } seconds ? $" (expected every {seconds} s)" : string.Empty;
                return (_info.LastHeartbeatUtc is { } utc ? FormatAge(utc) : "— (none this session)") + expected;
            }
        }

        /// <summary>
        /// The health rows and area rows all key off this visibility; they are hidden when the
        /// plugin is not eligible or is not loaded, disabled or still starting, because no
        /// heartbeat is meaningful then.
        /// </summary>
        public Visibility LastHeartbeatVisibility =>
            _info?.Discovery == PluginDiscoveryState.Eligible &&
            _info.Runtime is not (PluginRuntimeState.NotLoaded or PluginRuntimeState.Disabled or PluginRuntimeState.Starting)
                ? Visibility.Visible
                : Visibility.Collapsed;

        public string PluginHealthText
        {
            get
            {
                if (_info is null)
                {
                    return string.Empty;
                }
                // This check comes first, so a plugin that declares no heartbeat never shows "not
                // responding", even when it is faulted with that error text.
                if (_info.ExpectedHeartbeatIntervalSeconds is null)
                {
                    return "no heartbeat declared (process ping only)";
                }
                // The pattern covers both states before the && applies. A plugin is reported
                // unresponsive only when its last error begins with the supervisor's
                // stopped-responding text; other faults fall through to the dash.
                if (_info.Runtime is PluginRuntimeState.Faulted or PluginRuntimeState.Restarting
                    && (_info.LastError?.StartsWith("plugin stopped responding", StringComparison.Ordinal) ?? false))
                {
                    return "not responding";
                }
                if (_info.Runtime == PluginRuntimeState.Running)
                {
                    return _info.LastHeartbeatUtc is { } utc
                        ? $"responding ({FormatAge(utc)})"
                        : "responding (no heartbeat yet)";
                }
                return "—";
            }
        }

        public string DataHealthText
        {
            get
            {
                if (_info is null)
                {
                    return string.Empty;
                }
                // Staleness takes precedence over the last payload time; the threshold shown is
                // the plugin's configured StaleAfterSeconds.
                if (_info.DataStale)
                {
                    return $"none for more than {_info.StaleAfterSeconds} s — caution";
                }
                return _info.LastPayloadUtc is { } utc ? $"current ({FormatAge(utc)})" : "none this session";
            }
        }

        public Visibility HealthVisibility => this.LastHeartbeatVisibility;

        public Visibility DataHealthVisibility =>
            this.LastHeartbeatVisibility == Visibility.Visible && _info?.PublishesAnyChannel == true ? Visibility.Visible : Visibility.Collapsed;

        public Visibility AreaStatusVisibility => AreaStatusRows.Count > 0 ? Visibility.Visible : Visibility.Collapsed;

        public ObservableCollection<PluginAreaStatusRowVM> AreaStatusRows { get; } = new();

        private void SyncAreaStatusRows()
        {
            // While the health section is hidden, the list is empty, so any existing rows are
            // cleared. Rows are sorted by the formatter's area order so the display order stays
            // stable.
            var statuses = this.LastHeartbeatVisibility == Visibility.Visible && _info is not null
                ? _info.AreaStatuses
                    .OrderBy(s => PluginStatusFormatter.AreaOrder(s.Area))
                    .ToArray()
                : Array.Empty<LanviTix.Extensibility.PluginStatusPayload>();

            // When the same area keys appear in the same order, the existing row objects are
            // updated in place. For example, rows [A,B] with new [A,B] are updated, while new
            // [B,A] or [A] clears and rebuilds the rows.
            if (statuses.Select(s => s.Area).SequenceEqual(AreaStatusRows.Select(r => r.Area), StringComparer.Ordinal))
            {
                for (int i = 0; i < statuses.Length; i++) AreaStatusRows[i].Update(statuses[i]);
                return;
            }

            AreaStatusRows.Clear();
            foreach (var status in statuses) AreaStatusRows.Add(new PluginAreaStatusRowVM(status));
            // The row count can change only on a rebuild, so visibility is raised only here.
            this.RaisePropertyChanged(nameof(this.AreaStatusVisibility));
        }

        public Visibility ActionsVisibility =>
            _info is not null && _info.Discovery == PluginDiscoveryState.Eligible
                ? Visibility.Visible
                : Visibility.Collapsed;

        public bool IsOn
        {
            // Any state other than Disabled counts as on, including NotLoaded; a missing plugin
            // reads as off.
            get => _info is not null && _info.Runtime != PluginRuntimeState.Disabled;
            set
            {
                // Skipping an unchanged value keeps a binding write-back of the current state from
                // calling the supervisor.
                if (this.IsOn == value)
                {
                    return;
                }
                // Not awaited; the getter keeps reporting the old snapshot until a state-change
                // event triggers Refresh.
                _ = this.SetEnabledAsync(value);
            }
        }

        /// <summary>
        /// The toggle is blocked only while the plugin is starting; a missing plugin leaves it
        /// enabled.
        /// </summary>
        public bool IsToggleEnabled => _info is null || _info.Runtime != PluginRuntimeState.Starting;

        private async Task SetEnabledAsync(bool enabled)
        {
            try
            {
                if (_pluginSupervisor is PluginSupervisor supervisor)
                {
                    if (enabled)
                    {
                        await supervisor.EnableAsync(this.PluginId);
                    }
                    else
                    {
                        await supervisor.DisableAsync(this.PluginId);
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.LogException(exc);
            }
            // Raised on both success and failure, so the bound switch re-reads the snapshot and
            // snaps back if the supervisor did not change state.
            this.RaisePropertyChanged(nameof(this.IsOn));
        }

        /// <summary>
        /// Retry is offered only in stopped or failed states, not while the plugin is running,
        /// starting, disabled or not loaded.
        /// </summary>
        public bool IsRetryEnabled =>
            _info?.Runtime is PluginRuntimeState.Stopped or PluginRuntimeState.Faulted or PluginRuntimeState.Restarting or PluginRuntimeState.CircuitOpen;

        /// <summary>Stale threshold in seconds (0 = disabled) — two-way over the numeric setting.</summary>
        public double StaleLimitSeconds
        {
            get => _info?.StaleAfterSeconds ?? 0;
            set
            {
                // NaN, zero and negative values become null, which turns the limit off; other
                // values are rounded to the nearest integer with halves to even, so 29.6 becomes
                // 30 and 2.5 becomes 2.
                int? seconds = double.IsNaN(value) || value <= 0 ? null : (int)Math.Round(value);
                // Unchanged values are skipped, including null compared with a null current limit,
                // so a binding echo does not call the supervisor.
                if (seconds == _info?.StaleAfterSeconds)
                {
                    return;
                }
                (_pluginSupervisor as PluginSupervisor)?.SetStaleLimit(this.PluginId, seconds);
            }
        }

        /// <summary>Restart budget (0 = quarantine immediately) — two-way over the numeric setting.</summary>
        public double MaxAutomaticRestarts
        {
            get => _info?.EffectiveMaxAutomaticRestarts ?? 0;
            set
            {
                // NaN and negative values are ignored outright; zero is accepted as a real budget.
                if (double.IsNaN(value) || value < 0)
                {
                    return;
                }
                // Math.Round rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
                int max = (int)Math.Round(value);
                if (max == _info?.EffectiveMaxAutomaticRestarts)
                {
                    return;
                }
                (_pluginSupervisor as PluginSupervisor)?.SetMaxAutomaticRestarts(this.PluginId, max);
            }
        }

        public async Task RetryAsync()
        {
            try
            {
                if (_pluginSupervisor is PluginSupervisor supervisor)
                {
                    // Logged at warning level before the restart is attempted; a failure of the
                    // restart itself is only logged.
                    Logger.LogWarning("Plugin \"" + this.PluginId + "\": manual restart requested from the detail page");
                    await supervisor.RestartAsync(this.PluginId);
                }
            }
            catch (Exception exc)
            {
                Logger.LogException(exc);
            }
        }

        // ------------------------------------------------------------------ configuration (2d-β)

        public Visibility ConfigurationVisibility =>
            _info?.Discovery == PluginDiscoveryState.Eligible &&
            (_pluginSupervisor as PluginSupervisor)?.GetDiscovered(this.PluginId)?.Manifest?.ConfigurationSchema is { Length: > 0 }
                ? Visibility.Visible
                : Visibility.Collapsed;

        /// <summary>
        /// The root element of the generated form, or null before any schema loads; the view hosts
        /// it in the Configuration section.
        /// </summary>
        public FrameworkElement? ConfigurationFormContent => _configurationForm?.Root;

        /// <summary>
        /// The warning is shown only when the configuration section itself is visible and the
        /// manifest flags that configuration changes require a restart.
        /// </summary>
        public Visibility RestartWarningVisibility =>
            this.ConfigurationVisibility == Visibility.Visible &&
            ((_pluginSupervisor as PluginSupervisor)?.GetDiscovered(this.PluginId)?.Manifest?.ConfigurationRequiresRestart ?? false)
                ? Visibility.Visible
                : Visibility.Collapsed;

        public string RestartWarningText => "Applying changes will stop and restart this plugin.";

        public bool IsApplyEnabled => !_applying && _configurationForm is not null;

        private async Task LoadConfigurationFormAsync()
        {
            // The id is captured before any await, and _formPluginId is set outside the try, so
            // even a load that fails or finds no schema counts as started for OnPluginChanged.
            string pluginId = this.PluginId;
            _formPluginId = pluginId;
            try
            {
                if (_pluginSupervisor is not PluginSupervisor supervisor)
                {
                    return;
                }
                DiscoveredPlugin? discovered = supervisor.GetDiscovered(pluginId);
                string? source = discovered?.Manifest?.ConfigurationSchema;
                if (discovered is null || string.IsNullOrWhiteSpace(source))
                {
                    return;
                }
                // The manifest's schema path is resolved against the plugin's own directory.
                string path = Path.GetFullPath(Path.Combine(discovered.Directory, source));
                string text = await File.ReadAllTextAsync(path);
                // TryParse reports its problems, which are joined into the warning; malformed JSON
                // makes JsonNode.Parse throw, and that is caught below and logged.
                if (!PluginFormSchema.TryParse(JsonNode.Parse(text), out PluginFormSchema? schema, out IReadOnlyList<string> problems) || schema is null)
                {
                    Logger.LogWarning($"Plugin \"{pluginId}\": configuration schema unusable ({string.Join("; ", problems)})");
                    return;
                }
                // Checked again after the file read because Parameter may have changed during the
                // await; without this check, one plugin's form could appear on another plugin's
                // page.
                if (!string.Equals(pluginId, this.PluginId, StringComparison.Ordinal))
                {
                    return; // the page was re-bound while reading
                }
                // Previously saved values from the plugin's own store pre-fill the form, and
                // BrowseForFileAsync is passed in as the form's file-browse callback.
                JsonNode? stored = _configStore.Load(pluginId);
                _configurationForm = new PluginFormView(schema, stored, this.BrowseForFileAsync);
                this.RaisePropertyChanged(nameof(this.ConfigurationFormContent));
                this.RaisePropertyChanged(nameof(this.IsApplyEnabled));
            }
            catch (Exception exc)
            {
                Logger.LogException(exc);
            }
        }

        /// <summary>Apply: validate → persist (<see cref="PluginConfigStore"/>) → supervisor applies
        /// (restart for restart-kind fields, live hook otherwise). Invalid values are refused
        /// against the authoritative schema (backlog F4.5/F5).</summary>
        public async Task ApplyAsync()
        {
            // A second call while an apply is running returns at once and changes nothing.
            if (_applying)
            {
                return;
            }
            try
            {
                _applying = true;
                this.RaisePropertyChanged(nameof(this.IsApplyEnabled));
                // The form is copied to a local so that validation, collection and logging all use
                // the same instance even if a re-bind clears the field.
                PluginFormView? form = _configurationForm;
                if (form is null || _pluginSupervisor is not PluginSupervisor supervisor)
                {
                    return;
                }
                // The form's own validation runs first; the collected values are then checked
                // again against the schema, and any error stops the apply before anything is
                // saved.
                if (!form.Validate())
                {
                    return;
                }
                var values = form.Collect();
                if (form.Schema.ValidateResult(values).Count > 0)
                {
                    return; // refused explicitly (backlog F4.5)
                }
                // Values are saved before the supervisor applies them; if applying throws, the
                // saved values remain and the exception is only logged.
                _configStore.Save(this.PluginId, values);
                // Secret fields are redacted by the schema before the values reach the log.
                Logger.LogWarning($"Plugin \"{this.PluginId}\": configuration updated {form.Schema.RedactSecrets(values).ToJsonString()} — applying");
                await supervisor.ApplyConfigurationAsync(this.PluginId, values);
                // Rebuilding from the store makes the form show exactly what was saved, including
                // any schema defaults.
                await this.LoadConfigurationFormAsync(); // so the display reflects schema defaults
            }
            catch (Exception exc)
            {
                Logger.LogException(exc);
            }
            finally
            {
                // Runs on early returns too, so a failed validation never leaves the Apply button
                // disabled.
                _applying = false;
                this.RaisePropertyChanged(nameof(this.IsApplyEnabled));
            }
        }

        private async Task<string?> BrowseForFileAsync()
        {
            try
            {
                // Without a picker, browsing returns null, the same result as a cancelled pick.
                if (this._filePicker is null)
                {
                    return null;
                }
                // The picker's filter list persists across calls, so the wildcard is added once;
                // with it, any file type can be chosen.
                if (!this._filePicker.FileTypeFilter.Contains("*"))
                {
                    this._filePicker.FileTypeFilter.Add("*");
                }
                var file = await this._filePicker.PickSingleFileAsync();
                // Null when the user cancels; otherwise the chosen file's path.
                return file?.Path;
            }
            catch (Exception exc)
            {
                Logger.LogException(exc);
            }
            return null;
        }

        // ------------------------------------------------------------------ details (backlog F18)

        public string PluginIdText => _info?.PluginId ?? "—";
        /// <summary>
        /// Each detail field falls back to a dash when the plugin is missing or the value is null.
        /// </summary>
        public string VersionText => _info?.Version ?? "—";
        public string ContractApiVersionText => _info?.ContractApiVersion?.ToString() ?? "—";
        public string DirectoryText => _info?.Directory ?? "—";
        public string SignerSubjectText => _info?.SignerSubject ?? "—";
        public string SignerThumbprintText => _info?.SignerThumbprint ?? "—";
    }
}
