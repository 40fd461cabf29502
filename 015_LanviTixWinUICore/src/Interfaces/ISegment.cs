/*
 * A palette segment with an inclusive minimum and exclusive maximum, its spans, a name, range and
 * weight, plus SetParents to link it to its palette collection.
 */
namespace LanviTix.WinUI.Core.Interfaces;

public interface ISegment
{
	PaletteForWeatherType ForWeather { get; }

	double MaxValExclusive
	{
		get;
	}

	double MinValInclusive
	{
		get;
	}

	string Name
	{
		get; set;
	}

	IRadarPaletteCollection Parent { get; }

	double Range { get; }

	List<ISpan> Spans
	{
		get; set;
	}

	double Weight { get; }
	void SetParents(IRadarPaletteCollection radarPaletteCollection);
}
