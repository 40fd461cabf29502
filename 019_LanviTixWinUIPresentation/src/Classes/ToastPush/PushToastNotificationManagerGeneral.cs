/*
 * Turns raw push-notification JSON into a ToastPayloadBase, stores its UTC receipt time in a
 * per-type setting, and publishes it through one of two properties that raise change events. An
 * app launch from a notification reaches ProcessRawJsonPayload through
 * ProcessAppActivationArguments, marked as clicked; a clicked non-critical type goes to
 * DetailsPayload, while every other payload goes to ToastPayload. Test payloads are first moved to
 * a random spot near the map center with a random zoom. Any exception in either entry point is
 * logged and swallowed, so the caller sees no exception and no event is raised.
 */
using System;
using System.Collections.Concurrent;
using Acme.Core;
using Microsoft.Extensions.Logging;
using LanviTix.WinUI.Core.Classes.ToastPush;
using LanviTix.WinUI.Core.Enums.ToastPush;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Presentation.Interfaces.ToastPush;
using Newtonsoft.Json;

namespace LanviTix.WinUI.Presentation.Classes.ToastPush;

public class PushToastNotificationManagerGeneral : IPushToastNotificationManagerGeneral
{
	private readonly ILanviTixLogger logger;
	private readonly ITectonicSettings tectonicSettings;
	private ToastPayloadBase? toastPayload;
	private ToastPayloadBase? detailsPayload;

	public PushToastNotificationManagerGeneral(ITectonicSettings tectonicSettings, ILanviTixLogger logger)
	{
		this.logger = logger;
		this.tectonicSettings = tectonicSettings;
	}

	/// <summary>
	/// This processes the notification data if the user clicked a push notification to open the app.
	/// </summary>
	public void ProcessAppActivationArguments(AppActivationArguments actArgs)
	{
		try
		{
			// Other activation kinds, such as a normal launch, return without doing anything.
			if (actArgs.Kind != Microsoft.Windows.AppLifecycle.ExtendedActivationKind.ToastNotification
				&& actArgs.Kind != Microsoft.Windows.AppLifecycle.ExtendedActivationKind.AppNotification)
				return;

			// The payload is tagged as clicked, so non-critical types are routed to
			// DetailsPayload.
			if (actArgs.Payload != null)
				ProcessRawJsonPayload(actArgs.Payload, PushPayloadSource.NotificationClicked);
		}
		catch (Exception ex)
		{
			logger.Log("PushToastNotificationManagerGeneral->ProcessAppActivationArguments", LogLevel.Trace);
			logger.LogException(ex);
		}
	}

	/// <summary>
	/// This processes the json raw push data.
	/// </summary>
	public void ProcessRawJsonPayload(string jsonPayload, PushPayloadSource source = PushPayloadSource.Arrived)
	{
		try
		{
			// The raw payload is logged at Warning level so it shows up even when lower levels are
			// filtered out.
			var infoLevel = LogLevel.Warning;
			logger.Log("========= BEGIN notification payload ==============", infoLevel);
			logger.Log(jsonPayload, infoLevel);
			logger.Log("========= notification payload END ================", infoLevel);

			// The moment the app found out.
			var receiptTime = DateTimeOffset.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ");

			var payload = JsonConvert.DeserializeObject<ToastPayloadBase>(jsonPayload);
			ExceptionEmitterHelper.ThrowWhenNull(payload, "");

			// Randomizing happens before the None check, so a test payload with no alert type is
			// still moved but then dropped.
			if (payload.IsTestToast)
				RandomizeTestPayload(payload, tectonicSettings);

			// A None type stores no receipt time and raises no event.
			if (payload.AlertType == ToastAlertType.None)
				return;

			// Remember when it arrived, with its own setting per type.
			switch (payload.AlertType)
			{
				case ToastAlertType.Hurricane:
					tectonicSettings.PushReceiptTimeHurricane = receiptTime;
					break;

				case ToastAlertType.Earthquake:
					tectonicSettings.PushReceiptTimeEarthquakes = receiptTime;
					break;

				case ToastAlertType.Aqi:
					tectonicSettings.PushReceiptTimeAqi = receiptTime;
					break;

				case ToastAlertType.Hotspot:
					tectonicSettings.PushReceiptTimeWildfire = receiptTime;
					break;

				case ToastAlertType.Hail:
					tectonicSettings.PushReceiptTimeHail = receiptTime;
					break;

				case ToastAlertType.SPC_MCD:
					tectonicSettings.PushReceiptTimeMesoDiscussion = receiptTime;
					break;

				case ToastAlertType.METNOTE:
					tectonicSettings.PushReceiptTimeMeteorologyNotes = receiptTime;
					break;

				// All of these warning types share one receipt-time setting; any type not listed
				// in the switch stores nothing but is still dispatched below.
				case ToastAlertType.Tstorms:
				case ToastAlertType.SevereStormDamage:
				case ToastAlertType.SevereStormConsiderable:
				case ToastAlertType.Tornado:
				case ToastAlertType.TornadoObserved:
				case ToastAlertType.TornadoPossible:
				case ToastAlertType.FloodsAny:
				case ToastAlertType.FlashFloodEmergency:
				case ToastAlertType.FloodWarning:
				case ToastAlertType.Icy:
				case ToastAlertType.HighWind:
					tectonicSettings.PushReceiptTimeWarnings = receiptTime;
					break;
			}

			// A click on a non-critical entry in the notification list opens its details;
			// everything else goes to the popup.
			if (source == PushPayloadSource.NotificationClicked && NonCriticalPushTypes.Contains(payload.AlertType))
				DetailsPayload = payload;
			else
				ToastPayload = payload;
		}
		catch (Exception ex)
		{
			logger.Log("PushToastNotificationManagerGeneral->ProcessRawJsonPayload", LogLevel.Trace);
			logger.LogException(ex);
		}
	}

	#region Events

	public ToastPayloadBase? ToastPayload
	{
		get { return toastPayload; }
		set
		{
			// Assigning the same instance again raises no event; each deserialized payload is a
			// new object, so every processed payload does.
			if (toastPayload != value)
			{
				toastPayload = value;
				ToastPayloadChanged?.Invoke(this, toastPayload);
			}
		}
	}
	public event Windows.Foundation.TypedEventHandler<IPushToastNotificationManagerGeneral, ToastPayloadBase?>? ToastPayloadChanged;

	public ToastPayloadBase? DetailsPayload
	{
		get { return detailsPayload; }
		set
		{
			if (detailsPayload != value)
			{
				detailsPayload = value;
				DetailsPayloadChanged?.Invoke(this, detailsPayload);
			}
		}
	}
	public event Windows.Foundation.TypedEventHandler<IPushToastNotificationManagerGeneral, ToastPayloadBase?>? DetailsPayloadChanged;

	// Places a test alert 50–100 miles from the map's center in a random direction, with a random zoom.
	private static void RandomizeTestPayload(ToastPayloadBase payload, ITectonicSettings settings)
	{
		var center = settings.MapCenter;
		// NextDouble is in [0, 1), so the distance falls in [50, 100) miles and the bearing in [0,
		// 2π).
		var distance = Random.Shared.NextDouble() * 50 + 50;
		var bearing = Random.Shared.NextDouble() * 2 * Math.PI;
		var (lat, lon) = OffsetPoint(center.Lat, center.Lon, distance, bearing);
		payload.SetLocationDirectly(lat, lon);
		// The zoom falls in [4, 14).
		payload.SetZoomDirectly(Random.Shared.NextSingle() * 10f + 4);
	}

	/// <summary>
	/// Computes the point reached by travelling the given miles along a great circle from (lat,
	/// lon) at the given bearing. For example, from (0, 0) with 69.09 miles at bearing 0, angDist
	/// is about 0.01745 rad (1°), φ2 becomes 1° and λ2 stays 0, so the result is (1, 0).
	/// </summary>
	private static (double Lat, double Lon) OffsetPoint(double lat, double lon, double distanceMiles, double bearingRad)
	{
		const double EarthRadiusMiles = 3958.8;
		var angDist = distanceMiles / EarthRadiusMiles;
		var φ1 = lat * Math.PI / 180;
		var λ1 = lon * Math.PI / 180;
		var φ2 = Math.Asin(Math.Sin(φ1) * Math.Cos(angDist) + Math.Cos(φ1) * Math.Sin(angDist) * Math.Cos(bearingRad));
		var λ2 = λ1 + Math.Atan2(Math.Sin(bearingRad) * Math.Sin(angDist) * Math.Cos(φ1),
								  Math.Cos(angDist) - Math.Sin(φ1) * Math.Sin(φ2));
		// The result is converted from radians back to degrees; the longitude is not wrapped into
		// the ±180 range.
		return (φ2 * 180 / Math.PI, λ2 * 180 / Math.PI);
	}

	#endregion
}
