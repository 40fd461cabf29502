/*
 * Keeps the vehicle list as an observable collection and saves it as JSON in a file named Fleet in
 * the app's local folder. GetFleetAsync reads that file when it exists. When the file is missing,
 * it builds either a one-vehicle fleet (singular mode) or a demo fleet from an embedded resource,
 * and both builders save the result so later calls read the file instead. Route recalculation
 * walks the vehicles and hands each one to the route weather service. VehicleGeoJsonIcon
 * separately reads per-vehicle icon JSON from the same resources assembly.
 */
using System.IO;
using System.Net.Http;
using Acme.Core.Geo;
using CommunityToolkit.WinUI.Hack;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using LanviTix.WinUI.Core.Interfaces.Services;
using Newtonsoft.Json;
using System.Reflection;
using System.Threading.Tasks;

namespace LanviTix.WinUI.Core.Models.RoadWeather
{
	public class Fleet : System.Collections.ObjectModel.ObservableCollection<FleetVehicle>
	{
		public Fleet() : base() { }

		public async Task PersistDataAsync()
		{
			// Serializes the collection itself, so the saved JSON is an array of vehicles that
			// GetFleetAsync and HydrateDefaultFleetAsync deserialize back into a Fleet.
			string json = JsonConvert.SerializeObject(this);
			await PersistDataAsync(json);
		}

		private async Task PersistDataAsync(string json)
		{
			// ReplaceExisting overwrites any earlier save, so the file holds only the latest
			// snapshot of the fleet.
			var file = await Windows.Storage.ApplicationData.Current.LocalFolder.CreateFileAsync("Fleet", Windows.Storage.CreationCollisionOption.ReplaceExisting);

			using (Stream? objStream = await file.OpenStreamForWriteAsync())
			{
				using (StreamWriter writer = new StreamWriter(objStream))
				{
					await writer.WriteAsync(json);
					await writer.FlushAsync();
				}
			}
		}

		/// <summary>
		/// Vehicles are recalculated one at a time in collection order, each awaited before the
		/// next starts. With conditional true only vehicles whose IsValidForRoute is set are sent;
		/// with false every vehicle is sent.
		/// </summary>
		public async Task RecalculateAllRoutesAsync(IRouteCastViewModel? routeCastViewModel, IRouteWXService? routeWXService, bool conditional = true)
		{
			foreach (var vehicle in this)
			{
				if (conditional)
				{
					if (vehicle.IsValidForRoute)
					{
						await routeWXService.RecalculateRouteAsync(routeCastViewModel, vehicle);
					}
				}
				else
				{
					await routeWXService.RecalculateRouteAsync(routeCastViewModel, vehicle);
				}
			}
		}

		public static async Task<Fleet?> GetFleetAsync(bool isSingularMode, IWinUISyncProvider? syncProvider, ISettingPersistence? settingPersistence, ITectonicSettings? tectonicSettings, IRouteCastViewModel routeCastViewModel, IRouteWXService routeWXService)
		{
			Fleet? rtrn = null;
			if (await Windows.Storage.ApplicationData.Current.LocalFolder.FileExistsAsync("Fleet"))
			{
				var file = await Windows.Storage.ApplicationData.Current.LocalFolder.GetFileAsync("Fleet");
				using (var objStream = await file.OpenStreamForReadAsync())
				{
					// A file that exists but is empty leaves the result null, and no default fleet
					// is built in that case, unlike when the file is missing.
					if (objStream.Length > 0) // Check if the file is not empty
					{
						using (var reader = new StreamReader(objStream))
						{
							string json = await reader.ReadToEndAsync();
							rtrn = JsonConvert.DeserializeObject<Fleet>(json);
						}
					}
				}
			}
			else
			{
				if (isSingularMode)
				{
					rtrn = await CreateSingularFleetAsync(tectonicSettings);
				}
				else
				{
					rtrn = await CreatePsuedoFleetAsync(routeCastViewModel, routeWXService, rtrn);
				}
			}

			return rtrn;
		}

		private static async Task<Fleet> CreatePsuedoFleetAsync(IRouteCastViewModel routeCastViewModel, IRouteWXService routeWXService, Fleet rtrn)
		{
			// If the embedded demo resource is missing, the fleet starts empty and is still
			// recalculated and saved.
			var hydratedOBJ = await HydrateDefaultFleetAsync();
			rtrn = hydratedOBJ ?? new Fleet();

			// Routes are calculated before saving so the stored snapshot already reflects the
			// recalculation.
			await rtrn.RecalculateAllRoutesAsync(routeCastViewModel, routeWXService, true);
			await rtrn.PersistDataAsync();

			return rtrn;
		}

		private static async Task<Fleet> CreateSingularFleetAsync(ITectonicSettings? tectonicSettings)
		{
			Fleet rtrn = new Fleet();

			Point? cordinate = new Point(tectonicSettings.CurrentLocationPoint);
			// A current location at null island is replaced by a fixed fallback coordinate before
			// the single vehicle is added.
			if (cordinate == null || cordinate.IsAtNullIsland)
			{
				cordinate = new Acme.Core.SimpleLocation(28.5383, -81.3792, 0d);
			}
			rtrn.Add(new FleetVehicle { Uid = 0, CurrentPosition = cordinate, Photo = string.Empty });

			await rtrn.PersistDataAsync();
			return rtrn;
		}

		private static async Task<Fleet?> HydrateDefaultFleetAsync()
		{
			var assembly = Assembly.Load("lanvitix.winui.resources");

			// Specify the resource name (path in the assembly)
			string resourceName = $"LanviTix.WinUI.Resources.Assets.ProtoTypeAssets.DemoFleet.txt";

			using (Stream? objStream = assembly.GetManifestResourceStream(resourceName))
			{
				if (objStream == null)
				{
					Console.WriteLine("Resource not found.");
					if (System.Diagnostics.Debugger.IsAttached)
						System.Diagnostics.Debugger.Break();
					return null;
				}

				using (StreamReader file = new StreamReader(objStream))
				{
					string json = await file.ReadToEndAsync();
					return JsonConvert.DeserializeObject<Fleet>(json);
				}
			}
		}
		public static string VehicleGeoJsonIcon(int index)
		{
			// Callers pass a one-based index, so index 1 loads TruckIcon0.json and index 3 loads
			// TruckIcon2.json.
			index--;
			var assembly = Assembly.Load("lanvitix.winui.resources");

			// Specify the resource name (path in the assembly)
			string resourceName = $"LanviTix.WinUI.Resources.Assets.ProtoTypeAssets.TruckIcon{index}.json";

			using (Stream? objStream = assembly.GetManifestResourceStream(resourceName))
			{
				// A missing icon resource yields an empty string rather than null, so callers can
				// test for emptiness.
				if (objStream == null)
				{
					return string.Empty;
				}

				using (StreamReader file = new StreamReader(objStream))
				{
					string json = file.ReadToEnd();
					return json;
				}
			}
		}
	}

	[JsonObject]
	public class FleetVehicle(  ) : LanviTix.WinUI.Core.Models.RoadWeather.Vehicle()
	{
		// Standard Properties (auto-implemented)
		public string Photo { get; set; }

		public Acme.Core.Geo.Point? CurrentPosition { get; set; }
	}
}
