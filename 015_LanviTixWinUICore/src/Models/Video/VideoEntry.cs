/*
 * Video models read from JSON with Newtonsoft.Json. VideoEntry and FeaturedBase carry the same
 * fields and the same derived text: Published turns PublishedAt into a relative age, Views formats
 * PlayCount, and ContentUri picks the hls encoding or else the first one. Featured adds playback
 * objects built from ContentUri, and it creates the adaptive source once and caches it. Gallery
 * holds the raw featured and first entries and chooses one to show, preferring a live one.
 * VideoInformationGeneric wraps a gallery and reports whether that choice is live.
 */
using Newtonsoft.Json;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Windows.Foundation;
using Windows.Media.Core;
using Windows.Media.Streaming.Adaptive;
using Microsoft.UI.Xaml.Media.Imaging;
using LanviTix.WinUI.Core.Enums.Video;
using LanviTix.WinUI.Core.StaticHelpers;

namespace LanviTix.WinUI.Core.Models.Video;
public class Broadcast
{
	[JsonProperty("id")]
	public int Id { get; set; }

	[JsonProperty("title")]
	public string Title { get; set; }

	[JsonProperty("published_at")]
	public string PublishedAt { get; set; }
}

/// <summary>
/// The properties are lowercase and have no attributes, so Newtonsoft matches them to JSON keys by
/// name; width and height stay null when absent.
/// </summary>
public class VideoEncodingScheme
{
	public int id { get; set; }

	public string quality { get; set; }

	public string content_type { get; set; }

	public int? width { get; set; }

	public int? height { get; set; }

	public string url { get; set; }
}

public class VideoEntry : ReactiveObject, IVideoEntry
{

	[JsonProperty("id")]
	public int Id { get; set; }

	[JsonProperty("title")]
	public string Title { get; set; }

	[JsonProperty("description")]
	public string Description { get; set; }

	[JsonProperty("video_identifier")]
	public string VideoIdentifier { get; set; }

	[JsonProperty("image_url_small")]
	public string ImageUrlSmall { get; set; }

	[JsonProperty("image_url_medium")]
	public string ImageUrlMedium { get; set; }

	[JsonProperty("image_url_large")]
	public string ImageUrlLarge { get; set; }

	/// <summary>
	/// The xlarge image key fills ThumbnailUrl, unlike the other sizes, which keep the key's name.
	/// </summary>
	[JsonProperty("image_url_xlarge")]
	public string ThumbnailUrl { get; set; }

	[JsonProperty("image_url_xxlarge")]
	public string ImageUrlXXLarge { get; set; }

	[JsonProperty("image_url_original")]
	public string ImageUrlOriginal { get; set; }

	[JsonProperty("duration")]
	public int? Duration { get; set; }

	[JsonProperty("encodings")]
	public VideoEncodingScheme[] Encodings { get; set; }

	private bool _IsLive;

	[JsonProperty("live")]
	public bool IsLive
	{
		get => _IsLive;

		set => this.RaiseAndSetIfChanged(ref _IsLive, value);
	}

	/// <summary>
	/// Published subtracts this value from DateTime.UtcNow, and subtraction ignores Kind, so the
	/// value must hold UTC clock time or the age shifts by the local offset.
	/// </summary>
	[JsonProperty("published_at")]
	public DateTime PublishedAt { get; set; }

	[JsonIgnore]
	public string Published
	{
		get
		{
			// Tests the total span from smallest bucket to largest but prints one component or
			// whole days: 10 days gives "Last week", 20 days gives 20 / 7 = "2 weeks ago", 100
			// days gives 100 / 30 = "3 months ago", and 800 days gives 800 / 365 = "2 years ago".
			var span = DateTime.UtcNow - PublishedAt;

			// Only the Minutes component shows, so 59.9 minutes reads "59 minutes ago"; a
			// PublishedAt later than now gives a negative span, which also lands here.
			if (span < TimeSpan.FromHours(1))
				return $"{span.Minutes} minutes ago";

			if (span < TimeSpan.FromDays(1))
				return $"{span.Hours} hours ago";

			if (span < TimeSpan.FromDays(7))
			{
				if (span.Days < 2)
					return "Yesterday";

				return $"{span.Days} days ago";
			}

			if (span < TimeSpan.FromDays(30))
			{
				if (span.Days < 14)
					return "Last week";

				return $"{span.Days / 7} weeks ago";
			}

			if (span < TimeSpan.FromDays(365))
			{
				// Ages from 30 to 58 days read "Last month" rather than a count.
				if (span.Days < 59)
					return "Last month";

				return $"{span.Days / 30} months ago";
			}

			if (span < TimeSpan.FromDays(365 * 2))
				return "Last year";

			if (span >= TimeSpan.FromDays(365 * 2))
				return $"{span.Days / 365} years ago";

			return PublishedAt.ToString("d");
		}
	}

	private int _PlayCount;

	[JsonProperty("play_count")]
	public int PlayCount
	{
		get => _PlayCount;
		// Passes "Views" as an extra name because Views is derived from PlayCount and has no
		// setter of its own.
		set => this.RaiseAndSetIfChangedAlso(ref _PlayCount, value, ["Views"]);
	}

	[JsonProperty("type")]
	public VideoEntryType Type { get; set; }

	[JsonIgnore]
	public bool IsVisible => Encodings.Any(e => e.quality == "hls");

	[JsonIgnore]
	public string Views => $"{PlayCount:N0} views";

	[JsonProperty("url")]
	public string WebUrl { get; set; }

	[JsonIgnore]
	public Uri ContentUri
	{
		get
		{
			// Prefers the encoding whose quality is "hls", otherwise the first; an empty array
			// makes First throw, and a relative URL makes the Uri constructor throw.
			var url = (Encodings.FirstOrDefault(e => e.quality.Equals("hls")) ?? Encodings.First()).url;
			return new Uri(url, UriKind.Absolute);
		}
	}

	[JsonIgnore]
	public MediaSource MediaSource => MediaSource.CreateFromUri(ContentUri);

	public bool IsFromPushNotification { get; set; }

	private IAsyncOperation<AdaptiveMediaSourceCreationResult> _AdaptiveMediaSourceCreationResultOperation;

	[JsonIgnore]
	public IAsyncOperation<AdaptiveMediaSourceCreationResult> AdaptiveMediaSourceCreationResultOperation
	{
		get
		{
			// Created on the first read and reused after that, so all callers share one operation;
			// later changes to Encodings do not refresh it.
			if (_AdaptiveMediaSourceCreationResultOperation == null) 
			{ 
				_AdaptiveMediaSourceCreationResultOperation = AdaptiveMediaSource.CreateFromUriAsync(ContentUri);
 			}

			return _AdaptiveMediaSourceCreationResultOperation;
		}
	}

}

public class Featured : FeaturedBase, IVideoEntry
{
	[JsonIgnore]
	public MediaSource MediaSource => MediaSource.CreateFromUri(ContentUri);

	private IAsyncOperation<AdaptiveMediaSourceCreationResult> _AdaptiveMediaSourceCreationResultOperation;

	[JsonIgnore]
	public IAsyncOperation<AdaptiveMediaSourceCreationResult> AdaptiveMediaSourceCreationResultOperation
	{
		get
		{
			if (_AdaptiveMediaSourceCreationResultOperation == null)
			{
				_AdaptiveMediaSourceCreationResultOperation = AdaptiveMediaSource.CreateFromUriAsync(ContentUri);
			}

			return _AdaptiveMediaSourceCreationResultOperation;
		}
	}

	[JsonIgnore]
	public BitmapImage ThumbnailBitmap { get => new(new Uri(ImageUrlLarge)); }
}

/// <summary>
/// Repeats VideoEntry's fields plus Category, and duplicates its Published, ContentUri, IsVisible
/// and Views logic, so a change to one belongs in both.
/// </summary>
public class FeaturedBase : ReactiveObject, IVideoEntryBase
{
	[JsonProperty("id")]
	public int Id { get; set; }

	[JsonProperty("video_identifier")]
	public string VideoIdentifier { get; set; }

	[JsonProperty("published_at")]
	public DateTime PublishedAt { get; set; }

	[JsonProperty("title")]
	public string Title { get; set; }

	[JsonProperty("description")]
	public string Description { get; set; }

	[JsonProperty("image_url_small")]
	public string ImageUrlSmall { get; set; }

	[JsonProperty("image_url_medium")]
	public string ImageUrlMedium { get; set; }

	[JsonProperty("image_url_large")]
	public string ImageUrlLarge { get; set; }

	[JsonProperty("image_url_xlarge")]
	public string ThumbnailUrl { get; set; }

	[JsonProperty("image_url_xxlarge")]
	public string ImageUrlXXLarge { get; set; }

	[JsonProperty("image_url_original")]
	public string ImageUrlOriginal { get; set; }

	[JsonProperty("duration")]
	public int? Duration { get; set; }

	private int _PlayCount;
	
	[JsonProperty("play_count")]
	public int PlayCount
	{
		get => _PlayCount;
		set => this.RaiseAndSetIfChangedAlso(ref _PlayCount, value, ["Views"]);
	}

	private bool _IsLive;

	[JsonProperty("category")]
	public Category Category { get; set; }

	[JsonProperty("encodings")]
	public VideoEncodingScheme[] Encodings { get; set; }

	[JsonProperty("live")]
	public bool IsLive
	{
		get => _IsLive;

		set => this.RaiseAndSetIfChanged(ref _IsLive, value);
	}

	[JsonProperty("type")]
	public VideoEntryType Type { get; set; }

	[JsonProperty("url")]
	public string WebUrl { get; set; }
	
	[JsonIgnore]
	public Uri ContentUri 
	{ 
		get
		{ 
			var url = (Encodings.FirstOrDefault(e => e.quality.Equals("hls")) ?? Encodings.First()).url;
			return new Uri(url, UriKind.Absolute);
		}
	}

	[JsonIgnore]
	public string Published
	{
		get
		{
			var span = DateTime.UtcNow - PublishedAt;

			if (span < TimeSpan.FromHours(1))
				return $"{span.Minutes} minutes ago";

			if (span < TimeSpan.FromDays(1))
				return $"{span.Hours} hours ago";

			if (span < TimeSpan.FromDays(7))
			{
				if (span.Days < 2)
					return "Yesterday";

				return $"{span.Days} days ago";
			}

			if (span < TimeSpan.FromDays(30))
			{
				if (span.Days < 14)
					return "Last week";

				return $"{span.Days / 7} weeks ago";
			}

			if (span < TimeSpan.FromDays(365))
			{
				if (span.Days < 59)
					return "Last month";

				return $"{span.Days / 30} months ago";
			}

			if (span < TimeSpan.FromDays(365 * 2))
				return "Last year";

			if (span >= TimeSpan.FromDays(365 * 2))
				return $"{span.Days / 365} years ago";

			return PublishedAt.ToString("d");
		}
	}

	[JsonIgnore]
	public bool IsVisible => Encodings.Any(e => e.quality == "hls");

	[JsonIgnore]
	public string Views => $"{PlayCount:N0} views";

	[JsonIgnore]
	public bool IsFromPushNotification { get; set; }

}

public class Gallery<T> where T : IVideoEntryBase
{
	[JsonProperty("featured")]
	public T _Featured { get; set; }

	[JsonProperty("first")]
	public T _First { get; set; }

	[JsonProperty("categories")]
	public List<Category> Categories { get; set; }
	
	public T Featured
	{
		// Order: a live _Featured, then a live _First, then _Featured if present, else _First,
		// which may be null; e.g. _Featured not live and _First live returns _First.
		get
		{
			if (_Featured?.IsLive == true)
				return _Featured;

			if (_First?.IsLive == true)
				return _First;

			if (_Featured != null)
				return _Featured;

			return _First;
		}
	}
}

public class VideoInformation : VideoInformationGeneric<Featured> { }

public class VideoInformationGeneric<T> : IGalleryContainer<T> where T : IVideoEntryBase
{
	[JsonProperty("gallery")]
	public Gallery<T> Gallery { get; set; }

	public bool IsLiveFromFeaturedAndFirst()
	{
		// Featured returns a live entry whenever either raw entry is live, so this is true exactly
		// when _Featured or _First is live, and false when the gallery is null.
		return this.Gallery?.Featured?.IsLive ?? false;
	}
}
