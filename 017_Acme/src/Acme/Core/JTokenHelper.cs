/*
 * Treats a JSON token as empty when it is C# null, a JSON null, an empty string, or an array or
 * object without children.
 */
using Newtonsoft.Json.Linq;

namespace Acme.Core;

public static class JTokenHelper
{
    public static bool IsJTokenNullOrEmpty(this JToken? token)
    {
        return (token is null) || (token.Type == JTokenType.Array && !token.HasValues) ||
                (token.Type == JTokenType.Object && !token.HasValues) ||
                (token.Type == JTokenType.String && token.ToString() == String.Empty) ||
                (token.Type == JTokenType.Null);
    }
}
