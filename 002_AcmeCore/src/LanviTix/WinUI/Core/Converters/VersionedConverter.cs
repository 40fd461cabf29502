using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace LanviTix.WinUI.Core.Converters
{
	// ref https://www.newtonsoft.com/json/help/html/CustomJsonConverter.htm
	public class VersionedConverter<T> : JsonConverter where T : new()
	{
		private readonly VersionNumbers appVersionNumbers;

		public VersionedConverter(string appVersion) : this(VersionNumbers.Parse(appVersion))
		{
		}

		public VersionedConverter(VersionNumbers appVersion)
		{
			appVersionNumbers = appVersion;
		}

		public override bool CanConvert(Type objectType)
		{
			return typeof( T ).IsAssignableFrom(objectType);
		}


		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			JObject jobject = JObject.Load(reader);
			T target = new T();

			// Builds a map from lowercased base name to every versioned value, ordered newest
			// version first.
			var  fileContentMapToSortedVersionsList =  GenerateSortedListDict(jobject);

			// iterate thur each possible decoded value.
			foreach (PropertyInfo prop in typeof( T ).GetProperties())
			{
				var propName = prop.Name;
				// Map keys were lowercased when built, so the lookup must lowercase too.
				var propNameLowerInvariant = propName.ToLower();

				JToken valueToken = null;
				if(fileContentMapToSortedVersionsList.TryGetValue(propNameLowerInvariant, out var sortedDict))
				{
					KeyValuePair<VersionNumbers, Info>? posTok = null;
					// Newest first, so the first entry at or below the app version wins. With app
					// 2.1 and keys lat, lat__version2 and lat__version3, the value of
					// lat__version2 is used.
					foreach(var entry in sortedDict /* sorted in reverse. */)
					{
						if (this.appVersionNumbers >= entry.Value.VersionNumbers)
						{
							posTok = entry;
							break;
						}
					}

					if(posTok != null )
					{
						valueToken = posTok.Value.Value!.Token;
					}
					else
					{
						// Lookup by the exact property name. Properties with no key in the JSON
						// keep the value new T() gave them.
						if(jobject.TryGetValue(propName, out var jt))
						{
							valueToken = jt;
						}
					}

					if(valueToken != null)
					{
						var valueToAssign = valueToken.ToObject(prop.PropertyType, serializer);
						prop.SetValue(target, valueToAssign);
					}
				}
			}


			return target;
		}

		private Dictionary<string, SortedList<VersionNumbers,Info>> GenerateSortedListDict(JObject obj)
		{
			
			Dictionary<string, SortedList<VersionNumbers, Info>> fileContentMapToSortedVersionsList = new ();
			
			// sort the json file content, so we can look for the newest match, but if nothing better show up, still have something.
			foreach (var prop in obj.Properties())
			{
				var propName = prop.Name;
				var nLower = propName.ToLower();

				// Lowercasing first lets "__Version" match in any case: "Lat__Version2" splits
				// into "lat" and "2".
				var nameAndVersion = nLower.Split("__version");
			

				string basePropertyName;
				VersionNumbers versionNumber;

				if( nameAndVersion.Length == 2)
				{
					basePropertyName = nameAndVersion[0];  // for example, CellULtraTopping_lat__Version

					var verString = nameAndVersion[1];

					if (!VersionNumbers.TryParse(verString, out versionNumber))
					{
						continue;
					}
				}
				else if ( nameAndVersion.Length == 1 )
				{
					basePropertyName = nameAndVersion[0];
					// An unversioned key counts as Zero, and every parsed app version is at least
					// Zero, so it is the last resort.
					versionNumber = VersionNumbers.Zero;
				}
				else
				{
					// A name containing "__version" more than once is ignored.
					continue;
				}

				if (!fileContentMapToSortedVersionsList.TryGetValue(basePropertyName, out var sortedDictionary))
				{
					// Negated comparer keeps the list newest first.
					sortedDictionary = new SortedList<VersionNumbers, Info>(Comparer<VersionNumbers>.Create(
						(a, b) => -1 * a.CompareTo(b)
					));
					fileContentMapToSortedVersionsList[ basePropertyName ] = sortedDictionary;
				}
				
				// SortedList.Add throws on a duplicate version, for example "Lat" and "lat", or
				// "x__version1" and "x__version01".
				sortedDictionary.Add(versionNumber, new Info() { VersionNumbers = versionNumber, Token = prop.Value });
			}
			return fileContentMapToSortedVersionsList;
		}


		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			// Read-only converter; serializing with it throws.
			throw new NotSupportedException();
		}

		private class Info
		{
			public VersionNumbers VersionNumbers { get; set; }

			public JToken Token { get; set; }
		}
	}
}
