/*
 * Routes localized alert-title values from an AlerttitlesResources instance to per-property update
 * methods inside the nested bindings class of the NotificationPreferencesContent user control. The
 * method shown receives the resource object and a phase bit mask. It does nothing when the object
 * is null or when the mask has neither of the two tested bits set. Otherwise it reads each listed
 * property of the object in turn and passes that value, together with the unchanged phase, to the
 * update method whose name repeats that property's name. The method keeps no state of its own, so
 * any effect comes only from those callees, which run one after another in the listed order.
 */
using System.ComponentModel;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Core.Interfaces.Blade;

using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;

public sealed partial class
    NotificationPreferencesContent : UserControl, IBladeContent<NotificationPreferencesPageVM>, INotifyPropertyChanged
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.LanviTix_WinUI_PresentationVtableClasses.LanviTix_WinUI_Presentation_Controls_Blade_LayerPages_TemperatureSettingsPage_TemperatureSettingsPage_obj1_BindingsWinRTTypeDetails))]
    private partial class NotificationPreferencesContent_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, INotificationPreferencesContent_Bindings
    {
        /// <summary>
        /// Spreads one resource object out to many targets. The object is checked for null once,
        /// the phase is tested once, and then a fixed sequence of per-property calls follows. The
        /// method returns nothing, so a caller gets no signal about which callees acted. The phase
        /// argument is not consumed here beyond the guard, and the same value is handed to every
        /// callee in the block.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles(global::LanviTix.Languages.Localized.PresentationResources.AlerttitlesResources obj, int phase)
        {
            // A null resource object ends the method before any call is made, so no property
            // getter runs and nothing is forwarded. This single guard is also what keeps the many
            // obj.Property reads below from throwing NullReferenceException, because none of them
            // checks obj again.
            if (obj != null)
            {
                // The literal 0x80000001 is larger than int.MaxValue, so C# only accepts it as an
                // int constant inside unchecked. The cast yields -2147483647, with bits 0 and 31
                // set. The test passes when phase has either bit: phase 1 gives 1 & mask = 1,
                // which is nonzero, so the calls run. Phase 2 gives 0, so nothing is forwarded. A
                // phase equal to int.MinValue, with only bit 31 set, gives int.MinValue, which is
                // nonzero, so it also passes.
                if((phase & unchecked((int)0x80000001)) != 0)
                {
                    // Each call in this block reads one property of obj at the moment of the call
                    // and passes the result straight on. No value is cached, so repeated runs of
                    // this method re-read every getter each time the guard passes.
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SpecifyYourSettingsExpanderDescription(obj.SpecifyYourSettingsExpanderDescription, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SpecifyYourSettingsExpanderHeader(obj.SpecifyYourSettingsExpanderHeader, phase);
                    // Values are forwarded without any null or empty-string check here. Whatever a
                    // getter returns, including null, reaches its update method as is, and
                    // handling such values is left entirely to the callee.
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_NewTextBlockText(obj.NewTextBlockText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_MexweatheralertsHeaderTextText(obj.MexweatheralertsHeaderTextText, phase);
                    // RainButtonText here and RainText, RainFloodText and RainEventButtonText
                    // further down are four distinct properties. Each has its own update method,
                    // so editing one resource entry changes only the value handed to that one
                    // call.
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_RainButtonText(obj.RainButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ColdFrontButtonText(obj.ColdFrontButtonText, phase);
                    // Not every forwarded property ends in Text; FrenchWeatherAlerts here and
                    // UkWarningsButton below are passed the same way. In each call the update
                    // method's name is the common prefix followed by the property name, which is
                    // how a call can be matched to its resource entry.
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FrenchWeatherAlerts(obj.FrenchWeatherAlerts, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SpecialButtonText(obj.SpecialButtonText, phase);
                    // Property values are taken from obj only when their own line executes. If a
                    // getter produced a different value on a later read, an earlier call in this
                    // list would already have passed the older one.
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HighTemperatureText(obj.HighTemperatureText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ForestFireText(obj.ForestFireText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FogText(obj.FogText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_DroughtText(obj.DroughtText, phase);
                    // RainText and the earlier RainButtonText go to different update methods. A
                    // maintainer changing how rain text is shown must pick the call whose property
                    // matches the resource entry actually bound in the markup.
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_RainText(obj.RainText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_AvalanchesText(obj.AvalanchesText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FloodCoastMarineText(obj.FloodCoastMarineText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_RainFloodText(obj.RainFloodText, phase);
                    // The sequence is positional rather than alphabetical or grouped by region. No
                    // call here passes on anything produced by an earlier call, so a new entry can
                    // sit anywhere inside the block as far as this method is concerned.
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_MarineHazardText(obj.MarineHazardText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_CoastalEventText(obj.CoastalEventText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FloodingText(obj.FloodingText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_WinterSnowFreezeButtonText(obj.WinterSnowFreezeButtonText, phase);
                    // If any getter or update method throws partway through, the calls after it in
                    // this list do not run, and the exception propagates out of this method to its
                    // caller.
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_LowTemperatureText(obj.LowTemperatureText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SnowIceText(obj.SnowIceText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ThunderstormSevereButtonText(obj.ThunderstormSevereButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ThunderstormText(obj.ThunderstormText, phase);
                    // Each update method is called directly by name and resolved at compile time,
                    // with no lookup table or reflection. Removing either the property or its
                    // update method therefore breaks the build at this line rather than failing at
                    // run time.
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_DwdweatheralertsButtonText(obj.DwdweatheralertsButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HeatEventButtonText(obj.HeatEventButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HighUvEventButtonText(obj.HighUvEventButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FogEventButtonText(obj.FogEventButtonText, phase);
                    // WindEventButtonText, WindWarningButtonText, WindAdvisoryButtonText and the
                    // high-wind entries further down are separate properties. Each is forwarded on
                    // its own, so they can carry different localized values.
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_WindEventButtonText(obj.WindEventButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ThawEventButtonText(obj.ThawEventButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_RimeIceEventButtonText(obj.RimeIceEventButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_BlackIceEventButtonText(obj.BlackIceEventButtonText, phase);
                    // The same obj reference is used for every call in the block. Nothing here
                    // swaps or reloads it mid-sequence, so all forwarded values come from one
                    // resource instance per invocation.
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SlipperinessEventButtonText(obj.SlipperinessEventButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FrostEventButtonText(obj.FrostEventButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SnowdriftEventButtonText(obj.SnowdriftEventButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SnowfallEventButtonText(obj.SnowfallEventButtonText, phase);
                    // HailEventButtonText here and HailAlertsButtonText near the end of the list
                    // are distinct entries, each forwarded to its own update method.
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HailEventButtonText(obj.HailEventButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_RainEventButtonText(obj.RainEventButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TornadoEventButtonText(obj.TornadoEventButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ThunderstormEventButtonText(obj.ThunderstormEventButtonText, phase);
                    // UkWarningsButton is passed exactly like the Text-suffixed entries. The
                    // suffix belongs to the resource property's name and does not change how the
                    // value or the phase is handed over.
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_UkWarningsButton(obj.UkWarningsButton, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_RedAndAmberWarningButtonText(obj.RedAndAmberWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_YellowWarningButtonText(obj.YellowWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_EcccweatheralertsButtonText(obj.EcccweatheralertsButtonText, phase);
                    // phase is never reassigned inside the block. A callee late in the list
                    // therefore receives the same bits as the first one, for example 1 for every
                    // call when the method was entered with phase 1.
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_WreckhouseWindWarningButtonText(obj.WreckhouseWindWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_WeatherWarningButtonText(obj.WeatherWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_WeatherAdvisoryButtonText(obj.WeatherAdvisoryButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_WindWarningButtonText(obj.WindWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SpecialWeatherStatementButtonText(obj.SpecialWeatherStatementButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_LesSuetesWindWarningButtonText(obj.LesSuetesWindWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FogAdvisoryButtonText(obj.FogAdvisoryButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ExtremeHeatWarningButtonText(obj.ExtremeHeatWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_AirDustSmokeButtonText(obj.AirDustSmokeButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SmogWarningButtonText(obj.SmogWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SpecialAirQualityStatementButtonText(obj.SpecialAirQualityStatementButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_DustStormWarningButtonText(obj.DustStormWarningButtonText, phase);
                    // Warning and Watch entries appear here and further down as adjacent pairs.
                    // Each pair is still two unrelated calls, and neither member's value depends
                    // on the other.
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_AirQualityWarningButtonText(obj.AirQualityWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_WinterStormWarningButtonText(obj.WinterStormWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_WinterStormWatchButtonText(obj.WinterStormWatchButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SnowSquallWarningButtonText(obj.SnowSquallWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SnowSquallWatchButtonText(obj.SnowSquallWatchButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SnowfallWarningButtonText(obj.SnowfallWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FrostAdvisoryButtonText(obj.FrostAdvisoryButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FreezingRainWarningButtonText(obj.FreezingRainWarningButtonText, phase);
                    // Every call runs whenever the guard passes, even for properties whose value
                    // has not changed since the last run. This method does not compare a value
                    // with any earlier one before forwarding it.
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FlashFreezeWarningButtonText(obj.FlashFreezeWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FreezingDrizzleAdvisoryButtonText(obj.FreezingDrizzleAdvisoryButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ExtremeColdWarningButtonText(obj.ExtremeColdWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_BlizzardWarningButtonText(obj.BlizzardWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_BlowingSnowAdvisoryButtonText(obj.BlowingSnowAdvisoryButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ArcticOutflowWarningButtonText(obj.ArcticOutflowWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HurricaneTropicalButtonText(obj.HurricaneTropicalButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TropicalStormWarningButtonText(obj.TropicalStormWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TropicalStormWatchButtonText(obj.TropicalStormWatchButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HurricaneWarningButtonText(obj.HurricaneWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FloodCoastalMarineButtonText(obj.FloodCoastalMarineButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HighWaterWarningButtonText(obj.HighWaterWarningButtonText, phase);
                    // The watch, warning and advisory variants of one hazard each need their own
                    // entry. Adding a new variant to the resource class means adding both a
                    // property read and a matching update call here.
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_WaterspoutWatchButtonText(obj.WaterspoutWatchButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TsunamiWarningButtonText(obj.TsunamiWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TsunamiWatchButtonText(obj.TsunamiWatchButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TsunamiAdvisoryButtonText(obj.TsunamiAdvisoryButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_StormSurgeWarningButtonText(obj.StormSurgeWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SpecialMarineWarningButtonText(obj.SpecialMarineWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SpecialMarineWatchButtonText(obj.SpecialMarineWatchButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HeavyRainfallWarningButtonText(obj.HeavyRainfallWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_MarineWeatherAdvisoryButtonText(obj.MarineWeatherAdvisoryButtonText, phase);
                    // TtHeadToggleButtonText sits between marine and tornado entries. This method
                    // treats it like any other property, and its position carries no meaning
                    // beyond the order in which it is read.
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TtHeadToggleButtonText(obj.TtHeadToggleButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TornadoWarningButtonText(obj.TornadoWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TornadoWatchButtonText(obj.TornadoWatchButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SevereThunderstormWarningButtonText(obj.SevereThunderstormWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SevereThunderstormWatchButtonText(obj.SevereThunderstormWatchButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SquallWarningButtonText(obj.SquallWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SquallWatchButtonText(obj.SquallWatchButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_BomweatheralertsButtonText(obj.BomweatheralertsButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_RoadWeatherAlertButtonText(obj.RoadWeatherAlertButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FrostWarningButtonText(obj.FrostWarningButtonText, phase);
                    // FcmMarineWindText and FcmSurfWarningText end in Text rather than ButtonText.
                    // The resource property names are used as they stand for both the read and the
                    // update method name.
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FcmMarineWindText(obj.FcmMarineWindText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FcmSurfWarningText(obj.FcmSurfWarningText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FcmFloodWarningButtonText(obj.FcmFloodWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FcmFloodWatchButtonText(obj.FcmFloodWatchButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FireButtonText(obj.FireButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FireWeatherWarningButtonText(obj.FireWeatherWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FireBanAdvisoryButtonText(obj.FireBanAdvisoryButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_AirQualityAlertButtonText(obj.AirQualityAlertButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_NwsweatheroutlooksButtonText(obj.NwsweatheroutlooksButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SnowfallButtonText(obj.SnowfallButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ThunderstormsButtonText(obj.ThunderstormsButtonText, phase);
                    // NwsWeatherAlertsTextBlockText is read in the middle of the list, not at the
                    // start. The callees are independent here, so this placement has no effect on
                    // when the other entries are forwarded.
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_NwsWeatherAlertsTextBlockText(obj.NwsWeatherAlertsTextBlockText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_VolcanoWarningButtonText(obj.VolcanoWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FireWarningButtonText(obj.FireWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_EvacuationImmediateButtonText(obj.EvacuationImmediateButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_EarthquakeWarningButtonText(obj.EarthquakeWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_WindAdvisoryButtonText(obj.WindAdvisoryButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SpecialWeatherAdvisoryButtonText(obj.SpecialWeatherAdvisoryButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FireWeatherWatchButtonText(obj.FireWeatherWatchButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_RedFlagWarningButtonText(obj.RedFlagWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HighWindWatchButtonText(obj.HighWindWatchButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HighWindWarningButtonText(obj.HighWindWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HeatAdvisoryButtonText(obj.HeatAdvisoryButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ExtremeHeatWatchButtonText(obj.ExtremeHeatWatchButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FreezingFogAdvisoryButtonText(obj.FreezingFogAdvisoryButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_DenseFogAdvisoryButtonText(obj.DenseFogAdvisoryButtonText, phase);
                    // MarineButtonText is followed by a run of marine advisories and warnings.
                    // Each is a separate property read, so a missing or renamed entry in that run
                    // affects only its own call.
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_MarineButtonText(obj.MarineButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_StormWatchButtonText(obj.StormWatchButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_StormWarningButtonText(obj.StormWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SmallCraftAdvisoryButtonText(obj.SmallCraftAdvisoryButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_MarineDenseSmokeAdvisoryButtonText(obj.MarineDenseSmokeAdvisoryButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_MarineDenseFogAdvisoryButtonText(obj.MarineDenseFogAdvisoryButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_MarineAshfallAdvisoryButtonText(obj.MarineAshfallAdvisoryButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_MarineAshfallWarningButtonText(obj.MarineAshfallWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_LowWaterAdvisoryButtonText(obj.LowWaterAdvisoryButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_LakeWindAdvisoryButtonText(obj.LakeWindAdvisoryButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HazardousSeasWatchButtonText(obj.HazardousSeasWatchButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HazardousSeasWarningButtonText(obj.HazardousSeasWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_GaleWatchButtonText(obj.GaleWatchButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_GaleWarningButtonText(obj.GaleWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_DustAdvisoryButtonText(obj.DustAdvisoryButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_DenseSmokeAdvisoryButtonText(obj.DenseSmokeAdvisoryButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_BlowingDustAdvisoryButtonText(obj.BlowingDustAdvisoryButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_BlowingDustWarningButtonText(obj.BlowingDustWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_AshfallAdvisoryButtonText(obj.AshfallAdvisoryButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_AshfallWarningButtonText(obj.AshfallWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_AirStagnationAdvisorButtonText(obj.AirStagnationAdvisorButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SpecialAvalancheBulletinButtonText(obj.SpecialAvalancheBulletinButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_AvalancheWarningButtonText(obj.AvalancheWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_AvalancheWatchButtonText(obj.AvalancheWatchButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_WinterWeatherAdvisoryButtonText(obj.WinterWeatherAdvisoryButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ColdWeatherAdvisorButtonText(obj.ColdWeatherAdvisorButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_WindChillWatchButtonText(obj.WindChillWatchButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_WindChillWarningButtonText(obj.WindChillWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_LakeEffectSnowWarningButtonText(obj.LakeEffectSnowWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_IceStormWarningButtonText(obj.IceStormWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HardFreezeWatchButtonText(obj.HardFreezeWatchButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HardFreezeWarningButtonText(obj.HardFreezeWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FreezeWatchButtonText(obj.FreezeWatchButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FreezeWarningButtonText(obj.FreezeWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ExtremeColdWatchButtonText(obj.ExtremeColdWatchButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TyphoonWatchButtonText(obj.TyphoonWatchButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TyphoonWarningButtonText(obj.TyphoonWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_StormSurgeWatchButtonText(obj.StormSurgeWatchButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HurricaneForceWindWatchButtonText(obj.HurricaneForceWindWatchButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HurricaneForceWindWarningButtonText(obj.HurricaneForceWindWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HurricaneLocalStatementButtonText(obj.HurricaneLocalStatementButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HurricaneWatchButtonText(obj.HurricaneWatchButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ExtremeWindWarningButtonText(obj.ExtremeWindWarningButtonText, phase);
                    // FcHeadToggleButtonText is forwarded like the other toggle-button texts. Its
                    // name is used as it stands in both the property read and the update method
                    // name.
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FcHeadToggleButtonText(obj.FcHeadToggleButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TsunamiInformationStatementButtonText(obj.TsunamiInformationStatementButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_RipCurrentStatementButtonText(obj.RipCurrentStatementButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_MarineWeatherStatementButtonText(obj.MarineWeatherStatementButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_LakeshoreFloodStatementButtonText(obj.LakeshoreFloodStatementButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_LakeshoreFloodAdvisoryButtonText(obj.LakeshoreFloodAdvisoryButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_LakeshoreFloodWatchButtonText(obj.LakeshoreFloodWatchButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_LakeshoreFloodWarningButtonText(obj.LakeshoreFloodWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HighSurfAdvisoryButtonText(obj.HighSurfAdvisoryButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HighSurfWarningButtonText(obj.HighSurfWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FreezingSprayAdvisoryButtonText(obj.FreezingSprayAdvisoryButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HeavyFreezingSprayWatchButtonText(obj.HeavyFreezingSprayWatchButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HeavyFreezingSprayWarningButtonText(obj.HeavyFreezingSprayWarningButtonText, phase);
                    // The flood statement, advisory, watch and warning entries, with their areal
                    // variants, are read one after another. Each one still goes to its own update
                    // method, with the same phase.
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FloodStatementButtonText(obj.FloodStatementButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ArealFloodAdvisoryButtonText(obj.ArealFloodAdvisoryButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FloodAdvisoryButtonText(obj.FloodAdvisoryButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ArealFloodWatchButtonText(obj.ArealFloodWatchButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FloodWatchButtonText(obj.FloodWatchButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ArealFloodWarningButtonText(obj.ArealFloodWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FloodWarningButtonText(obj.FloodWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FlashFloodWatchButtonText(obj.FlashFloodWatchButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FlashFloodWarningButtonText(obj.FlashFloodWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_CoastalFloodStatementButtonText(obj.CoastalFloodStatementButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_CoastalFloodAdvisoryButtonText(obj.CoastalFloodAdvisoryButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_CoastalFloodWatchButtonText(obj.CoastalFloodWatchButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_CoastalFloodWarningButtonText(obj.CoastalFloodWarningButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_BriskWindAdvisoryButtonText(obj.BriskWindAdvisoryButtonText, phase);
                    // Fc1stToggleButtonText, TtLastToggleButtonText and Tt1stToggleButtonText are
                    // read in that order, TtLast before Tt1st. This method attaches no meaning to
                    // that order, because each call is independent.
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_Fc1stToggleButtonText(obj.Fc1stToggleButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TtLastToggleButtonText(obj.TtLastToggleButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_Tt1stToggleButtonText(obj.Tt1stToggleButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_NorthWestPacificCyclonesButtonText(obj.NorthWestPacificCyclonesButtonText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_AvalancheButtonText(obj.AvalancheButtonText, phase);
                    // LowRadioButtonContent through ExtremeRadioButtonContent form a run of five
                    // Content properties rather than Text ones. They are still forwarded as five
                    // separate calls, each with the unchanged phase.
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_LowRadioButtonContent(obj.LowRadioButtonContent, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ModerateRadioButtonContent(obj.ModerateRadioButtonContent, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ConsiderableRadioButtonContent(obj.ConsiderableRadioButtonContent, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HighRadioButtonContent(obj.HighRadioButtonContent, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ExtremeRadioButtonContent(obj.ExtremeRadioButtonContent, phase);
                    // HighToggleText, MediumToggleText and Hs1stToggleText are forwarded one by
                    // one, with no check here that their values differ from each other.
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HighToggleText(obj.HighToggleText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_MediumToggleText(obj.MediumToggleText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_Hs1stToggleText(obj.Hs1stToggleText, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HailAlertsButtonText(obj.HailAlertsButtonText, phase);
                    // NormalRadioButtonContent and SevereRadioButtonContent are separate from the
                    // five-level run above. Each has its own update method, so they can hold
                    // different localized strings.
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_NormalRadioButtonContent(obj.NormalRadioButtonContent, phase);
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SevereRadioButtonContent(obj.SevereRadioButtonContent, phase);
                    // A property added to AlerttitlesResources is not forwarded by this method
                    // until a matching call is added inside this if block. Placing it outside the
                    // block would bypass both the null guard and the phase test.
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_NotificationsWillAlwaysTextBlockText(obj.NotificationsWillAlwaysTextBlockText, phase);
                    // EndTextBlockText is forwarded before StartTextBlockText. No shown call takes
                    // input from another, so this order matters only if a callee or getter has
                    // side effects of its own.
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_EndTextBlockText(obj.EndTextBlockText, phase);
                    // This is the last call in the block. After it the method returns without any
                    // result or flag showing which of the update methods took effect.
                    Update_LanviTix_Languages_Localized_Presentation_Alerttitles_StartTextBlockText(obj.StartTextBlockText, phase);
                }
            }
        }
    }
}
