/*
 * Builds a map object for a tropical cyclone from JSON. ParseJsonObject picks one of two shapes by
 * the object type string. The legacy shape fills many reactive display properties from a nested
 * properties object, and display_class picks the category, header text and fill colour. The V2
 * shape only takes a details link and a title. Localised labels come from an optional string
 * resource obtainer, with English fallbacks when it is null or returns null. Header and UiElement
 * read what parsing stored, so parse before reading them.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using Windows.UI;
using Acme.Core;
using Microsoft.UI.Xaml;
using Newtonsoft.Json.Linq;
using ReactiveUI;
using TectonicWinUI.UIElements;

#nullable enable

namespace TectonicWinUI.Models
{
	public class Hurricane : ReactiveObject, LanviTix.WinUI.Core.Interfaces.IMapObject
	{
		/// <summary>
		/// Fill colour that UiElement uses until a legacy display_class replaces it; V2 hurricanes
		/// keep this value.
		/// </summary>
		Color _fillColor = Color.FromArgb(255, 0x00, 0xFF, 0x00);

		// ReSharper disable InconsistentNaming
		string _header;

		/// <summary>
		/// Unlike the notifying properties below, Header reads and writes _header directly and
		/// raises no change notification; parsing also writes _header without going through this
		/// setter.
		/// </summary>
		public string Header { 
			get => _header; 
			set => _header = value; 
		}

		/// <summary>
		/// Builds a new rectangle from the current fill colour on every read, so a read after
		/// parsing shows the colour picked for the category.
		/// </summary>
		public UIElement? UiElement { 
			get => new LanviTix.WinUI.Core.UIElements.MapObjectRect(_fillColor); 
		}


		public string? DetailsUrl { get; set; }

		/// <summary>
		/// RaiseAndSetIfChanged raises a property change only when the new value differs from the
		/// stored one, so re-parsing identical data notifies nothing.
		/// </summary>
		string _id;
		public string? Id
		{
			get => _id;
			set => this.RaiseAndSetIfChanged(ref _id, value!);
		}

		string _name;
		public string? Name
		{
			get => _name;
			set => this.RaiseAndSetIfChanged(ref _name, value!);
		}

		/// <summary>
		/// Upper-cases the header field with the current culture, so "Tropical Storm" reads as
		/// "TROPICAL STORM"; it reflects whatever parsing last stored in _header.
		/// </summary>
		public string PhenomenonUpper
		{
			get => _header.ToUpper();
		}

		string _timeStamp;
		public string TimeStamp
		{
			get => _timeStamp;
			set => this.RaiseAndSetIfChanged(ref _timeStamp, value);
		}

		string _windSpeed;
		public string WindSpeed
		{
			get => _windSpeed;
			set => this.RaiseAndSetIfChanged(ref _windSpeed, value);
		}

		string _gusts;
		public string Gusts
		{
			get => _gusts;
			set => this.RaiseAndSetIfChanged(ref _gusts, value);
		}

		string _pressure;
		public string Pressure
		{
			get => _pressure;
			set => this.RaiseAndSetIfChanged(ref _pressure, value);
		}

		string _course;
		public string Course
		{
			get => _course;
			set => this.RaiseAndSetIfChanged(ref _course, value);
		}

		string _groundSpeed;
		public string GroundSpeed
		{
			get => _groundSpeed;
			set => this.RaiseAndSetIfChanged(ref _groundSpeed, value);
		}

		string _locationString;
		public string LocationString
		{
			get => _locationString;
			set => this.RaiseAndSetIfChanged(ref _locationString, value);
		}

		string _discussion;
		public string Discussion
		{
			get => _discussion;
			set => this.RaiseAndSetIfChanged(ref _discussion, value);
		}

		LanviTix.WinUI.Core.HurricaneType _hurricaneType;
		public LanviTix.WinUI.Core.HurricaneType HurricaneType
		{
			get => _hurricaneType;
			set => this.RaiseAndSetIfChanged(ref _hurricaneType, value);
		}

		LanviTix.WinUI.Core.HurricanePointType _hurricanePointType;
		public LanviTix.WinUI.Core.HurricanePointType HurricanePointType
		{
			get => _hurricanePointType;
			set => this.RaiseAndSetIfChanged(ref _hurricanePointType, value);
		}

		/// <summary>
		/// For legacy input ParseJsonObject sets this from the parser's result, and the V2 parser
		/// sets it itself; it stays false for unknown types.
		/// </summary>
		public bool WasSuccessfullyParsed { get; set; }
		// ReSharper restore InconsistentNaming


		public bool IsV2Hurricane { get; set; }

		/// <summary>
		/// Always returns a new Hurricane, never null, so callers must check WasSuccessfullyParsed.
		/// An unknown type is logged and yields an object with every field at its default.
		/// </summary>
		public static Hurricane ParseJsonObject(JObject jsonObject, string objectType, LanviTix.WinUI.Core.Interfaces.IStringResourceObtainer? stringResourceObtainer)
		{
			Hurricane hurricane = new Hurricane();

			switch (objectType)
			{
				case "hurricane":
					hurricane.WasSuccessfullyParsed = hurricane.ParseLegacyHurricaneJsonObject(jsonObject, stringResourceObtainer);
					break;
				case "hurricane2":
					// The V2 parser sets WasSuccessfullyParsed on its own, which is why its result
					// is not assigned here.
					hurricane.ParseHurricaneV2JsonObject(jsonObject, stringResourceObtainer);
					break;
				default:
					string message = "ParseJsonObject() in Hurricane.cs called with unknown tectonic_object_type: '" + objectType + "'";
					message.Log();
					break;
			}
			return hurricane;
		}

		private void ParseHurricaneV2JsonObject(JObject jsonObject, LanviTix.WinUI.Core.Interfaces.IStringResourceObtainer? stringResourceObtainer)
		{
			// Logs the whole JSON object text so that an unrecognised V2 payload can be found in
			// the log.
			void bitchAboutIt(JObject t)
			{
				string message = "ParseJsonObject() in Hurricane.cs called with unknown jTokenObject of: '" + t + "'";
				message.Log();
			}

			try
			{
				// A V2 hurricane is recognised only by a non-empty details value; without it the
				// object is logged and left unparsed.
				if (!JTokenHelper.IsJTokenNullOrEmpty(jsonObject["details"]))
				{
					string hurricaneStr = stringResourceObtainer?.GetStringLanguageValueByCallingAssembly("Hurricane", "Hurricane") ?? "Hurricane";

					string? detailsUrl = jsonObject.Value<string>("details");

					DetailsUrl = detailsUrl;

					// display_title wins, and when it is absent the localised word for hurricane
					// is used; the same text becomes Name.
					_header = jsonObject.Value<string>("display_title") ?? hurricaneStr;

					Name = _header;

					WasSuccessfullyParsed = true;
					IsV2Hurricane = true;

					// Returning here keeps the success path away from the logging call below.
					return;
				}

				bitchAboutIt(jsonObject);
			}
			catch (Exception ex)
			{
				// Breaks only when a debugger is attached. Both flags are set only after the reads
				// succeed, so a failure leaves them false even if DetailsUrl was already assigned.
				if (Debugger.IsAttached)
				{
					Debugger.Break();
				}

				Exception exception = new Exception("Lanvitix.Windows.Common.Hurricane.ParseJsonObject Failed", ex);
				exception.LogException();

				bitchAboutIt(jsonObject);
			}
		}

		/// <summary>
		/// Returns true whenever a non-empty properties object is present, even if none of its
		/// fields are. Returns false when properties is missing or any read throws. Fields are read
		/// in order and later ones can override earlier ones, so a throw partway leaves the earlier
		/// fields already set.
		/// </summary>
		public bool ParseLegacyHurricaneJsonObject(JObject jsonObject, LanviTix.WinUI.Core.Interfaces.IStringResourceObtainer? stringResourceObtainer)
		{
			try
			{
				if (!JTokenHelper.IsJTokenNullOrEmpty(jsonObject["properties"]))
				{
					JToken properties = jsonObject["properties"];

					if (!JTokenHelper.IsJTokenNullOrEmpty(properties["id"]))
					{
						Id = properties.Value<string>("id");
					}

					// Starting value: a date later marks a future path point, and a name after
					// that marks the storm itself, so a point with both ends up as StormPoint.
					HurricanePointType = LanviTix.WinUI.Core.HurricanePointType.PriorPoint;

					if (!JTokenHelper.IsJTokenNullOrEmpty(properties["wind"]))
					{
						var wind = properties.Value<double>("wind");
						// Invariant culture keeps the decimal point fixed, so 12.5 stays "12.5" in
						// every locale.
						WindSpeed = wind.ToString(CultureInfo.InvariantCulture);
					}

					if (!JTokenHelper.IsJTokenNullOrEmpty(properties["display_class"]))
					{
						string displayClass = properties.Value<string>("display_class")!;

						// All labels are looked up before the switch so each case only
						// concatenates; with no obtainer, category3 gives "Hurricane Category 3".
						string hurricaneStr = stringResourceObtainer?.GetStringLanguageValueByCallingAssembly("Hurricane", "Hurricane") ?? "Hurricane";
						string categoryStr = stringResourceObtainer?.GetStringLanguageValueByCallingAssembly("Hurricane", "Category") ?? "Category";
						string tropicalStormStr = stringResourceObtainer?.GetStringLanguageValueByCallingAssembly("Hurricane", "TropicalStorm") ?? "Tropical Storm";
						string tropicalDepressionStr = stringResourceObtainer?.GetStringLanguageValueByCallingAssembly("Hurricane", "TropicalDepression") ?? "Tropical Depression";
						string posttropicalCycloneStr = stringResourceObtainer?.GetStringLanguageValueByCallingAssembly("Hurricane", "PostTropicalCyclone") ?? "Post Tropical Cyclone";
						string remnantsStr = stringResourceObtainer?.GetStringLanguageValueByCallingAssembly("Hurricane", "Remnants") ?? "Remnants";

						// Lower-casing makes the match case-insensitive. Any unrecognised class
						// falls back to tropical depression with that case's colour.
						switch (displayClass.ToLower())
						{
							case "category5":
								HurricaneType = LanviTix.WinUI.Core.HurricaneType.Category5;
								_header = hurricaneStr + " " + categoryStr + " 5";
								_fillColor = Color.FromArgb(255, 0x63, 0x19, 0xA1);
								break;
							case "category4":
								HurricaneType = LanviTix.WinUI.Core.HurricaneType.Category4;
								_header = hurricaneStr + " " + categoryStr + " 4";
								_fillColor = Color.FromArgb(255, 0xCE, 0x05, 0x87);
								break;
							case "category3":
								HurricaneType = LanviTix.WinUI.Core.HurricaneType.Category3;
								_header = hurricaneStr + " " + categoryStr + " 3";
								_fillColor = Color.FromArgb(255, 0xC8, 0x19, 0x1E);
								break;
							case "category2":
								HurricaneType = LanviTix.WinUI.Core.HurricaneType.Category2;
								_header = hurricaneStr + " " + categoryStr + " 2";
								_fillColor = Color.FromArgb(255, 0xBD, 0x66, 0x14);
								break;
							case "category1":
								HurricaneType = LanviTix.WinUI.Core.HurricaneType.Category1;
								_header = hurricaneStr + " " + categoryStr + " 1";
								_fillColor = Color.FromArgb(255, 0xBD, 0x97, 0x14);
								break;
							case "tropicalstorm":
								HurricaneType = LanviTix.WinUI.Core.HurricaneType.TropicalStorm;
								_header = tropicalStormStr;
								_fillColor = Color.FromArgb(255, 0x7B, 0xB1, 0x09);
								break;
							case "tropicaldepression":
								HurricaneType = LanviTix.WinUI.Core.HurricaneType.TropicalDepression;
								_header = tropicalDepressionStr;
								_fillColor = Color.FromArgb(255, 0x14, 0xBC, 0x86);
								break;
							case "posttropicalcyclone":
								HurricaneType = LanviTix.WinUI.Core.HurricaneType.PostTropicalCyclone;
								_header = posttropicalCycloneStr;
								_fillColor = Color.FromArgb(255, 0x14, 0xBC, 0x86);
								break;
							case "remnantsof":
								HurricaneType = LanviTix.WinUI.Core.HurricaneType.RemnantsOf;
								_header = remnantsStr;
								_fillColor = Color.FromArgb(255, 0xFF, 0x00, 0x00);
								break;
							default:
								HurricaneType = LanviTix.WinUI.Core.HurricaneType.TropicalDepression;
								_header = tropicalDepressionStr;
								_fillColor = Color.FromArgb(255, 0x14, 0xBC, 0x86);
								break;
						}
					}

					// An alternate title replaces the header built from display_class.
					if (!JTokenHelper.IsJTokenNullOrEmpty(properties["display_title_alt"]))
					{
						_header = properties.Value<string>("display_title_alt")!;
					}

					// date is seconds since the Unix epoch, and off is added as further seconds;
					// for example, date 7200 with off -3600 gives epoch plus one hour. The result
					// is formatted with the current culture's short date and time, followed by the
					// upper-cased zone name.
					if (!JTokenHelper.IsJTokenNullOrEmpty(properties["date"]))
					{
						HurricanePointType = LanviTix.WinUI.Core.HurricanePointType.FuturePathPoint;

						double date = properties.Value<double>("date");
						string timezone = properties.Value<string>("tz")!;
						double offset = properties.Value<double>("off");

						DateTime timeStamp = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
						timeStamp = timeStamp.AddSeconds(date);
						timeStamp = timeStamp.AddSeconds(offset);

						TimeStamp = timeStamp.ToString("g") + " " + timezone.ToUpper();
					}

					if (!JTokenHelper.IsJTokenNullOrEmpty(properties["name"]))
					{
						HurricanePointType = LanviTix.WinUI.Core.HurricanePointType.StormPoint;

						Name = properties.Value<string>("name");
					}

					// Missing gust, pressure, course, speed and location fields show "N/A" instead
					// of staying null; WindSpeed, Id and Discussion have no such fallback.
					if (!JTokenHelper.IsJTokenNullOrEmpty(properties["gust"]))
					{
						var gust = properties.Value<double>("gust");
						Gusts = gust.ToString(CultureInfo.InvariantCulture);
					}
					else
					{
						Gusts = "N/A";
					}

					if (!JTokenHelper.IsJTokenNullOrEmpty(properties["p"]))
					{
						var p = properties.Value<double>("p");
						Pressure = p.ToString(CultureInfo.InvariantCulture);
					}
					else
					{
						Pressure = "N/A";
					}

					if (!JTokenHelper.IsJTokenNullOrEmpty(properties["course"]))
					{
						char degree = '°';
						var course = properties.Value<double>("course");
						string courseDirection;

						// course*8/180 equals course/22.5, the width of one of 16 compass points.
						// For example, 100 gives 4.44, which rounds to 4 (E), and 350 gives 15.56,
						// which rounds to 16 and wraps to N. Math.Round rounds halves to even, so
						// 11.25 (0.5) gives 0 while 33.75 (1.5) gives 2. Values that round outside
						// 0 to 16 get no direction, and values too large for a short make Convert
						// throw, which the catch turns into false.
						switch (Convert.ToInt16(Math.Round((course * 8) / 180)))
						{
							case 0:
								courseDirection = stringResourceObtainer?.GetStringLanguageValueByCallingAssembly("Hurricane", "N") ?? "N";
								break;
							case 1:
								courseDirection = stringResourceObtainer?.GetStringLanguageValueByCallingAssembly("Hurricane", "NNE") ?? "NNE";
								break;
							case 2:
								courseDirection = stringResourceObtainer?.GetStringLanguageValueByCallingAssembly("Hurricane", "NE") ?? "NE";
								break;
							case 3:
								courseDirection = stringResourceObtainer?.GetStringLanguageValueByCallingAssembly("Hurricane", "ENE") ?? "ENE";
								break;
							case 4:
								courseDirection = stringResourceObtainer?.GetStringLanguageValueByCallingAssembly("Hurricane", "E") ?? "E";
								break;
							case 5:
								courseDirection = stringResourceObtainer?.GetStringLanguageValueByCallingAssembly("Hurricane", "ESE") ?? "ESE";
								break;
							case 6:
								courseDirection = stringResourceObtainer?.GetStringLanguageValueByCallingAssembly("Hurricane", "SE") ?? "SE";
								break;
							case 7:
								courseDirection = stringResourceObtainer?.GetStringLanguageValueByCallingAssembly("Hurricane", "SSE") ?? "SSE";
								break;
							case 8:
								courseDirection = stringResourceObtainer?.GetStringLanguageValueByCallingAssembly("Hurricane", "S") ?? "S";
								break;
							case 9:
								courseDirection = stringResourceObtainer?.GetStringLanguageValueByCallingAssembly("Hurricane", "SSW") ?? "SSW";
								break;
							case 10:
								courseDirection = stringResourceObtainer?.GetStringLanguageValueByCallingAssembly("Hurricane", "SW") ?? "SW";
								break;
							case 11:
								courseDirection = stringResourceObtainer?.GetStringLanguageValueByCallingAssembly("Hurricane", "WSW") ?? "WSW";
								break;
							case 12:
								courseDirection = stringResourceObtainer?.GetStringLanguageValueByCallingAssembly("Hurricane", "W") ?? "W";
								break;
							case 13:
								courseDirection = stringResourceObtainer?.GetStringLanguageValueByCallingAssembly("Hurricane", "WNW") ?? "WNW";
								break;
							case 14:
								courseDirection = stringResourceObtainer?.GetStringLanguageValueByCallingAssembly("Hurricane", "NW") ?? "NW";
								break;
							case 15:
								courseDirection = stringResourceObtainer?.GetStringLanguageValueByCallingAssembly("Hurricane", "NNW") ?? "NNW";
								break;
							case 16:
								courseDirection = stringResourceObtainer?.GetStringLanguageValueByCallingAssembly("Hurricane", "N") ?? "N";
								break;
							default:
								courseDirection = string.Empty;
								break;
						}

						// Course 100 gives "E 100°"; with an empty direction the text starts with
						// a space.
						string courseFormat = courseDirection + " " + "{0}" + degree;
						Course = string.Format(courseFormat, course.ToString(CultureInfo.InvariantCulture));
					}
					else
					{
						Course = "N/A";
					}

					if (!JTokenHelper.IsJTokenNullOrEmpty(properties["speed"]))
					{
						var speed = properties.Value<double>("speed");
						GroundSpeed = speed.ToString(CultureInfo.InvariantCulture);
					}
					else
					{
						GroundSpeed = "N/A";
					}

					if (!JTokenHelper.IsJTokenNullOrEmpty(properties["desc"]))
					{
						LocationString = properties.Value<string>("desc")!;
					}
					else
					{
						LocationString = "N/A";
					}

					// Discussion keeps its previous value when disc is absent.
					if (!JTokenHelper.IsJTokenNullOrEmpty(properties["disc"]))
					{
						Discussion = properties.Value<string>("disc")!;
					}

					return true;
				}

				return false;
			}
			catch (Exception ex)
			{
				if (Debugger.IsAttached)
				{
					Debugger.Break();
				}

				// The original exception is kept as the inner exception of the logged wrapper, and
				// the caller then records false.
				Exception exception = new Exception("Lanvitix.Windows.Common.Hurricane.ParseJsonObject Failed", ex);
				exception.LogException();

				return false;
			}
		}
	}
}
