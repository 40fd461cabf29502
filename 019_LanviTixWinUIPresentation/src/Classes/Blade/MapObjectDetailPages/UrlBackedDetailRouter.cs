using Microsoft.Extensions.Logging;
using LanviTix.WinUI.Core.Classes.ToastPush;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages;
using TectonicWinUI.Models.MapObjects;

namespace LanviTix.WinUI.Presentation.Classes.Blade.MapObjectDetailPages;

/// <summary>
/// Maps a tapped map object to its URL-backed detail page. False means the object is not one of the
/// URL-backed kinds, so the caller has to route it some other way.
/// </summary>
public static class UrlBackedDetailRouter
{
	/// <summary>
	/// A null tectonicSettings only turns off the meteorology-note branch. Mesoscale objects still
	/// route, because their URL travels on the object itself.
	/// </summary>
	public static bool TryNavigate(IFrameContainer frameContainer, IMapObject mapObject, ITectonicSettings? tectonicSettings)
	{
		switch (mapObject)
		{
			// The guard sends a mesoscale object with a blank DetailsUrl down to the default
			// branch, so no detail page is opened for an empty URL.
			case MesoscaleMapObject mesoscale when !string.IsNullOrWhiteSpace(mesoscale.DetailsUrl):
				return MapObjectDetailHelper.NavigateToRelatedPageGeneric<MesoscaleDetailPage, MesoscaleDetailPageVM, MesoscaleDetailRequest>(
					frameContainer, new MesoscaleDetailRequest(mesoscale.DetailsUrl));
			// A note carries only its id. The detail URL has to be built from the configured notes
			// endpoint, which is why this branch needs the settings.
			case MeteorologyNoteMapObject note when tectonicSettings is not null &&
			                                    !string.IsNullOrWhiteSpace(note.Id):
			{
				var detailUrl = MeteorologyNoteUrlHelper.DetailUrlFor(tectonicSettings.MeteorologyNotesUrl, note.Id);
				return MapObjectDetailHelper.NavigateToRelatedPageGeneric<MeteorologyNoteDetailPage, MeteorologyNoteDetailPageVM,
					MeteorologyNoteDetailRequest>(frameContainer, new MeteorologyNoteDetailRequest(detailUrl, note.Id));
			}
			default:
				return false;
		}
	}

	/// Builds a <see cref="MesoscaleMapObject"/> straight from a SpecialWeatherStatements push
	/// payload's <c>DetailsUrl</c>, for managers that have no map object handy (a toast tap arrives
	/// before the map is even up). Null when the URL is missing.
	public static IMapObject? MesoscaleFromDetailsUrl(string? detailsUrl) =>
		string.IsNullOrWhiteSpace(detailsUrl) ? null : new MesoscaleMapObject { DetailsUrl = detailsUrl };

	/// Builds the right <see cref="IMapObject"/> straight from a push payload
	/// (<see cref="ToastPayloadBase.Payload"/> kind-dispatched by <see cref="ToastPayloadBase.AlertType"/>) -
	/// the SAW case carries the URL, the METNOTE case carries the detail endpoint as <c>deep_link</c>
	/// (parsed back to the note id). Null for a kind that is not a detail-backed one, or when the
	/// payload is missing its target.
	public static IMapObject? FromPushPayload(ToastPayloadBase payload, ILanviTixLogger? logger)
	{
		// Only two alert kinds are detail-backed. Every other kind returns null, so the caller can
		// tell "not routable" apart from a successful build.
		switch (payload.AlertType)
		{
			case LanviTix.WinUI.Core.Enums.ToastPush.ToastAlertType.SPC_MCD:
				return MesoscaleFromDetailsUrl(payload.DetailsUrl);
			case LanviTix.WinUI.Core.Enums.ToastPush.ToastAlertType.METNOTE:
				// The note id is recovered from deep_link rather than read from a field of its
				// own. A deep_link that does not parse is logged and yields null, not a note with
				// no id.
				if (MeteorologyNoteUrlHelper.TryParseNoteId(payload.DeepLink, out var id))
				{
					return MeteorologyNoteFromId(id);
				}

				logger?.LogWarning("METNOTE push carried an unparseable deep_link: " + payload.DeepLink);
				return null;
			default:
				return null;
		}
	}

	/// Builds a <see cref="MeteorologyNoteMapObject"/> from a note id - the shape the detail page and
	/// <see cref="TryNavigate"/> consume - for managers that only have the id (a toast tap, or a push
	/// payload's <see cref="ToastPayloadBase.DeepLink"/> endpoint). Null when the id is blank.
	public static IMapObject? MeteorologyNoteFromId(string? noteId) =>
		string.IsNullOrWhiteSpace(noteId) ? null : new MeteorologyNoteMapObject { Id = noteId };
}
