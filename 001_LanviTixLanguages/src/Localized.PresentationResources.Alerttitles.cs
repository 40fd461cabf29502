/*
 * Exposes localized alert-title strings as read-only properties. Each string property forwards one
 * fixed key, made of the "-presentation_alerttitles-" prefix and a snake_case suffix, to
 * Strings.Get and returns the result unchanged. The class stores no strings; its only state is the
 * WeatherAlert child object. Every string property therefore performs a fresh lookup on each read,
 * so callers see whatever Strings.Get yields at that moment. GetKeyDirectly lets a caller supply
 * just the suffix at run time and get a fallback when the lookup comes back null or empty. No call
 * order is required: any member can be read at any time once an AlerttitlesResources object
 * exists.
 */
namespace LanviTix.Languages;

public static partial class Localized
{
    public sealed partial class PresentationResources
    {
        public sealed partial class AlerttitlesResources
        {
            /// <summary>
            /// These first three entries sit ahead of the alphabetical run that starts at
            /// BeachHazardStatementButtonText. Order has no effect on the lookup, because each
            /// property names its key literally. For example, HailAlertsButtonText reads
            /// "-presentation_alerttitles-hail_alerts_button_text". The key, not the property name,
            /// decides which entry comes back, so renaming a property alone leaves its text
            /// unchanged.
            /// </summary>
            public string HailAlertsButtonText => Strings.Get("-presentation_alerttitles-hail_alerts_button_text");
            /// <summary>
            /// This is one of several *RadioButtonContent labels: Normal and Severe here, and
            /// Considerable, Extreme, High, Low and Moderate further down. They are found by key,
            /// not by position, so they need not be adjacent. Moving one in the file changes
            /// nothing at run time.
            /// </summary>
            public string NormalRadioButtonContent => Strings.Get("-presentation_alerttitles-normal_radio_button_content");
            public string SevereRadioButtonContent => Strings.Get("-presentation_alerttitles-severe_radio_button_content");
            /// <summary>
            /// From here to YellowWarningButtonText the properties run alphabetically by name.
            /// Keeping that order makes a missing or duplicated entry easy to spot, since the
            /// compiler only rejects duplicate property names, not duplicate key strings.
            /// </summary>
            public string BeachHazardStatementButtonText => Strings.Get("-presentation_alerttitles-beach_hazard_statement_button_text");
            public string BlackIceEventButtonText => Strings.Get("-presentation_alerttitles-black_ice_event_button_text");
            public string BlizzardWarningButtonText => Strings.Get("-presentation_alerttitles-blizzard_warning_button_text");
            public string BlowingDustAdvisoryButtonText => Strings.Get("-presentation_alerttitles-blowing_dust_advisory_button_text");
            public string BlowingDustWarningButtonText => Strings.Get("-presentation_alerttitles-blowing_dust_warning_button_text");
            public string BlowingSnowAdvisoryButtonText => Strings.Get("-presentation_alerttitles-blowing_snow_advisory_button_text");
            /// <summary>
            /// The key suffix is one run-together lowercase word, bomweatheralerts, mirroring the
            /// single capital in the property name. The same pattern holds for the Dwd, Eccc, Mex
            /// and Nws entries below. A search for the key must use the whole joined word.
            /// </summary>
            public string BomweatheralertsButtonText => Strings.Get("-presentation_alerttitles-bomweatheralerts_button_text");
            public string BriskWindAdvisoryButtonText => Strings.Get("-presentation_alerttitles-brisk_wind_advisory_button_text");
            public string CoastalFloodAdvisoryButtonText => Strings.Get("-presentation_alerttitles-coastal_flood_advisory_button_text");
            public string CoastalFloodStatementButtonText => Strings.Get("-presentation_alerttitles-coastal_flood_statement_button_text");
            public string CoastalFloodWarningButtonText => Strings.Get("-presentation_alerttitles-coastal_flood_warning_button_text");
            public string CoastalFloodWatchButtonText => Strings.Get("-presentation_alerttitles-coastal_flood_watch_button_text");
            public string ColdFrontButtonText => Strings.Get("-presentation_alerttitles-cold_front_button_text");
            /// <summary>
            /// The suffix here is cold_weather_advisor, matching the property name as written. A
            /// caller using GetKeyDirectly must pass exactly that spelling to reach this entry.
            /// </summary>
            public string ColdWeatherAdvisorButtonText => Strings.Get("-presentation_alerttitles-cold_weather_advisor_button_text");
            public string ConsiderableRadioButtonContent => Strings.Get("-presentation_alerttitles-considerable_radio_button_content");
            public string DenseFogAdvisoryButtonText => Strings.Get("-presentation_alerttitles-dense_fog_advisory_button_text");
            public string DenseSmokeAdvisoryButtonText => Strings.Get("-presentation_alerttitles-dense_smoke_advisory_button_text");
            public string DustAdvisoryButtonText => Strings.Get("-presentation_alerttitles-dust_advisory_button_text");
            public string DustStormWarningButtonText => Strings.Get("-presentation_alerttitles-dust_storm_warning_button_text");
            /// <summary>
            /// Like BomweatheralertsButtonText, this key joins its words without underscores
            /// (dwdweatheralerts). Adding an underscore in either the resources or this literal
            /// would make the two no longer refer to the same entry.
            /// </summary>
            public string DwdweatheralertsButtonText => Strings.Get("-presentation_alerttitles-dwdweatheralerts_button_text");
            public string EcccweatheralertsButtonText => Strings.Get("-presentation_alerttitles-ecccweatheralerts_button_text");
            /// <summary>
            /// EndTextBlockText and StartTextBlockText further down are independent keys. Reading
            /// one never yields the other's text, because each property passes only its own
            /// literal.
            /// </summary>
            public string EndTextBlockText => Strings.Get("-presentation_alerttitles-end_text_block_text");
            public string ExtremeColdWarningButtonText => Strings.Get("-presentation_alerttitles-extreme_cold_warning_button_text");
            public string ExtremeColdWatchButtonText => Strings.Get("-presentation_alerttitles-extreme_cold_watch_button_text");
            public string ExtremeHeatWarningButtonText => Strings.Get("-presentation_alerttitles-extreme_heat_warning_button_text");
            public string ExtremeHeatWatchButtonText => Strings.Get("-presentation_alerttitles-extreme_heat_watch_button_text");
            public string ExtremeRadioButtonContent => Strings.Get("-presentation_alerttitles-extreme_radio_button_content");
            public string ExtremeWindWarningButtonText => Strings.Get("-presentation_alerttitles-extreme_wind_warning_button_text");
            /// <summary>
            /// The key keeps "fc1st" with no underscore before the digit, matching the property
            /// name, which has no capital there. FcHeadToggleButtonText on the next line uses
            /// fc_head, because Head is capitalized.
            /// </summary>
            public string Fc1stToggleButtonText => Strings.Get("-presentation_alerttitles-fc1st_toggle_button_text");
            public string FcHeadToggleButtonText => Strings.Get("-presentation_alerttitles-fc_head_toggle_button_text");
            /// <summary>
            /// The three Fcm entries end differently. The two flood entries end in ButtonText and
            /// their keys in _button_text. FcmMarineWindText and FcmSurfWarningText end in Text,
            /// and their keys end in _text. The key suffix tracks the property suffix in each case,
            /// so names cannot be swapped between these entries without changing the key.
            /// </summary>
            public string FcmFloodWarningButtonText => Strings.Get("-presentation_alerttitles-fcm_flood_warning_button_text");
            public string FcmFloodWatchButtonText => Strings.Get("-presentation_alerttitles-fcm_flood_watch_button_text");
            /// <summary>
            /// Compare OzMarineWindButtonText: the Oz counterpart's key ends in _button_text, while
            /// this one ends in _text. The two are therefore separate entries, even though their
            /// names differ only by the prefix and the Button segment.
            /// </summary>
            public string FcmMarineWindText => Strings.Get("-presentation_alerttitles-fcm_marine_wind_text");
            public string FcmSurfWarningText => Strings.Get("-presentation_alerttitles-fcm_surf_warning_text");
            public string FireBanAdviceButtonText => Strings.Get("-presentation_alerttitles-fire_ban_advice_button_text");
            public string FireBanAdvisoryButtonText => Strings.Get("-presentation_alerttitles-fire_ban_advisory_button_text");
            /// <summary>
            /// FireButtonText, FireWeatherWarningButtonText and FireWarningButtonText near the end
            /// use three distinct keys: fire_button_text, fire_weather_warning_button_text and
            /// fire_warning_button_text. Picking the wrong property returns a different entry, with
            /// no error.
            /// </summary>
            public string FireButtonText => Strings.Get("-presentation_alerttitles-fire_button_text");
            public string FireWeatherWarningButtonText => Strings.Get("-presentation_alerttitles-fire_weather_warning_button_text");
            public string FireWeatherWatchButtonText => Strings.Get("-presentation_alerttitles-fire_weather_watch_button_text");
            public string FlashFloodWarningButtonText => Strings.Get("-presentation_alerttitles-flash_flood_warning_button_text");
            public string FlashFloodWatchButtonText => Strings.Get("-presentation_alerttitles-flash_flood_watch_button_text");
            public string FlashFreezeWarningButtonText => Strings.Get("-presentation_alerttitles-flash_freeze_warning_button_text");
            public string FloodAdvisoryButtonText => Strings.Get("-presentation_alerttitles-flood_advisory_button_text");
            /// <summary>
            /// FloodCoastalButtonText and FloodCoastalMarineButtonText differ only by the marine
            /// segment in their keys. Each property fetches exactly one of them.
            /// </summary>
            public string FloodCoastalButtonText => Strings.Get("-presentation_alerttitles-flood_coastal_button_text");
            public string FloodCoastalMarineButtonText => Strings.Get("-presentation_alerttitles-flood_coastal_marine_button_text");
            public string FloodStatementButtonText => Strings.Get("-presentation_alerttitles-flood_statement_button_text");
            public string FloodWarningButtonText => Strings.Get("-presentation_alerttitles-flood_warning_button_text");
            public string FloodWatchButtonText => Strings.Get("-presentation_alerttitles-flood_watch_button_text");
            public string FogAdvisoryButtonText => Strings.Get("-presentation_alerttitles-fog_advisory_button_text");
            public string FogEventButtonText => Strings.Get("-presentation_alerttitles-fog_event_button_text");
            public string FreezeWarningButtonText => Strings.Get("-presentation_alerttitles-freeze_warning_button_text");
            public string FreezeWatchButtonText => Strings.Get("-presentation_alerttitles-freeze_watch_button_text");
            public string FreezingDrizzleAdvisoryButtonText => Strings.Get("-presentation_alerttitles-freezing_drizzle_advisory_button_text");
            public string FreezingFogAdvisoryButtonText => Strings.Get("-presentation_alerttitles-freezing_fog_advisory_button_text");
            public string FreezingRainWarningButtonText => Strings.Get("-presentation_alerttitles-freezing_rain_warning_button_text");
            public string FreezingSprayAdvisoryButtonText => Strings.Get("-presentation_alerttitles-freezing_spray_advisory_button_text");
            public string FrostAdvisoryButtonText => Strings.Get("-presentation_alerttitles-frost_advisory_button_text");
            public string FrostEventButtonText => Strings.Get("-presentation_alerttitles-frost_event_button_text");
            public string FrostWarningButtonText => Strings.Get("-presentation_alerttitles-frost_warning_button_text");
            public string GaleWarningButtonText => Strings.Get("-presentation_alerttitles-gale_warning_button_text");
            public string GaleWatchButtonText => Strings.Get("-presentation_alerttitles-gale_watch_button_text");
            public string HailEventButtonText => Strings.Get("-presentation_alerttitles-hail_event_button_text");
            public string HardFreezeWarningButtonText => Strings.Get("-presentation_alerttitles-hard_freeze_warning_button_text");
            public string HardFreezeWatchButtonText => Strings.Get("-presentation_alerttitles-hard_freeze_watch_button_text");
            public string HazardousSeasWarningButtonText => Strings.Get("-presentation_alerttitles-hazardous_seas_warning_button_text");
            public string HazardousSeasWatchButtonText => Strings.Get("-presentation_alerttitles-hazardous_seas_watch_button_text");
            public string HeatAdvisoryButtonText => Strings.Get("-presentation_alerttitles-heat_advisory_button_text");
            public string HeatEventButtonText => Strings.Get("-presentation_alerttitles-heat_event_button_text");
            public string HeavyFreezingSprayWarningButtonText => Strings.Get("-presentation_alerttitles-heavy_freezing_spray_warning_button_text");
            public string HeavyFreezingSprayWatchButtonText => Strings.Get("-presentation_alerttitles-heavy_freezing_spray_watch_button_text");
            public string HeavyRainfallWarningButtonText => Strings.Get("-presentation_alerttitles-heavy_rainfall_warning_button_text");
            public string HighRadioButtonContent => Strings.Get("-presentation_alerttitles-high_radio_button_content");
            public string HighSurfAdvisoryButtonText => Strings.Get("-presentation_alerttitles-high_surf_advisory_button_text");
            public string HighSurfWarningButtonText => Strings.Get("-presentation_alerttitles-high_surf_warning_button_text");
            /// <summary>
            /// HighToggleText and MediumToggleText are separate from HighRadioButtonContent. The
            /// keys differ in their final segments (high_toggle_text vs high_radio_button_content),
            /// so each returns its own entry.
            /// </summary>
            public string HighToggleText => Strings.Get("-presentation_alerttitles-high_toggle_text");
            public string HighUvEventButtonText => Strings.Get("-presentation_alerttitles-high_uv_event_button_text");
            public string HighWaterWarningButtonText => Strings.Get("-presentation_alerttitles-high_water_warning_button_text");
            public string HighWindWarningButtonText => Strings.Get("-presentation_alerttitles-high_wind_warning_button_text");
            public string HighWindWatchButtonText => Strings.Get("-presentation_alerttitles-high_wind_watch_button_text");
            /// <summary>
            /// The key is hs1st_toggle_text and ends in _toggle_text, not _toggle_button_text. This
            /// differs from the Fc and Tt toggle entries, which carry Button in both the name and
            /// the key.
            /// </summary>
            public string Hs1stToggleText => Strings.Get("-presentation_alerttitles-hs1st_toggle_text");
            public string HurricaneForceWindWarningButtonText => Strings.Get("-presentation_alerttitles-hurricane_force_wind_warning_button_text");
            public string HurricaneForceWindWatchButtonText => Strings.Get("-presentation_alerttitles-hurricane_force_wind_watch_button_text");
            public string HurricaneLocalStatementButtonText => Strings.Get("-presentation_alerttitles-hurricane_local_statement_button_text");
            public string HurricaneTropicalButtonText => Strings.Get("-presentation_alerttitles-hurricane_tropical_button_text");
            public string HurricaneWarningButtonText => Strings.Get("-presentation_alerttitles-hurricane_warning_button_text");
            public string HurricaneWatchButtonText => Strings.Get("-presentation_alerttitles-hurricane_watch_button_text");
            public string IceStormWarningButtonText => Strings.Get("-presentation_alerttitles-ice_storm_warning_button_text");
            public string LakeEffectSnowWarningButtonText => Strings.Get("-presentation_alerttitles-lake_effect_snow_warning_button_text");
            public string LakeWindAdvisoryButtonText => Strings.Get("-presentation_alerttitles-lake_wind_advisory_button_text");
            public string LakeshoreFloodAdvisoryButtonText => Strings.Get("-presentation_alerttitles-lakeshore_flood_advisory_button_text");
            public string LakeshoreFloodStatementButtonText => Strings.Get("-presentation_alerttitles-lakeshore_flood_statement_button_text");
            public string LakeshoreFloodWarningButtonText => Strings.Get("-presentation_alerttitles-lakeshore_flood_warning_button_text");
            public string LakeshoreFloodWatchButtonText => Strings.Get("-presentation_alerttitles-lakeshore_flood_watch_button_text");
            public string LesSuetesWindWarningButtonText => Strings.Get("-presentation_alerttitles-les_suetes_wind_warning_button_text");
            public string LowRadioButtonContent => Strings.Get("-presentation_alerttitles-low_radio_button_content");
            public string LowWaterAdvisoryButtonText => Strings.Get("-presentation_alerttitles-low_water_advisory_button_text");
            public string MarineAshfallAdvisoryButtonText => Strings.Get("-presentation_alerttitles-marine_ashfall_advisory_button_text");
            public string MarineAshfallWarningButtonText => Strings.Get("-presentation_alerttitles-marine_ashfall_warning_button_text");
            public string MarineButtonText => Strings.Get("-presentation_alerttitles-marine_button_text");
            public string MarineDenseFogAdvisoryButtonText => Strings.Get("-presentation_alerttitles-marine_dense_fog_advisory_button_text");
            public string MarineDenseSmokeAdvisoryButtonText => Strings.Get("-presentation_alerttitles-marine_dense_smoke_advisory_button_text");
            public string MarineWeatherAdvisoryButtonText => Strings.Get("-presentation_alerttitles-marine_weather_advisory_button_text");
            public string MediumToggleText => Strings.Get("-presentation_alerttitles-medium_toggle_text");
            /// <summary>
            /// The key runs to met_office_weather_alerts_uk_text and is passed unchanged to
            /// Strings.Get. The words inside a key serve only as an identifier here; nothing in
            /// this class inspects them.
            /// </summary>
            public string MetOfficeWeatherAlertsUkText => Strings.Get("-presentation_alerttitles-met_office_weather_alerts_uk_text");
            /// <summary>
            /// The property name repeats Text (HeaderTextText), and the key does too
            /// (header_text_text). Dropping one of the repeats on either side would point the
            /// property at a different key.
            /// </summary>
            public string MexweatheralertsHeaderTextText => Strings.Get("-presentation_alerttitles-mexweatheralerts_header_text_text");
            public string ModerateRadioButtonContent => Strings.Get("-presentation_alerttitles-moderate_radio_button_content");
            public string NewTextBlockText => Strings.Get("-presentation_alerttitles-new_text_block_text");
            public string NorthWestPacificCyclonesButtonText => Strings.Get("-presentation_alerttitles-north_west_pacific_cyclones_button_text");
            /// <summary>
            /// The key is a literal independent of the displayed wording. The text can be reworded
            /// in the resources without touching this line, as long as the key stays the same. The
            /// same holds for WarningsAreAlwaysTextBlockText further down.
            /// </summary>
            public string NotificationsWillAlwaysTextBlockText => Strings.Get("-presentation_alerttitles-notifications_will_always_text_block_text");
            public string NwsWeatherAlertsTextBlockText => Strings.Get("-presentation_alerttitles-nws_weather_alerts_text_block_text");
            public string NwsweatheralertsButtonText => Strings.Get("-presentation_alerttitles-nwsweatheralerts_button_text");
            public string NwsweatheroutlooksButtonText => Strings.Get("-presentation_alerttitles-nwsweatheroutlooks_button_text");
            public string OzFloodWarningButtonText => Strings.Get("-presentation_alerttitles-oz_flood_warning_button_text");
            public string OzFloodWatchButtonText => Strings.Get("-presentation_alerttitles-oz_flood_watch_button_text");
            public string OzMarineWindButtonText => Strings.Get("-presentation_alerttitles-oz_marine_wind_button_text");
            public string OzSurfWarningButtonText => Strings.Get("-presentation_alerttitles-oz_surf_warning_button_text");
            public string RainButtonText => Strings.Get("-presentation_alerttitles-rain_button_text");
            public string RainEventButtonText => Strings.Get("-presentation_alerttitles-rain_event_button_text");
            /// <summary>
            /// RedAndAmberAlertsWarningText and RedAndAmberWarningButtonText are two separate keys:
            /// red_and_amber_alerts_warning_text and red_and_amber_warning_button_text. One ends in
            /// _text and the other in _button_text, so they can hold different strings.
            /// </summary>
            public string RedAndAmberAlertsWarningText => Strings.Get("-presentation_alerttitles-red_and_amber_alerts_warning_text");
            public string RedAndAmberWarningButtonText => Strings.Get("-presentation_alerttitles-red_and_amber_warning_button_text");
            public string RedFlagWarningButtonText => Strings.Get("-presentation_alerttitles-red_flag_warning_button_text");
            public string RimeIceEventButtonText => Strings.Get("-presentation_alerttitles-rime_ice_event_button_text");
            public string RipCurrentStatementButtonText => Strings.Get("-presentation_alerttitles-rip_current_statement_button_text");
            public string RoadWeatherAlertButtonText => Strings.Get("-presentation_alerttitles-road_weather_alert_button_text");
            /// <summary>
            /// SevereThunderstormButtonText is distinct from the Warning and Watch entries that
            /// follow and from ThunderstormSevereButtonText further down. All four keys differ, so
            /// each can carry its own text.
            /// </summary>
            public string SevereThunderstormButtonText => Strings.Get("-presentation_alerttitles-severe_thunderstorm_button_text");
            public string SevereThunderstormWarningButtonText => Strings.Get("-presentation_alerttitles-severe_thunderstorm_warning_button_text");
            public string SevereThunderstormWatchButtonText => Strings.Get("-presentation_alerttitles-severe_thunderstorm_watch_button_text");
            public string SevereWeatherWarningButtonText => Strings.Get("-presentation_alerttitles-severe_weather_warning_button_text");
            public string SlipperinessEventButtonText => Strings.Get("-presentation_alerttitles-slipperiness_event_button_text");
            public string SmallCraftAdvisoryButtonText => Strings.Get("-presentation_alerttitles-small_craft_advisory_button_text");
            public string SmogWarningButtonText => Strings.Get("-presentation_alerttitles-smog_warning_button_text");
            public string SnowSquallWarningButtonText => Strings.Get("-presentation_alerttitles-snow_squall_warning_button_text");
            public string SnowSquallWatchButtonText => Strings.Get("-presentation_alerttitles-snow_squall_watch_button_text");
            public string SnowdriftEventButtonText => Strings.Get("-presentation_alerttitles-snowdrift_event_button_text");
            public string SnowfallButtonText => Strings.Get("-presentation_alerttitles-snowfall_button_text");
            public string SnowfallEventButtonText => Strings.Get("-presentation_alerttitles-snowfall_event_button_text");
            public string SnowfallWarningButtonText => Strings.Get("-presentation_alerttitles-snowfall_warning_button_text");
            public string SpecialAirQualityStatementButtonText => Strings.Get("-presentation_alerttitles-special_air_quality_statement_button_text");
            public string SpecialButtonText => Strings.Get("-presentation_alerttitles-special_button_text");
            public string SpecialMarineWarningButtonText => Strings.Get("-presentation_alerttitles-special_marine_warning_button_text");
            public string SpecialMarineWatchButtonText => Strings.Get("-presentation_alerttitles-special_marine_watch_button_text");
            public string SpecialWeatherAdvisoryButtonText => Strings.Get("-presentation_alerttitles-special_weather_advisory_button_text");
            public string SpecialWeatherStatementButtonText => Strings.Get("-presentation_alerttitles-special_weather_statement_button_text");
            /// <summary>
            /// The expander description and header are two keys, fetched independently. A caller
            /// filling both must read both properties.
            /// </summary>
            public string SpecifyYourSettingsExpanderDescription => Strings.Get("-presentation_alerttitles-specify_your_settings_expander_description");
            public string SpecifyYourSettingsExpanderHeader => Strings.Get("-presentation_alerttitles-specify_your_settings_expander_header");
            public string SquallWarningButtonText => Strings.Get("-presentation_alerttitles-squall_warning_button_text");
            public string SquallWatchButtonText => Strings.Get("-presentation_alerttitles-squall_watch_button_text");
            public string StartTextBlockText => Strings.Get("-presentation_alerttitles-start_text_block_text");
            public string StormSurgeWarningButtonText => Strings.Get("-presentation_alerttitles-storm_surge_warning_button_text");
            public string StormSurgeWatchButtonText => Strings.Get("-presentation_alerttitles-storm_surge_watch_button_text");
            public string StormWarningButtonText => Strings.Get("-presentation_alerttitles-storm_warning_button_text");
            public string StormWatchButtonText => Strings.Get("-presentation_alerttitles-storm_watch_button_text");
            public string ThawEventButtonText => Strings.Get("-presentation_alerttitles-thaw_event_button_text");
            public string ThunderstormEventButtonText => Strings.Get("-presentation_alerttitles-thunderstorm_event_button_text");
            public string ThunderstormSevereButtonText => Strings.Get("-presentation_alerttitles-thunderstorm_severe_button_text");
            public string ThunderstormTornadoButtonText => Strings.Get("-presentation_alerttitles-thunderstorm_tornado_button_text");
            public string ThunderstormsButtonText => Strings.Get("-presentation_alerttitles-thunderstorms_button_text");
            /// <summary>
            /// Title uses the shortest key in the group, "-presentation_alerttitles-title".
            /// GetKeyDirectly("title") builds the same string, so it returns the same value unless
            /// that value is null or empty, in which case it returns the fallback instead.
            /// </summary>
            public string Title => Strings.Get("-presentation_alerttitles-title");
            public string TornadoEventButtonText => Strings.Get("-presentation_alerttitles-tornado_event_button_text");
            public string TornadoWarningButtonText => Strings.Get("-presentation_alerttitles-tornado_warning_button_text");
            public string TornadoWatchButtonText => Strings.Get("-presentation_alerttitles-tornado_watch_button_text");
            public string TropicalCycloneButtonText => Strings.Get("-presentation_alerttitles-tropical_cyclone_button_text");
            public string TropicalCycloneStatementButtonText => Strings.Get("-presentation_alerttitles-tropical_cyclone_statement_button_text");
            public string TropicalStormWarningButtonText => Strings.Get("-presentation_alerttitles-tropical_storm_warning_button_text");
            public string TropicalStormWatchButtonText => Strings.Get("-presentation_alerttitles-tropical_storm_watch_button_text");
            public string TsunamiAdvisoryButtonText => Strings.Get("-presentation_alerttitles-tsunami_advisory_button_text");
            public string TsunamiWarningButtonText => Strings.Get("-presentation_alerttitles-tsunami_warning_button_text");
            public string TsunamiWatchButtonText => Strings.Get("-presentation_alerttitles-tsunami_watch_button_text");
            /// <summary>
            /// Tt1st, TtHead and TtLast are three separate toggle keys (tt1st, tt_head, tt_last).
            /// The digit again follows the letters with no underscore, mirroring the property name.
            /// </summary>
            public string Tt1stToggleButtonText => Strings.Get("-presentation_alerttitles-tt1st_toggle_button_text");
            public string TtHeadToggleButtonText => Strings.Get("-presentation_alerttitles-tt_head_toggle_button_text");
            public string TtLastToggleButtonText => Strings.Get("-presentation_alerttitles-tt_last_toggle_button_text");
            public string TyphoonWarningButtonText => Strings.Get("-presentation_alerttitles-typhoon_warning_button_text");
            public string TyphoonWatchButtonText => Strings.Get("-presentation_alerttitles-typhoon_watch_button_text");
            /// <summary>
            /// This name has no Text suffix, and neither does its key (uk_warnings_button). Code or
            /// GetKeyDirectly callers that expect a uk_warnings_button_text key will not reach this
            /// entry.
            /// </summary>
            public string UkWarningsButton => Strings.Get("-presentation_alerttitles-uk_warnings_button");
            public string WarningsAreAlwaysTextBlockText => Strings.Get("-presentation_alerttitles-warnings_are_always_text_block_text");
            public string WaterspoutWatchButtonText => Strings.Get("-presentation_alerttitles-waterspout_watch_button_text");
            public string WeatherAdvisoryButtonText => Strings.Get("-presentation_alerttitles-weather_advisory_button_text");
            public string WeatherWarningButtonText => Strings.Get("-presentation_alerttitles-weather_warning_button_text");
            public string WindAdvisoryButtonText => Strings.Get("-presentation_alerttitles-wind_advisory_button_text");
            public string WindChillWarningButtonText => Strings.Get("-presentation_alerttitles-wind_chill_warning_button_text");
            public string WindChillWatchButtonText => Strings.Get("-presentation_alerttitles-wind_chill_watch_button_text");
            public string WindEventButtonText => Strings.Get("-presentation_alerttitles-wind_event_button_text");
            public string WindWarningButtonText => Strings.Get("-presentation_alerttitles-wind_warning_button_text");
            /// <summary>
            /// The key is winter_snow_freeze_button_text. Like every property here it is read on
            /// demand, so its value is never cached in this class between reads.
            /// </summary>
            public string WinterSnowFreezeButtonText => Strings.Get("-presentation_alerttitles-winter_snow_freeze_button_text");
            public string WinterStormWarningButtonText => Strings.Get("-presentation_alerttitles-winter_storm_warning_button_text");
            public string WinterStormWatchButtonText => Strings.Get("-presentation_alerttitles-winter_storm_watch_button_text");
            public string WinterWeatherAdvisoryButtonText => Strings.Get("-presentation_alerttitles-winter_weather_advisory_button_text");
            public string WreckhouseWindWarningButtonText => Strings.Get("-presentation_alerttitles-wreckhouse_wind_warning_button_text");
            public string YellowWarningButtonText => Strings.Get("-presentation_alerttitles-yellow_warning_button_text");
            /// <summary>
            /// From here on the entries no longer follow alphabetical order. Lookup does not depend
            /// on order, but anyone adding a key should search the whole list, not just the
            /// expected alphabetical slot. Two properties given the same key literal would silently
            /// return the same text.
            /// </summary>
            public string AvalancheWatchButtonText => Strings.Get("-presentation_alerttitles-avalanche_watch_button_text");
            public string AvalancheWarningButtonText => Strings.Get("-presentation_alerttitles-avalanche_warning_button_text");
            public string SpecialAvalancheBulletinButtonText => Strings.Get("-presentation_alerttitles-special_avalanche_bulletin_button_text");
            /// <summary>
            /// MarineWeatherStatementButtonText is distinct from MarineWeatherAdvisoryButtonText
            /// earlier. The keys differ only in the statement/advisory segment.
            /// </summary>
            public string MarineWeatherStatementButtonText => Strings.Get("-presentation_alerttitles-marine_weather_statement_button_text");
            public string TsunamiInformationStatementButtonText => Strings.Get("-presentation_alerttitles-tsunami_information_statement_button_text");
            public string EarthquakeWarningButtonText => Strings.Get("-presentation_alerttitles-earthquake_warning_button_text");
            public string EvacuationImmediateButtonText => Strings.Get("-presentation_alerttitles-evacuation_immediate_button_text");
            public string FireWarningButtonText => Strings.Get("-presentation_alerttitles-fire_warning_button_text");
            public string VolcanoWarningButtonText => Strings.Get("-presentation_alerttitles-volcano_warning_button_text");

            /// <summary>
            /// Builds the full key from a caller-supplied suffix, so an entry can be read without a
            /// dedicated property. The suffix must be the key's snake_case form, not the property
            /// name. For example, "tornado_watch_button_text" reaches the same entry as
            /// TornadoWatchButtonText, while "TornadoWatchButtonText" builds a different key. No
            /// trimming or case change is applied to the suffix.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                // Interpolating a null key yields the prefix alone. So GetKeyDirectly(null) looks
                // up "-presentation_alerttitles-" rather than throwing at this line.
                var fullKey = $"-presentation_alerttitles-{key}";
                // The full key goes to the same Strings.Get call the properties use. Whatever it
                // returns, including null, is handled by the check on the next line.
                var value = Strings.Get(fullKey);
                // IsNullOrEmpty treats null and "" alike, so both fall back to defaultValue. For
                // example, GetKeyDirectly("title", "Alerts") returns the Title text when the
                // lookup yields a non-empty string, and "Alerts" when it yields null or "". A
                // value made only of spaces is not empty and is returned as is. If the caller
                // passes null as defaultValue, null can come back.
                return string.IsNullOrEmpty(value) ? defaultValue : value;
            }

            /// <summary>
            /// This get-only auto-property has an initializer, so its WeatherAlertResources object
            /// is created once, when AlerttitlesResources is constructed. Every read returns that
            /// same instance. The target-typed new() calls the type's parameterless constructor.
            /// </summary>
            public WeatherAlertResources WeatherAlert { get; } = new();
        }
    }
}
