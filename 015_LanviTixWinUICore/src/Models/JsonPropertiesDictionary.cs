using System.Collections.Specialized;

namespace LanviTix.WinUI.Core.Models;

/// <summary>
/// Used for properties that need to be available through XAML bindings
/// </summary>
[Newtonsoft.Json.JsonConverter(typeof(Alerts.JsonConverters.JsonPropsToStringDictionaryConverter))]
public partial class JsonPropertiesDictionary : StringDictionary
{
	/// <summary>
	/// Null key or missing key both give null instead of throwing as the indexer would.
	/// </summary>
	public string? TryGetValue(string key)
	{
		if (key is not null && ContainsKey(key))
			return this[key];
		else
			return null;
	}
}
