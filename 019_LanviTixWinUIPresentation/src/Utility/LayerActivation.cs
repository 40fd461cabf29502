using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Enums.Messaging.Models.V3;

namespace LanviTix.WinUI.Presentation.Utility;

internal class DeepLinkHelper
{
    public  class LayerActivation
    {
        internal static bool TryParseLayerToken( string token, out AcmeLayerIdV3Type layer )
        {

            // Preset to -1 so a failed parse never hands back a real layer; -1 is also rejected
            // below as a parsed result.
            layer = (AcmeLayerIdV3Type) (-1);

            // First char is a letter = Name token shape; anything else is rejected.
            bool hasLetterStart = char.IsLetter(token[0]);

            // The letter check blocks numeric strings such as "3", which Enum.TryParse would
            // accept and turn into a layer. IsDefined then rejects any value that is not a
            // declared member.
            if ( hasLetterStart
            && Enum.TryParse<AcmeLayerIdV3Type>( token, true, out AcmeLayerIdV3Type parsed )
            && Enum.IsDefined( parsed )
            && (int) parsed != (-1))
            {
                layer = parsed;
                return true;
            }

            // Hand back the default for anything not on the recognized list.
            return false;
        }

        /// <summary>
        /// Returns the <see cref="MapTileTypeEnum"/> value for an allowlisted
        /// tile-type token.
        /// </summary>
        public static bool TryParseMapTypeToken( string token, out MapTileTypeEnum type )
            => _typesByToken.TryGetValue( token, out type );

        /// <summary>
        /// Inverse of <see cref="TryParseMapTypeToken"/> — returns the string
        /// tile-type token for a <see cref="MapTileTypeEnum"/> value, or null
        /// when the value has no allowlisted token.
        /// </summary>
        public static string? GetToken( MapTileTypeEnum type )
            => _tokensByType.TryGetValue( type, out string? token )
                ? token
                : null;

        // Explicit reverse mapping so the token can diverge from the enum name
        // without breaking round-trip identifiers.
        private static readonly Dictionary<MapTileTypeEnum, string> _tokensByType = new()
        {
            { MapTileTypeEnum.Gray,    "gray" },
            { MapTileTypeEnum.Roads,   "roads" },
            { MapTileTypeEnum.ProLight, "prolight" },
            { MapTileTypeEnum.ProDark,  "prodark" },
            { MapTileTypeEnum.Aerial,  "aerial" },
            { MapTileTypeEnum.Topo,    "topo" },
            { MapTileTypeEnum.Daylight,  "daylight" },
        };

        // Forward lookup derived from the reverse map — keeps both directions in sync.
        private static readonly Dictionary<string, MapTileTypeEnum> _typesByToken =
            _tokensByType.ToDictionary( entry => entry.Value, entry => entry.Key, StringComparer.Ordinal );

        internal static class DeepLinkTokenParser
        {
            /// <summary>
            /// Splits on commas, trims each piece and drops empty ones. Tokens that fail to parse
            /// are skipped, and a repeat keeps only its first position. For example "W, Cld,,W,xyz"
            /// gives [W, Cld]. Null or whitespace input gives an empty list.
            /// </summary>
            public static IReadOnlyList<T> ParseList<T>(string? value, TryParseToken<T> tryParse)
            {
                if (string.IsNullOrWhiteSpace(value)) return Array.Empty<T>();
                var seen = new List<T>();
                foreach (string t in value.Split(',', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries))
                    if (tryParse(t, out T v) && !seen.Contains(v)) seen.Add(v);
                return seen;
            }

            /// <summary>
            /// Trims the whole value and parses it as one token with no comma splitting. Null,
            /// whitespace or an unknown token gives null.
            /// </summary>
            public static T? ParseSingle<T>(string? value, TryParseToken<T> tryParse) where T : struct
            {
                if (string.IsNullOrWhiteSpace(value)) return null;
                return tryParse(value.Trim(), out T v) ? v : null;
            }
        }
    }

    /// <summary>
    /// Has the same shape as the TryParse helpers above, so their method groups can be passed
    /// straight to ParseList and ParseSingle.
    /// </summary>
    internal delegate bool TryParseToken<T>( string token, out T value );
}
