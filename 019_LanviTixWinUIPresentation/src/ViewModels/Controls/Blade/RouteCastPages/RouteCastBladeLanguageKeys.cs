namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.RouteCastPages;

/// <summary>Keys of the "RouteCastBlade" strings the RouteCast view model looks up (by name).</summary>
public enum RouteCastBladeLanguageKeys
{
    RouteCast, FleetDispatch, EnterRoute, SelectedVehicle, LoadCustomFleetError,
    RetrievingRoute, PlottingRoute, LoadingWeather, RouteInvalid, WeatherUnavailable,
    ImportFleet, ImportFleetCancelledAndMore, AppendFleet, ReplaceFleet,
}
