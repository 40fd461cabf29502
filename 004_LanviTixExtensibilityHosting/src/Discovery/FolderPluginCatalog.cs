using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text.Json.Nodes;

using LanviTix.Extensibility;
using LanviTix.Extensibility.Hosting.Forms;
using LanviTix.Extensibility.Hosting.Settings;
using LanviTix.Extensibility.Hosting.Trust;

namespace LanviTix.Extensibility.Hosting.Discovery;

/// <summary>
/// Enumerates plugin packages as immediate subdirectories of the plugin root. A directory
/// without <c>plugin.json</c> is ignored (it may hold config, logs, data). A directory with
/// an unreadable or malformable manifest is reported rather than silently skipped, because a
/// plugin that fails to install should be visible in the support bundle.
/// </summary>
public sealed class FolderPluginCatalog : IPluginCatalog
{
    private readonly string _pluginRoot;
    private readonly IPluginTrustPolicy _trustPolicy;
    private readonly Action<string>? _log;
    private readonly IPluginSettingsRegistry _settingsRegistry;

    public FolderPluginCatalog(
        string pluginRoot,
        IPluginTrustPolicy trustPolicy,
        Action<string>? log = null,
        IPluginSettingsRegistry? settingsRegistry = null)
    {
        _pluginRoot = pluginRoot;
        _trustPolicy = trustPolicy;
        _log = log;
        // With no registry supplied, the null registry stands in, so the settings checks always
        // have names to test against rather than a null to guard.
        _settingsRegistry = settingsRegistry ?? NullPluginSettingsRegistry.Instance;
    }

    public async IAsyncEnumerable<DiscoveredPlugin> DiscoverAsync(
        [EnumeratorCancellation] CancellationToken cancellationToken = default)
    {
        // A missing root is logged and yields nothing rather than throwing, so a fresh install
        // with no plugin folder discovers zero plugins.
        if (!Directory.Exists(_pluginRoot))
        {
            Log($"plugin root \"{_pluginRoot}\" does not exist; nothing to discover");
            yield break;
        }

        // Sorting case-insensitively makes the discovery order, and so the log and the support
        // bundle, the same on every run whatever order the file system returns.
        foreach (string directory in Directory.EnumerateDirectories(_pluginRoot).Order(StringComparer.OrdinalIgnoreCase))
        {
            // Checked once per directory, so cancellation stops between plugins, never part-way
            // through reporting one.
            cancellationToken.ThrowIfCancellationRequested();

            string manifestPath = Path.Combine(directory, "plugin.json");
            // Only a directory holding plugin.json counts as a package; anything else is passed
            // over without a log line or a result.
            if (!File.Exists(manifestPath))
            {
                continue;
            }

            DiscoveredPlugin result = await DiscoverOneAsync(directory, manifestPath, cancellationToken);
            // Manifest is non-null whenever IsEligible holds, because the eligible result is only
            // built after the manifest parsed.
            Log(result.IsEligible
                ? $"discovered \"{result.Manifest!.Id}\" {result.Manifest.Version} in \"{directory}\" — eligible"
                : $"\"{directory}\" is {result.State}: {string.Join("; ", result.Problems)}");
            yield return result;
        }
    }

    /// <summary>
    /// An undeclared setting is a problem, not a warning (§22.23): handing a plugin a
    /// subscription it never declared is exactly the leak the permission model exists to stop.
    /// </summary>
    private void ValidateSettingsDeclaration(PluginManifest manifest, List<string> problems)
    {
        PluginSettingsDeclaration? declaration = manifest.Settings;
        if (declaration is null)
        {
            return;
        }

        // Duplicates are counted separately for reads and writes, so one name may appear once in
        // each list without a problem.
        var seenReads = new HashSet<string>(StringComparer.Ordinal);
        foreach (string name in declaration.Reads)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                problems.Add("settings: names must be non-empty");
            }
            else if (!seenReads.Add(name))
            {
                problems.Add($"settings: \"{name}\" is listed twice in reads");
            }
            else if (!_settingsRegistry.ReadableNames.Contains(name, StringComparer.Ordinal))
            {
                problems.Add($"settings: unknown setting \"{name}\"");
            }
        }

        var seenWrites = new HashSet<string>(StringComparer.Ordinal);
        foreach (string name in declaration.Writes)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                problems.Add("settings: names must be non-empty");
            }
            else if (!seenWrites.Add(name))
            {
                problems.Add($"settings: \"{name}\" is listed twice in writes");
            }
            else if (!_settingsRegistry.WritableNames.Contains(name, StringComparer.Ordinal))
            {
                // Distinguish "exists but read-only" from "does not exist" — the first tells a
                // plugin author read and write are different grants (§22.7 §4).
                string problem = _settingsRegistry.ReadableNames.Contains(name, StringComparer.Ordinal)
                    ? $"settings: \"{name}\" is not writable"
                    : $"settings: unknown setting \"{name}\"";
                problems.Add(problem);
            }
        }
    }

    private static async Task ValidateConfigurationSchemaAsync(
        string directory, PluginManifest manifest, List<string> problems, CancellationToken cancellationToken)
    {
        if (string.IsNullOrWhiteSpace(manifest.ConfigurationSchema))
        {
            return;
        }

        // The trailing separator stops a sibling such as "plugin-evil" from passing the prefix
        // test for "plugin".
        string root = Path.GetFullPath(directory);
        string rootWithSeparator = root + Path.DirectorySeparatorChar;
        string resolved = Path.GetFullPath(Path.Combine(directory, manifest.ConfigurationSchema));
        // A rooted path is rejected outright; a relative one with ".." segments is caught by the
        // resolved prefix check.
        if (Path.IsPathRooted(manifest.ConfigurationSchema) || !resolved.StartsWith(rootWithSeparator, StringComparison.OrdinalIgnoreCase))
        {
            problems.Add($"configurationSchema \"{manifest.ConfigurationSchema}\" must be a relative path inside the plugin directory");
            return;
        }
        if (!File.Exists(resolved))
        {
            problems.Add($"configurationSchema \"{manifest.ConfigurationSchema}\" not found");
            return;
        }

        JsonNode? document;
        try
        {
            document = JsonNode.Parse(await File.ReadAllTextAsync(resolved, cancellationToken));
        }
        catch (Exception exception) when (exception is IOException or UnauthorizedAccessException or System.Text.Json.JsonException)
        {
            problems.Add($"configurationSchema could not be read: {exception.Message}");
            return;
        }

        // The parsed form is discarded here; discovery only collects the schema's problems.
        if (!PluginFormSchema.TryParse(document, out _, out IReadOnlyList<string> schemaProblems))
        {
            foreach (string problem in schemaProblems)
            {
                problems.Add($"configurationSchema: {problem}");
            }
        }
    }

    private async Task<DiscoveredPlugin> DiscoverOneAsync(string directory, string manifestPath, CancellationToken cancellationToken)
    {
        // The manifest, the trust verdict, and whether the contract matches are three different
        // questions, and they fail in three different ways — a file that will not parse is the
        // plugin author's to fix by editing; a version mismatch means rebuilding; an
        // unverifiable signature is the operator's settings, not the author's problem.
        string manifestJson;
        try
        {
            manifestJson = await File.ReadAllTextAsync(manifestPath, cancellationToken);
        }
        catch (Exception exception) when (exception is IOException or UnauthorizedAccessException)
        {
            return new DiscoveredPlugin
            {
                Directory = directory,
                State = PluginDiscoveryState.ManifestInvalid,
                Problems = [$"plugin.json could not be read: {exception.Message}"],
            };
        }

        PluginManifest? manifest = PluginManifest.FromJson(manifestJson);
        if (manifest is null)
        {
            return new DiscoveredPlugin
            {
                Directory = directory,
                State = PluginDiscoveryState.ManifestInvalid,
                Problems = ["plugin.json is empty or not valid JSON"],
            };
        }

        // All three validators add to one list, so an author sees every manifest, settings and
        // schema problem in one pass.
        List<string> problems = ValidateManifest(directory, manifest);
        ValidateSettingsDeclaration(manifest, problems);
        await ValidateConfigurationSchemaAsync(directory, manifest, problems, cancellationToken);
        // The contract and trust checks run only once the manifest is clean, so a plugin reports
        // at most one state and trust is never checked against a malformed manifest.
        if (problems.Count > 0)
        {
            return new DiscoveredPlugin
            {
                Directory = directory,
                State = PluginDiscoveryState.ManifestInvalid,
                Manifest = manifest,
                Problems = problems,
            };
        }

        // Only contract version 4 is accepted; both bounds sit in the message as "4..4" and must
        // change together.
        if (manifest.ContractApiVersion < 4 ||
            manifest.ContractApiVersion > 4)
        {
            return new DiscoveredPlugin
            {
                Directory = directory,
                State = PluginDiscoveryState.IncompatibleContract,
                Manifest = manifest,
                Problems = [
                    $"built against contract API version {manifest.ContractApiVersion}; this application supports 4..4. Rebuild and reinstall the plugin.",
                ],
            };
        }

        // Signature verification comes last because it is the costliest step and only an otherwise
        // loadable plugin is worth the cost.
        PluginTrustResult trust = await _trustPolicy.VerifyDirectoryAsync(directory, cancellationToken);
        if (!trust.IsTrusted)
        {
            // Discovery still records the plugin — an operator should be able to see *which*
            // signer is being rejected and why, without having to inspect the file by hand.
            return new DiscoveredPlugin
            {
                Directory = directory,
                State = PluginDiscoveryState.Untrusted,
                Manifest = manifest,
                Trust = trust,
                Problems = [.. trust.Failures.Select(f => $"{Path.GetFileName(f.FilePath)}: {f.Reason} — {f.Detail}")],
            };
        }

        return new DiscoveredPlugin
        {
            Directory = directory,
            State = PluginDiscoveryState.Eligible,
            Manifest = manifest,
            Trust = trust,
            Problems = [],
        };
    }

    /// <summary>
    /// A plugin that builds but declares <c>"status"</c> among its publishes conflicts with a
    /// built-in every plugin may publish by default (§14.5.2) — rejected at discovery rather
    /// than left for the host to special-case at publish time.
    /// </summary>
    private static List<string> ValidateManifest(string directory, PluginManifest manifest)
    {
        var problems = new List<string>();

        // Every check below still runs after a failure, so the list holds all problems, not just
        // the first.
        if (manifest.SchemaVersion != 1)
        {
            problems.Add($"unsupported manifest schemaVersion {manifest.SchemaVersion} (expected 1)");
        }
        if (string.IsNullOrWhiteSpace(manifest.Id))
        {
            problems.Add("id is missing");
        }
        if (string.IsNullOrWhiteSpace(manifest.DisplayName))
        {
            problems.Add("displayName is missing");
        }
        // Version.TryParse wants two to four numeric parts: "1.2" passes, "1" and "1.2-beta" do
        // not.
        if (!Version.TryParse(manifest.Version, out _))
        {
            problems.Add($"version \"{manifest.Version}\" is not a dotted-numeric version");
        }
        if (string.IsNullOrWhiteSpace(manifest.EntryType))
        {
            problems.Add("entryType is missing");
        }

        ValidateEntryAssembly(directory, manifest.EntryAssembly, problems);

        if (manifest.Publishes.Any(p => string.Equals(p.Channel, "status", StringComparison.Ordinal)))
        {
            problems.Add("publishes lists the built-in \"status\" channel, which a plugin must not declare (every plugin may publish on it)");
        }

        PluginHeartbeatDeclaration? heartbeat = manifest.Heartbeat;
        // A missing heartbeat section is allowed; only a declared interval below one second is a
        // problem.
        if (heartbeat is not null && heartbeat.ExpectedIntervalSeconds < 1)
        {
            problems.Add($"heartbeat.expectedIntervalSeconds {heartbeat.ExpectedIntervalSeconds} must be at least 1");
        }

        // Checking this at discovery rather than leaving it to a failed load keeps an operator
        // from having to interpret a DLL-not-found error that really means "wrong build".
        if (!string.Equals(manifest.Architecture, ProcessArchitectureName, StringComparison.OrdinalIgnoreCase))
        {
            problems.Add($"architecture \"{manifest.Architecture}\" does not match this process ({ProcessArchitectureName})");
        }

        return problems;
    }

    private static void ValidateEntryAssembly(string directory, string entryAssembly, List<string> problems)
    {
        if (string.IsNullOrWhiteSpace(entryAssembly))
        {
            problems.Add("entryAssembly is missing");
            return;
        }

        string root = Path.GetFullPath(directory);
        string rootWithSeparator = root + Path.DirectorySeparatorChar;
        string resolved = Path.GetFullPath(Path.Combine(directory, entryAssembly));
        // The same containment rule as the configuration schema; a file outside the package is
        // never loaded from it.
        if (Path.IsPathRooted(entryAssembly) || !resolved.StartsWith(rootWithSeparator, StringComparison.OrdinalIgnoreCase))
        {
            problems.Add($"entryAssembly \"{entryAssembly}\" must be a relative path inside the plugin directory");
        }
        else if (!File.Exists(resolved))
        {
            problems.Add($"entryAssembly \"{entryAssembly}\" not found");
        }
    }

    /// <summary>
    /// Any architecture outside the three named falls back to its lower-cased enum name, which a
    /// manifest must then match.
    /// </summary>
    private static string ProcessArchitectureName => RuntimeInformation.ProcessArchitecture switch
    {
        Architecture.X64 => "x64",
        Architecture.Arm64 => "arm64",
        Architecture.X86 => "x86",
        var other => other.ToString().ToLowerInvariant(),
    };

    private void Log(string message) => _log?.Invoke($"[{nameof(FolderPluginCatalog)}] {message}");
}
