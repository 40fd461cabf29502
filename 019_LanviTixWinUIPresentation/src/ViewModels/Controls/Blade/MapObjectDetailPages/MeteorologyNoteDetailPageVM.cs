/*
 * Meteorology note detail page on the URL-backed detail base: the overrides pick the notes text,
 * image, bounding box and expiry from the loaded details, and this class adds a note title and an
 * author-and-time byline. Timestamps are strings parsed with the invariant culture and treated as
 * UTC when they carry no offset. It also enables the notes map layer when the client feature is on
 * and forms a share link from the note id.
 */
using LanviTix.Languages;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Presentation.Classes.Blade.MapObjectDetailPages;
using LanviTix.WinUI.Presentation.Utility;
using ReactiveUI;
using ReactiveUI;
using System;
using TectonicWinUI.Models.MapObjects;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages
{
    public class MeteorologyNoteDetailPageVM : UrlBackedDetailPageVM<MeteorologyNoteDetailRequest, MeteorologyNoteDetails>
    {
    private static Localized.PresentationResources.StringsupportResources Stringsupport => Localized.Presentation.Stringsupport;
        public MeteorologyNoteDetailPageVM(
            ILanviTixLogger logger,
            IClientSettings clientSettings,
            ITectonicSettings tectonicSettings,
            IFrameContainer frameContainer,
            MeteorologyNoteDetailRequest model,
            IHttpClientService httpClientService,
            ISharingFileWindow sharingFileWindow) : base(logger, tectonicSettings, frameContainer, model, httpClientService, sharingFileWindow)
        {
            ClientSettings = clientSettings;
            // Starts empty so the title binding has a non-null string before any details arrive.
            NoteTitleText = string.Empty;
        }

        public IClientSettings ClientSettings { get; }

        public override string Title => Stringsupport.MeteorologyNotesDetailTitle;

        private string noteTitleText;

        public string NoteTitleText
        {
            get => noteTitleText;
            set => this.RaiseAndSetIfChanged(ref noteTitleText, value);
        }

        protected override string GetNarrative(MeteorologyNoteDetails details)
            => details.Properties?.Notes;

        protected override string GetHeroImageUrl(MeteorologyNoteDetails details)
            => details.Properties?.Image;

        protected override float[] GetBoundingBox(MeteorologyNoteDetails details)
            => details.BoundingBox;

        /// <summary>
        /// Missing or unparsable ExpiresAt gives null, meaning no expiry; a value with its own
        /// offset is converted to UTC.
        /// </summary>
        protected override DateTimeOffset? GetExpiryUtc(MeteorologyNoteDetails details) =>
            DateTimeOffset.TryParse(
                details.Properties?.ExpiresAt,
                System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal,
                out var expiry) ? expiry : null;

        protected override string GetByline(MeteorologyNoteDetails details)
        {
            // Trimming makes an all-space author count as absent in the checks below.
            var author = details.Properties?.Author?.Trim();
            string relative = null;
            if (DateTimeOffset.TryParse(
                    details.Properties?.Updated,
                    System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal,
                    out var updated))
            {
                relative = RelativeTimeHelper.FormatRelativeToNow(updated);
            }

            // With both parts the result is the author, a middle dot, then the relative time; with
            // one part that part alone; with neither, null.
            if (!string.IsNullOrWhiteSpace(author) && relative != null)
            {
                return $"{author} · {relative}";
            }

            return string.IsNullOrWhiteSpace(author) ? relative : author;
        }

        protected override void OnDetailsLoadedExtras(MeteorologyNoteDetails details)
            => NoteTitleText = details.Properties?.Title ?? string.Empty;

        protected override void EnableFeatureLayer()
        {
            if (ClientSettings.IsMeteorologyNotesActivated)
            {
                TectonicSettings.MeteorologyNotesEnabled = true;
            }
        }

        /// <summary>
        /// NoteId is escaped as a single path segment, so a slash in it becomes %2F; a null NoteId
        /// would make EscapeDataString throw.
        /// </summary>
        protected override string BuildShareLinkSuffix()
            => $"layers/metnotes/details/{Uri.EscapeDataString(Model.NoteId)}";
    }
}
