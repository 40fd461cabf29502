/*
 * Premium features a details message refers to; None is -1, so real kinds count from 0.
 */
namespace LanviTix.WinUI.Presentation.Enums.Blade.Messages;

public enum PremiumDetailsMessageType
{
	None = -1,
	RouteCast = 0,
	RoadWeather = 1,
	HistoricalRadar = 2,
	HurricaneTracker = 3,
	PerStation = 4,
	Pro = 5,
	Webhook = 6
}
