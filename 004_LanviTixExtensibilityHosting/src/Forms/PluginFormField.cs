using System.Text.Json.Nodes;

namespace LanviTix.Extensibility.Hosting.Forms;

/// <summary>
/// A schema property, classified for whatever renders the form.
/// </summary>
public sealed class PluginFormField
{
  public required string Name { get; init; }
  public required PluginFormFieldKind Kind { get; init; }

  /// <summary>Whether the field renders as a slider.</summary>
  public bool UseSlider { get; init; }

  /// <summary>The bounds from the schema's <c>minimum</c>/<c>maximum</c>; null means the schema didn't state that bound.</summary>
  public double? Minimum { get; init; }
  public double? Maximum { get; init; }
  /// <summary>
  /// The schema's pattern text, as given.
  /// </summary>
  public string? Pattern { get; init; }

  /// <summary>A slider's tick distance and step.</summary>
  public double? SliderMajorUnit { get; init; }
  public double? SliderStep { get; init; }

  /// <summary>
  /// The field's visibility is conditional on another field's current value: <see cref="VisibleWhenField"/> names the other field, and <see cref="VisibleWhenValue"/> is the JSON text of the value it has to be. Both are null for an unconditional field.
  /// </summary>
  public string? VisibleWhenField { get; init; }
  /// <summary>
  /// Compared as JSON text, so the string "1" and the number 1 differ.
  /// </summary>
  public string? VisibleWhenValue { get; init; }

  /// <summary>The schema's <c>enum</c> values, for <see cref="PluginFormFieldKind.Enumeration"/> only (empty otherwise).</summary>
  public IReadOnlyList<string> Options { get; init; } = [];

  public required string Title { get; init; }
  public string? Description { get; init; }
  public bool Required { get; init; }
  /// <summary>
  /// The schema's default, or null when it doesn't give one.
  /// </summary>
  public JsonNode? Default { get; init; }
}
