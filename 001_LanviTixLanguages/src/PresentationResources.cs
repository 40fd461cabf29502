/*
 * Exposes localized presentation-layer strings as typed properties grouped by screen or component.
 * PresentationResources holds one read-only instance per group. Each group's properties fetch
 * their text by passing a fixed key to Strings.Get; the key is "-presentation_", then the group
 * name, a dash and a snake_case entry name. GetKeyDirectly builds the same key pattern from a
 * caller-supplied suffix. Each group can also carry a static, ordinal-keyed table that maps its
 * keys to ordered placeholder lists, which NumericRewrite uses to turn named placeholders such as
 * {City} into positional ones such as {0}; every placeholder list shown is empty.
 */
#nullable enable
#pragma warning disable CS1591
using System;
using System.Collections.Generic;

namespace LanviTix.Languages;

public static partial class Localized
{
    public sealed partial class PresentationResources
    {
        /// <summary>
        /// Each group object is created once, when PresentationResources itself is constructed, and
        /// its getter returns that same instance on every access instead of building a new one.
        /// Adding a group means declaring its nested Resources class and one property here whose
        /// type matches it.
        /// </summary>
        public AdvancedSettingspageResources AdvancedSettingspage { get; } = new();
        public AirmetsigmetpageResources Airmetsigmetpage { get; } = new();
        public AlerttitlesResources Alerttitles { get; } = new();
        public AqiopacityResources Aqiopacity { get; } = new();
        public AttributionsResources Attributions { get; } = new();
        public AvalanchemapobjectpageResources Avalanchemapobjectpage { get; } = new();
        public AvalanchesettingspageResources Avalanchesettingspage { get; } = new();
        public AviationchartpurchpreviewpageResources Aviationchartpurchpreviewpage { get; } = new();
        public AviationsettingspageResources Aviationsettingspage { get; } = new();
        public BladeResources Blade { get; } = new();
        public CamerastreammopageResources Camerastreammopage { get; } = new();
        public ClassicradarsettingspageResources Classicradarsettingspage { get; } = new();
        public CloudsettingspageResources Cloudsettingspage { get; } = new();
        public CommonResources Common { get; } = new();
        public CommonpnpageResources Commonpnpage { get; } = new();
        public ContactsupportResources Contactsupport { get; } = new();
        public ControlsResources Controls { get; } = new();
        public CustomdataoverlayinfopageResources Customdataoverlayinfopage { get; } = new();
        public CustomoverlaysettingspageResources Customoverlaysettingspage { get; } = new();
        public DroughtsettingspageResources Droughtsettingspage { get; } = new();
        public EarthquakedetailspageResources Earthquakedetailspage { get; } = new();
        public EarthquakesettingspageResources Earthquakesettingspage { get; } = new();
        public FixedlocationsettingspageResources Fixedlocationsettingspage { get; } = new();
        public FlightplanResources Flightplan { get; } = new();
        public ForecastbladeResources Forecastblade { get; } = new();
        public FrontssettingspageResources Frontssettingspage { get; } = new();
        public FullscreenvideoplayerResources Fullscreenvideoplayer { get; } = new();
        public HailsettingspageResources Hailsettingspage { get; } = new();
        public HelppageResources Helppage { get; } = new();
        public HidefradarsettingspageResources Hidefradarsettingspage { get; } = new();
        public HistoricalhurricanemapobjectpageResources Historicalhurricanemapobjectpage { get; } = new();
        public HistoryradarcommandbarResources Historyradarcommandbar { get; } = new();
        public HurricanelitepageResources Hurricanelitepage { get; } = new();
        public HurricanesettingspageResources Hurricanesettingspage { get; } = new();
        public HurricanespageResources Hurricanespage { get; } = new();
        public Hurricanesv3pageResources Hurricanesv3page { get; } = new();
        public ImagespageResources Imagespage { get; } = new();
        public ImportpresetsdialogResources Importpresetsdialog { get; } = new();
        public LanguagepageResources Languagepage { get; } = new();
        public LayersdefaultpageResources Layersdefaultpage { get; } = new();
        public LightningsettingspageResources Lightningsettingspage { get; } = new();
        public LiveindicatorResources Liveindicator { get; } = new();
        public LoadingResources Loading { get; } = new();
        public LocationsearchResources Locationsearch { get; } = new();
        public MainpageResources Mainpage { get; } = new();
        public MapandpushalertgroupbaseResources Mapandpushalertgroupbase { get; } = new();
        public MapdrawbarResources Mapdrawbar { get; } = new();
        public MapobjectdetaildefaultpageResources Mapobjectdetaildefaultpage { get; } = new();
        public Maptypedefaultv2pageResources Maptypedefaultv2page { get; } = new();
        public MediaframesourcegroupselectorResources Mediaframesourcegroupselector { get; } = new();
        public MessagelayerbannerResources Messagelayerbanner { get; } = new();
        public MessagestandardbannerResources Messagestandardbanner { get; } = new();
        public MrwbarResources Mrwbar { get; } = new();
        public MypicturespageResources Mypicturespage { get; } = new();
        public LanvitixaccountpageResources Lanvitixaccountpage { get; } = new();
        public NearbyimagespageResources Nearbyimagespage { get; } = new();
        public NextdaysnowforecastpageResources Nextdaysnowforecastpage { get; } = new();
        public NotificationpreferencespageResources Notificationpreferencespage { get; } = new();
        public NotificationsettingsbuttonResources Notificationsettingsbutton { get; } = new();
        public NwseventpageResources Nwseventpage { get; } = new();
        public OperatingsystemmessageResources Operatingsystemmessage { get; } = new();
        public OverlayviewmodelResources Overlayviewmodel { get; } = new();
        public PerstationmapobjectpageResources Perstationmapobjectpage { get; } = new();
        public PerstationradarsettingspageResources Perstationradarsettingspage { get; } = new();
        public PhotogalleryResources Photogallery { get; } = new();
        public PhotoshareaccountpageResources Photoshareaccountpage { get; } = new();
        public PhotosharedeletedprofilemessagepageResources Photosharedeletedprofilemessagepage { get; } = new();
        public PhotoshareexceptionpageResources Photoshareexceptionpage { get; } = new();
        public PhotoshareloadingpageResources Photoshareloadingpage { get; } = new();
        public Photosharereginprogressstepv3pageResources Photosharereginprogressstepv3page { get; } = new();
        public Photoshareregstep1pageResources Photoshareregstep1page { get; } = new();
        public Photoshareregstep2pageResources Photoshareregstep2page { get; } = new();
        public Photoshareregstep3pageResources Photoshareregstep3page { get; } = new();
        public Photoshareregstep4sochandleupdatedv3pageResources Photoshareregstep4sochandleupdatedv3page { get; } = new();
        public PhotosharetopzoneimagespageResources Photosharetopzoneimagespage { get; } = new();
        public PictureinfoResources Pictureinfo { get; } = new();
        public PoweroutageinfopageResources Poweroutageinfopage { get; } = new();
        public PremiumdetailsResources Premiumdetails { get; } = new();
        public PremiumpurchasepageResources Premiumpurchasepage { get; } = new();
        public PresetscommandbarResources Presetscommandbar { get; } = new();
        public PresettitlebarResources Presettitlebar { get; } = new();
        public PushnotificationsResources Pushnotifications { get; } = new();
        public RadarforecastsettingspageResources Radarforecastsettingspage { get; } = new();
        public RestorepurchasespageResources Restorepurchasespage { get; } = new();
        public RoadweathersettingspageResources Roadweathersettingspage { get; } = new();
        public RoutecastbladeResources Routecastblade { get; } = new();
        public SatelliteimagerysettingspageResources Satelliteimagerysettingspage { get; } = new();
        public SatellitesettingspageResources Satellitesettingspage { get; } = new();
        public SavepresetdialogResources Savepresetdialog { get; } = new();
        public ScenesserviceResources Scenesservice { get; } = new();
        public SettingsuxdefaultpageResources Settingsuxdefaultpage { get; } = new();
        public ShareoptionsdefaultpageResources Shareoptionsdefaultpage { get; } = new();
        public SinglephotoviewerResources Singlephotoviewer { get; } = new();
        public SnowoutlookpageResources Snowoutlookpage { get; } = new();
        public SpcoutlookpageResources Spcoutlookpage { get; } = new();
        public SpcoutlooksettingspageResources Spcoutlooksettingspage { get; } = new();
        public SpecialstatementinfopageResources Specialstatementinfopage { get; } = new();
        public SplashscreenResources Splashscreen { get; } = new();
        public StormchaservideopageResources Stormchaservideopage { get; } = new();
        public StringsupportResources Stringsupport { get; } = new();
        public TakecamerapicturepageResources Takecamerapicturepage { get; } = new();
        public TemperaturesettingspageResources Temperaturesettingspage { get; } = new();
        public TempmapsettingspageResources Tempmapsettingspage { get; } = new();
        public TfrpageResources Tfrpage { get; } = new();
        public ThememodepageResources Thememodepage { get; } = new();
        public TopimagespageResources Topimagespage { get; } = new();
        public TropicaloutlookinfopageResources Tropicaloutlookinfopage { get; } = new();
        public UkweatheralertpageResources Ukweatheralertpage { get; } = new();
        public UploadoptionsdefaultpageResources Uploadoptionsdefaultpage { get; } = new();
        public UploadpicturefinishedpageResources Uploadpicturefinishedpage { get; } = new();
        public UploadpicturepageResources Uploadpicturepage { get; } = new();
        public VideoplayerResources Videoplayer { get; } = new();
        public VideoplayererrormessageResources Videoplayererrormessage { get; } = new();
        public VideopnpageResources Videopnpage { get; } = new();
        public ViewmodelsResources Viewmodels { get; } = new();
        public Warningv2pageResources Warningv2page { get; } = new();
        public WaypointdetailsviewResources Waypointdetailsview { get; } = new();
        public WeatheralertsettingspageResources Weatheralertsettingspage { get; } = new();
        public Weatheralertv2pageResources Weatheralertv2page { get; } = new();
        public WeatheroutlooksettingspageResources Weatheroutlooksettingspage { get; } = new();
        public WebhookconfigResources Webhookconfig { get; } = new();
        public WebhookexceptionpageResources Webhookexceptionpage { get; } = new();
        public WebhookloadingpageResources Webhookloadingpage { get; } = new();
        public WebhooklocationpageResources Webhooklocationpage { get; } = new();
        public WebhookpageResources Webhookpage { get; } = new();
        public WebhookprovisionpageResources Webhookprovisionpage { get; } = new();
        public WebhookpurchasepageResources Webhookpurchasepage { get; } = new();
        public WebhooksigninpageResources Webhooksigninpage { get; } = new();
        /// <summary>
        /// This property and Webhooksigninpage differ only by the case of one letter. C# treats
        /// them as two separate types and two separate properties, so code that picks one by name
        /// must match that case exactly.
        /// </summary>
        public WebhooksignInpageResources WebhooksignInpage { get; } = new();
        public WebhookwelcomepageResources Webhookwelcomepage { get; } = new();
        public WebvideopnpageResources Webvideopnpage { get; } = new();
        public WildfirepageResources Wildfirepage { get; } = new();
        public WildfirepanelResources Wildfirepanel { get; } = new();
        public WildfiresettingspageResources Wildfiresettingspage { get; } = new();
        public WindsettingspageResources Windsettingspage { get; } = new();

        /// <summary>
        /// The ordinal comparer makes lookups exact and case-sensitive, so a key that differs only
        /// in letter case misses. This table starts empty and is private to PresentationResources
        /// and its nested classes. A nested class that declares its own _placeholderCache hides
        /// this one inside its body.
        /// </summary>
        private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal);

        /// <summary>
        /// Pairs a placeholder's name, as written between braces in a localized value, with a type
        /// name. NumericRewrite reads only Name; the placeholder's position in its list decides
        /// which numeric index it becomes.
        /// </summary>
        private sealed class PlaceholderInfo(string name, string typeName)
        {
            public string Name { get; } = name;
            public string TypeName { get; } = typeName;
        }

        public sealed partial class AdvancedSettingspageResources
        {
            /// <summary>
            /// Maps each key of this group to its placeholders in positional order. The single key
            /// here lists none, so NumericRewrite returns that value untouched. Because the
            /// comparer is ordinal, a key must match the string used by its property character for
            /// character, or NumericRewrite treats it as absent.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-presentation_advancedSettingspage-show_hurricane_times_in_utc_toggle_text"] = [],
            };

            /// <summary>
            /// This nested copy hides the outer PlaceholderInfo, so the lists in this class's table
            /// hold this type and not the enclosing one.
            /// </summary>
            private sealed class PlaceholderInfo(string name, string typeName)
            {
                public string Name { get; } = name;
                public string TypeName { get; } = typeName;
            }

            /// <summary>
            /// Rewrites named placeholders into the numeric composite-format form that
            /// string.Format reads, taking each index from the placeholder's position in the key's
            /// list. For example, with placeholders [City, Count], "{City} has {Count} alerts"
            /// becomes "{0} has {1} alerts".
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                // A key missing from the table and a key with an empty list both return the value
                // exactly as given, so an unknown key never throws here.
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                {
                    return localizedValue;
                }
                // Replacements run in list order. Each one is an ordinal, case-sensitive replace
                // of every occurrence, so a name used twice gets the same index both times, and a
                // name that does not appear in the value changes nothing.
                for (var i = 0; i < placeholders.Count; i++)
            {
                var placeholder = placeholders[i];
                // Braces are added on both sides, so only text written exactly as {Name} matches.
                // A bare Name elsewhere in the sentence, or a differently cased {name}, is left
                // alone.
                localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i.ToString() + "}");
            }
                return localizedValue;
            }

            /// <summary>
            /// Checkbox label
            /// 
            /// English (default): Show hurricane times in UTC
            /// </summary>
            public string ShowHurricaneTimesInUtcToggleText => Strings.Get("-presentation_advancedSettingspage-show_hurricane_times_in_utc_toggle_text");

            /// <summary>
            /// Direct key lookup to fetch localized values from the XLF.
            /// UNSTABLE. Removing or renaming a key will result in breaking changes in the platform.
            /// Use with caution.
            /// </summary>
            /// <param name="key">The key from the XLF in PascalCase</param>
            /// <param name="defaultValue">The default value to return in cases where the key is not found</param>
            /// <returns>The localized value or the passed in default value if not found</returns>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                // The suffix is appended exactly as passed, with no case conversion. To reach the
                // same entry as ShowHurricaneTimesInUtcToggleText, a caller passes
                // show_hurricane_times_in_utc_toggle_text, which gives
                // -presentation_advancedSettingspage-show_hurricane_times_in_utc_toggle_text. A
                // null key concatenates as empty, which leaves only the prefix as the lookup key.
                var lookupKey = "-presentation_advancedSettingspage-" + key;


                // The looked-up value is returned without placeholder rewriting, so any named
                // placeholders reach the caller as written.
                var localizedValue = Strings.Get(lookupKey);

                // Null and empty both count as not found, so an entry whose localized value is an
                // empty string still yields defaultValue. With the default argument, the caller
                // gets an empty string in both cases and cannot tell a missing key from an empty
                // entry.
                if (!string.IsNullOrEmpty(localizedValue))
                {
                    return localizedValue;
                }

                // no value; return default if passed in
                return defaultValue;

            }

        }

        public sealed partial class AirmetsigmetpageResources
        {
            /// <summary>
            /// Holds one entry per property in this class, each with an empty placeholder list, so
            /// rewriting any of these values changes nothing. A new property that uses placeholders
            /// needs its key added here, with the names in the order their numeric indexes should
            /// take.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-presentation_airmetsigmetpage-title"] = [],
                ["-presentation_airmetsigmetpage-from_text_block_text"] = [],
                ["-presentation_airmetsigmetpage-to_text_block_text"] = [],
                ["-presentation_airmetsigmetpage-discussion_text_block_text"] = [],
            };

            /// <summary>
            /// Hides the outer PlaceholderInfo inside this class, as in
            /// AdvancedSettingspageResources.
            /// </summary>
            private sealed class PlaceholderInfo(string name, string typeName)
            {
                public string Name { get; } = name;
                public string TypeName { get; } = typeName;
            }

            /// <summary>
            /// Works the same way as the other groups' NumericRewrite, but it reads this class's
            /// own table, whose entries are the four airmetsigmet keys above.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                {
                    return localizedValue;
                }
                for (var i = 0; i < placeholders.Count; i++)
            {
                var placeholder = placeholders[i];
                localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i.ToString() + "}");
            }
                return localizedValue;
            }

            /// <summary>
            /// This entry's key ends in -title rather than a _text suffix. The property stores
            /// nothing itself and calls Strings.Get on every read.
            /// </summary>
            public string Title => Strings.Get("-presentation_airmetsigmetpage-title");

            /// <summary>
            /// Go from time title
            /// 
            /// English (default): From
            /// </summary>
            public string FromTextBlockText => Strings.Get("-presentation_airmetsigmetpage-from_text_block_text");

            /// <summary>
            /// Go to time title
            /// 
            /// English (default): To
            /// </summary>
            public string ToTextBlockText => Strings.Get("-presentation_airmetsigmetpage-to_text_block_text");

            /// <summary>
            /// Section title for the expander
            /// 
            /// English (default): Weather Service Discussion:
            /// </summary>
            public string DiscussionTextBlockText => Strings.Get("-presentation_airmetsigmetpage-discussion_text_block_text");

            /// <summary>
            /// Direct key lookup to fetch localized values from the XLF.
            /// UNSTABLE. Removing or renaming a key will result in breaking changes in the platform.
            /// Use with caution.
            /// </summary>
            /// <param name="key">The key from the XLF in PascalCase</param>
            /// <param name="defaultValue">The default value to return in cases where the key is not found</param>
            /// <returns>The localized value or the passed in default value if not found</returns>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                // Uses the same prefix as the properties above, so GetKeyDirectly("title") looks
                // up the same key as Title, and GetKeyDirectly("from_text_block_text") the same
                // key as FromTextBlockText.
                var lookupKey = "-presentation_airmetsigmetpage-" + key;


                var localizedValue = Strings.Get(lookupKey);

                // A null or empty result falls back to defaultValue, as in
                // AdvancedSettingspageResources.
                if (!string.IsNullOrEmpty(localizedValue))
                {
                    return localizedValue;
                }

                // no value; return default if passed in
                return defaultValue;

            }

        }

        public sealed partial class AlerttitlesResources
        {
            /// <summary>
            /// In this class body, _placeholderCache binds to the enclosing PresentationResources
            /// table, because the body declares none of its own. That table starts empty, so every
            /// key takes the early return and comes back unchanged.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                // The lists found here hold the outer PlaceholderInfo type, because this class
                // declares no nested copy to hide it.
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                {
                    return localizedValue;
                }
                for (var i = 0; i < placeholders.Count; i++)
            {
                var placeholder = placeholders[i];
                // The loop index becomes the new placeholder number, so the first listed name is
                // rewritten to {0} and the second to {1}.
                localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i.ToString() + "}");
            }
                return localizedValue;
            }

            /// <summary>
            /// Alert names that need to be translated
            /// 
            /// English (default): French Weather Alerts
            /// </summary>
            public string FrenchWeatherAlerts => Strings.Get("-presentation_alerttitles-french_weather_alerts");

            /// <summary>
            /// English (default): Thunderstorm
            /// </summary>
            public string ThunderstormText => Strings.Get("-presentation_alerttitles-thunderstorm_text");

            /// <summary>
            /// English (default): Snow/Ice
            /// </summary>
            public string SnowIceText => Strings.Get("-presentation_alerttitles-snow_ice_text");

            /// <summary>
            /// English (default): Low Temperature
            /// </summary>
            public string LowTemperatureText => Strings.Get("-presentation_alerttitles-low_temperature_text");

            /// <summary>
            /// English (default): Flood/Coast/Marine
            /// </summary>
            public string FloodCoastMarineText => Strings.Get("-presentation_alerttitles-flood_coast_marine_text");

            /// <summary>
            /// English (default): Flooding
            /// </summary>
            public string FloodingText => Strings.Get("-presentation_alerttitles-flooding_text");

            /// <summary>
            /// English (default): Coastal Event
            /// </summary>
            public string CoastalEventText => Strings.Get("-presentation_alerttitles-coastal_event_text");

            /// <summary>
            /// English (default): Marine Hazard
            /// </summary>
            public string MarineHazardText => Strings.Get("-presentation_alerttitles-marine_hazard_text");

            /// <summary>
            /// English (default): Rain/Flood
            /// </summary>
            public string RainFloodText => Strings.Get("-presentation_alerttitles-rain_flood_text");

            /// <summary>
            /// English (default): Avalanches
            /// </summary>
            public string AvalanchesText => Strings.Get("-presentation_alerttitles-avalanches_text");

            /// <summary>
            /// English (default): Rain
            /// </summary>
            public string RainText => Strings.Get("-presentation_alerttitles-rain_text");

            /// <summary>
            /// English (default): Drought
            /// </summary>
            public string DroughtText => Strings.Get("-presentation_alerttitles-drought_text");

            /// <summary>
            /// English (default): Fog
            /// </summary>
            public string FogText => Strings.Get("-presentation_alerttitles-fog_text");

            /// <summary>
            /// English (default): Forest Fire
            /// </summary>
            public string ForestFireText => Strings.Get("-presentation_alerttitles-forest_fire_text");

            /// <summary>
            /// English (default): High Temperature
            /// </summary>
            public string HighTemperatureText => Strings.Get("-presentation_alerttitles-high_temperature_text");

            /// <summary>
            /// NWS Button strings
            /// 
            /// English (default): NWS Air Quality Alert
            /// </summary>
            public string AirDustSmokeButtonText => Strings.Get("-presentation_alerttitles-air_dust_smoke_button_text");

            /// <summary>
            /// English (default): NWS Air Quality Alert
            /// </summary>
            public string AirQualityAlertButtonText => Strings.Get("-presentation_alerttitles-air_quality_alert_button_text");

            /// <summary>
            /// English (default): NWS Air Quality Warning
            /// </summary>
            public string AirQualityWarningButtonText => Strings.Get("-presentation_alerttitles-air_quality_warning_button_text");

            /// <summary>
            /// English (default): NWS Air Stagnation Advisory
            /// </summary>
            public string AirStagnationAdvisorButtonText => Strings.Get("-presentation_alerttitles-air_stagnation_advisor_button_text");

            /// <summary>
            /// English (default): NWS Arctic Outflow Warning
            /// </summary>
            public string ArcticOutflowWarningButtonText => Strings.Get("-presentation_alerttitles-arctic_outflow_warning_button_text");

            /// <summary>
            /// English (default): NWS Areal Flood Advisory
            /// </summary>
            public string ArealFloodAdvisoryButtonText => Strings.Get("-presentation_alerttitles-areal_flood_advisory_button_text");

            /// <summary>
            /// English (default): NWS Areal Flood Warning
            /// </summary>
            public string ArealFloodWarningButtonText => Strings.Get("-presentation_alerttitles-areal_flood_warning_button_text");

            /// <summary>
            /// English (default): NWS Areal Flood Watch
            /// </summary>
            public string ArealFloodWatchButtonText => Strings.Get("-presentation_alerttitles-areal_flood_watch_button_text");

            /// <summary>
            /// English (default): NWS Ashfall Advisory
            /// </summary>
            public string AshfallAdvisoryButtonText => Strings.Get("-presentation_alerttitles-ashfall_advisory_button_text");

            /// <summary>
            /// English (default): NWS Ashfall Warning
            /// </summary>
            public string AshfallWarningButtonText => Strings.Get("-presentation_alerttitles-ashfall_warning_button_text");

            /// <summary>
            /// English (default): NWS Avalanche Alert
            /// </summary>
            public string AvalancheButtonText => Strings.Get("-presentation_alerttitles-avalanche_button_text");

        }

    }

}
