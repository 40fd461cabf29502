/*
 * Keeps one registry of discovered plugins in three sets: supervised entries (running or parked),
 * rejected discoveries and deactivated ones. A single lock guards all three, and StartAsync and
 * the operator actions move plugins between them. StartAsync walks the catalogs and keeps the
 * first eligible discovery per id. StartOrPark then either parks an entry as Disabled or
 * NeedsConfiguration, or builds a ManagedPlugin whose validated payloads are pushed into the
 * per-channel subjects that GetChannel hands out. Settings-registry changes are queued on an
 * unbounded channel, and one background drain batches them by name and pushes each batch to the
 * active plugins. StopAsync clears the three sets and resets the started flag, so StartAsync can
 * run again.
 */
using System.Collections.Concurrent;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Text.Json.Nodes;
using System.Linq;
using System.Threading.Channels;
using LanviTix.Core.Interfaces.Services;
using LanviTix.Extensibility.Hosting.Discovery;
using LanviTix.Extensibility.Hosting.Settings;
using LanviTix.Extensibility.Hosting.Transport;

namespace LanviTix.Extensibility.Hosting.Supervision;

/// <summary>
/// Orchestrates the out-of-process plugin fleet: discovers plugins across catalogs, spawns
/// eligible ones under <see cref="ManagedPlugin"/> supervision, exposes their data channels as
/// rx streams (the read-only fan-out), and relays control actions.
/// Excludes plugins that fail platform/dependency eligibility.
/// </summary>
public sealed class PluginSupervisor : IPluginSupervisor
{
    /// <summary>
    /// Copied once in the constructor; its order decides which catalog's plugin is kept when two
    /// discoveries share an id.
    /// </summary>
    private readonly IReadOnlyList<IPluginCatalog> _catalogs;
    private readonly PluginRestartPolicy _operatorPolicy;
    private readonly Func<DiscoveredPlugin, IPluginProxy> _proxyFactory;
    /// <summary>
    /// May be null; then every `IsActivated`/`IsEnabled` check compares null with false, so each
    /// plugin counts as activated and enabled, and limits fall back to `PluginOperatorLimits.None`.
    /// </summary>
    private readonly PluginStateStore? _stateStore;
    private readonly Forms.PluginConfigStore? _configStore;
    private readonly IPluginSettingsRegistry _settingsRegistry;
    private readonly Action<string>? _log;

    /// <summary>
    /// Guards the channel map, the three plugin sets, `_started` and the settings fields; events
    /// are raised after the lock is released.
    /// </summary>
    private readonly object _gate = new();
    /// <summary>
    /// Subjects are created on demand by GetSubject and are never removed, not even by StopAsync,
    /// so subscribers stay attached across a stop and a later start.
    /// </summary>
    private readonly Dictionary<string, Subject<JsonNode>> _channels = new(StringComparer.Ordinal);
    /// <summary>
    /// Keyed by manifest id; an entry stays here while parked, with `Active` null, until it is
    /// deactivated or StopAsync clears the map.
    /// </summary>
    private readonly Dictionary<string, SupervisedEntry> _entries = new(StringComparer.Ordinal);
    private readonly List<RejectedDiscovery> _rejected = new();
    private readonly Dictionary<string, DeactivatedEntry> _deactivated = new(StringComparer.Ordinal);
    private bool _started;
    /// <summary>
    /// Set by StartAsync and nulled by StopAsync; OnSettingChanged writes only while it is
    /// non-null.
    /// </summary>
    private Channel<PluginSettingChange>? _settingsChanges;
    private Task? _settingsDrain;

    /// <param name="catalogs">How plugins are found; order is precedence (first wins on id).</param>
    /// <param name="operatorPolicy">The Hoster's restart policy (the author's cannot weaken it).</param>
    /// <param name="proxyFactory">
    /// Builds the proxy for an eligible plugin. Defaults to a real out-of-process proxy spawning
    /// the manifest's declared executable; tests inject in-process or scripted-process variants.
    /// </param>
    public PluginSupervisor(
        IEnumerable<IPluginCatalog> catalogs,
        PluginRestartPolicy? operatorPolicy = null,
        Func<DiscoveredPlugin, IPluginProxy>? proxyFactory = null,
        Action<string>? log = null,
        PluginStateStore? stateStore = null,
        Forms.PluginConfigStore? configStore = null,
        IPluginSettingsRegistry? settingsRegistry = null)
    {
        // The collection expression copies the sequence, so later changes to the caller's
        // collection do not reach discovery.
        _catalogs = [.. catalogs];
        _operatorPolicy = operatorPolicy ?? new PluginRestartPolicy();
        // The default factory passes the same log callback to each out-of-process proxy it
        // creates.
        _proxyFactory = proxyFactory ?? (d => new OutOfProcPluginProxy(d, log: log));
        _stateStore = stateStore;
        _configStore = configStore;
        _settingsRegistry = settingsRegistry ?? NullPluginSettingsRegistry.Instance;
        _log = log;
    }

    /// <inheritdoc />
    public event EventHandler<PluginRuntimeInfo>? PluginStateChanged;

    /// <inheritdoc />
    public event EventHandler<PluginUserInputRequest>? UserInputRequested;

    /// <summary>The supervised plugins plus those rejected at discovery.</summary>
    public IReadOnlyList<PluginRuntimeInfo> Plugins
    {
        get
        {
            lock (_gate)
            {
                var all = new List<PluginRuntimeInfo>();
                // An entry without a running plugin reports its parked state, detail and operator
                // limits through ParkedInfo.
                all.AddRange(_entries.Values.Select(e => e.Active?.Info ?? ParkedInfo(e)));
                all.AddRange(_rejected.Select(r => r.Info));
                return [.. all];
            }
        }
    }

    /// <inheritdoc />
    public IReadOnlyList<PluginRuntimeInfo> AllPlugins
    {
        get
        {
            lock (_gate)
            {
                var all = new List<PluginRuntimeInfo>();
                all.AddRange(_entries.Values.Select(e => e.Active?.Info ?? ParkedInfo(e)));
                all.AddRange(_rejected.Select(r => r.Info));
                // Unlike Plugins, this list also includes deactivated plugins.
                all.AddRange(_deactivated.Values.Select(d => d.Info));
                return [.. all];
            }
        }
    }

    /// <inheritdoc />
    public IObservable<JsonNode> GetChannel(string channel)
    {
        // The subject is created on first request, so a subscriber can attach before any plugin
        // publishes; AsObservable hides OnNext from callers.
        return GetSubject(channel).AsObservable();
    }

    /// <inheritdoc />
    public bool HasChannelPublisher(string channel)
    {
        // Counts only entries with a running ManagedPlugin, so a parked or disabled publisher does
        // not count.
        lock (_gate)
            return _entries.Values.Any(e => e.Active is not null && DeclaresChannel(e.Discovered, channel));
    }

    /// <inheritdoc />
    public bool HasInstalledPublisher(string channel)
    {
        // Counts every supervised entry, running or parked; rejected and deactivated plugins are
        // not in `_entries` and never count.
        lock (_gate)
            return _entries.Values.Any(e => DeclaresChannel(e.Discovered, channel));
    }

    /// <inheritdoc />
    public bool HasEngagedPublisher(string channel)
    {
        lock (_gate)
            return _entries.Values.Any(e => DeclaresChannel(e.Discovered, channel) && IsEngaged(e));
    }

    /// <inheritdoc />
    public IReadOnlyList<PluginRuntimeInfo> EngagedPublishersOf(string channel)
    {
        lock (_gate)
        {
            var found = new List<PluginRuntimeInfo>();
            // A declaring entry that is not running still appears here, as its parked info.
            found.AddRange(_entries.Values.Where(e => DeclaresChannel(e.Discovered, channel) && IsEngaged(e))
                .Select(e => e.Active?.Info ?? ParkedInfo(e)));
            return [.. found];
        }
    }

    /// <summary>
    /// An entry that stays running as far as the operator is concerned: running, a held retry,
    /// even a terminal crash. Only an operator <c>Disable</c> and a <c>NeedsConfiguration</c>
    /// hold remove the plugin from the fleet's engaged roster.
    /// </summary>
    private static bool IsEngaged(SupervisedEntry entry) =>
        entry.Active is not null
        || (entry.ParkedState is not (PluginRuntimeState.Disabled or PluginRuntimeState.NeedsConfiguration));

    /// <inheritdoc />
    public DiscoveredPlugin? GetDiscovered(string pluginId)
    {
        // Only supervised entries are searched, so a rejected or deactivated id returns null.
        lock (_gate)
            return _entries.GetValueOrDefault(pluginId)?.Discovered;
    }

    /// <summary>
    /// Discovers across catalogs (excluding — but recording — rejects), then spawns every eligible
    /// plugin under supervision. Call once per app session.
    /// </summary>
    public async Task StartAsync(CancellationToken cancellationToken = default)
    {
        // The check and the set happen under one lock, so concurrent callers run discovery only
        // once.
        lock (_gate)
        {
            if (_started)
                return;

            _started = true;
        }

        // Start the settings-change delivery before any plugin spawns,
        // so a write the host makes during the first 'ready' still reaches it.
        var settingsChanges = Channel.CreateUnbounded<PluginSettingChange>(new UnboundedChannelOptions
        {
            SingleReader = true
        });

        // The field is assigned before the handler is subscribed, so the first change raised
        // already finds a writer.
        _settingsChanges = settingsChanges;
        _settingsRegistry.Changed += OnSettingChanged;
        // The drain runs on the thread pool and receives the reader directly, so it does not
        // depend on the field that StopAsync later nulls.
        _settingsDrain = Task.Run(() => DrainSettingsChangesAsync(settingsChanges.Reader));

        // "First wins on id": an earlier catalog's plugin always beats a later one's,
        // with the duplicate recorded, not silently swallowed.
        Dictionary<string, DiscoveredPlugin> eligible = new(StringComparer.Ordinal);

        foreach (IPluginCatalog catalog in _catalogs)
        {
            await foreach (DiscoveredPlugin discovered in catalog.DiscoverAsync(cancellationToken))
            {
                // Ineligible discoveries skip the first-wins map; depending on the state store
                // they are recorded as deactivated or as rejected with state NotLoaded.
                if (!discovered.IsEligible)
                {
                    PluginRuntimeInfo info = DiscoveryInfo(discovered, PluginRuntimeState.NotLoaded);
                    if (_stateStore?.IsActivated(info.PluginId) == false)
                    {
                        PluginRuntimeInfo parked = info with { Runtime = PluginRuntimeState.Deactivated };
                        lock (_gate)
                            _deactivated[parked.PluginId] = new DeactivatedEntry { Discovered = discovered, Info = parked };
                        PluginStateChanged?.Invoke(this, parked);
                        continue;
                    }

                    lock (_gate)
                        _rejected.Add(new RejectedDiscovery(discovered, info));
                    PluginStateChanged?.Invoke(this, info);
                    continue;
                }

                // TryAdd keeps the earlier catalog's plugin; a later one with the same id is only
                // logged and never supervised.
                if (!eligible.TryAdd(discovered.Manifest.Id, discovered))
                {
                    LogError($"duplicate plugin id \"{discovered.Manifest.Id}\" in \"{discovered.Directory}\" — first discovery wins");
                }
            }
        }

        var start = new List<DiscoveredPlugin>();
        foreach (DiscoveredPlugin discovered in eligible.Values)
        {
            // The deactivation check runs after de-duplication, so it applies only to the
            // discovery that won its id.
            if (_stateStore?.IsActivated(discovered.Manifest.Id) == false)
            {
                PluginRuntimeInfo info = DiscoveryInfo(discovered, PluginRuntimeState.Deactivated);
                lock (_gate)
                    _deactivated[info.PluginId] = new DeactivatedEntry { Discovered = discovered, Info = info };
                Log($"\"{info.PluginId}\" is deactivated (Plugin Manager) — not loaded, hidden from the standard list");
                PluginStateChanged?.Invoke(this, info);
                continue;
            }

            // The list also holds plugins that StartOrPark will park, so the "eligible" count
            // includes disabled and held plugins.
            start.Add(discovered);
            // The manifest's restart settings are clamped by the operator policy, so a plugin
            // cannot request a looser policy than the host allows.
            var entry = new SupervisedEntry
            {
                Discovered = discovered,
                Policy = _operatorPolicy.ClampTo(discovered.Manifest.Restart),
            };

            lock (_gate)
                _entries[discovered.Manifest.Id] = entry;

            // This may park the entry instead of spawning it, depending on the enabled flag and on
            // saved configuration.
            StartOrPark(entry);
        }

        // Producer-exclusivity diagnostic: two registered publishers of a channel
        // is a configuration mistake — log it rather than guess which one you meant.
        foreach (var group in start
            .SelectMany(d => d.Manifest.Publishes, (d, p) => (d.Manifest.Id, p.Channel))
            .GroupBy(x => x.Channel, StringComparer.Ordinal)
            .Where(g => g.Count() > 1))
        {
            // For example, if plugins a and b both publish channel x, this logs that x has 2
            // publishers (a, b); rejected and deactivated plugins are not counted.
            Log($"channel \"{group.Key}\" has {group.Count()} publishers ({string.Join(", ", group.Select(c => c.Id))}) — their payloads will interleave");
        }

        Log($"started: {start.Count} eligible plugin(s), {_rejected.Count} rejected at discovery, {_deactivated.Count} deactivated");
    }

    /// <inheritdoc />
    public async Task StopAsync()
    {
        List<ManagedPlugin> active;
        Channel<PluginSettingChange>? settings;
        Task? settingsDrain;

        lock (_gate)
        {
            // Running plugins are collected under the lock and stopped after it is released, so
            // the slow stops do not hold `_gate`.
            active = [.. _entries.Values.Where(e => e.Active is not null).Select(e => e.Active!)];
            _entries.Clear();
            _rejected.Clear();
            _deactivated.Clear();
            _started = false;
            settings = _settingsChanges;
            settingsDrain = _settingsDrain;
            _settingsChanges = null;
            _settingsDrain = null;
        }

        // Unsubscribing and then completing the writer lets the drain loop read the items already
        // queued and then exit.
        _settingsRegistry.Changed -= OnSettingChanged;
        settings?.Writer.TryComplete();

        await Task.WhenAll(active.Select(plugin => plugin.StopAsync()));

        // Drain what was already accepted before declaring stopped.
        if (settingsDrain is not null)
        {
            try
            {
                // Waits at most two seconds; a timeout or a fault from the drain is caught so that
                // the stop still completes and logs.
                await settingsDrain.WaitAsync(TimeSpan.FromSeconds(2));
            }
            catch (Exception)
            {
            }
        }

        Log($"stopped ({active.Count} plugin(s))");
    }

    private void OnSettingChanged(object? sender, PluginSettingChange change)
    {
        // After StopAsync nulls the field, late changes are dropped; TryWrite on a completed
        // writer returns false and nothing is queued.
        _settingsChanges?.Writer.TryWrite(change);
    }

    private async Task DrainSettingsChangesAsync(ChannelReader<PluginSettingChange> reader)
    {
        try
        {
            // WaitToReadAsync returns false only once the writer has been completed and the queue
            // is empty, which ends the loop.
            while (await reader.WaitToReadAsync())
            {
                JsonObject batch = new();
                // Drains everything queued into one object keyed by setting name, so a later write
                // wins. For example, A=1, B=2, A=3 become {A:3, B:2}.
                while (reader.TryRead(out PluginSettingChange change))
                {
                    // DeepClone is needed because a JsonNode can belong to only one parent, and
                    // the change's value may already have one.
                    batch[change.Name] = change.Value?.DeepClone();
                }

                if (batch.Count == 0)
                {
                    continue;
                }

                List<ManagedPlugin> targets;
                lock (_gate)
                {
                    // The targets are read again for each batch, so a plugin started later
                    // receives only the batches that follow its start.
                    targets = [.. _entries.Values.Where(e => e.Active is not null).Select(e => e.Active!)];
                }

                // Every target receives the same batch object, and the next batch waits until all
                // pushes finish.
                await Task.WhenAll(targets.Select(t => t.PushSettingsChangedAsync(batch)));
            }
        }
        catch (Exception ex)
        {
            // Any exception ends this loop; changes after that are not delivered until a new
            // StartAsync creates a new drain.
            LogError($"settings change delivery stopped: {ex.Message}");
        }
    }

    /// <inheritdoc />
    public Task EnableAsync(string pluginId)
    {
        // The flag is saved even when the id is unknown or the plugin is already running.
        _stateStore?.SetEnabled(pluginId, true);

        SupervisedEntry? entry;
        lock (_gate)
        {
            entry = _entries.GetValueOrDefault(pluginId);
            // Only an existing entry without a running plugin is started; an enable for a running
            // plugin only updates the store.
            if (entry is null || entry.Active is not null)
                return Task.CompletedTask;
        }

        Log($"\"{pluginId}\" enabled by the operator");
        // StartOrPark reads the store again; since the flag is now true it spawns unless the
        // configuration check holds the entry.
        StartOrPark(entry);
        return Task.CompletedTask;
    }

    /// <inheritdoc />
    public async Task DisableAsync(string pluginId)
    {
        _stateStore?.SetEnabled(pluginId, false);

        SupervisedEntry? entry;
        ManagedPlugin? active;
        lock (_gate)
        {
            // The state switches to Disabled under the lock before the stop, so publisher queries
            // see the change at once.
            entry = _entries.GetValueOrDefault(pluginId);
            if (entry is null)
                return;

            active = entry.Active;
            entry.Active = null;
            entry.ParkedState = PluginRuntimeState.Disabled;
            entry.ParkedDetail = null;
        }

        if (active is not null)
            await active.StopAsync();

        Log($"\"{pluginId}\" disabled by the operator");
        // The event carries the Disabled state together with the current operator limits.
        PluginStateChanged?.Invoke(this, ParkedInfo(entry));
    }

    /// <inheritdoc />
    public async Task RestartAsync(string pluginId)
    {
        SupervisedEntry? entry;
        ManagedPlugin? active;

        lock (_gate)
        {
            entry = _entries.GetValueOrDefault(pluginId);
            if (entry is null)
                return;

            active = entry.Active;
            // ParkedState is left as it was; StartOrPark either spawns the plugin or parks the
            // entry again if it is still disabled or needs configuration.
            entry.Active = null;
        }

        if (active is not null)
            await active.StopAsync();

        Log($"\"{pluginId}\" restart requested");
        StartOrPark(entry);
    }

    /// <inheritdoc />
    public async Task ApplyConfigurationAsync(string pluginId, JsonNode? configuration)
    {
        SupervisedEntry? entry;
        ManagedPlugin? active;

        lock (_gate)
        {
            entry = _entries.GetValueOrDefault(pluginId);
            if (entry is null)
                return;

            active = entry.Active;
        }

        // The configuration is applied in place only when a plugin is running and the manifest
        // does not demand a restart. Otherwise a restart runs, which for a held entry whose
        // configuration now validates spawns it.
        if (active is not null && !entry.Discovered.Manifest.ConfigurationRequiresRestart)
        {
            // Applied in place when the running plugin accepts it; otherwise fall back to a restart.
            bool accepted = await active.TryApplyConfigurationAsync(configuration);
            if (accepted)
            {
                Log($"\"{pluginId}\" applied new configuration in place (no restart)");
                return;
            }
        }

        await RestartAsync(pluginId);
    }

    /// <inheritdoc />
    public async Task DeactivateAsync(string pluginId)
    {
        // The flag is saved even when the id matches nothing in memory.
        _stateStore?.SetActivated(pluginId, false);

        ManagedPlugin? active = null;
        DeactivatedEntry? deactivated = null;

        lock (_gate)
        {
            // Removing the entry also takes it out of every publisher query.
            if (_entries.TryGetValue(pluginId, out SupervisedEntry? entry))
            {
                active = entry.Active;
                entry.Active = null;
                _entries.Remove(pluginId);
                deactivated = new DeactivatedEntry { Discovered = entry.Discovered, Info = DiscoveryInfo(entry.Discovered, PluginRuntimeState.Deactivated) };
            }
            else
            {
                // If no supervised entry matches, the first rejected discovery with that id moves
                // to the deactivated set.
                int rejectedIndex = _rejected.FindIndex(r => string.Equals(r.Info.PluginId, pluginId, StringComparison.Ordinal));
                if (rejectedIndex >= 0)
                {
                    deactivated = new DeactivatedEntry
                    {
                        Discovered = _rejected[rejectedIndex].Discovered,
                        Info = _rejected[rejectedIndex].Info with { Runtime = PluginRuntimeState.Deactivated },
                    };
                    _rejected.RemoveAt(rejectedIndex);
                }
            }

            if (deactivated is not null)
                _deactivated[pluginId] = deactivated;
        }

        if (active is not null)
            await active.StopAsync();

        // An unknown id only updates the store; no log and no event.
        if (deactivated is null)
            return;

        Log($"\"{pluginId}\" deactivated in the Plugin Manager");
        PluginStateChanged?.Invoke(this, deactivated.Info);
    }

    /// <inheritdoc />
    public Task ReactivateAsync(string pluginId)
    {
        _stateStore?.SetActivated(pluginId, true);

        DeactivatedEntry? deactivated;
        lock (_gate)
        {
            // Remove returns the entry it took out, so the lookup and the removal are one step
            // under the lock.
            if (!_deactivated.Remove(pluginId, out deactivated))
                return Task.CompletedTask;
        }

        Log($"\"{pluginId}\" reactivated in the Plugin Manager");

        // A plugin that is still ineligible goes back to the rejected list with state NotLoaded
        // instead of being supervised.
        if (!deactivated.Discovered.IsEligible)
        {
            PluginRuntimeInfo rejected = deactivated.Info with { Runtime = PluginRuntimeState.NotLoaded };
            lock (_gate)
                _rejected.Add(new RejectedDiscovery(deactivated.Discovered, rejected));
            PluginStateChanged?.Invoke(this, rejected);
            return Task.CompletedTask;
        }

        // A fresh entry is built, so no parked state from before the deactivation carries over.
        SupervisedEntry entry = new()
        {
            Discovered = deactivated.Discovered,
            Policy = _operatorPolicy.ClampTo(deactivated.Discovered.Manifest.Restart),
        };

        lock (_gate)
            _entries[pluginId] = entry;

        StartOrPark(entry);
        return Task.CompletedTask;
    }

    /// <summary>
    /// Spawns an entry's plugin unless the operator has disabled it or it still needs required
    /// configuration — otherwise the entry waits parked until the operator acts.
    /// </summary>
    private void StartOrPark(SupervisedEntry entry)
    {
        PluginManifest manifest = entry.Discovered.Manifest;

        // This comparison is true only when a store exists and says disabled; without a store the
        // entry always goes on to the configuration check.
        if (_stateStore?.IsEnabled(manifest.Id) == false)
        {
            Park(entry, PluginRuntimeState.Disabled, null);
            return;
        }

        if (NeedsConfiguration(entry.Discovered, out string? missing))
        {
            Park(entry, PluginRuntimeState.NeedsConfiguration, missing);
            Log($"\"{manifest.Id}\" held before spawn: {missing ?? "needs configuration"} (UX design D2)");
            return;
        }

        // The plugin is built outside the lock. Its payloads go to the channel subjects, its state
        // changes are raised as PluginStateChanged, and its limits come from a delegate that reads
        // the store on each call.
        ManagedPlugin plugin = new(
            entry.Discovered,
            _proxyFactory,
            entry.Policy,
            forwardValidatedPayload: (m, channel, payload) => GetSubject(channel).OnNext(payload),
            stateChanged: m => PluginStateChanged?.Invoke(this, m.Info),
            forwardUserInput: OnUserInputRequested,
            log: _log,
            settingsRegistry: _settingsRegistry,
            () => LimitsFor(manifest.Id));

        lock (_gate)
        {
            // Another caller already published a plugin for this entry; this one is never started.
            if (entry.Active is not null)
                return;

            entry.Active = plugin;
        }

        // Start is called only after the lock is released, and only by the caller whose plugin was
        // stored in `entry.Active`.
        plugin.Start();
    }

    /// <inheritdoc />
    public void SetMaxAutomaticRestarts(string pluginId, int? restarts)
    {
        _stateStore?.SetMaxAutomaticRestarts(pluginId, restarts);
        // A null or negative value is logged as "policy default"; 3 is logged as 3.
        Log($"\"{pluginId}\" automatic restart cap set to {(restarts is { } cap && cap >= 0 ? cap.ToString() : "policy default")}");
        Announce(pluginId);
    }

    /// <inheritdoc />
    public void SetStaleLimit(string pluginId, int? seconds)
    {
        _stateStore?.SetStaleAfterSeconds(pluginId, seconds);
        // A null or non-positive value is logged as "off"; 30 is logged as "30 s".
        Log($"\"{pluginId}\" staleness limit set to {(seconds is { } limit && limit > 0 ? $"{limit} s" : "off")}");
        Announce(pluginId);
    }

    /// <summary>
    /// Re-announces an entry's effective runtime info after an operator limits change, so the
    /// Plugin Manager reflects the configured limit immediately.
    /// </summary>
    private void Announce(string pluginId)
    {
        SupervisedEntry? entry;
        lock (_gate)
            entry = _entries.GetValueOrDefault(pluginId);
        if (entry is null)
            return;

        // Rejected and deactivated ids are not announced, because only `_entries` is searched.
        PluginStateChanged?.Invoke(this, entry.Active?.Info ?? ParkedInfo(entry));
    }

    private void Park(SupervisedEntry entry, PluginRuntimeState state, string? detail)
    {
        // The state and the detail are set together under the lock, so a reader never sees the new
        // state with the old detail.
        lock (_gate)
        {
            entry.ParkedState = state;
            entry.ParkedDetail = detail;
        }

        PluginStateChanged?.Invoke(this, ParkedInfo(entry));
    }

    /// <summary>
    /// UX design D2: on Windows, a plugin with a readable configuration schema needs configuration
    /// when nothing has been saved for it yet, or the saved config fails revalidation
    /// (deletions, an enum value dropped from the schema).
    /// </summary>
    private bool NeedsConfiguration(DiscoveredPlugin discovered, out string? detail)
    {
        detail = null;
        PluginManifest manifest = discovered.Manifest;

        // The entry is never held when there is no config store, the manifest names no schema, or
        // the host is not Windows.
        if (_configStore is null || string.IsNullOrWhiteSpace(manifest.ConfigurationSchema)
            || !OperatingSystem.IsWindows())
            return false;

        Forms.PluginFormSchema? schema = null;
        try
        {
            // The schema path is resolved relative to the plugin's own directory.
            string schemaPath = Path.GetFullPath(Path.Combine(discovered.Directory, manifest.ConfigurationSchema));
            // A schema that fails to parse is treated like a missing one, so the plugin is
            // spawned.
            if (!Forms.PluginFormSchema.TryParse(JsonNode.Parse(File.ReadAllText(schemaPath)), out schema, out _))
                schema = null;
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or System.Text.Json.JsonException)
        {
            // Unreadable schema: not this branch's concern — spawn and let the plugin surface it.
        }

        if (schema is null)
            return false;

        JsonNode? saved = _configStore.Load(manifest.Id);
        if (saved is null)
        {
            // Nothing saved yet: the detail stays null, so StartOrPark logs "needs configuration".
            return true;
        }

        // Any validation error against the schema holds the entry with the detail "Settings need
        // updating".
        if (schema.ValidateResult(saved).Count > 0)
        {
            detail = "Settings need updating";
            return true;
        }

        return false;
    }

    private PluginRuntimeInfo ParkedInfo(SupervisedEntry entry)
    {
        PluginOperatorLimits limits = LimitsFor(entry.Discovered.Manifest.Id);
        // The effective restart cap combines the operator override, the manifest's restart
        // settings and the entry's clamped policy.
        return PluginRuntimeInfo.FromDiscovery(entry.Discovered, entry.ParkedState, entry.ParkedDetail)
            with { StaleAfterSeconds = limits.StaleAfterSeconds,
                   MaxAutomaticRestartsOverride = limits.MaxAutomaticRestarts,
                   EffectiveMaxAutomaticRestarts = limits.EffectiveMaxRestarts(
                       entry.Discovered.Manifest.Restart, entry.Policy) };
    }

    private PluginOperatorLimits LimitsFor(string pluginId) =>
        _stateStore?.GetLimits(pluginId) ?? PluginOperatorLimits.None;

    /// <summary>Runtime info for an entry that never ran under supervision, fresh from discovery.</summary>
    private static PluginRuntimeInfo DiscoveryInfo(DiscoveredPlugin discovered, PluginRuntimeState runtime)
    {
        return PluginRuntimeInfo.FromDiscovery(discovered, runtime, detail: null);
    }

    /// <summary>
    /// Channel names match exactly, using an ordinal, case-sensitive comparison.
    /// </summary>
    private static bool DeclaresChannel(DiscoveredPlugin discovered, string channel) =>
        discovered.Manifest.Publishes.Any(p => string.Equals(p.Channel, channel, StringComparison.Ordinal));

    private void OnUserInputRequested(PluginUserInputRequest request)
    {
        // The handler is copied to a local, so an unsubscribe between the null check and the call
        // cannot null it.
        EventHandler<PluginUserInputRequest>? handler = UserInputRequested;
        if (handler is null)
        {
            // With no subscriber, the request is completed at once with a null answer.
            request.Complete(null);
            return;
        }

        handler(this, request);
    }

    /// <summary>
    /// Creation is under the lock, so two callers asking for the same new channel get the same
    /// subject.
    /// </summary>
    private Subject<JsonNode> GetSubject(string channel)
    {
        lock (_gate)
        {
            if (!_channels.TryGetValue(channel, out Subject<JsonNode>? subject))
            {
                subject = new Subject<JsonNode>();
                _channels[channel] = subject;
            }

            return subject;
        }
    }

    private void Log(string message) => _log?.Invoke($"[PluginSupervisor] {message}");
    private void LogError(string message) => _log?.Invoke($"ERR [PluginSupervisor] {message}");

    /// <summary>
    /// Holds one supervised plugin. `Active`, `ParkedState` and `ParkedDetail` are written under
    /// `_gate`, and the parked fields describe the entry only while `Active` is null.
    /// </summary>
    private sealed class SupervisedEntry
    {
        public required DiscoveredPlugin Discovered { get; init; }
        public required PluginRestartPolicy Policy { get; init; }
        public ManagedPlugin? Active;
        public PluginRuntimeState ParkedState;
        public string? ParkedDetail;
    }

    /// <summary>
    /// Keeps the discovery so that ReactivateAsync or DeactivateAsync can move the plugin between
    /// sets later.
    /// </summary>
    private sealed record RejectedDiscovery(DiscoveredPlugin Discovered, PluginRuntimeInfo Info);

    /// <summary>
    /// Holds enough to rebuild a supervised or rejected record when ReactivateAsync runs.
    /// </summary>
    private sealed class DeactivatedEntry
    {
        public required DiscoveredPlugin Discovered { get; init; }
        public required PluginRuntimeInfo Info { get; init; }
    }
}
