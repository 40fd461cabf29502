// EXAMPLE (not product code): the application's part of the plug-in side, for running the plug-ins here
// (the app itself is WinUI). It makes the calls 019 AppStartupCoordinator and 018 AppConfigValues make:
// FolderPluginCatalog behind AuthenticodePluginTrustPolicy (here over the osslsigncode verifier, pinning the
// certificate sign-plugins.sh printed), PluginSupervisor with OutOfProcPluginProxy, a settings registry,
// configuration requests answered after form validation, and the position/crosswind/route channels.
// usage: PluginSideDemo --plugins ROOT --config FILE --subject SUBJECT --thumbprint SHA1 [--log-dir DIR] [--seconds N]
// FILE: { "settings": { "ExternalLocationCrosswindEnabled": true, ... }, "<plug-in id>": { its configuration }, ... }
using System.Globalization;
using System.Text.Json.Nodes;
using LanviTix.Extensibility.Hosting.Discovery;
using LanviTix.Extensibility.Hosting.Forms;
using LanviTix.Extensibility.Hosting.Settings;
using LanviTix.Extensibility.Hosting.Supervision;
using LanviTix.Extensibility.Hosting.Transport;
using LanviTix.Extensibility.Hosting.Trust;
using LanviTix.Stubs.Authenticode;

var options = new Dictionary<string, string>(StringComparer.Ordinal);
for (int i = 0; i + 1 < args.Length; i += 2) options[args[i]] = args[i + 1];
string? Option(string name) => options.GetValueOrDefault(name);
if (Option("--plugins") is not { } root || Option("--config") is not { } configPath
    || Option("--subject") is not { } subject || Option("--thumbprint") is not { } thumbprint)
{
    Console.Error.WriteLine("usage: PluginSideDemo --plugins ROOT --config FILE --subject SUBJECT --thumbprint SHA1 [--log-dir DIR] [--seconds N]");
    return 2;
}

JsonObject config = JsonNode.Parse(File.ReadAllText(configPath))!.AsObject();
void Log(string message) => Console.WriteLine($"{DateTime.Now:HH:mm:ss.fff} {message}");

var settings = new DemoSettingsRegistry(config["settings"] as JsonObject);
var policy = new AuthenticodePluginTrustPolicy(new PluginTrustAnchors([subject], [thumbprint]), new OsslsigncodeAuthenticodeVerifier(), Log);
var catalog = new FolderPluginCatalog(root, policy, log: Log, settingsRegistry: settings);
var launchOptions = new PluginHostLaunchOptions { LogDirectory = Option("--log-dir") };
var supervisor = new PluginSupervisor([catalog], null, d => new OutOfProcPluginProxy(d, launchOptions, Log), Log, settingsRegistry: settings);

// As OnPluginUserInputRequested: the form must parse, and a stored configuration is replayed only if it validates.
supervisor.UserInputRequested += (_, request) =>
{
    JsonNode? stored = config[request.PluginId]?.DeepClone();
    if (!PluginFormSchema.TryParse(request.Schema, out PluginFormSchema? form, out IReadOnlyList<string> problems) || form is null)
    {
        Log($"config {request.PluginId}: unsupported form ({string.Join("; ", problems)}) — cancelled");
        request.Complete(null);
        return;
    }

    IReadOnlyList<string> invalid = stored is null ? ["none in " + configPath] : form.ValidateResult(stored);
    Log(invalid.Count == 0
        ? $"config {request.PluginId}: {form.RedactSecrets(stored!).ToJsonString()}"
        : $"config {request.PluginId}: cancelled ({string.Join("; ", invalid)})");
    request.Complete(invalid.Count == 0 ? stored : null);
};
supervisor.PluginStateChanged += (_, info) => Log(
    $"state {info.PluginId}: {info.Discovery}/{info.Runtime} restarts={info.RestartCount}"
    + string.Concat(info.AreaStatuses.Select(s => $" [{s.Area} {s.Level} #{s.IssueId}]"))
    + (string.IsNullOrEmpty(info.LastError) ? "" : " — " + info.LastError));
foreach (string channel in new[] { "position", "crosswind", "route" })
    supervisor.GetChannel(channel).Subscribe(payload => Log($"{channel}: {payload.ToJsonString()}"));

var stop = new TaskCompletionSource();
Console.CancelKeyPress += (_, e) => { e.Cancel = true; stop.TrySetResult(); };
await supervisor.StartAsync();
await (Option("--seconds") is { } seconds
    ? Task.WhenAny(stop.Task, Task.Delay(TimeSpan.FromSeconds(double.Parse(seconds, CultureInfo.InvariantCulture))))
    : stop.Task);
foreach (PluginRuntimeInfo info in supervisor.Plugins)
    Log($"at end {info.PluginId}: {info.Discovery}/{info.Runtime} restarts={info.RestartCount} {info.LastError}");
await supervisor.StopAsync();
return 0;

/// <summary>The app's settings as the plug-ins see them (what 019 AppPluginSettingsRegistry publishes for
/// the names the plug-ins declare), held in memory; the config file's "settings" object sets start values.</summary>
internal sealed class DemoSettingsRegistry : IPluginSettingsRegistry
{
    private readonly Dictionary<string, JsonNode?> _values = new(StringComparer.Ordinal)
    {
        ["CurrentLocationPoint"] = null, ["Heading"] = null, ["FixedLocationPoint"] = null, ["FixedLocationHeading"] = null,
        ["IsFixedLocationEnabled"] = false, ["ExternalLocationCrosswindEnabled"] = false,
    };

    public DemoSettingsRegistry(JsonObject? start)
    {
        foreach ((string name, JsonNode? value) in start ?? [])
            if (_values.ContainsKey(name)) _values[name] = value?.DeepClone();
    }

    public IReadOnlyCollection<string> ReadableNames => _values.Keys;

    // As in the app: the location and heading the app tracks are read-only.
    public IReadOnlyCollection<string> WritableNames { get; } = ["FixedLocationPoint", "FixedLocationHeading", "IsFixedLocationEnabled", "ExternalLocationCrosswindEnabled"];

    public event EventHandler<PluginSettingChange>? Changed;

    public JsonNode? Read(string name)
    {
        lock (_values) return _values.GetValueOrDefault(name)?.DeepClone();
    }

    public Task<bool> WriteAsync(string name, JsonNode? value, CancellationToken cancellationToken)
    {
        if (!WritableNames.Contains(name)) return Task.FromResult(false);
        lock (_values) _values[name] = value?.DeepClone();
        Changed?.Invoke(this, new PluginSettingChange(name, value?.DeepClone()!));
        return Task.FromResult(true);
    }
}
