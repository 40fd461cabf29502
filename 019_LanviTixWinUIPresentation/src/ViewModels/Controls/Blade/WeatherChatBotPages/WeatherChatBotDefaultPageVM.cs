/*
 * Builds the query-string URI that the weather chatbot blade page loads. Each read of Uri
 * assembles the installation id, the unit system, optional coordinates with a place name, and
 * fixed flags. The location comes from the device geolocator when it has a current fix, otherwise
 * from the saved current-location point when the client settings say one is available, and is
 * omitted otherwise. The place name lookup blocks the getter for up to two seconds and, on failure
 * or timeout, simply leaves the place parameter out.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;

using LanviTix.WinUI.Common.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;

using System.Globalization;
using System.Text;
using Microsoft.Extensions.Logging;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.WeatherChatBotPages;

[WinRT.GeneratedBindableCustomProperty]
public partial class WeatherChatBotDefaultPageVM : BladePageVM
{
	private ILocationService _locationService;
	private IDeviceGeolocatorManager _deviceGeolocator;

	public ILanviTixLogger Logger { get; }
	public IClientSettings ClientSettings { get; }
	public ITectonicSettings TectonicSettings { get; }
	public IWinUISyncProvider WinUISyncProvider { get; }

	/// <summary>
	/// Every fragment after the base except userid starts with an ampersand, so userid must be
	/// appended first to produce a well-formed query.
	/// </summary>
	private string _uriBase = "https://chatbot-web-beta.example/?";
	private string _userIdParam = "userid=";
	private string _unitsParam = "&units=";
	private string _placeParam = "&place=";
	private string _latParam = "&lat=";
	private string _lonParam = "&lon=";
	private string _routecastParam = "&routecast=";
	private string _personalizeParam = "&assistant=not_personalized";

	public WeatherChatBotDefaultPageVM(ILanviTixLogger logger, IClientSettings clientSettings, ITectonicSettings tectonicSettings, IFrameContainer frameContainer, IWinUISyncProvider winUISyncProvider, ILocationService locationService, IDeviceGeolocatorManager deviceGeolocator)
		 : base(frameContainer)
	{
		Logger = logger;
		ClientSettings = clientSettings;
		TectonicSettings = tectonicSettings;
		WinUISyncProvider = winUISyncProvider;
		_locationService = locationService;
		_deviceGeolocator = deviceGeolocator;
	}

	public override string Title => "Gale [Beta]";

	public Uri Uri
	{
		get
		{
			// The URI is rebuilt on every read, so it reflects the current settings and location
			// each time.
			StringBuilder uriString = new StringBuilder(_uriBase);
			uriString.AppendFormat("{0}{1}", _userIdParam, ClientSettings.AppInstallationId);
			// Imperial maps to "us", and any other measurement system maps to "si".
			uriString.AppendFormat("{0}{1}", _unitsParam, (TectonicSettings.MeasurementSystem == Core.MeasurementSystemType.Imperial ? "us" : "si"));

			if (_deviceGeolocator.CurrentLocation is not null)
			{
				var pt = _deviceGeolocator.CurrentLocation;
				// Coordinates use the invariant culture's number format.
				uriString.AppendFormat(CultureInfo.InvariantCulture, "{0}{1}", _latParam, pt.Lat);
				uriString.AppendFormat(CultureInfo.InvariantCulture, "{0}{1}", _lonParam, pt.Lon);
				var placeName = TryToAppendPlaceName(pt);
				if (!string.IsNullOrWhiteSpace(placeName))
				{
					// The place name arrives already escaped, while the installation id and the
					// other values are appended as they are.
					uriString.AppendFormat("{0}{1}", _placeParam, placeName);
				}
			}
			else if (ClientSettings.IsCurrentLocationAvailable)
			{
				// This point is built from the stored current-location value and is used only when
				// the geolocator has no location.
				var pt = new Acme.Core.Geo.Point(TectonicSettings.CurrentLocationPoint);
				uriString.AppendFormat(CultureInfo.InvariantCulture, "{0}{1}", _latParam, pt.Lat);
				uriString.AppendFormat(CultureInfo.InvariantCulture, "{0}{1}", _lonParam, pt.Lon);
				var placeName = TryToAppendPlaceName(pt);
				if (!string.IsNullOrWhiteSpace(placeName))
				{
					uriString.AppendFormat("{0}{1}", _placeParam, placeName);
				}
			}

			// With installation id abc, metric units and no location, the query becomes
			// userid=abc&units=si&routecast=true&assistant=not_personalized after the base.
			uriString.AppendFormat("{0}{1}", _routecastParam, "true");
			uriString.Append(_personalizeParam);

			var uriFullString = uriString.ToString();

			Logger.Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Chatbot URI: {chatUri}", uriFullString);


			// The Uri constructor throws UriFormatException if the assembled string is not a valid
			// absolute URI.
			return new Uri(uriFullString);
		}
		set
		{

		}
	}

	private string TryToAppendPlaceName(Acme.Core.Geo.Point currLoc)
	{
		var locName = string.Empty;

		try
		{
			// JoinableTaskFactory.Run waits synchronously for the async delegate, so the getter
			// gets a plain string without deadlocking when called on the main thread.
			locName = this.WinUISyncProvider.JoinableTaskFactory.Run<string>(async () =>
			{
				// The name is always requested in "en-US", whatever the app's language.
				var task = _locationService.GetLocationNameAsync(currLoc.Lat, currLoc.Lon, "en-US");
				var delayTask = System.Threading.Tasks.Task.Delay(TimeSpan.FromSeconds(2));

				// The lookup races a two-second delay; on timeout the lookup is not cancelled, its
				// result is discarded, a timeout is logged and an empty name is returned.
				var completedTask = await System.Threading.Tasks.Task.WhenAny(task, delayTask);
				if (completedTask == task)
				{
					return await task;
				}
				else
				{
					this.Logger.Log(new System.TimeoutException("The operation to retrieve the location name timed out."));
					return string.Empty;
				}
			});
		}
		catch (Exception ex)
		{
			// A failed lookup is logged, and locName stays empty so no place parameter is added.
			this.Logger.Log(new Exception($"Failed to retrieve location name", ex));
		}


		// The name is escaped for use as a query value, so "New York" becomes "New%20York", and a
		// null or whitespace name yields an empty string.
		return !string.IsNullOrWhiteSpace(locName) ? Uri.EscapeDataString(locName ?? "") : string.Empty;
	}
}
