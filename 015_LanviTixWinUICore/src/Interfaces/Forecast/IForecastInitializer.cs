/*
 * Bundles the dependencies used for forecast setup: forecast service, client settings, logger, UI
 * sync provider, requested theme, string resource obtainer and command bar view model. Every
 * member is get-only, so none can be swapped through this interface.
 */
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using Microsoft.UI.Xaml;

namespace LanviTix.WinUI.Core.Interfaces.Forecast;

public interface IForecastInitializer
{
	IForecastService ForecastService { get; }

	IClientSettings ClientSettings { get; }

	ILanviTixLogger Logger { get; }

	IWinUISyncProvider WinUISyncProvider { get; }

	ApplicationTheme RequestedTheme { get; }
	IStringResourceObtainer StringResourceObtainer { get; }
	ICommandBarVM CommandBarVM { get; }
}
