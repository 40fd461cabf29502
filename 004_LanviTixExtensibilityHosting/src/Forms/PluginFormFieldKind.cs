using System.Text.Json.Nodes;

using LanviTix.Extensibility;

namespace LanviTix.Extensibility.Hosting.Forms;

/// <summary>
/// The field kinds the built-in form renderer understands (§14.2.4). A kind outside this
/// set is a plugin-schema problem reported at parse time.
/// </summary>
public enum PluginFormFieldKind
{
    /// <summary>A single-line, unmasked text box — the default when a field declares no <c>kind</c>.</summary>
    Text,
    /// <summary>
    /// The order matters if a kind is ever stored or sent as its numeric value; new kinds belong at
    /// the end.
    /// </summary>
    MultilineText,
    Integer,
    Number,
    Boolean,
    SingleSelect,
    MultiSelect,
    Date,
    Time,
    DateTime,
    /// <summary>A masked text box; never rendered unmasked (§14.5.9).</summary>
    Secret,
    /// <summary>A required base directory for an external asset library (§14.5.9).</summary>
    FilePath,
    Url,
}
