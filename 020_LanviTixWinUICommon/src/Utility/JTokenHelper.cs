/*
 * Tests whether a JSON token is absent or holds nothing: a null reference, JSON null, an empty
 * array, an empty object or an empty string.
 */
using Newtonsoft.Json.Linq;

namespace LanviTix.WinUI.Common.Utility;

public static class JTokenHelper
{
	public static bool IsJTokenNullOrEmpty(JToken? token)
	{
		// Whitespace-only strings, false and zero all count as non-empty.
		return (token == null) ||
		       (token.Type == JTokenType.Array && !token.HasValues) ||
		       (token.Type == JTokenType.Object && !token.HasValues) ||
		       (token.Type == JTokenType.String && token.ToString() == String.Empty) ||
		       (token.Type == JTokenType.Null);
	}
}
