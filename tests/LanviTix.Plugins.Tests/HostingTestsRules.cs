/*
 * Checks, without starting any host process, the rules that discovery and supervision rely on.
 * Manifest validation must collect every problem of a manifest in one pass, in field order.
 * Configuration form schemas are parsed into field kinds and used to validate and redact values.
 * The state store must keep the readable entries of a partly malformed file. A plug-in's restart
 * hints may only make the host's restart policy stricter.
 */
using System.Text.Json.Nodes;
using LanviTix.Extensibility;
using LanviTix.Extensibility.Hosting.Discovery;
using LanviTix.Extensibility.Hosting.Forms;
using LanviTix.Extensibility.Hosting.Supervision;
using Xunit;

namespace LanviTix.Plugins.Tests;

/// <summary>The rules discovery and supervision rest on: manifest validation, configuration form
/// schemas, and the restart policy.</summary>
public sealed class HostingTestsRules : IDisposable
{
    private readonly HostingFixture _fixture = new();

    public void Dispose() => _fixture.Dispose();

    [Fact]
    public async Task ManifestValidationReportsEveryProblemInOnePass()
    {
        JsonObject manifest = HostingFixture.Manifest();
        // Each line below breaks the manifest in a different way, so each adds its own message to
        // the expected list.
        manifest["schemaVersion"] = 2;
        manifest["id"] = " ";
        manifest.Remove("displayName");
        manifest["version"] = "1.0-beta";
        manifest.Remove("entryType");
        manifest["entryAssembly"] = "../LanviTix.Plugins.Tests.dll";
        manifest["publishes"]!.AsArray().Add(new JsonObject { ["channel"] = "status", ["schema"] = "status.json" });
        manifest["heartbeat"] = new JsonObject { ["expectedIntervalSeconds"] = 0 };
        manifest["architecture"] = "sparc";
        manifest["settings"] = new JsonObject { ["reads"] = new JsonArray("units") };
        manifest["configurationSchema"] = "config.schema.json";
        // The configuration schema file is written after the manifest; it is an object with no
        // properties, which is its own problem.
        string folder = _fixture.AddPlugin(manifest);
        File.WriteAllText(Path.Combine(folder, "config.schema.json"), """{"type":"object","properties":{}}""");

        DiscoveredPlugin plugin = (await _fixture.DiscoverAsync()).Single();

        Assert.Equal(PluginDiscoveryState.ManifestInvalid, plugin.State);
        // A manifest that fails validation gets no trust result.
        Assert.Null(plugin.Trust);
        Assert.Equal(
        [
            "unsupported manifest schemaVersion 2 (expected 1)",
            "id is missing",
            "displayName is missing",
            "version \"1.0-beta\" is not a dotted-numeric version",
            "entryType is missing",
            "entryAssembly \"../LanviTix.Plugins.Tests.dll\" must be a relative path inside the plugin directory",
            "publishes lists the built-in \"status\" channel, which a plugin must not declare (every plugin may publish on it)",
            "heartbeat.expectedIntervalSeconds 0 must be at least 1",
            $"architecture \"sparc\" does not match this process ({HostingFixture.Manifest()["architecture"]})",
            "settings: unknown setting \"units\"",
            "configurationSchema: configuration schema declares no properties",
        ], plugin.Problems);
    }

    [Fact]
    public void FormSchemaReportsUnsupportedFieldsAndValidatesValues()
    {
        // Each property breaks one rule, and the root type is "array" instead of "object".
        // Property d gives two messages, so its numeric choice is not counted as a choice at all.
        JsonNode bad = JsonNode.Parse("""
            {"type":"array","properties":{
              "a":{"type":"string","format":"color"},
              "b":{"type":"integer","slider":true,"minimum":1},
              "c":{"type":"string","format":"secret","pattern":"x+"},
              "d":{"type":"string","enum":[1]},
              "e":{"type":"boolean","visibleWhen":{"nope":"x"}}}}
            """)!;
        Assert.False(PluginFormSchema.TryParse(bad, out PluginFormSchema? rejected, out IReadOnlyList<string> problems));
        // A rejected schema yields no form.
        Assert.Null(rejected);
        Assert.Equal(
        [
            "configuration schema must declare \"type\": \"object\"",
            "property \"a\": string format \"color\" is outside the supported set",
            "property \"b\": \"slider\" requires both \"minimum\" and \"maximum\"",
            "property \"c\": \"pattern\" is only supported on plain text fields",
            "property \"d\": enum choices must be strings",
            "property \"d\": enum declares no choices",
            "property \"e\": \"visibleWhen\" refers to unknown property \"nope\"",
        ], problems);

        JsonNode good = JsonNode.Parse("""
            {"type":"object","required":["host","port"],"properties":{
              "host":{"type":"string","title":"Host"},
              "port":{"type":"integer","minimum":1,"maximum":65535,"slider":true},
              "apiKey":{"type":"string","format":"secret"},
              "mode":{"type":"string","enum":["tcp","http"]},
              "url":{"type":"string","format":"url","visibleWhen":{"mode":"http"}}}}
            """)!;
        Assert.True(PluginFormSchema.TryParse(good, out PluginFormSchema? form, out _));
        // Field kinds come from type plus format or enum, in property order. An enum string
        // becomes SingleSelect, format secret becomes Secret, and an integer slider stays Integer.
        Assert.Equal(
            [PluginFormFieldKind.Text, PluginFormFieldKind.Integer, PluginFormFieldKind.Secret, PluginFormFieldKind.SingleSelect, PluginFormFieldKind.Url],
            form!.Fields.Select(f => f.Kind));
        // With host missing, only the required-field message appears, named by the title "Host";
        // port 70000 is not reported here.
        Assert.Equal(["\"Host\" is required"], form.ValidateResult(new JsonObject { ["port"] = 70000 }));
        // Once the required fields are present, the out-of-range port gives the single generic
        // schema message.
        Assert.Equal(["the values do not satisfy the plugin's configuration schema"], form.ValidateResult(new JsonObject { ["host"] = "h", ["port"] = 70000 }));
        Assert.Empty(form.ValidateResult(new JsonObject { ["host"] = "h", ["port"] = 10110, ["apiKey"] = "k" }));
        // Secret values are replaced by a fixed mask, whatever their length.
        Assert.Equal("•••••", (string?)form.RedactSecrets(new JsonObject { ["apiKey"] = "k" })["apiKey"]);
    }

    [Fact]
    public void StateStoreKeepsTheOtherPluginsWhenOneEntryIsMalformed()
    {
        string directory = Directory.CreateDirectory(Path.Combine(_fixture.Root, "state")).FullName;
        // Entry a is malformed because "enabled" is a string; entry b is well formed.
        File.WriteAllText(Path.Combine(directory, "plugin-state.json"), """{"a":{"enabled":"yes"},"b":{"enabled":false,"staleAfterSeconds":90}}""");

        // Writing an entry for c rewrites the file; a fresh store then reads b's values back
        // unchanged alongside c.
        new PluginStateStore(directory).SetEnabled("c", false);

        var reread = new PluginStateStore(directory);
        Assert.Equal((false, TimeSpan.FromSeconds(90), false), (reread.IsEnabled("b"), reread.GetLimits("b").StaleAfter, reread.IsEnabled("c")));
    }

    [Fact]
    public void RestartPolicyIsOnlyEverMadeSaferByThePlugin()
    {
        var policy = new PluginRestartPolicy { BaseRestartDelay = TimeSpan.FromSeconds(2), MaxAutomaticRestarts = 3 };

        // Clamped against the policy of 2 s and 3 restarts: not safe gives ManualOnly, and the 90
        // s minimum raises both the base and maximum delay to 90 s. The recommended 5 does not
        // raise the limit of 3.
        PluginRestartPolicy notSafe = policy.ClampTo(new PluginRestartCharacteristics
        {
            SafeToAutoRestart = false, MinimumRestartDelaySeconds = 90, RecommendedMaxRestarts = 5,
        });
        Assert.Equal(PluginRestartMode.ManualOnly, notSafe.Mode);
        Assert.Equal((TimeSpan.FromSeconds(90), TimeSpan.FromSeconds(90), 3), (notSafe.BaseRestartDelay, notSafe.MaxRestartDelay, notSafe.MaxAutomaticRestarts));

        // A 1 s minimum does not lower the 2 s base. The recommended 1 lowers the limit from 3 to
        // 1, and the mode stays Automatic.
        PluginRestartPolicy safe = policy.ClampTo(new PluginRestartCharacteristics { MinimumRestartDelaySeconds = 1, RecommendedMaxRestarts = 1 });
        Assert.Equal((PluginRestartMode.Automatic, TimeSpan.FromSeconds(2), 1), (safe.Mode, safe.BaseRestartDelay, safe.MaxAutomaticRestarts));

        var strict = new PluginRestartPolicy { Mode = PluginRestartMode.DisableOnFirstFailure };
        // A policy already stricter than ManualOnly keeps its own mode.
        Assert.Equal(PluginRestartMode.DisableOnFirstFailure, strict.ClampTo(new PluginRestartCharacteristics { SafeToAutoRestart = false }).Mode);

        var hint = new PluginRestartCharacteristics { RecommendedMaxRestarts = 4 };
        // With the plug-in's hint of 4 and the policy's 3: an operator value of 10 yields 4, a
        // value of 1 yields 1, and no operator limits leave the policy's 3.
        Assert.Equal(4, new PluginOperatorLimits(null, 10).EffectiveMaxRestarts(hint, policy));
        Assert.Equal(1, new PluginOperatorLimits(null, 1).EffectiveMaxRestarts(hint, policy));
        Assert.Equal(3, PluginOperatorLimits.None.EffectiveMaxRestarts(hint, policy));
    }
}
