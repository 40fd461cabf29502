using System.Text.Json;

namespace LanviTix.Extension.LocationBridge.Sources.GeoJson;

/// <summary>
/// Parses a single GeoJSON <c>Feature</c> whose geometry is a <c>Point</c>,
/// e.g. <c>{"type":"Feature","geometry":{"type":"Point","coordinates":[lon,lat]},"properties":{"accuracy":4.5}}</c>.
///
/// The bare position feed also produces a feature with only a <c>coordinates</c> array at the top
/// level (no nested geometry); both shapes are accepted. The <c>type</c> members are not checked.
/// </summary>
public static class GeoJsonPositionParser
{
    public static LocationFix? TryParse(string line)
    {
        if (string.IsNullOrWhiteSpace(line))
        {
            return null;
        }

        JsonDocument document;
        try
        {
            document = JsonDocument.Parse(line);
        }
        catch (JsonException)
        {
            return null;
        }

        // The document is disposed on every path below, including the early null returns.
        using (document)
        {
            if (document.RootElement.ValueKind != JsonValueKind.Object)
            {
                return null;
            }

            var root = document.RootElement;
            JsonElement coordinates;

            // A geometry that is present but not an object falls through to the top-level
            // coordinates shape.
            if (root.TryGetProperty("geometry", out var geometry) && geometry.ValueKind == JsonValueKind.Object)
            {
                if (!geometry.TryGetProperty("coordinates", out coordinates))
                {
                    return null;
                }
            }
            else if (!root.TryGetProperty("coordinates", out coordinates))
            {
                return null;
            }

            // Any extra elements, such as altitude, are ignored. No range check is applied to the
            // values.
            if (coordinates.ValueKind != JsonValueKind.Array || coordinates.GetArrayLength() < 2
                || coordinates[0].ValueKind != JsonValueKind.Number || coordinates[1].ValueKind != JsonValueKind.Number)
            {
                return null;
            }

            var longitude = coordinates[0].GetDouble();
            var latitude = coordinates[1].GetDouble();

            // GeoJSON coordinate order is [longitude, latitude] — the most common GeoJSON bug is
            // swapping these, so they are read by index and assigned by name above.
            var accuracy = 0d;
            if (root.TryGetProperty("properties", out var properties)
                && properties.ValueKind == JsonValueKind.Object
                && properties.TryGetProperty("accuracy", out var accuracyElement)
                && accuracyElement.ValueKind == JsonValueKind.Number)
            {
                accuracy = accuracyElement.GetDouble();
            }

            // A missing or non-numeric accuracy is reported as 0.
            return new LocationFix(latitude, longitude, accuracy);
        }
    }
}
