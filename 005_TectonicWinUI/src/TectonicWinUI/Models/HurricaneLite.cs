/*
 * Lightweight map object whose header comes from properties.display_name in its JSON; its fill
 * colour never changes from the initial value.
 */
using Windows.UI;
using Acme.Core;
using Microsoft.UI.Xaml;
using Newtonsoft.Json.Linq;
using ReactiveUI;
using TectonicWinUI.UIElements;

#nullable enable

namespace TectonicWinUI.Models
{
	public class HurricaneLite : ReactiveObject, LanviTix.WinUI.Core.Interfaces.IMapObject
	{
		Color _fillColor = Color.FromArgb(255, 0x00, 0xFF, 0x00);
		string _header;

		/// <summary>
		/// Header stays null when properties or display_name is missing or empty.
		/// </summary>
		public HurricaneLite(JObject obj)
		{
			if (!JTokenHelper.IsJTokenNullOrEmpty(obj["properties"]))
			{
				JToken properties = obj["properties"];

				if (!JTokenHelper.IsJTokenNullOrEmpty(properties["display_name"]))
				{
					_header = properties.Value<string>("display_name");
				}
			}
		}

		public string Header
		{
			get => _header;
			set => _header = value;
		}

		public UIElement UiElement
		{
			// Returns a new rectangle in the fixed colour on each read.
			get => new LanviTix.WinUI.Core.UIElements.MapObjectRect(_fillColor);
		}
	}
}
