using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Acme.Core.Helpers.JsonConversion;

/// <summary>
/// Subclasses pick the concrete instance from the JSON, then the serializer populates it from the
/// same object.
/// </summary>
public abstract class JsonCreationConverter<T> : JsonConverter
{
	protected abstract T Create(Type objectType, JObject jObject);

	/// <summary>
	/// With CanWrite false, the serializer writes these types with its default handling.
	/// </summary>
	public override bool CanWrite => false;

	public override bool CanConvert(Type objectType)
	{ return typeof(T).IsAssignableFrom(objectType); }

	public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
	{
		// Null must be checked before JObject.Load, which needs an object token.
		if (reader.TokenType == JsonToken.Null)
			return null;
		var jObject = JObject.Load(reader);

		var target = Create(objectType, jObject);
		// Returning null from Create skips population and yields null.
		if (target != null)
			serializer.Populate(jObject.CreateReader(), target);
		return target;

	}

	public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
	{
		if (value == null)
		{
			writer.WriteNull();
			return;
		}
		serializer.Serialize(writer, value);
	}
}
