/*
 * Represents one startup message read from JSON with Newtonsoft.Json. The JSON fields
 * "presentation", "promo_targeting", "style" and "focus" arrive as strings through attributed
 * protected properties. Those properties parse the strings into the public enum properties,
 * ignoring case, and write them back as lowercase names. IsBanner and BannerBackgroundBrush are
 * computed from those enums each time they are read.
 */
using System;
using Acme.Core.Messaging;
using LanviTix.WinUI.Core.Converters;
using Newtonsoft.Json;

namespace LanviTix.WinUI.Services.Messaging
{
    public class AcmeMessage
    {
        public PresentationType PresentationType { get; set; }

        public BannerStyleType BannerStyleType { get; set; }

        /// <summary>
        /// The brush is looked up again on every read from the current BannerStyleType, always for
        /// the Text target element, so changing Style changes the brush.
        /// </summary>
        public Microsoft.UI.Xaml.Media.Brush BannerBackgroundBrush
            => BannerStyleToColorConverter
            .BannerBrushForStyleTarget(BannerStyleType, BannerStyleToColorConverter.TargetElementType.Text);

        public PromoType PromoType { get; set; }

        public FocusOnType FocusOnType { get; set; }

        public bool IsBanner => PresentationType == PresentationType.Banner;

        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; } = string.Empty;

        [JsonProperty(PropertyName = "presentation")]
        protected string Presentation
        {
            // The getter lowercases the enum name, so PresentationType.Banner is written out as
            // "banner".
            get => PresentationType.ToString().ToLower();
            set
            {
                // A JSON null or whitespace value leaves PresentationType unchanged, which is its
                // default on a fresh object. Other text goes to Enum.Parse with ignoreCase true,
                // so a name that matches no member throws.
                if (!string.IsNullOrWhiteSpace(value))
                {
                    PresentationType = Enum.Parse<PresentationType>(value, true);
                }
            }
        }

        [JsonProperty(PropertyName = "footnote")]
        public string Footnote { get; set; } = string.Empty;

        [JsonProperty(PropertyName = "title")]
        public string Title { get; set; } = "test banner";

        [JsonProperty(PropertyName = "content")]
        public string Content { get; set; } = "hello world";

        [JsonProperty(PropertyName = "content_url")]
        public string ContentUrl { get; set; } = "";

        [JsonProperty(PropertyName = "deep_link")]
        public string DeepLink { get; set; } = "";

        [JsonProperty(PropertyName = "minimum_version")]
        public string MinimumVersion { get; set; } = string.Empty;

        [JsonProperty(PropertyName = "promo_targeting")]
        protected string PromoTargeting
        {
            // The getter lowercases the enum name, and the setter below keeps PromoType unchanged
            // for null or whitespace input.
            get => PromoType.ToString().ToLower();
            set
            {
                if (!string.IsNullOrWhiteSpace(value))
                {
                    PromoType = Enum.Parse<PromoType>(value, true);
                }
            }
        }

        [JsonProperty(PropertyName = "style")]
        protected string Style
        {
            get => BannerStyleType.ToString().ToLower();
            set
            {
                // As with Presentation, a null "style" keeps the default BannerStyleType, which
                // also decides BannerBackgroundBrush.
                if (!string.IsNullOrWhiteSpace(value))
                {
                    BannerStyleType = Enum.Parse<BannerStyleType>(value, true);
                }
            }
        }

        [JsonProperty(PropertyName = "focus")]
        protected string Focus
        {
            get => FocusOnType.ToString().ToLower();
            set
            {
                // A null or whitespace "focus" keeps the existing FocusOnType, and any other value
                // is parsed ignoring case.
                if (!string.IsNullOrWhiteSpace(value))
                {
                    FocusOnType = Enum.Parse<FocusOnType>(value, true);
                }
            }
        }
    }
}
