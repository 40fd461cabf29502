/*
 * Turns a plugin's JSON configuration schema into an ordered list of form fields and a compiled
 * validator, then checks submitted settings against it and masks secret values for display.
 * TryParse first checks the root shape, then classifies each property through ParseField, then
 * cross-checks visibleWhen references between fields, and compiles only when no problem was
 * recorded. Compilation runs on a deep copy with renderer-only keywords removed. The built
 * instance keeps the compiled schema and the set of secret field names, which ValidateResult and
 * RedactSecrets use later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Json.Schema;

namespace LanviTix.Extensibility.Hosting.Forms;

/// <summary>
/// A plugin <i>configuration schema</i> parsed into a <see cref="PluginFormField"/> list and compiled
/// for validation. Parsing reports every problem it finds through the returned list rather than
/// throwing.
/// </summary>
public sealed class PluginFormSchema
{
    /// <summary>Keywords on a property schema that are renderer hints, not validation rules.</summary>
    private static readonly string[] RendererOnlyKeywords = ["slider", "majorUnit", "step", "visibleWhen"];

    /// <summary>
    /// Compiled from the schema with renderer-only keywords removed, so only validation keywords
    /// reach the evaluator.
    /// </summary>
    private readonly JsonSchema _compiled;
    /// <summary>
    /// Names of Secret-kind fields, compared ordinally; RedactSecrets masks only these keys.
    /// </summary>
    private readonly IReadOnlySet<string> _secretFields;

    private PluginFormSchema(string title, IReadOnlyList<PluginFormField> fields, JsonSchema compiled)
    {
        Title = title;
        Fields = fields;
        _compiled = compiled;
        _secretFields = fields.Where(f => f.Kind == PluginFormFieldKind.Secret)
                              .Select(f => f.Name)
                              .ToHashSet(StringComparer.Ordinal);
    }

    /// <summary>The schema's own <c>title</c>, or "Plugin Configuration" when absent.</summary>
    public string Title { get; }

    /// <summary>The declared fields, in document order.</summary>
    public IReadOnlyList<PluginFormField> Fields { get; }

    /// <summary>
    /// Parses <paramref name="schemaNode"/> into a <see cref="PluginFormSchema"/> and compiles it.
    /// </summary>
    public static bool TryParse(JsonNode schemaNode, out PluginFormSchema? schema, out IReadOnlyList<string> problems)
    {
        // The out list is the same object as issues, so every later Add shows up through problems
        // on all return paths, including the early ones.
        schema = null;
        var issues = new List<string>();
        problems = issues;

        if (schemaNode is not JsonObject root)
        {
            issues.Add("configuration schema is not a JSON object");
            return false;
        }

        // A wrong root type is recorded but parsing goes on, so one call can report this along
        // with per-property problems; the later issue-count check still stops compilation.
        if (root["type"]?.GetValue<string>() != "object")
        {
            issues.Add("configuration schema must declare \"type\": \"object\"");
        }

        // A missing or empty properties object ends parsing at once, because there are no fields
        // to classify.
        if (root["properties"] is not JsonObject properties || properties.Count == 0)
        {
            issues.Add("configuration schema declares no properties");
            return false;
        }

        var required = new HashSet<string>(StringComparer.Ordinal);
        if (root["required"] is JsonArray requiredNames)
        {
            foreach (var name in requiredNames)
            {
                // Null entries in the required array are skipped; only names present here mark a
                // field as Required.
                if (name?.GetValue<string>() is { } requiredName)
                {
                    required.Add(requiredName);
                }
            }
        }

        var fields = new List<PluginFormField>();
        foreach (var (name, propertyNode) in properties)
        {
            if (propertyNode is not JsonObject property)
            {
                issues.Add($"property \"{name}\" is not an object");
                continue;
            }

            // ParseField returns null after recording its own problem, so a rejected property is
            // left out of fields and its issue still blocks success.
            var field = ParseField(name, property, required.Contains(name), issues);
            if (field is not null)
            {
                fields.Add(field);
            }
        }

        // Resolve visibleWhen references now that every declared field is known.
        foreach (var field in fields.Where(f => f.VisibleWhenField is not null))
        {
            // The lookup is over parsed fields, not raw properties, so a reference to a property
            // that was rejected above is also reported as unknown.
            var target = fields.FirstOrDefault(f =>
                string.Equals(f.Name, field.VisibleWhenField, StringComparison.Ordinal));
            if (target is null)
            {
                issues.Add($"property \"{field.Name}\": \"visibleWhen\" refers to unknown property \"{field.VisibleWhenField}\"");
            }
            else if (ReferenceEquals(target, field))
            {
                issues.Add($"property \"{field.Name}\": \"visibleWhen\" cannot refer to the property itself");
            }
            else if (target.Kind is not (PluginFormFieldKind.Boolean or PluginFormFieldKind.SingleSelect))
            {
                // Only boolean or single-select targets are allowed, because the predicate
                // compares against a single value.
                issues.Add($"property \"{field.Name}\": \"visibleWhen\" must refer to a single-select (enum) or boolean property");
            }
            else if (target.Kind == PluginFormFieldKind.SingleSelect &&
                     !target.Options.Contains(field.VisibleWhenValue, StringComparer.Ordinal))
            {
                // Must be a declared choice, or the field can never show.
                issues.Add($"property \"{field.Name}\": \"visibleWhen\" value \"{field.VisibleWhenValue}\" is not one of \"{field.VisibleWhenField}\"'s choices");
            }
        }

        // Any recorded issue, including the non-object root type, returns false before
        // compilation, and schema stays null.
        if (issues.Count > 0)
        {
            return false;
        }

        JsonSchema compiled;
        try
        {
            // The JSON text of the stripped copy is compiled. Only JSON, argument and schema
            // exceptions are turned into a problem entry; any other exception propagates to the
            // caller.
            compiled = SchemaCache.Compile(WithoutRendererKeywords(root).ToJsonString());
        }
        catch (Exception exception) when (
            exception is JsonException or ArgumentException or JsonSchemaException)
        {
            issues.Add("configuration schema does not compile: " + exception.Message);
            return false;
        }

        // A missing, empty or whitespace-only title falls back to "Plugin Configuration".
        var title = root["title"]?.GetValue<string>();
        {
            schema = new PluginFormSchema(
                string.IsNullOrWhiteSpace(title) ? "Plugin Configuration" : title,
                fields,
                compiled);
            return true;
        }
    }

    /// <summary>
    /// A copy of the schema with every renderer-only keyword removed from its property schemas; the
    /// caller's node is left untouched.
    /// </summary>
    private static JsonObject WithoutRendererKeywords(JsonObject root)
    {
        // Working on a deep clone is what leaves the caller's node unchanged.
        var clone = (JsonObject)root.DeepClone();
        if (clone["properties"] is JsonObject properties)
        {
            // Only the direct property schemas are stripped; keywords nested deeper, such as under
            // items, stay in the copy.
            foreach (var (_, propertyNode) in properties)
            {
                if (propertyNode is JsonObject property)
                {
                    foreach (var keyword in RendererOnlyKeywords)
                    {
                        property.Remove(keyword);
                    }
                }
            }
        }

        return clone;
    }

    /// <summary>
    /// Validates a result against the compiled schema plus required-ness. Returns an empty list when
    /// the result conforms.
    /// </summary>
    public IReadOnlyList<string> ValidateResult(JsonNode result)
    {
        var problems = new List<string>();
        // A required field fails when its key is absent or holds JSON null, since the indexer
        // gives null in both cases.
        foreach (var field in Fields.Where(f => f.Required))
        {
            if (result[field.Name] is null)
            {
                problems.Add($"\"{field.Title}\" is required");
            }
        }

        // The node is serialized to a JsonElement because the compiled schema evaluates elements,
        // not JsonNode trees.
        var evaluation = _compiled.Evaluate(JsonSerializer.SerializeToElement(result));
        // The generic schema message is added only when no required-field message exists. For
        // example, a missing required "API Key" plus an out-of-range integer yields just "\"API
        // Key\" is required".
        if (!evaluation.IsValid && problems.Count == 0)
        {
            problems.Add("the values do not satisfy the plugin's configuration schema");
        }

        return problems;
    }

    /// <summary>
    /// <paramref name="result"/> with every <see cref="PluginFormFieldKind.Secret"/> value replaced by
    /// a fixed mask.
    /// </summary>
    public JsonNode RedactSecrets(JsonNode result)
    {
        // Cloning keeps the caller's settings intact; a result that is not a JSON object comes
        // back as an unchanged copy.
        var clone = result.DeepClone();
        if (clone is JsonObject settings)
        {
            foreach (var name in _secretFields)
            {
                // Only secret keys already present are masked; absent secrets are not added, so
                // the mask never invents a value.
                if (settings.ContainsKey(name))
                {
                    settings[name] = "•••••";
                }
            }
        }

        return clone;
    }

    private static PluginFormField? ParseField(string name, JsonObject property, bool required, List<string> problems)
    {
        // ReadString returns null for a missing or non-string type, which reaches the default case
        // and reports "(none)" or the original type text.
        var type = ReadString(property, "type");
        var format = property["format"]?.GetValue<string>();
        var title = property["title"]?.GetValue<string>();
        var displayTitle = string.IsNullOrWhiteSpace(title) ? name : title;
        var description = property["description"]?.GetValue<string>();
        var options = new List<string>();
        var pattern = ReadString(property, "pattern");
        // The slider flag is read for every type, but it only takes effect for Integer fields when
        // the field is built.
        var useSlider = ReadBool(property, "slider") ?? false;
        string? visibleWhenField = null;
        string? visibleWhenValue = null;

        // A boolean predicate value is accepted as well as a string.
        if (property["visibleWhen"] is { } visibleWhen)
        {
            // The predicate must be an object with exactly one pair, because a field depends on
            // one other field and one value.
            if (visibleWhen is not JsonObject predicate || predicate.Count != 1)
            {
                problems.Add($"property \"{name}\": \"visibleWhen\" must be an object with exactly one property/value pair");
                return null;
            }

            // The pair's key is the name of the field that controls visibility; that it exists is
            // checked later in TryParse, once all fields are known.
            var (when, expected) = predicate.First();
            visibleWhenField = when;
            if (expected is JsonValue expectedValue && expectedValue.TryGetValue<string>(out var expectedText))
            {
                visibleWhenValue = expectedText;
            }
            else if (expected is JsonValue expectedFlag && expectedFlag.TryGetValue<bool>(out var expectedBool))
            {
                // Booleans are stored as the text "true" or "false". For example, {"enabled":
                // true} gives VisibleWhenField "enabled" and VisibleWhenValue "true".
                visibleWhenValue = expectedBool ? "true" : "false";
            }
            else
            {
                problems.Add($"property \"{name}\": \"visibleWhen\" value must be a string or a boolean");
                return null;
            }
        }

        PluginFormFieldKind kind;
        switch (type)
        {
            case "boolean":
                kind = PluginFormFieldKind.Boolean;
                break;
            case "integer":
                kind = PluginFormFieldKind.Integer;
                // A slider needs both bounds to define its range, so an integer slider without
                // minimum or maximum is rejected.
                if (useSlider && (property["minimum"] is null || property["maximum"] is null))
                {
                    problems.Add($"property \"{name}\": \"slider\" requires both \"minimum\" and \"maximum\"");
                    return null;
                }

                break;
            case "number":
                kind = PluginFormFieldKind.Number;
                break;
            case "string":
                // An enum makes the field a single-select regardless of format, and format is then
                // ignored.
                if (property["enum"] is JsonArray choices)
                {
                    kind = PluginFormFieldKind.SingleSelect;
                    CollectOptions(name, choices, options, problems);
                }
                else
                {
                    switch (format)
                    {
                        case "secret":
                            kind = PluginFormFieldKind.Secret;
                            break;
                        case "multiline":
                            kind = PluginFormFieldKind.MultilineText;
                            break;
                        case "url":
                        // Both "url" and "uri" map to the same Url kind.
                        case "uri":
                            kind = PluginFormFieldKind.Url;
                            break;
                        case "file-path":
                            kind = PluginFormFieldKind.FilePath;
                            break;
                        case "date":
                            kind = PluginFormFieldKind.Date;
                            break;
                        case "time":
                            kind = PluginFormFieldKind.Time;
                            break;
                        case "date-time":
                            kind = PluginFormFieldKind.DateTime;
                            break;
                        case null:
                        case "":
                            kind = PluginFormFieldKind.Text;
                            break;
                        // Unknown formats are rejected rather than shown as plain text.
                        default:
                            problems.Add($"property \"{name}\": string format \"{format}\" is outside the supported set");
                            return null;
                    }
                }

                // A pattern on a single-select is skipped without a problem; on any other non-Text
                // string kind it is an error.
                if (pattern is not null && kind != PluginFormFieldKind.SingleSelect)
                {
                    if (kind != PluginFormFieldKind.Text)
                    {
                        problems.Add($"property \"{name}\": \"pattern\" is only supported on plain text fields");
                        return null;
                    }

                    try
                    {
                        // The Regex is built only to test the pattern, and a bad pattern throws
                        // ArgumentException; the instance is discarded.
                        _ = new Regex(pattern);
                    }
                    catch (ArgumentException)
                    {
                        problems.Add($"property \"{name}\": \"pattern\" is not a valid regular expression");
                        return null;
                    }
                }

                break;
            // An array is accepted only when items is an object with an enum array; any other
            // array falls to the default case and is rejected.
            case "array" when property["items"] is JsonObject { } items && items["enum"] is JsonArray itemChoices:
                kind = PluginFormFieldKind.MultiSelect;
                CollectOptions(name, itemChoices, options, problems);
                break;
            default:
                problems.Add($"property \"{name}\": type \"{type ?? "(none)"}\" is outside the supported field set");
                return null;
        }

        // A field is built even when CollectOptions recorded problems; the non-empty issues list
        // still makes TryParse fail.
        return new PluginFormField
        {
            Name = name,
            Kind = kind,
            Title = displayTitle,
            Description = description,
            Required = required,
            Default = property["default"]?.DeepClone(),
            Minimum = property["minimum"]?.GetValue<double>(),
            Maximum = property["maximum"]?.GetValue<double>(),
            Options = options,
            Pattern = kind == PluginFormFieldKind.Text ? pattern : null,
            UseSlider = kind == PluginFormFieldKind.Integer && useSlider,
            SliderMajorUnit = ReadDouble(property, "majorUnit"),
            SliderStep = ReadDouble(property, "step"),
            VisibleWhenField = visibleWhenField,
            VisibleWhenValue = visibleWhenValue,
        };
    }

    /// <summary>
    /// These readers give null for a missing key or a value of another JSON type, instead of
    /// throwing.
    /// </summary>
    private static string? ReadString(JsonObject property, string name)
        => property[name] is JsonValue value && value.TryGetValue<string>(out var text) ? text : null;

    private static double? ReadDouble(JsonObject property, string name)
        => property[name] is JsonValue value && value.TryGetValue<double>(out var number) ? number : null;

    private static bool? ReadBool(JsonObject property, string name)
        => property[name] is JsonValue value && value.TryGetValue<bool>(out var flag) ? flag : null;

    private static void CollectOptions(string name, JsonArray choices, List<string> options, List<string> problems)
    {
        foreach (var choice in choices)
        {
            // Each non-string choice adds its own problem; duplicates are kept as they are.
            if (choice is JsonValue value && value.TryGetValue<string>(out var text))
            {
                options.Add(text);
            }
            else
            {
                problems.Add($"property \"{name}\": enum choices must be strings");
            }
        }

        // An enum whose entries were all rejected also counts as having no choices, so it gets
        // this second problem.
        if (options.Count == 0)
        {
            problems.Add($"property \"{name}\": enum declares no choices");
        }
    }
}
