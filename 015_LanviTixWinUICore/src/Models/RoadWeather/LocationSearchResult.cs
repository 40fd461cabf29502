/*
 * Holds one location search hit: its id, free-form address text and point, with each setter
 * raising property-change notifications through ReactiveUI only when the new value differs.
 */
using ReactiveUI;

namespace LanviTix.WinUI.Core.Models.RoadWeather;

public class LocationSearchResult : ReactiveUI.ReactiveObject
{
	private string? _Id;

	public string? Id
	{
		get => this._Id;
		set => this.RaiseAndSetIfChanged(ref this._Id, value);
	}

	private string _FreeformAddress;

	public string? FreeformAddress
	{
		get => this._FreeformAddress;
		set => this.RaiseAndSetIfChanged(ref this._FreeformAddress, value);
	}

	private Acme.Core.Geo.Point? _Point;

	public Acme.Core.Geo.Point? Point
	{
		get => this._Point;
		set => this.RaiseAndSetIfChanged(ref this._Point, value);
	}
}
