/*
 * Represents one alert with an id, type, timing, text, platform counts, tags and a GeoJSON
 * feature, and turns a raw notification batch into a list of alerts. Equality, the operators and
 * hashing all use Id alone, so two alerts with the same id match in sets and dictionaries. GeoHash
 * hashes the serialized feature so that alerts over identical geometry can be grouped.
 */
using System.Diagnostics;
using GeoJSON.Net.Feature;
using Newtonsoft.Json;

namespace LanviTix.WinUI.Common.Models.InHouse;

public class LanviTixNotification: IEquatable<LanviTixNotification>
{
	[JsonProperty("id")] public string Id { get; set; }
	[JsonProperty("notification_type")] public string NotificationType { get; set; }
	[JsonProperty("total_alerted")] public long TotalAlerted { get; set; }
	[JsonProperty("time")] public DateTime Time { get; set; }
	[JsonProperty("alert_duration")] public TimeSpan Duration { get; set; }
	[JsonProperty("text")] public string Text { get; set; }
	[JsonProperty("popup_text")] public string PopupText { get; set; }
	[JsonProperty("plat_stats")] public Platform_Stats PlatformStatus { get; set; }
	[JsonProperty("tags")] public List<string> Tags { get; set; }
	[JsonProperty("feature")] public Feature Feature { get; set; }

	/// <summary>
	/// Throws when Id is null; it agrees with Equals, which compares Id only.
	/// </summary>
	public override int GetHashCode()
	{
		return Id.GetHashCode();
	}

	private int? _geoHash;
	/// <summary>
	/// The hash is computed on the first read and then cached, so later changes to Feature's
	/// properties, such as fading, leave it unchanged. string.GetHashCode is randomized per process
	/// in .NET Core, so the value only compares within one run.
	/// </summary>
	[JsonIgnore] public int GeoHash => _geoHash ??= JsonConvert.SerializeObject(Feature).GetHashCode();


	/// <summary>
	/// The default comparer treats two nulls as equal and one null as unequal before it calls
	/// Equals.
	/// </summary>
	public static bool operator ==(LanviTixNotification left, LanviTixNotification right) => EqualityComparer<LanviTixNotification>.Default.Equals(left, right);

	public static bool operator !=(LanviTixNotification left, LanviTixNotification right) => !(left == right);

	public override bool Equals(object obj) => Equals(obj as LanviTixNotification);

	public bool Equals(LanviTixNotification? other) => other is not null && Id == other.Id;

	/// <summary>
	/// Makes one alert per request that carries a GeoJSON feature and drops the rest. Every alert
	/// shares the batch's platform stats, total and duration, and takes eventTime instead of a time
	/// from the JSON. A missing data id gets a new GUID in 32-digit form, and PopupText keeps the
	/// first 25 characters of Text. Any exception, including a null Text or a missing requests
	/// array, ends parsing. The alerts built so far are returned after a break into an attached
	/// debugger.
	/// </summary>
	public static IEnumerable<LanviTixNotification> Parse(string rawJson, DateTime eventTime)
	{
		var radarNotifications = new List<LanviTixNotification>();
		try
		{
			var notifications = JsonConvert.DeserializeObject<Notifications>(rawJson);
			foreach (var request in notifications.Requests)
			{
				if (request.GeoJson != null)
				{
					var notification = new LanviTixNotification
					{
						Id = request.Data?.Id ?? Guid.NewGuid().ToString("N"),
						NotificationType = request.NotifType,
						TotalAlerted = notifications.PlatformStats.Total,
						Time = eventTime,
						Duration = TimeSpan.FromMilliseconds(notifications.DurationMs),
						Text = request.Text,
						PopupText = request.Text.Substring(0, Math.Min(request.Text.Length, 25)),
						PlatformStatus = notifications.PlatformStats,
						Tags = request.TagsAny?.ToList(),
						Feature = request.GeoJson
					};
					radarNotifications.Add(notification);
				}
			}
		}
		catch (Exception)
		{
			if (Debugger.IsAttached)
			{
				Debugger.Break();
			}
		}

		return radarNotifications;
	}
}
