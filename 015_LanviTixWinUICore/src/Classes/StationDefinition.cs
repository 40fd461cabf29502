/*
 * Describes one radar station as deserialized from a JSON station list, and exposes each field as
 * a reactive property so that bound views update. LoadStationsAsync downloads and parses the list
 * once, derives each station's GroupingName through SetGroupingName, and keeps the result in a
 * static cache shared by all callers. Location is stored as a Point, while its JSON form passes
 * through LocationCoords as a two-element array.
 */
using Acme.Core.Geo;
using Microsoft.Extensions.Logging;
using LanviTix.WinUI.Core.Classes.Services;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using Newtonsoft.Json;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using WinRT;

namespace LanviTix.WinUI.Core.Classes;

public class StationDefinition : ReactiveUI.ReactiveObject
{
	private string? name;
	private string? type;
	private string? locationName;
	private string? stateEquiv;
	private string? country;
	private Point location = Point.NullIsland;
	private List<string>? products = new();
	private int? status;
	private string groupingName = string.Empty;
	private bool isSelected;

	/// <summary>
	/// Null until a load succeeds; a failed load leaves it null, so the next call tries again.
	/// </summary>
	private static IEnumerable<StationDefinition>? _allStationsCache;

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public string? Name
	{
		get => name;
		set => this.RaiseAndSetIfChanged(ref name, value);
	}

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public string? Type
	{
		get => type;
		set => this.RaiseAndSetIfChanged(ref type, value);
	}

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public string? LocationName
	{
		get => locationName;
		set => this.RaiseAndSetIfChanged(ref locationName, value);
	}

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public string? StateEquiv
	{
		get => stateEquiv;
		set => this.RaiseAndSetIfChanged(ref stateEquiv, value);
	}

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public string? Country
	{
		get => country;
		set => this.RaiseAndSetIfChanged(ref country, value);
	}

	/// <remarks>
	/// Order is [Lon, Lat]
	/// </remarks>
	[JsonProperty("Location", NullValueHandling = NullValueHandling.Ignore, ObjectCreationHandling = ObjectCreationHandling.Replace)]
	protected List<double>? LocationCoords
	{
		get
		{
			var buffer = new double[] { Location.Lon, Location.Lat };
			return new List<double>(buffer);
		}
		// JSON gives longitude first, so index 1 feeds latitude and index 0 feeds longitude; for
		// example, [151.2, -33.9] becomes latitude -33.9 and longitude 151.2.
		set
		{
			Location = new Point(value![1], value[0]);
		}
	}

	[JsonIgnore]
	public Point Location
	{
		get => location;
		set => this.RaiseAndSetIfChanged(ref location, value);
	}

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public List<string>? Products
	{
		get => products;
		set => this.RaiseAndSetIfChanged(ref products, value);
	}

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public int? Status
	{
		get => status;
		set
		{
			this.RaiseAndSetIfChanged(ref status, value);
			// IsErrored is computed from Status, so its change must be announced here as well for
			// bindings to refresh.
			this.RaisePropertyChanged(nameof(IsErrored));
		}
	}

	[JsonIgnore]
	public string GroupingName
	{
		get => groupingName;
		set => this.RaiseAndSetIfChanged(ref groupingName, value);
	}

	/// <summary>
	/// A status of exactly 0 marks an errored station; null or any other value does not.
	/// </summary>
	public bool IsErrored => Status == 0;

	public bool IsSelected
	{
		get => isSelected;
		set => this.RaiseAndSetIfChanged(ref isSelected, value);
	}

	/// <remarks>
	/// Country codes that use a STATE/PROVINCE grouping.
	/// </remarks>
	private static readonly List<string> _useStateCandidates = new() { "AU", "CA", "US" };

	public static async Task<IEnumerable<StationDefinition>?> LoadStationsAsync(IHttpClientService httpService, IStringResourceObtainer? stringResourceObtainer, ILogger? logger)
	{
		if (_allStationsCache is null)
		{
			var responseDtoList = new List<StationDefinition>();

			try
			{
				string responseString = await httpService.GetDataAsync("https://radar-stations.example/v2/stations");
				responseDtoList = JsonConvert.DeserializeObject<List<StationDefinition>>(responseString)!;
				if (responseDtoList is not null && responseDtoList.Count > 0)
				{
					foreach (var radar in responseDtoList)
					{
						SetGroupingName(radar, stringResourceObtainer);
					}
				}

				// An empty list is cached too and is not fetched again; a null deserialization
				// result leaves the cache unset.
				_allStationsCache = responseDtoList;
			}
			catch (Exception e)
			{
				logger?.LogError("{classname}.{method} - Error initializing station list: {exception}", nameof(StationDefinition), nameof(LoadStationsAsync), e);
				if (Debugger.IsAttached) Debugger.Break();
			}
		}

		// Callers get an empty sequence instead of null when loading failed.
		return _allStationsCache ?? Array.Empty<StationDefinition>();
	}

	private static void SetGroupingName(StationDefinition station, IStringResourceObtainer? stringResourceObtainer)
	{
		var country = station.Country?.Trim() ?? string.Empty;
		var state = station.StateEquiv?.Trim() ?? string.Empty;

		// Countries that group by state use the localized STATE/PROVINCE name when
		// available (the resource key uses the lowercased StateEquiv). All other
		// countries fall through to the localized country name and, lastly, StateEquiv.

		if (_useStateCandidates.Contains(country) && !string.IsNullOrWhiteSpace(state))
		{
			// For example, country "US" with state "TX" gives a key ending in "us_state_tx"; the
			// trimmed state text is the default when no localized string exists for that key.
			var stateKey = "-tectonic_constant-" + country.ToLowerInvariant() + "_state_" + state.ToLowerInvariant();
			station.GroupingName = stringResourceObtainer!.GetStringLanguageValueOrDefault(stateKey, state);
			return;
		}

		// Resolve returns an empty string for an empty country, so a station without a country
		// falls through to its state or, lacking that, to "Unknown".
		if (!string.IsNullOrWhiteSpace(CountryDisplayName.Resolve(country)))
		{
			station.GroupingName = CountryDisplayName.Resolve(country);
			return;
		}

		station.GroupingName = !string.IsNullOrWhiteSpace(state) ? state : "Unknown";
	}
}
