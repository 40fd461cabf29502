/*
 * Defines JSON shapes for an event envelope, notification batches and per-platform counts, plus an
 * id-keyed dictionary of alerts that raises change events. Adding an alert records it as the
 * latest for its geometry hash, appends its feature to a shared collection, serializes that
 * collection into FeatureCollectionGeoJson, and then fades every collected feature by one opacity
 * step, dropping those fully faded. Selecting a known alert replaces the GeoJSON with that alert's
 * feature alone; clearing the selection or selecting an unknown id restores the whole collection.
 */
using System.ComponentModel;
using GeoJSON.Net.Feature;
using LanviTix.WinUI.Common.Utility;
using Newtonsoft.Json;
using Feature = GeoJSON.Net.Feature.Feature;

namespace LanviTix.WinUI.Common.Models.InHouse;

/// <summary>
/// Maps an event envelope whose data describes a stored blob (content type, length, blob type, URL)
/// along with its topic, subject, type and time.
/// </summary>
public class DarinsQueueInfo
{
	[JsonProperty("topic")] public string Topic { get; set; }
	[JsonProperty("subject")] public string Subject { get; set; }
	[JsonProperty("eventType")] public string EventType { get; set; }
	[JsonProperty("id")] public string Id { get; set; }
	[JsonProperty("data")] public DarinsNotificationData Data { get; set; }
	[JsonProperty("dataVersion")] public string DataVersion { get; set; }
	[JsonProperty("metadataVersion")] public string MetadataVersion { get; set; }
	[JsonProperty("eventTime")] public DateTime EventTime { get; set; }
}

public class DarinsNotificationData
{
	[JsonProperty("api")] public string Api { get; set; }
	[JsonProperty("requestId")] public string RequestId { get; set; }
	[JsonProperty("eTag")] public string Tag { get; set; }
	[JsonProperty("contentType")] public string ContentType { get; set; }
	[JsonProperty("contentLength")] public int ContentLength { get; set; }
	[JsonProperty("blobType")] public string BlobType { get; set; }
	[JsonProperty("url")] public string Url { get; set; }
	[JsonProperty("sequencer")] public string Sequencer { get; set; }
	[JsonProperty("storageDiagnostics")] public Storagediagnostics StorageDiagnostics { get; set; }
}

public class Storagediagnostics
{
	[JsonProperty("batchId")] public string BatchId { get; set; }
}

/// <summary>
/// Root of a batch read by LanviTixNotification.Parse; each alert copies the platform counts and
/// millisecond duration from here.
/// </summary>
public class Notifications
{
	[JsonProperty("requests")] public Notification[] Requests { get; set; }
	[JsonProperty("platform_stats")] public Platform_Stats PlatformStats { get; set; }
	[JsonProperty("duration_ms")] public int DurationMs { get; set; }
}

/// <summary>
/// One request in a batch; Parse reads notif_type, text, data.id, tags_any and geojson from it and
/// skips any request with no geojson.
/// </summary>
public class Notification
{
	[JsonProperty("notif_type")] public string NotifType { get; set; }
	[JsonProperty("text")] public string Text { get; set; }
	[JsonProperty("data")] public NotificationData Data { get; set; }
	[JsonProperty("dupe_key")] public string DupeKey { get; set; }
	[JsonProperty("tags_all")] public string[] TagsAll { get; set; }
	[JsonProperty("tags_any")] public string[] TagsAny { get; set; }
	[JsonProperty("geojson")] public Feature GeoJson { get; set; }
}

public class NotificationData
{
	[JsonProperty("details_url")] public string DetailsUrl { get; set; }
	[JsonProperty("id")] public string Id { get; set; }
}



/// <summary>
/// Alerts are keyed by Id. The inherited Add(key, value) and the indexer bypass the feature
/// collection, the geometry map and the change events, so new alerts should go through
/// Add(LanviTixNotification).
/// </summary>
public class NotificationCollection : Dictionary<string,LanviTixNotification>, INotifyPropertyChanged, INotifyPropertyChanging
{
	/// <summary>
	/// Maps each geometry hash to the alert added last, by order of adding rather than by Time.
	/// </summary>
	private readonly Dictionary<int, LanviTixNotification> _lastHashNotification = new();
	
	/// <summary>
	/// Holds the same Feature instances as the alerts, so fading here also changes each alert's
	/// Feature. Only fading removes entries; alerts stay in the dictionary.
	/// </summary>
	private readonly FeatureCollection _featureCollection = new();
	
	/// <summary>
	/// Re-queried on every enumeration and ordered newest Time first.
	/// </summary>
	public IEnumerable<LanviTixNotification> Notifications => this.Select(v => v.Value).OrderByDescending(n => n.Time);

	protected LanviTixNotification? _selectedNotification;
	public LanviTixNotification? SelectedNotification
	{
		get => _selectedNotification;
		set
		{
			// Uses the Id-based operator, so assigning another instance with the same Id does
			// nothing.
			if (_selectedNotification != value)
			{
				RaisePropertyChanging(nameof(IsNotificationSelected));
				RaisePropertyChanging(nameof(SelectedNotification));
				// A value whose Id is not in the dictionary clears the selection instead of being
				// stored.
				if (value != null && ContainsKey(value.Id))
				{
					_selectedNotification = value;
					// Shows only this feature, wrapped in its own FeatureCollection, with its
					// current faded colours.
					FeatureCollectionGeoJson = SelectedNotification.Feature.GeoJson();
				}
				else
				{
					_selectedNotification = null;
					SetGeoJsonToCollection();
				}
				RaisePropertyChanged(nameof(SelectedNotification));
				RaisePropertyChanged(nameof(IsNotificationSelected));
			}
		}
	}

	protected string _geoJson = "";
	public string FeatureCollectionGeoJson
	{
		get => _geoJson;
		protected set
		{
			if (_geoJson != value)
			{
				RaisePropertyChanging(nameof(FeatureCollectionGeoJson));
				_geoJson = value;
				RaisePropertyChanged(nameof(FeatureCollectionGeoJson));
			}
		}
	}

	public bool IsNotificationSelected => _selectedNotification != null;

	/// <summary>
	/// Scans every alert and returns those whose cached GeoHash equals geoHash, newest first.
	/// </summary>
	public IEnumerable<LanviTixNotification> RelatedNotifications(int geoHash)
	{
		return this.Select(n => n.Value)
			.Where(n => n.GeoHash == geoHash).OrderByDescending(n=>n.Time);
	}
	
	public LanviTixNotification? MostRecentNotificationForGeo(int geoHash)
	{
		// Returns null when no alert with this hash was added.
		return _lastHashNotification.GetValueOrDefault(geoHash);
	}


	
	public void SelectNotification(string id)
	{
		if(ContainsKey(id))
			SelectedNotification = this[id];
		else
			SelectedNotification = null;
			
	}

	public void ClearSelection()
	{
		SelectedNotification = null;
	}

	public void Add(LanviTixNotification radarNotification)
	{
		// A duplicate Id makes the next call throw ArgumentException after PropertyChanging has
		// been raised but before any other state changes.
		RaisePropertyChanging(new PropertyChangingEventArgs(nameof(Notifications)));

		Add(radarNotification.Id,radarNotification);

		// Reading GeoHash before FadeFeatures alters this feature's colours fixes the hash to the
		// unfaded feature.
		_lastHashNotification[radarNotification.GeoHash] = radarNotification;
		var feature = radarNotification.Feature;
		_featureCollection.Features.Add(feature);
		// The string is taken before FadeFeatures runs, so it shows the opacities from before this
		// add's fade step and still contains features that the step drops.
		SetGeoJsonToCollection();
		FadeFeatures();
		
		RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Notifications)));
		
	}
	
	
public event PropertyChangedEventHandler? PropertyChanged;
	public event PropertyChangingEventHandler? PropertyChanging;


	
	public void RaisePropertyChanging(PropertyChangingEventArgs args)
	{
		PropertyChanging?.Invoke(this, args);
	}
	
	public void RaisePropertyChanged(PropertyChangedEventArgs args)
	{
		PropertyChanged?.Invoke(this, args);
	}
	
	public void RaisePropertyChanging(string propertyName)
	{
		RaisePropertyChanging(new PropertyChangingEventArgs(propertyName));
	}
	
	public void RaisePropertyChanged(string propertyName)
	{
		RaisePropertyChanged(new PropertyChangedEventArgs(propertyName));
	}

	public NotificationCollection()
	{
	}
	/// <summary>
	/// Iterates over a copy so removing from the live list does not disturb the loop. One fade step
	/// happens per Add and includes the feature just added. A feature whose opacity starts at FF is
	/// decremented on its own Add and on 253 more, and is removed during the 255th Add. Missing
	/// colour keys get their defaults written into the feature's properties on the way.
	/// </summary>
	private void FadeFeatures()
	{
		foreach (var feature in _featureCollection.Features.ToList())
		{
			if (feature == null || !feature.Properties.RadarGeoProperties().DecrementOpacity())
			{
				_featureCollection.Features.Remove(feature);
			}
		}

	}

	/// <summary>
	/// Serializes the full collection, so with nothing collected it yields an empty
	/// FeatureCollection document.
	/// </summary>
	private void SetGeoJsonToCollection()
	{
		FeatureCollectionGeoJson = _featureCollection.GeoJson();
	} 
}
public class Platform_Stats
{
	[JsonProperty("android.lanvitix.5")] public int Android5 { get; set; }
	[JsonProperty("android.lanvitix.6")] public int Android6 { get; set; }
	[JsonProperty("ios.lanvitix.5")] public int Ios { get; set; }
	[JsonProperty("ios.lanvitixpro.5")] public int IosPro { get; set; }
	[JsonProperty("windows.lanvitix.6")] public int Windows { get; set; }

	/// <summary>
	/// The five counts are summed as int and then widened to long, so a sum past int.MaxValue wraps
	/// in an unchecked context before the widening.
	/// </summary>
	public long Total => Android5 + Android6 + Ios + IosPro + Windows;
}
