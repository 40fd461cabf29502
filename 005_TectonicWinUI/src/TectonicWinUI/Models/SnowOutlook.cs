/*
 * Snow forecast map object that keeps the raw JSON and derives its text and control from it on
 * each read, not at construction. Labels come from the optional string resource obtainer, with
 * English fallbacks.
 */
using Acme.Core;
using Microsoft.UI.Xaml;
using Newtonsoft.Json.Linq;
using TectonicWinUI.UIElements;

#nullable enable

namespace TectonicWinUI.Models
{
	public class SnowOutlook : LanviTix.WinUI.Core.Interfaces.IMapObject
	{
		private readonly LanviTix.WinUI.Core.Interfaces.IStringResourceObtainer? stringResourceObtainer;
		private readonly JObject _snowOutlookJObject;

		public SnowOutlook(JObject snowOutlook, LanviTix.WinUI.Core.Interfaces.IStringResourceObtainer? stringResourceObtainer)
		{
			this.stringResourceObtainer = stringResourceObtainer;
			_snowOutlookJObject = snowOutlook;
		}

		public string Header
		{
			get
			{
				return stringResourceObtainer?.GetStringLanguageValueByCallingAssembly("SnowOutlook", "SnowForecast") ?? "Snow Forecast";
			}
		}

		public string Outlook
		{
			get
			{
				// When snowfall is present its amount is used as given, so "6" yields "6 inches of
				// snowfall predicted"; otherwise a generic heavy-snow message is shown.
				if (!JTokenHelper.IsJTokenNullOrEmpty(_snowOutlookJObject["snowfall"]))
				{
					string inchesOfSnowfallPredicted = stringResourceObtainer?.GetStringLanguageValueByCallingAssembly("SnowOutlook", "InchesOfSnowfallPredicted") ?? "inches of snowfall predicted";

					string amount = _snowOutlookJObject["snowfall"]!.Value<string>()!;

					string snowOutlook = amount + " " + inchesOfSnowfallPredicted;

					return snowOutlook;
				}
				else
				{
					string heavySnowfallPredicted = stringResourceObtainer?.GetStringLanguageValueByCallingAssembly("SnowOutlook", "HeavySnowfallPredicted") ?? "Heavy snowfall predicted for this location";

					return heavySnowfallPredicted;
				}
			}
		}

		public UIElement UiElement
		{
			get
			{
				// ReSharper disable once UseObjectOrCollectionInitializer
				SnowOutlookControl snowOutLookControl = new SnowOutlookControl();

				if (!JTokenHelper.IsJTokenNullOrEmpty(_snowOutlookJObject["color"]))
				{
					// The JSON colour has no '#' of its own, and FF is put in front, so A0B0C0
					// becomes "#FFA0B0C0"; with no colour the control keeps its own background.
					snowOutLookControl.SetBackground("#FF" + _snowOutlookJObject["color"]!.Value<string>());
				}

				return snowOutLookControl;
			}
		}
	}
}
