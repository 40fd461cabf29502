using Newtonsoft.Json;
using System;
using System.Globalization;

namespace Acme.Core.Helpers.JsonConversion;

public class EpochDateTimeConverter : JsonConverter
{
	/// <summary>
	/// Only DateTime and DateTime? pass this check. The DateTimeOffset branches run only when the
	/// converter is attached directly.
	/// </summary>
	public override bool CanConvert(Type objectType)
	{
		return objectType == typeof(DateTime)
			|| objectType == typeof(DateTime?);
	}

	public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
	{
		if (reader.TokenType == JsonToken.None || reader.TokenType == JsonToken.Null)
		{
			// A null token returns null even when the target is non-nullable.
			return null;
		}
		else if (reader.TokenType == JsonToken.Integer)
		{
			// Json.NET gives integer tokens as long.
			var epoch = (long)reader.Value;
			if (objectType == typeof(DateTime))
			{
				return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(epoch);
			}
			else if (objectType == typeof(DateTime?))
			{
				return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(epoch);
			}
            else if (objectType == typeof(DateTimeOffset))
            {
                // The offset is zero, so this is the UTC epoch even though the DateTime kind is
                // unspecified.
                return new DateTimeOffset(new DateTime(1970, 1, 1), TimeSpan.Zero).AddSeconds(epoch);
            }
            else if (objectType == typeof(DateTimeOffset?))
            {
                return new DateTimeOffset(new DateTime(1970, 1, 1), TimeSpan.Zero).AddSeconds(epoch);
            }

        }
		else if (reader.TokenType == JsonToken.String)
		{ 
			var asString = reader.Value as string;


            if (objectType == typeof(DateTime))
			{
				var parsed = (DateTime.Parse(asString, CultureInfo.CurrentCulture, DateTimeStyles.AdjustToUniversal));
                // Parse moves a string with an offset to UTC. The ticks are then labeled
                // UTC without shifting.
                return new DateTime(parsed.Ticks, DateTimeKind.Utc);
            }
			else if (objectType == typeof(DateTime?))
			{
                var parsed = (DateTime.Parse(asString, CultureInfo.CurrentCulture, DateTimeStyles.AdjustToUniversal));
                return new DateTime(parsed.Ticks, DateTimeKind.Utc);
            }
            else if (objectType == typeof(DateTimeOffset))
            {
				return DateTimeOffset.Parse(asString);
            }
			else if(objectType == typeof(DateTimeOffset?))
			{
                return DateTimeOffset.Parse(asString);
            }
        }
        else if (reader.TokenType == JsonToken.Date) 
		{
			// Returned as the reader produced it, with no kind adjustment.
			var asDate = (DateTime) reader.Value;
			return asDate;
        }
			// Also reached by integer or string tokens whose target type matched no branch.
			throw new Exception(String.Format("Unexpected token parsing date. Expected Integer, got {0}.", reader.TokenType));
	}

	public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
	{
		int seconds = 0;
		if (value is null)
		{
			string strw = null;
			// Null becomes a JSON null.
			writer.WriteValue(strw);
			return;
			
        }
		else if (value is DateTime localValue)
		{
			// MinValue is written as Int32.MinValue, the same marker ToEpoch(null) uses.
			if (!localValue.Equals(DateTime.MinValue))
				seconds = JsonExtensions.ToEpoch(localValue);
			else
				seconds = Int32.MinValue;
		}
		else if (value is DateTime?)
		{
			var localValueN = (DateTime?)value;
			if (!localValueN.Value.Equals(DateTime.MinValue))
				seconds = JsonExtensions.ToEpoch(localValueN.Value);
			else
				seconds = Int32.MinValue;
		}
		else if (value is DateTimeOffset localValueTo)
		{
			if (!localValueTo.Equals(DateTimeOffset.MinValue))
				seconds = JsonExtensions.ToEpoch(localValueTo.UtcDateTime);
			else
				seconds = Int32.MinValue;
        }
        else if (value is DateTimeOffset?)
        {
            var localValueToN = (DateTimeOffset?)value;
            if (!localValueToN.Value.Equals(DateTimeOffset.MinValue))
                seconds = JsonExtensions.ToEpoch(localValueToN.Value.UtcDateTime);
            else
                seconds = Int32.MinValue;
        }
        else
        { 
			throw new Exception("Expected date object value.");
		}


		writer.WriteValue(seconds);
	}
}
