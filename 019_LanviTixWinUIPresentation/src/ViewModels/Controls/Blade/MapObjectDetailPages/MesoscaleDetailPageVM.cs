/*
 * Mesoscale discussion detail page on the URL-backed detail base: each override pulls one field
 * out of the loaded discussion details for the base class, and the rest turns on the map layer and
 * forms a share link.
 */
using LanviTix.Languages;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Presentation.Classes.Blade.MapObjectDetailPages;
using System;
using TectonicWinUI.Models.MapObjects;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages
{
    public class MesoscaleDetailPageVM(
        ILanviTixLogger logger,
        IClientSettings clientSettings,
        ITectonicSettings tectonicSettings,
        IFrameContainer frameContainer,
        MesoscaleDetailRequest model,
        IHttpClientService httpClientService,
        ISharingFileWindow sharingFileWindow) : UrlBackedDetailPageVM<MesoscaleDetailRequest, MesoscaleDiscussionDetails>(
            logger, tectonicSettings, frameContainer, model, httpClientService, sharingFileWindow)
    {
    private static Localized.PresentationResources.StringsupportResources Stringsupport => Localized.Presentation.Stringsupport;
        public IClientSettings ClientSettings { get; } = clientSettings;

        public override string Title => Stringsupport.MesoscaleDiscussionTitle;

        protected override string GetNarrative(MesoscaleDiscussionDetails details)
            => details.Properties?.Description;

        protected override string GetHeroImageUrl(MesoscaleDiscussionDetails details)
            => details.Properties?.ImageUrl;

        protected override float[] GetBoundingBox(MesoscaleDiscussionDetails details)
            => details.BoundingBox;

        /// <summary>
        /// End is read as Unix seconds, so 3600 gives one hour past the epoch at offset zero; a
        /// missing End or Properties means no expiry.
        /// </summary>
        protected override DateTimeOffset? GetExpiryUtc(MesoscaleDiscussionDetails details)
            => details.Properties?.End is { } end
                ? DateTimeOffset.FromUnixTimeSeconds(end)
                : null;

        protected override void OnDetailsLoadedExtras(MesoscaleDiscussionDetails details)
            => LocationsTextBlockText = details.Properties?.Locations;

        /// <summary>
        /// Only turns the layer on when the client feature is activated; it never turns it off.
        /// </summary>
        protected override void EnableFeatureLayer()
        {
            if (ClientSettings.IsMesoscaleDiscussionsActivated)
            {
                TectonicSettings.MesoscaleDiscussionsEnabled = true;
            }
        }

        /// <summary>
        /// The details URL is fully escaped so its own slashes and query characters stay inside the
        /// url parameter, e.g. a?b=1 becomes a%3Fb%3D1; a null DetailsUrl would make
        /// EscapeDataString throw.
        /// </summary>
        protected override string BuildShareLinkSuffix()
            => $"layers/mesoscalediscussions/details?v=2&url={Uri.EscapeDataString(Model.DetailsUrl)}";
    }
}
