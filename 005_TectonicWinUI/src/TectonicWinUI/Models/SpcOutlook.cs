/*
 * Convective outlook map object that, like the snow outlook, reads its title and colour from the
 * stored JSON on each access. The string resource obtainer is called directly here, so it must be
 * non-null.
 */
using Acme.Core;
using Microsoft.UI.Xaml;
using Newtonsoft.Json.Linq;
using TectonicWinUI.UIElements;

namespace TectonicWinUI.Models
{
	public class SpcOutlook : LanviTix.WinUI.Core.Interfaces.IMapObject
	{
		private readonly LanviTix.WinUI.Core.Interfaces.IStringResourceObtainer stringResourceObtainer;
		private readonly JObject _spcOutlookJObject;
		public SpcOutlook(JObject snowOutlook, LanviTix.WinUI.Core.Interfaces.IStringResourceObtainer stringResourceObtainer)
		{
			this.stringResourceObtainer = stringResourceObtainer;
			_spcOutlookJObject = snowOutlook;
		}

		public string Header 
		{
			get => stringResourceObtainer.GetStringLanguageValueByCallingAssembly("SpcOutlook", "ConvectiveOutlook") ?? "Convective Outlook";
		}

		public string Outlook
		{
			get
			{
				// The object's own title is preferred, and the localised severe-weather message
				// appears only when that title is missing or empty.
				if (!JTokenHelper.IsJTokenNullOrEmpty(_spcOutlookJObject["tectonic_object_title"]))
				{
					return _spcOutlookJObject["tectonic_object_title"].Value<string>();
				}
				else
				{
					return stringResourceObtainer.GetStringLanguageValueByCallingAssembly("SpcOutlook", "SevereWeatherPredicted") ?? "Severe weather predicted for this location";
				}
			}
		}

		public UIElement? UiElement
		{
			get
			{
				// ReSharper disable once UseObjectOrCollectionInitializer
				SpcOutlookControl spcOutLookControl = new SpcOutlookControl();

				// Same colour rule as the snow outlook: FF is put in front of the JSON colour, and
				// a missing colour leaves the control's default background.
				if (!JTokenHelper.IsJTokenNullOrEmpty(_spcOutlookJObject["color"]))
				{
					spcOutLookControl.SetBackground("#FF" + _spcOutlookJObject["color"].Value<string>());
				}

				return spcOutLookControl;
			}
		}
	}
}
