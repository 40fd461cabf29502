/*
 * Kinds of content a blade section can host, with None meaning no section.
 */
namespace LanviTix.WinUI.Presentation.Enums.Blade;

public enum BladeSectionType
{
	None,
	MapType,
	Layers,
	Forecast,
	Settings,
	EnterpriseSettings,
	WeatherChatBot,
	Share,
	Upload,
	RouteCast,
	MapObjectDetails,
	Standalone
}
