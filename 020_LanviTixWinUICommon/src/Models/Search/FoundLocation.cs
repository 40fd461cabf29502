/*
 * Represents one location search hit for display: address text, a point and the command that runs
 * when the hit is clicked. The Azure Maps fuzzy results and address results both reduce to their
 * freeform address and a point built from latitude and then longitude.
 */
using AzureMapsToolkit.Search;
using System.Windows.Input;
using Acme.Core;
using Acme.Core.Geo;
using ReactiveUI;

namespace LanviTix.WinUI.Common.Models.Search;

public class FoundLocation: ReactiveObject
{
	public FoundLocation(SearchFuzzyResult result, ICommand command)
		: this(result.Address.FreeformAddress, new Point(result.Position.Lat, result.Position.Lon), command)
	{
	}

	public FoundLocation(SearchAddressResult result, ICommand command)
		: this(result.Address.FreeformAddress, new Point(result.Position.Lat, result.Position.Lon), command)
	{
	}

	/// <summary>
	/// Assigns through the reactive setters, so Address and Point go through RaiseAndSetIfChanged
	/// even during construction.
	/// </summary>
	public FoundLocation(string address, IPoint point, ICommand command)
	{
		this.Address = address;
		ClickCommand = command;
		Point = point;
	}

	public string Address { get => field; set => this.RaiseAndSetIfChanged(ref field, value); }
	public IPoint Point { get => field; set => this.RaiseAndSetIfChanged(ref field, value); }
	/// <summary>
	/// A plain auto-property, so replacing the command raises no change notification, unlike
	/// Address and Point.
	/// </summary>
	public ICommand ClickCommand { get; set; }
}
