/*
 * Power outage map object that Json.NET fills from a JSON array, mapping each element's fields to
 * properties by their JsonProperty names. Header prefers the display title and otherwise uses a
 * localised default.
 */
using System;
using System.Collections.Generic;
using Acme.Core;
using Microsoft.UI.Xaml;
using Newtonsoft.Json;

#nullable enable

namespace TectonicWinUI.Models
{
	public class PowerOutageInfo : LanviTix.WinUI.Core.Interfaces.IMapObject
	{
		/// <summary>
		/// When deserialisation throws, this logs the exception, breaks into an attached debugger
		/// and returns an empty list, so malformed JSON never reaches callers as an exception.
		/// </summary>
		public static List<PowerOutageInfo> PowerOutageInfosFromJson(string json)
		{
			try
			{
				return JsonConvert.DeserializeObject<List<PowerOutageInfo>>(json)!;
			}
			catch (Exception e)
			{
				e.Log();

				if (System.Diagnostics.Debugger.IsAttached)
				{
					System.Diagnostics.Debugger.Break();
				}
			}

			return [];
		}
		public string Header
		{
			get
			{
				// A null, empty or whitespace title falls back to the localised label, or to
				// "Power Outage" when no obtainer is set.
				if (!string.IsNullOrWhiteSpace(Title!))
				{
					return Title!;
				}
				else
				{
					return StringResourceObtainer?.GetStringLanguageValueByCallingAssembly("PowerOutageInfo", "PowerOutage") ?? "Power Outage";
				}
			}
		}

		public UIElement? UiElement
		{
			get
			{
				// Creates a new control on every read.
				return new UIElements.PowerOutage();
			}
		}

		[JsonProperty("content", NullValueHandling = NullValueHandling.Ignore)]
		public string? WebviewSourceUrl { get; set; }

		[JsonProperty("display_color", NullValueHandling = NullValueHandling.Ignore)]
		public string? Color { get; set; }
		
		[JsonProperty("display_id", NullValueHandling = NullValueHandling.Ignore)]
		public string? Id { get; set; }
		
		[JsonProperty("display_title", NullValueHandling = NullValueHandling.Ignore)]
		public string? Title { get; set; }
		
		[JsonProperty("localized_content", NullValueHandling = NullValueHandling.Ignore)]
		public string? LocalizedContent { get; set; }
		
		[JsonProperty("tectonic_dedup_id", NullValueHandling = NullValueHandling.Ignore)]
		public string? TectonicDedupId { get; set; }
		
		/// <summary>
		/// With NullValueHandling.Ignore, a JSON null for these value-type fields is skipped,
		/// leaving false or 0.
		/// </summary>
		[JsonProperty("tectonic_hoverable", NullValueHandling = NullValueHandling.Ignore)]
		public bool IsHoverable { get; set; }
		
		[JsonProperty("tectonic_object_type", NullValueHandling = NullValueHandling.Ignore)]
		public string? ObjectTypeName { get; set; }
		
		[JsonProperty("tectonic_parsed_fill_color", NullValueHandling = NullValueHandling.Ignore)]
		public long FillColor { get; set; }
		
		[JsonProperty("tectonic_parsed_stroke_color", NullValueHandling = NullValueHandling.Ignore)]
		public long StrokeColor { get; set; }

		[JsonProperty("tectonic_tappable", NullValueHandling = NullValueHandling.Ignore)]
		public bool Tappable { get; set; }

		/// <summary>
		/// It has no JsonProperty and an internal setter, so Json.NET does not fill it; until code
		/// in this assembly sets it, Header uses the English fallback.
		/// </summary>
		public LanviTix.WinUI.Core.Interfaces.IStringResourceObtainer? StringResourceObtainer { get; internal set; }
	}
}
