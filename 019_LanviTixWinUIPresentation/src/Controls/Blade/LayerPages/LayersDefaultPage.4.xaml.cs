/*
 * Links the layers page's code-created controls to its view model: radar-mode toggles,
 * availability and feature-gated panels, and overlay buttons each get a one-way binding whose
 * source is ViewModel as it stands when InitializeLayerBindings runs. BindOneWay and
 * BindVisibility wrap BindingOperations.SetBinding, and BindVisibility passes its flag through a
 * converter that LookupConverter finds in page resources first and application resources second.
 * Captions are fixed text taken from Localized, and each overlay button's settings-page command is
 * copied from the view model only when one exists. InitializeLayerBindings therefore has to run
 * after the view model is set.
 */
using LanviTix.WinUI.Presentation.ViewModels;

using CommunityToolkit.Mvvm.ComponentModel;
using Windows.Foundation;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using LanviTix.Languages;
using LanviTix.WinUI.Presentation.Controls;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages
{
    public sealed partial class LayersDefaultPage : BladePage
    {
        /// <summary>
        /// Resource key used by every visibility binding; LookupConverter searches the page's own
        /// Resources and then the application's for it, so a converter registered under this key in
        /// either place is picked up.
        /// </summary>
        private const string BoolToVisibilityConverterKey = "BoolToVisibilityConverter";

        /// <summary>
        /// Radar-mode toggles; their IsChecked follows the matching view-model Selected flags
        /// through one-way bindings, so a click does not write back through those bindings.
        /// </summary>
        private readonly ToggleButton TempMapToggleButton = new ToggleButton();
        private readonly ToggleButton HistoricalToggleButton = new ToggleButton();
        private readonly ToggleButton PerStationToggleButton = new ToggleButton();
        private readonly ToggleButton ClassicToggleButton = new ToggleButton();
        private readonly ToggleButton CompositeToggleButton = new ToggleButton();
        private readonly ToggleButton RadarForecastToggleButton = new ToggleButton();

        /// <summary>
        /// Captions are filled once from Localized strings rather than bound, so they keep whatever
        /// text those strings had when InitializeLayerBindings ran.
        /// </summary>
        private readonly TextBlock RadarForecastTextBlock = new TextBlock();
        private readonly TextBlock CompositeTextBlock = new TextBlock();
        private readonly TextBlock ClassicTextBlock = new TextBlock();
        private readonly TextBlock PerStationTextBlock = new TextBlock();
        private readonly TextBlock HistoricalTextBlock = new TextBlock();
        private readonly TextBlock TempMapTextBlock = new TextBlock();
        private readonly TextBlock SatelliteTextBlock = new TextBlock();
        private readonly TextBlock HiDefTextBlock = new TextBlock();

        /// <summary>
        /// Panels shown or hidden by BindVisibility; several pairs watch the same view-model flag
        /// and differ only in converter parameter, so which member of a pair shows depends on how
        /// the converter reads that parameter.
        /// </summary>
        private readonly Grid PerStationRadarPanel = new Grid();
        private readonly Grid HistoricalRadarPanel = new Grid();
        private readonly Grid EclipseLayerPanel = new Grid();
        private readonly Grid NewSpcOutlookPanel = new Grid();
        private readonly Grid LegacySpcOutlookPanel = new Grid();
        private readonly Grid MesoscaleDiscussionsPanel = new Grid();
        private readonly Grid MeteorologyNotesPanel = new Grid();
        private readonly Grid LegacySpcOutlookExtrasPanel = new Grid();
        private readonly Grid HailFeaturePanel = new Grid();
        private readonly Grid CameraStreamologyPanel = new Grid();
        private readonly Grid CameraStreamologyAlternatePanel = new Grid();
        private readonly Grid MinimalHurricanePanel = new Grid();
        private readonly Grid FullHurricanePanel = new Grid();

        /// <summary>
        /// Overlay buttons with an on state, a caption and a config command; IsOn is bound one way,
        /// while ConfigCommand is mostly assigned directly at the end of InitializeLayerBindings.
        /// </summary>
        private readonly ConfigToggleButton WindsButton = new ConfigToggleButton();
        private readonly ConfigToggleButton TemperaturesButton = new ConfigToggleButton();
        private readonly ConfigToggleButton CloudsButton = new ConfigToggleButton();
        private readonly ConfigToggleButton WeatherAlertsButton = new ConfigToggleButton();
        private readonly ConfigToggleButton FrontsButton = new ConfigToggleButton();
        private readonly ConfigToggleButton RoadWeatherButton = new ConfigToggleButton();
        private readonly ConfigToggleButton AirQualityButton = new ConfigToggleButton();
        private readonly ConfigToggleButton AviationButton = new ConfigToggleButton();
        private readonly ConfigToggleButton OrbitalTrackingButton = new ConfigToggleButton();
        private readonly ConfigToggleButton EarthquakesButton = new ConfigToggleButton();
        private readonly ConfigToggleButton WildfiresButton = new ConfigToggleButton();
        private readonly ConfigToggleButton PowerOutagesButton = new ConfigToggleButton();
        private readonly ConfigToggleButton AvalancheLayerButton = new ConfigToggleButton();
        private readonly ConfigToggleButton CustomUserLayerButton = new ConfigToggleButton();
        private readonly ConfigToggleButton DroughtsLayerButton = new ConfigToggleButton();
        private readonly ConfigToggleButton StormChasersAndLiveCamerasButton = new ConfigToggleButton();
        private readonly ConfigToggleButton VideoStormChasersButton = new ConfigToggleButton();
        private readonly ConfigToggleButton HailButton = new ConfigToggleButton();

        /// <summary>
        /// Bindings and captions are set even when ViewModel is null; only the command block at the
        /// end is skipped in that case.
        /// </summary>
        private void InitializeLayerBindings()
        {
            // Radar mode selection
            BindOneWay(TempMapToggleButton, ToggleButton.IsCheckedProperty, "TempMapSelected");
            BindOneWay(HistoricalToggleButton, ToggleButton.IsCheckedProperty, "HistoricalSelected");
            BindOneWay(PerStationToggleButton, ToggleButton.IsCheckedProperty, "PerStationSelected");
            BindOneWay(ClassicToggleButton, ToggleButton.IsCheckedProperty, "ClassicSelected");
            BindOneWay(CompositeToggleButton, ToggleButton.IsCheckedProperty, "CompositeSelected");
            BindOneWay(RadarForecastToggleButton, ToggleButton.IsCheckedProperty, "RadarForecastSelected");

            RadarForecastTextBlock.Text = Localized.Presentation_Layersdefaultpage_RadarForecastTextBlockText;
            CompositeTextBlock.Text = Localized.Presentation_Layersdefaultpage_CompositeTextBlockText;
            ClassicTextBlock.Text = Localized.Presentation_Layersdefaultpage_ClassicTextBlockText;
            // Availability flags on the view model itself decide whether the per-station and
            // historical panels appear; the literal "True" reaches the converter as its parameter.
            BindVisibility(PerStationRadarPanel, "IsPerStationRadarAvailable", "True");
            PerStationTextBlock.Text = Localized.Presentation_Layersdefaultpage_PerStationTextBlockText;
            BindVisibility(HistoricalRadarPanel, "IsHistoricalRadarAvailable", "True");
            HistoricalTextBlock.Text = Localized.Presentation_Layersdefaultpage_HistoricalTextBlockText;
            TempMapTextBlock.Text = Localized.Presentation_Layersdefaultpage_TempMapTextBlockText;
            SatelliteTextBlock.Text = Localized.Presentation_Layersdefaultpage_SatelliteTextBlockText;
            HiDefTextBlock.Text = Localized.Presentation_Layersdefaultpage_HiDefTextBlockText;
            // Dotted paths walk from ViewModel into its TectonicSettings object; a null parameter
            // gives the converter no parameter, unlike the "True" used above.
            BindVisibility(EclipseLayerPanel, "TectonicSettings.IsEclipseLayerVisible", null);

            // Feature-gated sections
            BindVisibility(NewSpcOutlookPanel, "ClientSettings.IsNewSpcOutlookLayerActivated", "true");
            // The new and legacy outlook panels watch the same IsNewSpcOutlookLayerActivated flag
            // with "true" and "false"; both lowercase and capitalized forms appear across these
            // calls, so a converter change has to handle each form passed here.
            BindVisibility(LegacySpcOutlookPanel, "ClientSettings.IsNewSpcOutlookLayerActivated", "false");
            BindVisibility(LegacySpcOutlookExtrasPanel, "ClientSettings.IsNewSpcOutlookLayerActivated", "false");
            BindVisibility(MesoscaleDiscussionsPanel, "ClientSettings.IsMesoscaleDiscussionsActivated", "false");
            BindVisibility(MeteorologyNotesPanel, "ClientSettings.IsMeteorologyNotesActivated", "false");
            BindVisibility(HailFeaturePanel, "ClientSettings.IsHailFeatureActivated", "false");
            // Camera panels, and the hurricane panels below, come in pairs on one flag, one with
            // "True" and one with null, so the converter parameter alone separates the two members
            // of each pair.
            BindVisibility(CameraStreamologyPanel, "ClientSettings.IsCameraStreamologyActivated", "True");
            BindVisibility(CameraStreamologyAlternatePanel, "ClientSettings.IsCameraStreamologyActivated", null);
            BindVisibility(MinimalHurricanePanel, "TectonicSettings.AreHurricaneFeaturesMinimal", null);
            BindVisibility(FullHurricanePanel, "TectonicSettings.AreHurricaneFeaturesMinimal", "True");

            // Overlay toggles
            BindOneWay(WindsButton, ConfigToggleButton.IsOnProperty, "TectonicSettings.IsDisplayingWind");
            // The caption is set right after the binding; this pairing of one IsOn binding plus
            // one Localized caption repeats for each overlay below.
            WindsButton.Text = Localized.Presentation_Layersdefaultpage_WindsTextBlockText;

            BindOneWay(TemperaturesButton, ConfigToggleButton.IsOnProperty, "TectonicSettings.IsDisplayingTemperatures");
            TemperaturesButton.Text = Localized.Presentation_Layersdefaultpage_TemperaturesBlockText;

            BindOneWay(CloudsButton, ConfigToggleButton.IsOnProperty, "TectonicSettings.IsDisplayingClouds");
            CloudsButton.Text = Localized.Presentation_Layersdefaultpage_CloudsTextBlockText;

            BindOneWay(WeatherAlertsButton, ConfigToggleButton.IsOnProperty, "TectonicSettings.IsDisplayingWarnings");
            WeatherAlertsButton.Text = Localized.Presentation_Layersdefaultpage_WeatherAlertsTextBlockText;

            BindOneWay(FrontsButton, ConfigToggleButton.IsOnProperty, "TectonicSettings.IsDisplayingFronts");
            FrontsButton.Text = Localized.Presentation_Layersdefaultpage_FrontsTextBlockText;

            // Road weather reads IsConusWeatherVisible and orbital tracking reads
            // ClientSettings.IsSatelliteViewOn, so check the path rather than the button name when
            // changing these.
            BindOneWay(RoadWeatherButton, ConfigToggleButton.IsOnProperty, "TectonicSettings.IsConusWeatherVisible");
            RoadWeatherButton.Text = Localized.Presentation_Layersdefaultpage_RoadWeatherTextBlockText;

            BindOneWay(AirQualityButton, ConfigToggleButton.IsOnProperty, "TectonicSettings.IsDisplayingAqi");
            AirQualityButton.Text = Localized.Presentation_Layersdefaultpage_AirQualityTextBlockText;

            BindOneWay(AviationButton, ConfigToggleButton.IsOnProperty, "TectonicSettings.IsDisplayingAviationlayer");
            AviationButton.Text = Localized.Presentation_Layersdefaultpage_AviationTextBlockText;

            BindOneWay(OrbitalTrackingButton, ConfigToggleButton.IsOnProperty, "ClientSettings.IsSatelliteViewOn");
            OrbitalTrackingButton.Text = Localized.Presentation_Layersdefaultpage_OrbitalTrackingTextBlockText;

            BindOneWay(EarthquakesButton, ConfigToggleButton.IsOnProperty, "TectonicSettings.IsDisplayingEarthquakes");
            EarthquakesButton.Text = Localized.Presentation_Layersdefaultpage_EarthquakesTextBlockText;

            BindOneWay(WildfiresButton, ConfigToggleButton.IsOnProperty, "TectonicSettings.IsDisplayingWildfires");
            WildfiresButton.Text = Localized.Presentation_Layersdefaultpage_WildfiresTextBlockText;

            BindOneWay(PowerOutagesButton, ConfigToggleButton.IsOnProperty, "TectonicSettings.IsDisplayingPowerOutages");
            PowerOutagesButton.Text = Localized.Presentation_Layersdefaultpage_PowerOutagesTextBlockText;

            BindOneWay(AvalancheLayerButton, ConfigToggleButton.IsOnProperty, "TectonicSettings.IsAvalancheLayerEnabled");
            AvalancheLayerButton.Text = Localized.Presentation_Layersdefaultpage_AvalancheLayerTextBlockText;

            // The custom user layer button, like the hail button below, binds to a property on the
            // view model itself rather than to a settings object.
            BindOneWay(CustomUserLayerButton, ConfigToggleButton.IsOnProperty, "CustomOverlayToggleSwitchIsOn");
            CustomUserLayerButton.Text = Localized.Presentation_Layersdefaultpage_CustomUserLayerTextBlockText;

            BindOneWay(DroughtsLayerButton, ConfigToggleButton.IsOnProperty, "TectonicSettings.IsDroughtsLayerEnabled");
            DroughtsLayerButton.Text = Localized.Presentation_Layersdefaultpage_DroughtsLayerTextBlockText;

            // This button gets three bindings: command, on state and middle text all track
            // view-model properties, so a replaced command reaches it if the view model raises
            // change notification, unlike the one-time ConfigCommand copies further down.
            BindOneWay(StormChasersAndLiveCamerasButton, ConfigToggleButton.ConfigCommandProperty, "GotoVideoStormAndLivePageCommand");
            BindOneWay(StormChasersAndLiveCamerasButton, ConfigToggleButton.IsOnProperty, "StormChaserOrLiveCamerasEnabled");
            BindOneWay(StormChasersAndLiveCamerasButton, ConfigToggleButton.MiddleTextProperty, "StormChaserXorLiveCamerasOneSelectedText");
            StormChasersAndLiveCamerasButton.Text = Localized.Presentation_Layersdefaultpage_StormChasersAndLiveCamerasText;

            BindOneWay(VideoStormChasersButton, ConfigToggleButton.IsOnProperty, "TectonicSettings.IsVideoStormChasersEnabled");
            VideoStormChasersButton.Text = Localized.Presentation_Layersdefaultpage_VideoStormChasersTextBlockText;

            BindOneWay(HailButton, ConfigToggleButton.IsOnProperty, "IsHailLayerOn");
            HailButton.Text = Localized.Presentation_Layersdefaultpage_HailTextBlockText;

            // With no view model there are no commands to copy; the bindings above already exist
            // with a null source, and this exit skips only the command assignments.
            if (ViewModel == null)
            {
                return;
            }

            // Commands are copied once, not bound, so the buttons keep these instances even if the
            // view model later exposes different ones.
            WindsButton.ConfigCommand = ViewModel.GotoWindSettingsPageCommand;
            TemperaturesButton.ConfigCommand = ViewModel.GotoTemperatureSettingsPageCommand;
            CloudsButton.ConfigCommand = ViewModel.GotoCloudSettingsPageCommand;
            WeatherAlertsButton.ConfigCommand = ViewModel.GotoWeatherAlertSettingsPageCommand;
            FrontsButton.ConfigCommand = ViewModel.GotoFrontsSettingsPageCommand;
            RoadWeatherButton.ConfigCommand = ViewModel.GotoRoadWeatherSettingsPageCommand;
            AviationButton.ConfigCommand = ViewModel.GotoAviationSettingsPageCommand;
            OrbitalTrackingButton.ConfigCommand = ViewModel.GotoSatelliteSettingsPageCommand;
            EarthquakesButton.ConfigCommand = ViewModel.GotoEarthquakeSettingsPageCommand;
            WildfiresButton.ConfigCommand = ViewModel.GotoWildfireSettingsPageCommand;
            AvalancheLayerButton.ConfigCommand = ViewModel.GotoAvalancheSettingsPageCommand;
            CustomUserLayerButton.ConfigCommand = ViewModel.GotoCustomOverlaySettingsPageCommand;
            DroughtsLayerButton.ConfigCommand = ViewModel.GotoDroughtSettingsPageCommand;
            HailButton.ConfigCommand = ViewModel.GotoHailSettingsPageCommand;
        }

        /// <summary>
        /// Binds one dependency property to a path on the current ViewModel; OneWay means source
        /// changes update the target and target changes are not pushed back.
        /// </summary>
        private void BindOneWay(DependencyObject target, DependencyProperty property, string path)
        {
            BindingOperations.SetBinding(target, property, new Binding
            {
                Source = ViewModel,
                Path = new PropertyPath(path),
                Mode = BindingMode.OneWay,
            });
        }

        /// <summary>
        /// Like BindOneWay but always targets Visibility, runs the flag through the shared
        /// converter and forwards converterParameter unchanged; the converter is looked up again on
        /// each of the thirteen calls.
        /// </summary>
        private void BindVisibility(DependencyObject target, string path, string converterParameter)
        {
            BindingOperations.SetBinding(target, UIElement.VisibilityProperty, new Binding
            {
                Source = ViewModel,
                Path = new PropertyPath(path),
                Mode = BindingMode.OneWay,
                Converter = LookupConverter(BoolToVisibilityConverterKey),
                ConverterParameter = converterParameter,
            });
        }

        private IValueConverter LookupConverter(string key)
        {
            // Page-level Resources shadow application resources with the same key; if the found
            // value is not an IValueConverter, the cast throws InvalidCastException.
            if (Resources.TryGetValue(key, out object localConverter))
            {
                return (IValueConverter)localConverter;
            }

            // Reached only when the page has no entry for key, so the application dictionary is
            // the last place searched.
            return (IValueConverter)Application.Current.Resources[key];
        }
    }
}
