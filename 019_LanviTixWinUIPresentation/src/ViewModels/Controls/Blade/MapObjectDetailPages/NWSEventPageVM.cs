/*
 * View model for the detail page of one weather warning, bound to a NWSEvent model it shares with
 * its base class. When the page loads it shows a downloading state, then fills the text, graphic
 * and emphasis banner from details that are either already on the model or downloaded as JSON, and
 * ends in either the details grid or the error grid. TryUpdateBbox may replace Model.BoundingBox
 * during that fill, and both the crosshair check after loading and ShowMapAsync read it
 * afterwards. The two commands share a deeplink to the warning or move the map to the warning's
 * area.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;
using Windows.UI;
using Acme.Core;
using Acme.Core.Helpers;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.Logging;
using LanviTix.Languages;
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models.Alerts;
using LanviTix.WinUI.Core.StaticHelpers;
using LanviTix.WinUI.Presentation.Classes.Blade.MapObjectDetailPages;
using Newtonsoft.Json;
using TectonicWinUI.Classes.Messages;
using TectonicWinUI.Models.Alerts;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using ReactiveUI.SourceGenerators;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages
{
	public partial class NWSEventPageVM : MapObjectDetailPageVM<NWSEvent>
	{
    /// <summary>
    /// Typed resource accessor, used here for the text that goes with a shared deeplink.
    /// </summary>
    private static Localized.PresentationResources.NwseventpageResources Nwseventpage => Localized.Presentation.Nwseventpage;
		[Reactive] private Visibility emphasisBannerVisibility = Visibility.Collapsed;
		[Reactive] private Visibility dontShowAlertButtonVisibility = Visibility.Collapsed;
		[Reactive] private string? emphasisBannerTitle;
		[Reactive] private string? emphasisBannerSubtitle;
		[Reactive] private Brush? emphasisBannerBackground;
		[Reactive] private Brush? emphasisBannerForeground;

		/// <summary>
		/// Starts at the same generic image that ResolveAlertGraphicPath returns for unknown tags,
		/// so the page shows a picture before the details arrive.
		/// </summary>
		[Reactive] private Uri? alertGraphicUri = new Uri("ms-appx:///lanvitix.winui.resources/Assets/png/AlertGraphics/alert_photo_generic@3x.jpg");

		private const string AlertGraphicBasePath = "ms-appx:///lanvitix.winui.resources/Assets/png/AlertGraphics/";

		[Reactive] private Visibility crossHairVisibility;

		public NWSEventPageVM(ILanviTixLogger logger,
							  IStringResourceObtainer stringResourceObtainer,
							  IClientSettings clientSettings,
							  ITectonicSettings tectonicSettings,
							  IFrameContainer frameContainer,
							  NWSEvent model,
							  IHttpClientService downloadService,
							  ISharingFileWindow sharingFileWindow)
			: base(frameContainer, model)
		{
			Logger = logger;
			StringResourceObtainer = stringResourceObtainer;
			ClientSettings = clientSettings;
			TectonicSettings = tectonicSettings;
			// Starts hidden; OnBladePageLoadedAsync shows it only once a usable bounding box is
			// known.
			CrossHairVisibility = Visibility.Collapsed;
			DownloadService = downloadService;
			SharingFileWindow = sharingFileWindow;
			// The command is built from the settings passed in, before the ClientSettings property
			// is read anywhere else.
			ShutOffAlertTypeCommand = CreateShutOffAlertTypeCommand(clientSettings);
		}

		/// <summary>
		/// Localized lookup; the trailing fallback covers a null result from the lookup itself.
		/// </summary>
		public override string Title => StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("NWSEventPage", "Title", "NWS Event") ?? "NWS Event";
		public ILanviTixLogger Logger { get; }
		public IStringResourceObtainer StringResourceObtainer { get; }
		public IClientSettings ClientSettings { get; }
		public ITectonicSettings TectonicSettings { get; }
		public IHttpClientService DownloadService { get; }

		public IRelayCommand<string> ShutOffAlertTypeCommand { get; }

		[Reactive] private string? significanceTextBlockText;

		[Reactive] private string? phenomenonTextBlockText;

		[Reactive] private string? startEndTextBlockText;

		[Reactive] private string? descriptionTextBlockText;

		[Reactive] private string? phenomKey;

		[Reactive] private string? phenomTypeString;

		[Reactive] private Visibility warningDetailsGridVisibility;
		
		[Reactive] private Visibility warningDetailsDownloadingGridVisibility;

		[Reactive] private Visibility weatherWarningDownloadErrorMessageGridVisibility;

		public override async Task OnBladePageLoadedAsync()
		{
			// The three grid flags are reset before the await so the page shows only the
			// downloading grid while details are fetched.
			CrossHairVisibility = Visibility.Collapsed;

			WarningDetailsDownloadingGridVisibility = Visibility.Visible;
			WarningDetailsGridVisibility = Visibility.Collapsed;
			WeatherWarningDownloadErrorMessageGridVisibility = Visibility.Collapsed;

			// Model is passed as the starting details; the fill may swap in downloaded details and
			// update Model.BoundingBox, which is why the bounding box is checked only after this
			// await.
			await FillWeatherWarningDetailsAsync(Model);

			if (BoundingBoxHelper.IsUsableBoundingBox(Model.BoundingBox))
			{
				CrossHairVisibility = Visibility.Visible;
			}
		}

		private async Task FillWeatherWarningDetailsAsync(DetailsBase infoDetails)
		{
			try
			{
				// Test pushes skip the download and show the header with a start/end string built
				// from zeros.
				if (Model.IsTest)
				{
					DescriptionTextBlockText = Model.Header;
					PhenomTypeString = $"{Model.Header} - TEST Push Notify";
					StartEndTextBlockText = MapObjectDetailHelper.BuildStartEndString(0,0);

					WarningDetailsDownloadingGridVisibility = Visibility.Collapsed;
					WarningDetailsGridVisibility = Visibility.Visible;
					WeatherWarningDownloadErrorMessageGridVisibility = Visibility.Collapsed;
					return;
				}

				// Details already on the model are used as they are, with no network call.
				if (Model.IsDetailsBaseDownloaded)
				{
					infoDetails = Model.DetailsBase!;
					UpdateEmphasisBannerVisibility(infoDetails);
					TryUpdateBbox(infoDetails);
				}
				else
				{
					// A blank or whitespace response leaves infoDetails as the model itself, so
					// the banner and bounding box are not updated on that path.
					var result = await DownloadService.GetRawWeatherWarningAsync(infoDetails.DetailsUrl, infoDetails.Properties.Id);
					if (!string.IsNullOrWhiteSpace(result))
					{
						infoDetails = JsonConvert.DeserializeObject<DetailsBase>(result);
						UpdateEmphasisBannerVisibility(infoDetails);
						TryUpdateBbox(infoDetails);
					}
				}

				// Stops a null details object before the dereferences below; any exception in this
				// block goes to the catch, which shows the error grid.
				ExceptionEmitterHelper.ThrowWhenNull(infoDetails, "");

				FillMapObjectDetails(infoDetails);

				// Builds a tag such as "nws.to.w" from phenomenon "TO" and significance "W"; a
				// missing phenomenon gives "nws..w", which matches no group and resolves to the
				// generic image.
				UpdateAlertGraphic("nws." + infoDetails.Properties.Phenomenon?.ToLower() + "." + infoDetails.Properties.Significance?.ToLower());

				SignificanceTextBlockText = infoDetails.Properties.SignificanceDescription;
				PhenomenonTextBlockText = infoDetails.Properties.PhenomenonDescription;

				// Missing begin or end times fall back to the type's default value before the
				// string is built.
				var start = infoDetails.Properties?.Begin ?? default;
				var end = infoDetails.Properties?.End ?? default;

				StartEndTextBlockText = MapObjectDetailHelper.BuildStartEndString(start,end);
				DescriptionTextBlockText = infoDetails.Properties?.Description ?? StringResourceObtainer.GetStringLanguageValueByCallingAssembly("NWSEventPage", "NoDetailsSupplied") ?? "No Details Supplied";

				// Example: phenomenon "FF" and significance "W" give "ff.w".
				PhenomKey = $"{infoDetails.Properties.Phenomenon.ToLower()}.{infoDetails.Properties.Significance.ToLower()}";

				var textInfo = CultureInfo.CurrentCulture.TextInfo;
				// Lowercasing first matters because ToTitleCase leaves all-caps words unchanged;
				// "TORNADO" and "WARNING" become "Tornado Warning".
				PhenomTypeString = $"{textInfo.ToTitleCase(infoDetails.Properties.PhenomenonDescription.ToLower())} {textInfo.ToTitleCase(infoDetails.Properties.SignificanceDescription.ToLower())}";

				WarningDetailsDownloadingGridVisibility = Visibility.Collapsed;
				WarningDetailsGridVisibility = Visibility.Visible;
				WeatherWarningDownloadErrorMessageGridVisibility = Visibility.Collapsed;
			}
			catch (Exception exception)
			{
				// Pauses only when a debugger is attached; otherwise the failure is wrapped with a
				// fixed message, logged, and the error grid replaces both other grids.
				if (Debugger.IsAttached) Debugger.Break();
				var newException = new Exception("Lanvitix.Windows.Common.Controls.MapObjectDetails.DownloadWeatherWarning Failed", exception);
				Logger.LogException(newException);

				WarningDetailsGridVisibility = Visibility.Collapsed;
				WarningDetailsDownloadingGridVisibility = Visibility.Collapsed;
				WeatherWarningDownloadErrorMessageGridVisibility = Visibility.Visible;
				WarningDetailsGridVisibility = Visibility.Collapsed;

			}
		}


		/// <summary>
		/// The out values are discarded; the call serves only as a validity test, so an unusable
		/// downloaded box leaves the model's existing box in place.
		/// </summary>
		private void TryUpdateBbox(DetailsBase? infoDetails)
		{
			if (BoundingBoxHelper.IsUsableBoundingBox(infoDetails?.BoundingBox,
				out var west,
				out var south,
				out var east,
				out var north))
			{
				Model.BoundingBox = infoDetails.BoundingBox;
			}
		}

		[RelayCommand]
		public async Task ShareDeeplinkAsync()
		{
			try
			{
				// EscapeDataString encodes characters such as "?" and "&" in the details URL, so
				// the whole URL travels as the single value of the url parameter.
				var deeplink = DeeplinkHelper.GenerateDeeplinkUri($"layers/weatheralerts/details?v=2&url={Uri.EscapeDataString(Model.DetailsUrl)}", null);
				SharingFileWindow.TryShareUri(deeplink, Title, Nwseventpage.ShareWeatherAlertDetails);
			}
			catch (Exception exception)
			{
				Logger.LogException(exception);
			}
		}

		[RelayCommand]
		public async Task ShowMapAsync()
		{
			try
			{
				var hasUsableBoundingBox = BoundingBoxHelper.IsUsableBoundingBox(Model.BoundingBox,
					out var west,
					out var south,
					out var east,
					out var north);

				// Without a usable box there is nothing to center on, so the command returns
				// without touching any settings.
				if (!hasUsableBoundingBox)
					return;

				var sceneSettings = TectonicSettings;
				if (!sceneSettings.IsDisplayingWarnings)
				{
					sceneSettings.IsDisplayingWarnings = true;
				}

				// Alert type, zoom, center, the message and deselection happen only when both
				// codes are present; warnings display may still have been switched on above.
				if (!string.IsNullOrEmpty(Model.Phenomenon) && !string.IsNullOrEmpty(Model.Significance))
				{
					// Example: "TO" and "W" become "to.w"; when ClientSettings is not a
					// SettingsManager the conditional access skips turning the type on.
					var alertType = $"{Model.Phenomenon}.{Model.Significance}".ToLower();
					(ClientSettings as SettingsManager)?.MapAlerts.Nws.TryTurnOnAlertType(alertType);

					sceneSettings.MapZoom = MapZoomSuggester.SuggestZoomFor(west, south, east, north);
					// The center is derived from the box edges through the helper, which takes
					// latitude from south and north and longitude from west and east.
					TectonicSettings.SetMapCenter(new Acme.Core.Geo.Point(BoundingBoxHelper.GetCenterLatitude(south, north), BoundingBoxHelper.GetCenterLongitude(west, east)));

					WeakReferenceMessenger.Default.Send(new ShowMapLocationHintMessage());
					IsSelected = false;
				}

			}
			catch (Exception exception)
			{
				Logger.LogException(exception);
			}
		}

		public ISharingFileWindow SharingFileWindow { get; }

		/// <summary>
		/// With the Conditional attribute, calls to this method are removed from builds where DEBUG
		/// is not defined.
		/// </summary>
		[Conditional("DEBUG")]
		private static void SimulateRandomEmphasis(DetailsBase infoDetails)
		{
			// [DEBUG ONLY] Overrides the warning's phenomenon/significance with a randomly chosen
			// sample, leaving the BoundingBox untouched. This lets us test the emphasis banner
			// UI paths without waiting for real dangerous flood or weather warnings.
			var samples = new[]
			{
				(Phenomenon: "SV", PhenomenonDescription: "Severe Thunderstorm", Significance: "W", SignificanceDescription: "Warning", Emphasis: (AlertEmphasis?)AlertEmphasis.Destructive, Color: "#FFA500"),
				(Phenomenon: "FF", PhenomenonDescription: "Flash Flood", Significance: "W", SignificanceDescription: "Warning", Emphasis: (AlertEmphasis?)AlertEmphasis.Pds, Color: "#CC0000"),
				(Phenomenon: "FF", PhenomenonDescription: "Flash Flood", Significance: "W", SignificanceDescription: "Warning", Emphasis: (AlertEmphasis?)AlertEmphasis.Emergency, Color: "#CC0000"),
				(Phenomenon: "TO", PhenomenonDescription: "Tornado", Significance: "W", SignificanceDescription: "Warning", Emphasis: (AlertEmphasis?)AlertEmphasis.Pds, Color: "#FF0000"),
				(Phenomenon: "TO", PhenomenonDescription: "Tornado", Significance: "W", SignificanceDescription: "Warning", Emphasis: (AlertEmphasis?)AlertEmphasis.Emergency, Color: "#FF0000"),
				(Phenomenon: "TO", PhenomenonDescription: "Tornado", Significance: "W", SignificanceDescription: "Warning", Emphasis: null, Color: "#FF0000"),
			};

			// Picks one of the six samples with equal chance; Random.Shared.Next(6) returns an
			// index from 0 to 5.
			var sample = samples[Random.Shared.Next(samples.Length)];
			infoDetails.Properties.Phenomenon = sample.Phenomenon;
			infoDetails.Properties.PhenomenonDescription = sample.PhenomenonDescription;
			infoDetails.Properties.Significance = sample.Significance;
			infoDetails.Properties.SignificanceDescription = sample.SignificanceDescription;
			infoDetails.Properties.Emphasis = sample.Emphasis;
			infoDetails.Properties.Color = sample.Color;
			infoDetails.Properties.Description = $"[DEBUG SIMULATED] {sample.PhenomenonDescription} {sample.SignificanceDescription}{(sample.Emphasis is { } e ? $" — {e}" : " — no emphasis")}";
		}

		private void UpdateAlertGraphic(string tag)
		{
			AlertGraphicUri = new Uri(ResolveAlertGraphicPath(tag));
		}

		/// <summary>
		/// Groups are checked in order and the first match wins, so "nws.ff.w" gets the flash flood
		/// image before the flood group is checked; null, empty or unmatched tags get the generic
		/// image.
		/// </summary>
		private static string ResolveAlertGraphicPath(string? tag)
		{
			if (string.IsNullOrEmpty(tag))
				return AlertGraphicBasePath + "alert_photo_generic@3x.jpg";

			if (TagMatchesAny(tag, "nws.ff", "can.rfw", "de.rain"))
				return AlertGraphicBasePath + "alert_photo_flashflood@3x.jpg";

			if (TagMatchesAny(tag, "nws.cf", "nws.fl", "nws.fa", "nws.ls", "aus.flw", "aus.fla", "can.wlw"))
				return AlertGraphicBasePath + "alert_photo_flood@3x.jpg";

			if (TagMatchesAny(tag, "nws.bh", "nws.su", "nws.rp", "nws.ts", "nws.se", "nws.lw", "nws.lo",
				"nws.mh", "nws.mf", "nws.ms", "nws.sc", "nws.ma", "nws.sr", "aus.hsw", "aus.mww",
				"can.mwa", "can.smv", "can.smw", "can.tma", "can.tmv", "can.tmw"))
				return AlertGraphicBasePath + "alert_photo_marine@3x.jpg";

			if (TagMatchesAny(tag, "nws.sv", "aus.stw", "aus.sww", "can.stv", "can.stw", "de.thunderstorm"))
				return AlertGraphicBasePath + "alert_photo_thunderstorm@3x.jpg";

			if (TagMatchesAny(tag, "nws.to", "can.trv", "can.trw", "de.tornado"))
				return AlertGraphicBasePath + "alert_photo_tornado@3x.jpg";

			if (TagMatchesAny(tag, "nws.hu", "nws.hls", "nws.hf", "nws.ss", "nws.tr", "nws.ty",
				"can.tdw", "can.hrv", "can.hrw", "can.tcs", "can.tsv", "can.tsw", "mex.tropicalcyclone"))
				return AlertGraphicBasePath + "alert_photo_hurricane@3x.jpg";

			if (TagMatchesAny(tag, "nws.up", "nws.bz", "nws.cw", "nws.ec", "nws.fz", "nws.fr",
				"nws.is", "nws.le", "nws.sq", "nws.ws", "nws.ww", "nws.zf", "aus.frw",
				"can.aow", "can.bsa", "can.bzw", "can.ecw", "can.fda", "can.ffw", "can.frw",
				"can.fta", "can.sfw", "can.ssv", "can.ssw", "can.wsv", "can.wsw",
				"de.snowfall", "de.snowdrift", "de.frost", "de.black_ice", "de.rime_ice"))
				return AlertGraphicBasePath + "alert_photo_ice@3x.jpg";

			return AlertGraphicBasePath + "alert_photo_generic@3x.jpg";
		}

		/// <summary>
		/// A prefix matches when it equals the whole tag or is followed by a dot, ignoring case:
		/// "nws.ls.y" matches "nws.ls", but "nws.lsx" does not.
		/// </summary>
		private static bool TagMatchesAny(string tag, params string[] prefixes)
		{
			foreach (var prefix in prefixes)
			{
				if (tag.Equals(prefix, StringComparison.OrdinalIgnoreCase) ||
					tag.StartsWith(prefix + ".", StringComparison.OrdinalIgnoreCase))
					return true;
			}
			return false;
		}

		private void UpdateEmphasisBannerVisibility(DetailsBase details)
		{
			var emphasis = details.Emphasis;
			// With no emphasis the banner is hidden and its title, subtitle and brushes keep their
			// earlier values.
			if (emphasis is not { } e)
			{
				EmphasisBannerVisibility = Visibility.Collapsed;
				UpdateDontShowAlertButtonVisibility();
				return;
			}

			// The key always starts with "nws", so only NWS codes such as "nws.to.w" can reach a
			// banner case.
			var key = $"{"nws"}.{details.Properties.Phenomenon?.ToLower()}.{details.Properties.Significance?.ToLower()}";

			// A banner needs both a listed emphasis and its matching key; for example, Pds on
			// "nws.sv.w" falls through to the default and gives no banner.
			var (show, title, subtitle) = e switch
			{
				AlertEmphasis.Destructive when key == "nws.sv.w" =>
					(true, "DESTRUCTIVE THUNDERSTORM!", "Dangerous winds and/or large, damaging hail. Seek shelter away from windows!"),
				AlertEmphasis.Pds when key == "nws.ff.w" =>
					(true, "FLASH FLOOD WARNING!", "Particularly dangerous situation. Seek higher ground NOW."),
				AlertEmphasis.Emergency when key == "nws.ff.w" =>
					(true, "FLASH FLOOD EMERGENCY!", "Move to higher ground NOW to protect your life! Imminent danger!"),
				AlertEmphasis.Pds when key == "nws.to.w" =>
					(true, "DANGEROUS TORNADO CONFIRMED!", "Seek immediate shelter to protect your life!"),
				AlertEmphasis.Emergency when key == "nws.to.w" =>
					(true, "TORNADO EMERGENCY!", "LIFE OR DEATH situation! Seek shelter now to save your life!"),
				_ => (false, (string?)null, (string?)null)
			};

			// Title and subtitle are written even when hidden, so a hidden banner carries nulls
			// rather than stale text.
			EmphasisBannerTitle = title;
			EmphasisBannerSubtitle = subtitle;

			// Brushes change only when the banner is shown; a hidden banner keeps whatever palette
			// it had before.
			if (show)
				ApplyEmphasisBannerPalette(details.Color);

			EmphasisBannerVisibility = show ? Visibility.Visible : Visibility.Collapsed;
			UpdateDontShowAlertButtonVisibility();
		}

		/// <summary>
		/// Every path through the banner update ends here, and the button is set to collapsed in
		/// every case.
		/// </summary>
		private void UpdateDontShowAlertButtonVisibility()
		{
			DontShowAlertButtonVisibility = Visibility.Collapsed;
		}

		/// <summary>
		/// Takes the emphasis banner's background from the warning payload color, falling back
		/// to a token color; foreground switches between dark and light text based on the
		/// background's contrast so the title and subtitle stay legible on any background.
		/// </summary>
		private void ApplyEmphasisBannerPalette(string? payloadColorHex)
		{
			Color fallbackDark = TokenBrushes.GetColor("TextPrimaryBrush", Color.FromArgb(255, 255, 255, 255));
			Color fallbackLight = TokenBrushes.GetColor("TextInverseBrush", Color.FromArgb(255, 0, 0, 0));

			// A null or unparsable payload color falls back to fallbackDark, which is white when
			// the TextPrimaryBrush token cannot be found.
			Color background = WcagContrastHelper.TryParseHex(payloadColorHex) ?? fallbackDark;
			Color foreground = WcagContrastHelper.PickForeground(background, fallbackDark, fallbackLight);

			EmphasisBannerBackground = new SolidColorBrush(background);
			EmphasisBannerForeground = new SolidColorBrush(foreground);
		}
	}
}
