using System.Text.Json.Nodes;

namespace LanviTix.Extensibility;

/// <summary>
///     Reads a scalar out of a channel payload.
/// </summary>
/// <remarks>
///     These read when the node <i>is</i> a value of the asked type and refuse
///     when it is not, and none of them throws.
/// </remarks>
public static class JsonScalar
{
    /// <summary>Reads a number - finite or otherwise - out of a schema value.</summary>
    public static bool TryGetDouble(JsonNode? node, out double value)
    {
        if (node is JsonValue json)
        {
            // Tried first so fractional numbers keep their fraction.
            if (json.TryGetValue<double>(out value))
            {
                return true;
            }

            // Handles values held as a long, which a double read can turn down when the node wraps
            // a CLR integer rather than JSON text.
            if (json.TryGetValue<long>(out var integer))
            {
                value = integer;
                return true;
            }

            if (json.TryGetValue<int>(out var small))
            {
                value = small;
                return true;
            }
        }

        // NaN on failure means a caller that ignores the result cannot mistake it for a real zero.
        value = double.NaN;
        return false;
    }

    /// <summary>
    ///     Reads a whole number out of a schema value.
    /// </summary>
    public static bool TryGetInt32(JsonNode? node, out int value)
    {
        value = 0;

        if (node is not JsonValue json)
        {
            return false;
        }

        // Plain Int32 read first; the later branches handle values held in other CLR types.
        if (json.TryGetValue(out value))
        {
            return true;
        }

        if (json.TryGetValue<long>(out var integer))
        {
            // An out-of-range long is refused rather than wrapped by the cast; for example
            // 3000000000 returns false.
            if (integer is < int.MinValue or > int.MaxValue)
            {
                return false;
            }

            value = (int)integer;
            return true;
        }

        // Whole-valued doubles such as 5.0 are accepted; 5.5, NaN and values beyond the Int32
        // range are refused.
        if (json.TryGetValue<double>(out var fractional) &&
            double.IsFinite(fractional) &&
            fractional == Math.Floor(fractional) &&
            fractional is >= int.MinValue and <= int.MaxValue)
        {
            value = (int)fractional;
            return true;
        }

        return false;
    }

    /// <summary>Reads a truth value out of a schema value.</summary>
    public static bool TryGetBoolean(JsonNode? node, out bool value)
    {
        value = false;
        // Only a JSON true or false reads; the strings "true"/"false" and the numbers 0/1 are
        // refused.
        return node is JsonValue json && json.TryGetValue(out value);
    }

    /// <summary>Reads a string out of a schema value.</summary>
    public static bool TryGetString(JsonNode? node, out string value)
    {
        if (node is JsonValue json && json.TryGetValue<string>(out var text))
        {
            value = text;
            return true;
        }

        // Failure yields an empty string rather than null, which keeps the out value non-nullable.
        value = string.Empty;
        return false;
    }
}
