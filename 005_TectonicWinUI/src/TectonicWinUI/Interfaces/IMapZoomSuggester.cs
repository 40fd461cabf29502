/*
 * Contract that picks a map zoom level for a west, south, east, north bounding box.
 */
namespace TectonicWinUI.Interfaces
{
	public interface IMapZoomSuggester
	{
		float SuggestZoomFor(double west, double south, double east, double north);
	}
}
