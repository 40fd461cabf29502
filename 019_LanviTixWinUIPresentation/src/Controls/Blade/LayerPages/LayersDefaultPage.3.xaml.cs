/*
 * Pushes values from a LayersDefaultPageVM, its TectonicSettings and localized presentation
 * resources into the controls of a LayersDefaultPage; this part of the nested bindings class
 * implements IComponentConnector and the page's ILayersDefaultPage_Bindings. Update_ViewModel is
 * the entry for the view model: it hands the new object to the change tracker, then fans each
 * property out to a per-property Update_ method, which passes the value to a static
 * XamlBindingSetters method for one element field such as obj88 or obj92. Every method receives
 * the same phase bitmask and tests it against ChangedPhases or InitialPhases, so one pass can
 * refresh either only changing state or also one-time values such as commands, focus neighbours,
 * sizes, item sources and localized strings. Nested objects follow the same pattern one level
 * down, and a null parent mostly stops the descent.
 */
namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages
{
    public sealed partial class LayersDefaultPage : BladePage
    {
        private partial class LayersDefaultPage_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, LayersDefaultPage.ILayersDefaultPage_Bindings
        {
            /// <summary>
            /// Bits 31, 30 and 0 set. A block guarded by this mask runs for any phase sharing one
            /// of those bits; for example a phase of 0x40000000 passes here but fails
            /// InitialPhases, so only values that can change after connection are pushed on such a
            /// pass.
            /// </summary>
            private const int ChangedPhases = unchecked((int)0xC0000001);
            /// <summary>
            /// Bits 31 and 0 set, a subset of ChangedPhases. Phases 0x80000000 or 1 pass both masks
            /// and so refresh every binding in this class, while 0x40000000 fails this mask;
            /// commands, focus neighbours, sizes, item sources and localized strings are written
            /// only under this one.
            /// </summary>
            private const int InitialPhases = unchecked((int)0x80000001);

            /// <summary>
            /// Entry point for a new or changed view model. Each property is read from obj and
            /// passed with the unchanged phase to its own Update_ViewModel_ method, which tests the
            /// phase again; the alternating ChangedPhases and InitialPhases blocks decide which
            /// properties are read at all, so on a change-only pass the command properties in the
            /// InitialPhases blocks are never touched.
            /// </summary>
            private void Update_ViewModel(global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.LayersDefaultPageVM obj, int phase)
            {
                // Runs before the null test, so the tracking object is given the new view model
                // even when it is null.
                this.bindingsTracking.UpdateChildListeners_ViewModel(obj);

                // With a null view model none of the property updates below run, and every bound
                // control keeps the last value it received.
                if (obj != null)
                {
                    // These properties are re-read on any pass overlapping ChangedPhases,
                    // including change-only passes that carry just bit 30.
                    if ((phase & ChangedPhases) != 0)
                    {
                        Update_ViewModel_IsEnabled(obj.IsEnabled, phase);
                        this.Update_ViewModel_IsOnXbox(obj.IsOnXbox, phase);
                        Update_ViewModel_VersionInfo(obj.VersionInfo, phase);
                    }
                    // References in InitialPhases blocks are assigned only on passes carrying bit
                    // 31 or bit 0; replacing one of these commands or collections on the view
                    // model is not reflected by a change-only pass.
                    if ((phase & InitialPhases) != 0)
                    {
                        this.Update_ViewModel_GotoMapSelectionTypePageCommand(obj.GotoMapSelectionTypePageCommand, phase);
                    }
                    if ((phase & ChangedPhases) != 0)
                    {
                        // Passing TectonicSettings triggers its own cascade of 24 flag updates
                        // plus the AqiOpacity assignment, so a replaced settings object re-pushes
                        // all of them at once.
                        this.Update_ViewModel_TectonicSettings(obj.TectonicSettings, phase);
                        this.Update_ViewModel_AnimationLabel(obj.AnimationLabel, phase);
                    }
                    if ((phase & InitialPhases) != 0)
                    {
                        this.Update_ViewModel_AnimationItems(obj.AnimationItems, phase);
                    }
                    if ((phase & ChangedPhases) != 0)
                    {
                        this.Update_ViewModel_HDSelected(obj.HDSelected, phase);
                        this.Update_ViewModel_SatelliteImagerySelected(obj.SatelliteImagerySelected, phase);
                        this.Update_ViewModel_TempMapSelected(obj.TempMapSelected, phase);
                        this.Update_ViewModel_HistoricalSelected(obj.HistoricalSelected, phase);
                        this.Update_ViewModel_PerStationSelected(obj.PerStationSelected, phase);
                        this.Update_ViewModel_ClassicSelected(obj.ClassicSelected, phase);
                        this.Update_ViewModel_CompositeSelected(obj.CompositeSelected, phase);
                        this.Update_ViewModel_RadarForecastSelected(obj.RadarForecastSelected, phase);
                        this.Update_ViewModel_IsPerStationRadarAvailable(obj.IsPerStationRadarAvailable, phase);
                        this.Update_ViewModel_IsHistoricalRadarAvailable(obj.IsHistoricalRadarAvailable, phase);
                    }
                    if ((phase & InitialPhases) != 0)
                    {
                        this.Update_ViewModel_GotoWindSettingsPageCommand(obj.GotoWindSettingsPageCommand, phase);
                        this.Update_ViewModel_GotoTemperatureSettingsPageCommand(obj.GotoTemperatureSettingsPageCommand, phase);
                        this.Update_ViewModel_GotoCloudSettingsPageCommand(obj.GotoCloudSettingsPageCommand, phase);
                        this.Update_ViewModel_GotoWeatherAlertSettingsPageCommand(obj.GotoWeatherAlertSettingsPageCommand, phase);
                    }
                    if ((phase & ChangedPhases) != 0)
                    {
                        this.Update_ViewModel_ClientSettings(obj.ClientSettings, phase);
                    }
                    if ((phase & InitialPhases) != 0)
                    {
                        this.Update_ViewModel_GotoFrontsSettingsPageCommand(obj.GotoFrontsSettingsPageCommand, phase);
                        this.Update_ViewModel_GotoRoadWeatherSettingsPageCommand(obj.GotoRoadWeatherSettingsPageCommand, phase);
                        this.Update_ViewModel_GotoAviationSettingsPageCommand(obj.GotoAviationSettingsPageCommand, phase);
                        this.Update_ViewModel_GotoSatelliteSettingsPageCommand(obj.GotoSatelliteSettingsPageCommand, phase);
                        this.Update_ViewModel_GotoEarthquakeSettingsPageCommand(obj.GotoEarthquakeSettingsPageCommand, phase);
                        this.Update_ViewModel_GotoWildfireSettingsPageCommand(obj.GotoWildfireSettingsPageCommand, phase);
                        this.Update_ViewModel_GotoAvalancheSettingsPageCommand(obj.GotoAvalancheSettingsPageCommand, phase);
                        this.Update_ViewModel_GotoCustomOverlaySettingsPageCommand(obj.GotoCustomOverlaySettingsPageCommand, phase);
                    }
                    if ((phase & ChangedPhases) != 0)
                    {
                        this.Update_ViewModel_CustomOverlayToggleSwitchIsOn(obj.CustomOverlayToggleSwitchIsOn, phase);
                    }
                    if ((phase & InitialPhases) != 0)
                    {
                        this.Update_ViewModel_GotoDroughtSettingsPageCommand(obj.GotoDroughtSettingsPageCommand, phase);
                    }
                    if ((phase & ChangedPhases) != 0)
                    {
                        // Unlike the other Goto commands, this one sits in a ChangedPhases block,
                        // so it is re-assigned on change-only passes as well as initial ones.
                        this.Update_ViewModel_GotoVideoStormAndLivePageCommand(obj.GotoVideoStormAndLivePageCommand, phase);
                        this.Update_ViewModel_StormChaserOrLiveCamerasEnabled(obj.StormChaserOrLiveCamerasEnabled, phase);
                        this.Update_ViewModel_StormChaserXorLiveCamerasOneSelectedText(obj.StormChaserXorLiveCamerasOneSelectedText, phase);
                    }
                    if ((phase & InitialPhases) != 0)
                    {
                        this.Update_ViewModel_GotoHailSettingsPageCommand(obj.GotoHailSettingsPageCommand, phase);
                    }
                    if ((phase & ChangedPhases) != 0)
                    {
                        this.Update_ViewModel_IsHailLayerOn(obj.IsHailLayerOn, phase);
                    }
                    if ((phase & InitialPhases) != 0)
                    {
                        this.Update_ViewModel_GotoHurricaneSettingsPageCommand(obj.GotoHurricaneSettingsPageCommand, phase);
                        this.Update_ViewModel_GotoNextDaySnowForecastPageCommand(obj.GotoNextDaySnowForecastPageCommand, phase);
                        this.Update_ViewModel_GotoMeteorologyNotesPageCommand(obj.GotoMeteorologyNotesPageCommand, phase);
                        this.Update_ViewModel_GotoMesoscaleDiscussionsPageCommand(obj.GotoMesoscaleDiscussionsPageCommand, phase);
                        this.Update_ViewModel_GotoSpcOutlookPageCommand(obj.GotoSpcOutlookPageCommand, phase);
                        this.Update_ViewModel_GotoWeatherOutlookSettingsPageCommand(obj.GotoWeatherOutlookSettingsPageCommand, phase);
                    }
                    if ((phase & ChangedPhases) != 0)
                    {
                        this.Update_ViewModel_EclipseToggleCaption(obj.EclipseToggleCaption, phase);
                    }
                }
            }
            // IsEnabled
            private void Update_ViewModel_IsEnabled(bool obj, int phase)
            {
                if ((phase & ChangedPhases) != 0)
                {
                    // obj1.Target is cast to BladePage and then to Page only for the null test;
                    // when the target is absent or not a BladePage the IsEnabled value is dropped
                    // instead of being applied, since the setter repeats the same as-cast.
                    if ((global::Microsoft.UI.Xaml.Controls.Page)(obj1.Target as global::LanviTix.WinUI.Presentation.Controls.Blade.BladePage) != null)
                    {
                        LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj1.Target as global::LanviTix.WinUI.Presentation.Controls.Blade.BladePage, obj);
                    }
                }
            }
            private void Update_ViewModel_IsOnXbox(bool obj, int phase)
            {
                if ((phase & ChangedPhases) != 0)
                {
                    // The converter is looked up by the key BoolToVisibilityConverter on every
                    // call and invoked with no parameter and no language; its boxed result is
                    // unboxed straight to Visibility, so a converter returning any other type
                    // would throw InvalidCastException here. The result drives the visibility of
                    // obj38.
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj38, (global::Microsoft.UI.Xaml.Visibility)(object)this.LookupConverter("BoolToVisibilityConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                }
            }
            private void Update_ViewModel_VersionInfo(string obj, int phase)
            {
                if ((phase & ChangedPhases) != 0)
                {
                    // VersionInfo is forwarded to the TextBlock obj39 exactly as received, null
                    // included, on every pass overlapping ChangedPhases.
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj39, obj, null);
                }
            }
            /// <summary>
            /// Wires focus navigation rather than data: this button becomes the element that
            /// directional focus reaches when moving left from obj40. It is written only on
            /// InitialPhases passes, so the link is set when elements are connected and is not
            /// repeated on change-only passes.
            /// </summary>
            private void Update_NotificationSettingsButtonX(global::Microsoft.UI.Xaml.Controls.Button obj, int phase)
            {
                if ((phase & InitialPhases) != 0)
                {
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_XYFocusLeft(this.obj40, (global::Microsoft.UI.Xaml.UIElement)obj, null);
                }
            }
            /// <summary>
            /// Same focus pattern for a toggle switch, here as the left neighbour of obj42.
            /// </summary>
            private void Update_AutoPlayVideoToggleSwitch(global::Microsoft.UI.Xaml.Controls.ToggleSwitch obj, int phase)
            {
                if ((phase & InitialPhases) != 0)
                {
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_XYFocusLeft(this.obj42, (global::Microsoft.UI.Xaml.UIElement)obj, null);
                }
            }
            /// <summary>
            /// This and the following toggle switch methods each write XYFocusLeft on a different
            /// field (obj43 through obj67), so none of them overwrites another's left target; they
            /// differ only in which element receives which switch.
            /// </summary>
            private void Update_WildfireToggleSwitchX(global::Microsoft.UI.Xaml.Controls.ToggleSwitch obj, int phase)
            {
                if ((phase & InitialPhases) != 0)
                {
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_XYFocusLeft(this.obj43, (global::Microsoft.UI.Xaml.UIElement)obj, null);
                }
            }
            private void Update_EarthquakeToggleSwitchX(global::Microsoft.UI.Xaml.Controls.ToggleSwitch obj, int phase)
            {
                if ((phase & InitialPhases) != 0)
                {
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_XYFocusLeft(this.obj45, (global::Microsoft.UI.Xaml.UIElement)obj, null);
                }
            }
            private void Update_SatelliteToggleSwitchX(global::Microsoft.UI.Xaml.Controls.ToggleSwitch obj, int phase)
            {
                if ((phase & InitialPhases) != 0)
                {
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_XYFocusLeft(this.obj47, (global::Microsoft.UI.Xaml.UIElement)obj, null);
                }
            }
            private void Update_AviationToggleSwitchX(global::Microsoft.UI.Xaml.Controls.ToggleSwitch obj, int phase)
            {
                if ((phase & InitialPhases) != 0)
                {
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_XYFocusLeft(this.obj49, (global::Microsoft.UI.Xaml.UIElement)obj, null);
                }
            }
            private void Update_HurricaneToggleSwitchX(global::Microsoft.UI.Xaml.Controls.ToggleSwitch obj, int phase)
            {
                if ((phase & InitialPhases) != 0)
                {
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_XYFocusLeft(this.obj51, (global::Microsoft.UI.Xaml.UIElement)obj, null);
                }
            }
            private void Update_FrontsToggleSwitchX(global::Microsoft.UI.Xaml.Controls.ToggleSwitch obj, int phase)
            {
                if ((phase & InitialPhases) != 0)
                {
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_XYFocusLeft(this.obj55, (global::Microsoft.UI.Xaml.UIElement)obj, null);
                }
            }
            private void Update_WeatherOutlookToggleSwitchX(global::Microsoft.UI.Xaml.Controls.ToggleSwitch obj, int phase)
            {
                if ((phase & InitialPhases) != 0)
                {
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_XYFocusLeft(this.obj57, (global::Microsoft.UI.Xaml.UIElement)obj, null);
                }
            }
            private void Update_WarningToggleSwitchX(global::Microsoft.UI.Xaml.Controls.ToggleSwitch obj, int phase)
            {
                if ((phase & InitialPhases) != 0)
                {
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_XYFocusLeft(this.obj59, (global::Microsoft.UI.Xaml.UIElement)obj, null);
                }
            }
            private void Update_CloudToggleSwitchX(global::Microsoft.UI.Xaml.Controls.ToggleSwitch obj, int phase)
            {
                if ((phase & InitialPhases) != 0)
                {
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_XYFocusLeft(this.obj61, (global::Microsoft.UI.Xaml.UIElement)obj, null);
                }
            }
            private void Update_TemperatureToggleSwitchX(global::Microsoft.UI.Xaml.Controls.ToggleSwitch obj, int phase)
            {
                if ((phase & InitialPhases) != 0)
                {
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_XYFocusLeft(this.obj63, (global::Microsoft.UI.Xaml.UIElement)obj, null);
                }
            }
            private void Update_WindToggleSwitchX(global::Microsoft.UI.Xaml.Controls.ToggleSwitch obj, int phase)
            {
                if ((phase & InitialPhases) != 0)
                {
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_XYFocusLeft(this.obj64, (global::Microsoft.UI.Xaml.UIElement)obj, null);
                }
            }
            /// <summary>
            /// One toggle switch serves as focus target for three elements: moving left from obj67
            /// and moving down from both obj85 and obj86 all land on it, in the same InitialPhases
            /// pass.
            /// </summary>
            private void Update_IsAnimationEnabledToggleSwitchX(global::Microsoft.UI.Xaml.Controls.ToggleSwitch obj, int phase)
            {
                if ((phase & InitialPhases) != 0)
                {
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_XYFocusLeft(this.obj67, (global::Microsoft.UI.Xaml.UIElement)obj, null);
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_XYFocusDown(this.obj85, (global::Microsoft.UI.Xaml.UIElement)obj, null);
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_XYFocusDown(this.obj86, (global::Microsoft.UI.Xaml.UIElement)obj, null);
                }
            }
            /// <summary>
            /// obj85 gets XYFocusDown from Update_IsAnimationEnabledToggleSwitchX and XYFocusLeft
            /// plus XYFocusUp from here, so left and up from obj85 both reach this toggle button
            /// while down reaches the animation switch.
            /// </summary>
            private void Update_HDRadarToggleButtonX(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton obj, int phase)
            {
                if ((phase & InitialPhases) != 0)
                {
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_XYFocusLeft(this.obj85, (global::Microsoft.UI.Xaml.UIElement)obj, null);
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_XYFocusUp(this.obj85, (global::Microsoft.UI.Xaml.UIElement)obj, null);
                }
            }
            /// <summary>
            /// Mirror of the method above for obj86: right and up lead to this toggle button, down
            /// leads to the animation switch set in Update_IsAnimationEnabledToggleSwitchX.
            /// </summary>
            private void Update_TempMapToggleButtonX(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton obj, int phase)
            {
                if ((phase & InitialPhases) != 0)
                {
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_XYFocusRight(this.obj86, (global::Microsoft.UI.Xaml.UIElement)obj, null);
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_XYFocusUp(this.obj86, (global::Microsoft.UI.Xaml.UIElement)obj, null);
                }
            }
            /// <summary>
            /// Uses the same converter path as Update_ViewModel_IsOnXbox to drive the visibility of
            /// obj87; it is not one of the properties reached through Update_ViewModel.
            /// </summary>
            private void Update_ShowOldProductSelection(bool obj, int phase)
            {
                if ((phase & ChangedPhases) != 0)
                {
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj87, (global::Microsoft.UI.Xaml.Visibility)(object)this.LookupConverter("BoolToVisibilityConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                }
            }
            /// <summary>
            /// The command is given to obj88's ConfigCommand only on InitialPhases passes; obj88
            /// also receives IsOn from the TectonicSettings cascade and Text from AnimationLabel,
            /// so three separate sources configure this one ConfigToggleButton.
            /// </summary>
            private void Update_ViewModel_GotoMapSelectionTypePageCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand obj, int phase)
            {
                if ((phase & InitialPhases) != 0)
                {
                    LayersDefaultPage.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_ConfigToggleButton_ConfigCommand(this.obj88, (global::CommunityToolkit.Mvvm.Input.IRelayCommand)obj, null);
                }
            }
            /// <summary>
            /// Handles both the first settings object and a replaced one; the tracker update comes
            /// first so listeners follow the new instance before any value is read.
            /// </summary>
            private void Update_ViewModel_TectonicSettings(global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings obj, int phase)
            {
                // Called before the null test, so tracking moves off the previous settings object
                // even when the new one is null.
                this.bindingsTracking.UpdateChildListeners_ViewModel_TectonicSettings(obj);

                // A null settings object skips all 24 flag updates, leaving the controls bound to
                // those flags with their previous values.
                if (obj != null)
                {
                    if ((phase & ChangedPhases) != 0)
                    {
                        Update_ViewModel_TectonicSettings_IsAnimatedLayerEnabled(obj.IsAnimatedLayerEnabled, phase);
                        Update_ViewModel_TectonicSettings_IsEclipseLayerVisible(obj.IsEclipseLayerVisible, phase);
                        Update_ViewModel_TectonicSettings_IsDisplayingWind(obj.IsDisplayingWind, phase);
                        Update_ViewModel_TectonicSettings_IsDisplayingTemperatures(obj.IsDisplayingTemperatures, phase);
                        Update_ViewModel_TectonicSettings_IsDisplayingClouds(obj.IsDisplayingClouds, phase);
                        Update_ViewModel_TectonicSettings_IsDisplayingWarnings(obj.IsDisplayingWarnings, phase);
                        Update_ViewModel_TectonicSettings_IsDisplayingFronts(obj.IsDisplayingFronts, phase);
                        Update_ViewModel_TectonicSettings_IsConusWeatherVisible(obj.IsConusWeatherVisible, phase);
                        Update_ViewModel_TectonicSettings_IsDisplayingAqi(obj.IsDisplayingAqi, phase);
                        Update_ViewModel_TectonicSettings_IsDisplayingAviationlayer(obj.IsDisplayingAviationlayer, phase);
                        Update_ViewModel_TectonicSettings_IsDisplayingEarthquakes(obj.IsDisplayingEarthquakes, phase);
                        Update_ViewModel_TectonicSettings_IsDisplayingWildfires(obj.IsDisplayingWildfires, phase);
                        Update_ViewModel_TectonicSettings_IsDisplayingPowerOutages(obj.IsDisplayingPowerOutages, phase);
                        Update_ViewModel_TectonicSettings_IsAvalancheLayerEnabled(obj.IsAvalancheLayerEnabled, phase);
                        Update_ViewModel_TectonicSettings_IsDroughtsLayerEnabled(obj.IsDroughtsLayerEnabled, phase);
                        Update_ViewModel_TectonicSettings_IsVideoStormChasersEnabled(obj.IsVideoStormChasersEnabled, phase);
                        Update_ViewModel_TectonicSettings_AreHurricaneFeaturesMinimal(obj.AreHurricaneFeaturesMinimal, phase);
                        Update_ViewModel_TectonicSettings_IsDisplayingHurricanes(obj.IsDisplayingHurricanes, phase);
                        Update_ViewModel_TectonicSettings_IsDisplayingSnowLayer(obj.IsDisplayingSnowLayer, phase);
                        Update_ViewModel_TectonicSettings_MeteorologyNotesEnabled(obj.MeteorologyNotesEnabled, phase);
                        Update_ViewModel_TectonicSettings_MesoscaleDiscussionsEnabled(obj.MesoscaleDiscussionsEnabled, phase);
                        Update_ViewModel_TectonicSettings_IsDisplayingSpcOutlookLayer(obj.IsDisplayingSpcOutlookLayer, phase);
                        Update_ViewModel_TectonicSettings_IsDisplayingWeatherOutlooks(obj.IsDisplayingWeatherOutlooks, phase);
                        Update_ViewModel_TectonicSettings_IsDisplayingEclipse(obj.IsDisplayingEclipse, phase);
                    }
                }

                // Outside the null test: obj136 receives the settings object on every pass
                // overlapping ChangedPhases even when it is null, so that control can see a
                // cleared reference while the flag-driven controls keep stale values.
                if ((phase & ChangedPhases) != 0)
                {
                    LayersDefaultPage.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_Blade_LayerPages_AqiOpacity_TectonicSettings(this.obj136, (global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings)obj, null);
                }
            }
            /// <summary>
            /// IsOn of obj88 follows IsAnimatedLayerEnabled; it is reached only through the
            /// TectonicSettings cascade, so it refreshes when the settings object is pushed or this
            /// flag is re-pushed, not when AnimationLabel changes.
            /// </summary>
            private void Update_ViewModel_TectonicSettings_IsAnimatedLayerEnabled(bool obj, int phase)
            {
                if ((phase & ChangedPhases) != 0)
                {
                    LayersDefaultPage.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_ConfigToggleButton_IsOn(this.obj88, obj);
                }
            }
            /// <summary>
            /// Supplies the caption of the same ConfigToggleButton, obj88, whose IsOn and command
            /// come from other methods.
            /// </summary>
            private void Update_ViewModel_AnimationLabel(string obj, int phase)
            {
                if ((phase & ChangedPhases) != 0)
                {
                    LayersDefaultPage.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_ConfigToggleButton_Text(this.obj88, obj, null);
                }
            }
            /// <summary>
            /// Horizontal spacing of WrapPanel obj89, applied only on InitialPhases passes;
            /// Update_TypeVertSpace below sets the other axis on the same panel, and neither is
            /// reached through Update_ViewModel.
            /// </summary>
            private void Update_TypeHorizSpace(int obj, int phase)
            {
                if ((phase & InitialPhases) != 0)
                {
                    LayersDefaultPage.XamlBindingSetters.Set_CommunityToolkit_WinUI_Controls_WrapPanel_HorizontalSpacing(this.obj89, obj);
                }
            }
            private void Update_TypeVertSpace(int obj, int phase)
            {
                if ((phase & InitialPhases) != 0)
                {
                    LayersDefaultPage.XamlBindingSetters.Set_CommunityToolkit_WinUI_Controls_WrapPanel_VerticalSpacing(this.obj89, obj);
                }
            }
            /// <summary>
            /// Localized strings are pushed only on InitialPhases passes and only when this
            /// resource object is non-null, so a change-only pass never re-reads them and a null
            /// resource object leaves all texts untouched.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation(global::LanviTix.Languages.Localized.PresentationResources obj, int phase)
            {
                if (obj != null)
                {
                    if ((phase & InitialPhases) != 0)
                    {
                        Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage(obj.Layersdefaultpage, phase);
                        Update_LanviTix_Languages_Localized_Presentation_Stringsupport(obj.Stringsupport, phase);
                    }
                }
            }
            /// <summary>
            /// A second null test guards the page group; each of its 33 string properties goes to
            /// its own Update_ method, each checking InitialPhases again before writing its
            /// TextBlock.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage(global::LanviTix.Languages.Localized.PresentationResources.LayersdefaultpageResources obj, int phase)
            {
                if (obj != null)
                {
                    if ((phase & InitialPhases) != 0)
                    {
                        Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage_SelectedProductTextBlockText(obj.SelectedProductTextBlockText, phase);
                        Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage_RadarForecastTextBlockText(obj.RadarForecastTextBlockText, phase);
                        Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage_CompositeTextBlockText(obj.CompositeTextBlockText, phase);
                        Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage_ClassicTextBlockText(obj.ClassicTextBlockText, phase);
                        Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage_PerStationTextBlockText(obj.PerStationTextBlockText, phase);
                        Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage_HistoricalTextBlockText(obj.HistoricalTextBlockText, phase);
                        Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage_TempMapTextBlockText(obj.TempMapTextBlockText, phase);
                        Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage_SatelliteTextBlockText(obj.SatelliteTextBlockText, phase);
                        Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage_HiDefTextBlockText(obj.HiDefTextBlockText, phase);
                        Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage_WindsTextBlockText(obj.WindsTextBlockText, phase);
                        Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage_TemperaturesBlockText(obj.TemperaturesBlockText, phase);
                        Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage_CloudsTextBlockText(obj.CloudsTextBlockText, phase);
                        Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage_WeatherAlertsTextBlockText(obj.WeatherAlertsTextBlockText, phase);
                        Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage_FrontsTextBlockText(obj.FrontsTextBlockText, phase);
                        Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage_RoadWeatherTextBlockText(obj.RoadWeatherTextBlockText, phase);
                        Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage_AirQualityTextBlockText(obj.AirQualityTextBlockText, phase);
                        Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage_AviationTextBlockText(obj.AviationTextBlockText, phase);
                        Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage_OrbitalTrackingTextBlockText(obj.OrbitalTrackingTextBlockText, phase);
                        Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage_EarthquakesTextBlockText(obj.EarthquakesTextBlockText, phase);
                        Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage_WildfiresTextBlockText(obj.WildfiresTextBlockText, phase);
                        Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage_PowerOutagesTextBlockText(obj.PowerOutagesTextBlockText, phase);
                        Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage_AvalancheLayerTextBlockText(obj.AvalancheLayerTextBlockText, phase);
                        Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage_CustomUserLayerTextBlockText(obj.CustomUserLayerTextBlockText, phase);
                        Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage_DroughtsLayerTextBlockText(obj.DroughtsLayerTextBlockText, phase);
                        Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage_StormChasersAndLiveCamerasText(obj.StormChasersAndLiveCamerasText, phase);
                        Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage_VideoStormChasersTextBlockText(obj.VideoStormChasersTextBlockText, phase);
                        Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage_HailTextBlockText(obj.HailTextBlockText, phase);
                        Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage_HurricanesTextBlockText(obj.HurricanesTextBlockText, phase);
                        Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage_HurricanesLiteTextBlockText(obj.HurricanesLiteTextBlockText, phase);
                        Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage_HurricanesLiteTextBlockTryMeText(obj.HurricanesLiteTextBlockTryMeText, phase);
                        Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage_NextDaySnowForecastTextBlockText(obj.NextDaySnowForecastTextBlockText, phase);
                        Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage_SpcOutlooksTextBlockText(obj.SpcOutlooksTextBlockText, phase);
                        Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage_OutlooksTextBlockText(obj.OutlooksTextBlockText, phase);
                    }
                }
            }
            private void Update_LanviTix_Languages_Localized_Presentation_Layersdefaultpage_SelectedProductTextBlockText(string obj, int phase)
            {
                if ((phase & InitialPhases) != 0)
                {
                    // The caption string reaches the TextBlock obj90 exactly as read, with a null
                    // third argument to the setter, so a missing resource string is passed through
                    // rather than replaced.
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj90, obj, null);
                }
            }
            /// <summary>
            /// The collection instance becomes ItemsSource of obj91 only on InitialPhases passes;
            /// additions and removals reach the list through the ObservableCollection itself, but a
            /// replaced collection instance is picked up only by a later initial pass.
            /// </summary>
            private void Update_ViewModel_AnimationItems(global::System.Collections.ObjectModel.ObservableCollection<global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.AnimationProductItem> obj, int phase)
            {
                if ((phase & InitialPhases) != 0)
                {
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj91, obj, null);
                }
            }
            /// <summary>
            /// Writes the same width to each of the eight elements obj92 through obj99, keeping
            /// them uniformly sized; Update_TypeHeight below does the same for height, and both run
            /// only on InitialPhases passes.
            /// </summary>
            private void Update_TypeWidth(int obj, int phase)
            {
                if ((phase & InitialPhases) != 0)
                {
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Width(this.obj92, obj);
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Width(this.obj93, obj);
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Width(this.obj94, obj);
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Width(this.obj95, obj);
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Width(this.obj96, obj);
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Width(this.obj97, obj);
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Width(this.obj98, obj);
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Width(this.obj99, obj);
                }
            }
            private void Update_TypeHeight(int obj, int phase)
            {
                if ((phase & InitialPhases) != 0)
                {
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Height(this.obj92, obj);
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Height(this.obj93, obj);
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Height(this.obj94, obj);
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Height(this.obj95, obj);
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Height(this.obj96, obj);
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Height(this.obj97, obj);
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Height(this.obj98, obj);
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Height(this.obj99, obj);
                }
            }
            /// <summary>
            /// HDSelected drives IsChecked of obj92, the first of the uniformly sized elements; the
            /// bool is wrapped in Nullable&lt;bool&gt;, so this path only ever writes true or false
            /// and never the null state.
            /// </summary>
            private void Update_ViewModel_HDSelected(bool obj, int phase)
            {
                if ((phase & ChangedPhases) != 0)
                {
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(this.obj92, new global::System.Nullable<bool>(obj), null);
                }
            }
            /// <summary>
            /// Same pattern for obj93: its checked state follows SatelliteImagerySelected on every
            /// pass overlapping ChangedPhases, again never null.
            /// </summary>
            private void Update_ViewModel_SatelliteImagerySelected(bool obj, int phase)
            {
                if ((phase & ChangedPhases) != 0)
                {
                    LayersDefaultPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(this.obj93, new global::System.Nullable<bool>(obj), null);
                }
            }
        }
    }
}
