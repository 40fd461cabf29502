/*
 * Backs the layers blade page. The page offers several animation types as a set of radio-style
 * booleans, and every one of them reads or writes the single TectonicSettings.AnimationType value,
 * so each write ends in AnimationTypeSet to refresh the whole group and the label. The page also
 * has toggles for the hail, storm-chaser/live-camera and custom overlay layers, and commands that
 * open each layer's settings page through FrameContainer. Activation adds subscriptions that
 * recheck license availability and move an unlicensed selection to HD. The custom overlay toggle
 * is reloaded from settings on load and on navigation, with an Initialized flag switched off
 * meanwhile so that the reload neither writes back nor navigates.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Windows.System;
using Acme.Core;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.WinUI.Hack;
using Microsoft.UI.Dispatching;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models.Settings;
using LanviTix.WinUI.Core.MSAuth;
using LanviTix.WinUI.Core.Observerables;
using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Presentation.Classes;
using LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;
using LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.MapTypeSelection;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;
using LanviTix.WinUI.Presentation.Enums;
using ReactiveUI;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;

public partial class LayersDefaultPageVM : BladePageVM
{
    /// <summary>
    /// Shorthand for the localized resource set; it supplies the default eclipse caption and the
    /// "some selected" text for the camera toggle.
    /// </summary>
    private static LanviTix.Languages.Localized.PresentationResources.LayersdefaultpageResources Layersdefaultpage => LanviTix.Languages.Localized.Presentation.Layersdefaultpage;

    private readonly IIdentityServices identityServices;
    /// <summary>
    /// Provides the spotlight overlay observer that ShowAnimationHint pushes to.
    /// </summary>
    private readonly IObservablesService _observablesService;

    public ILanviTixLogger Logger { get; }

    public IStringResourceObtainer StringResourceObtainer { get; }

    public IClientSettings ClientSettings { get; }

    public ITectonicSettings TectonicSettings { get; }

    public IWinUISyncProvider WinUISyncProvider { get; }
    public ILanviTixApp LanviTixApp { get; }

    /// <summary>
    /// Stores the dependencies, builds the animation item list once, loads the custom overlay
    /// toggle from settings and attaches the settings listeners. The first toggle assignment
    /// happens while CustomOverlayToggleSwitchIsOnInitialized is still false, so it only stores the
    /// value.
    /// </summary>
    public LayersDefaultPageVM(
        ILanviTixLogger logger,
        IStringResourceObtainer stringResourceObtainer,
        IClientSettings clientSettings,
        ITectonicSettings tectonicSettings,
        IFrameContainer FrameContainer,
        ILanviTixApp lanviTixApp,
        IWinUISyncProvider winUISyncProvider, IIdentityServices identityServices,
        IObservablesService observablesService)
        : base(FrameContainer)
    {
        this.Logger = logger;
        this.StringResourceObtainer = stringResourceObtainer;
        this.ClientSettings = clientSettings;
        this.TectonicSettings = tectonicSettings;
        this.LanviTixApp = lanviTixApp;
        this.WinUISyncProvider = winUISyncProvider;
        Acme.Core.ExceptionEmitterHelper.ThrowWhenNull(identityServices);
        this.AnimationItems = AnimationsObservableCollection();
        this.identityServices = identityServices;
        _observablesService = observablesService;

        // Must run after TectonicSettings is assigned, because it reads OverlayDataSource and
        // IsCustomGeoJsonVisible from it.
        AssignValueToCustomOverlayToggleSwitchIsOn();
        // This handler is not part of the activation disposables, so it keeps reacting to
        // AnimationType and hail changes while the page is inactive.
        TectonicSettings.PropertyChanged += TectonicSettings_PropertyChanged;

        if (clientSettings.IsCameraStreamologyActivated)
        {
            // The camera handler is attached only when camera streamology is activated, which
            // matches the guard inside the Subscribe method.
            SubscribeIsVideoStormChasersEnabledAndIsDiplayingStreamology2();
        }
    }

    /// <summary>
    /// Both subscriptions go into the activation disposables, so they end when the page
    /// deactivates. WhenAnyValue emits the current value on subscribe, so the license check also
    /// runs once at every activation and not only when sign-in info changes.
    /// </summary>
    public override void HandleActivation(CompositeDisposable disposables)
    {
        base.HandleActivation(disposables);
        this.ClientSettings
                .WhenAnyValue(cs => cs.UserAcmeMsalInfo)
                .ObserveOn(WinUISyncProvider.QueueScheduler)
                .Subscribe(uami =>
                {
                    // Both availability flags come from the same paid-tier check, so they are
                    // always equal after this subscription runs.
                    this.IsHistoricalRadarAvailable = this.identityServices.LicenseService.HasMinimumPaidTier();
                    this.IsPerStationRadarAvailable = this.identityServices.LicenseService.HasMinimumPaidTier();

                    // If the current type needs a license the user lacks, it falls back to HD. For
                    // example, with AnimationType Historical and no paid tier,
                    // IsHistoricalRadarAvailable becomes false, and HDSelected = true writes
                    // HdRadar and refreshes the group.
                    if ((this.TectonicSettings.AnimationType == AnimationType.Historical && !this.IsHistoricalRadarAvailable)
                        || (this.TectonicSettings.AnimationType == AnimationType.PerStation && !this.IsPerStationRadarAvailable))
                    {
                        this.HDSelected = true;
                    }
                })
                .DisposeWith(disposables);

        // Refreshes AnimationLabel when AnimationType is changed anywhere, not only through this
        // view model's setters.
        this
        .TectonicSettings
        .WhenAnyValue(tec => tec.AnimationType)
        .Subscribe(_ =>
            {
                this.RaisePropertyChanged(nameof(this.AnimationLabel));
            })
        .DisposeWith(disposables);
    }

    /// <summary>
    /// Gates HistoricalSelected and the activation fallback; it is set only by the license
    /// subscription.
    /// </summary>
    public bool IsHistoricalRadarAvailable
    {
        get => field;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    public bool IsPerStationRadarAvailable
    {
        get => field;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>
    /// Reads true for both the deprecated and the current HD value. Setting true writes HdRadar
    /// only when HD is not already selected, so a stored deprecated value is left as is. Setting
    /// false never changes the type: the group is left by setting another selector true. Every call
    /// still raises notifications for the whole group.
    /// </summary>
    public bool HDSelected
    {
        get => this.TectonicSettings?.AnimationType == AnimationType.deprecated_hd_radar || this.TectonicSettings?.AnimationType == AnimationType.HdRadar;
        set
        {
            if (value && value != this.HDSelected && this.TectonicSettings != null)
            {
                this.TectonicSettings.AnimationType = AnimationType.HdRadar;
            }

            this.AnimationTypeSet();
        }
    }

    /// <summary>
    /// Same pattern as HDSelected, for the single TempMap value.
    /// </summary>
    public bool TempMapSelected
    {
        get => this.TectonicSettings?.AnimationType == AnimationType.TempMap;
        set
        {
            if (value && value != this.TempMapSelected && this.TectonicSettings != null)
            {
                this.TectonicSettings.AnimationType = AnimationType.TempMap;
            }

            this.AnimationTypeSet();
        }
    }

    /// <summary>
    /// A true value is accepted only with a paid tier and IsHistoricalRadarAvailable set. Otherwise
    /// the setter returns without writing or raising anything. A false value always passes the gate
    /// and only refreshes the group.
    /// </summary>
    public bool HistoricalSelected
    {
        get => this.TectonicSettings?.AnimationType == AnimationType.Historical;
        set
        {
            if (!value || (this.identityServices.LicenseService.HasMinimumPaidTier() && this.IsHistoricalRadarAvailable))
            {
                if (value && value != this.HistoricalSelected && this.TectonicSettings != null)
                {
                    this.TectonicSettings.AnimationType = AnimationType.Historical;
                }

                this.AnimationTypeSet();
            }
        }
    }

    /// <summary>
    /// This setter has no license gate. Leaving PerStation when unlicensed happens only through the
    /// fallback in HandleActivation.
    /// </summary>
    public bool PerStationSelected
    {
        get => this.TectonicSettings?.AnimationType == AnimationType.PerStation;
        set
        {
            if (value && value != this.PerStationSelected && this.TectonicSettings != null)
            {
                this.TectonicSettings.AnimationType = AnimationType.PerStation;
            }

            this.AnimationTypeSet();
        }
    }

    public bool ClassicSelected
    {
        get => this.TectonicSettings?.AnimationType == AnimationType.Radar;
        set
        {
            if (value && value != this.ClassicSelected && this.TectonicSettings != null)
            {
                this.TectonicSettings.AnimationType = AnimationType.Radar;
            }

            this.AnimationTypeSet();
        }
    }

    public bool CompositeSelected
    {
        get => this.TectonicSettings?.AnimationType == AnimationType.CompositeRadar;
        set
        {
            if (value && value != this.CompositeSelected && this.TectonicSettings != null)
            {
                this.TectonicSettings.AnimationType = AnimationType.CompositeRadar;
            }

            this.AnimationTypeSet();
        }
    }

    /// <summary>
    /// RadarForecastSelected and FutureSelected both map to RadarForecast, so the two always read
    /// the same.
    /// </summary>
    public bool RadarForecastSelected
    {
        get => this.TectonicSettings?.AnimationType == AnimationType.RadarForecast;
        set
        {
            if (value && value != this.RadarForecastSelected && this.TectonicSettings != null)
            {
                this.TectonicSettings.AnimationType = AnimationType.RadarForecast;
            }

            this.AnimationTypeSet();
        }
    }

    public bool SatelliteImagerySelected
    {
        get => this.TectonicSettings?.AnimationType == AnimationType.SatelliteImagery;
        set
        {
            if (value && value != this.SatelliteImagerySelected && this.TectonicSettings != null)
            {
                this.TectonicSettings.AnimationType = AnimationType.SatelliteImagery;
            }

            this.AnimationTypeSet();
        }
    }

    public bool FutureSelected
    {
        get => this.TectonicSettings?.AnimationType == AnimationType.RadarForecast;
        set
        {
            if (value && value != this.FutureSelected && this.TectonicSettings != null)
            {
                this.TectonicSettings.AnimationType = AnimationType.RadarForecast;
            }

            this.AnimationTypeSet();
        }
    }

    /// <summary>
    /// Maps the current type to a localized label, falling back to the English text passed as the
    /// default. Types without a case use the enum name. When TectonicSettings is null,
    /// animationType has no value and the result is "Unknown". Example: CompositeRadar looks up
    /// "AnimationLabelComposite" in the LayersDefaultPage section and falls back to "Composite".
    /// </summary>
    public string AnimationLabel
    {
        get
        {
            string? animationLabel = string.Empty;
            var animationType = this.TectonicSettings?.AnimationType;
            if (animationType.HasValue)
            {
                switch (animationType.Value)
                {
                    case AnimationType.Radar:
                        animationLabel = this.StringResourceObtainer?.GetStringLanguageValueOrDefault(nameof(LayersDefaultPage), "AnimationLabelClassic", "Classic");
                        break;

                    case AnimationType.HdRadar:
                    case AnimationType.deprecated_hd_radar:
                        animationLabel = this.StringResourceObtainer?.GetStringLanguageValueOrDefault(nameof(LayersDefaultPage), "AnimationLabelHD", "Hi Def");
                        break;

                    case AnimationType.TempMap:
                        animationLabel = this.StringResourceObtainer?.GetStringLanguageValueOrDefault(nameof(LayersDefaultPage), "AnimationLabelTempMap", "Temp Map");
                        break;

                    case AnimationType.PerStation:
                        animationLabel = this.StringResourceObtainer?.GetStringLanguageValueOrDefault(nameof(LayersDefaultPage), "AnimationLabelPerStation", "Per-Station");
                        break;

                    case AnimationType.Historical:
                        animationLabel = this.StringResourceObtainer?.GetStringLanguageValueOrDefault(nameof(LayersDefaultPage), "AnimationLabelHistorical", "Historical");
                        break;

                    case AnimationType.SatelliteImagery:
                        animationLabel = this.StringResourceObtainer?.GetStringLanguageValueOrDefault(nameof(LayersDefaultPage), "AnimationLabelSatelliteImagery", "Satellite Imagery");
                        break;

                    case AnimationType.CompositeRadar:
                        animationLabel = this.StringResourceObtainer?.GetStringLanguageValueOrDefault(nameof(LayersDefaultPage), "AnimationLabelComposite", "Composite");
                        break;

                    case AnimationType.RadarForecast:
                        animationLabel = this.StringResourceObtainer?.GetStringLanguageValueOrDefault(nameof(LayersDefaultPage), "AnimationLabelRadarForecast", "Radar Forecast");
                        break;

                    default:
                        // Covers enum values added without a label; ToString gives the member
                        // name.
                        animationLabel = this.TectonicSettings?.AnimationType.ToString() ?? "Unknown";
                        break;
                }
            }
            else
            {
                animationLabel = this.TectonicSettings?.AnimationType.ToString() ?? "Unknown";
            }

            return animationLabel;
        }
    }

    /// <summary>
    /// Starts from the localized default. A configured override wins only when ClientSettings is a
    /// SettingsManager, the override chain down to ToggleCaption is non-null, and the resolved text
    /// is not blank. For example, a caption that resolves to "   " leaves the default in place.
    /// </summary>
    public string EclipseToggleCaption
    {
        get
        {
            var ret = Layersdefaultpage.TotalSolarTextBlockText;
            var cfgToggle = (this.ClientSettings as SettingsManager)?.ConfigOverrides?.FeatureSettingOverrides?.Eclipse?.ToggleCaption;
            if (cfgToggle != null)
            {
                var resolved = cfgToggle.Resolve();
                if (!string.IsNullOrWhiteSpace(resolved))
                {
                    ret = resolved;
                }
            }
            return ret;
        }
    }

    public bool IsOnXbox
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>
    /// Built once in the constructor from enum metadata; it does not change with license or
    /// settings.
    /// </summary>
    public ObservableCollection<AnimationProductItem> AnimationItems { get; }

    /// <summary>
    /// Walks every AnimationType value in declaration order and keeps only those whose product info
    /// attribute marks them as not in-house, labelling each with the attribute's display text.
    /// </summary>
    internal static ObservableCollection<AnimationProductItem> AnimationsObservableCollection()
    {
        var items = new ObservableCollection<AnimationProductItem>();

        foreach (var item in Enum.GetValues(typeof(AnimationType)))
        {
            if (GetIncludeThis((AnimationType)item))
            {
                AnimationProductItem animationItem = new()
                {
                    DisplayName = GetDisplayName((AnimationType)item),
                    AnimationProduct = (AnimationType)item,
                };
                items.Add(animationItem);
            }
        }

        return items;
    }

    /// <summary>
    /// Gets a value indicating whether [include this].
    /// </summary>
    /// <param name="item">The item.</param>
    /// <returns><c>true</c> if [include this]; otherwise, <c>false</c>.</returns>
    private static bool GetIncludeThis(AnimationType item)
    {
        var attribute = item.Attribute<AnimationType, AnimationTypeProductInfoAttribute>();
        // attribute?.IsInHouse is a bool?, and comparing it to false excludes values that have no
        // attribute, because null == false is false.
        return attribute?.IsInHouse == false;
    }

    /// <summary>
    /// Gets the display name.
    /// </summary>
    /// <param name="item">The item.</param>
    /// <returns>System.String.</returns>
    private static string GetDisplayName(AnimationType item)
    {
        var attribute = item.Attribute<AnimationType, AnimationTypeProductInfoAttribute>();
        // For included items the attribute exists, so "Unknown" appears only when the attribute's
        // DisplayLabel is null.
        return attribute?.DisplayLabel ?? "Unknown";
    }

    /// <summary>
    /// All the selectors derive from one setting, so a single change flips at least two of them
    /// (the old one off, the new one on). Raising every selector and the label keeps all bound
    /// controls consistent, even when the setter changed nothing.
    /// </summary>
    private void AnimationTypeSet()
    {
        this.RaisePropertyChanged(nameof(this.HDSelected));
        this.RaisePropertyChanged(nameof(this.TempMapSelected));
        this.RaisePropertyChanged(nameof(this.HistoricalSelected));
        this.RaisePropertyChanged(nameof(this.ClassicSelected));
        this.RaisePropertyChanged(nameof(this.PerStationSelected));
        this.RaisePropertyChanged(nameof(this.AnimationLabel));
        this.RaisePropertyChanged(nameof(this.SatelliteImagerySelected));
        this.RaisePropertyChanged(nameof(this.CompositeSelected));
        this.RaisePropertyChanged(nameof(this.RadarForecastSelected));
    }

    /// <summary>
    /// [RelayCommand] makes the toolkit generate a GotoLightningSettingsPageCommand property for
    /// binding. The other Goto methods marked with it get matching commands in the same way.
    /// </summary>
    [RelayCommand]
    public void GotoLightningSettingsPage()
    {
        ExceptionEmitterHelper.ThrowWhenNull(this.FrameContainer);
        this.FrameContainer.Navigate<LightningSettingsPage>();
    }

    /// <summary>
    /// Checks the selectors in a fixed order, and the first true one decides the page. Composite
    /// and HD share the HiDef settings page, and Historical shares the Classic one. If no listed
    /// selector is true, nothing navigates.
    /// </summary>
    [RelayCommand]
    public void GotoMapSelectionTypePage()
    {
        ExceptionEmitterHelper.ThrowWhenNull(this.FrameContainer);

        if (this.ClassicSelected)
        {
            this.FrameContainer.Navigate<ClassicRadarSettingsPage>();
        }
        else if (this.CompositeSelected)
        {
            this.FrameContainer.Navigate<HiDefRadarSettingsPage>();
        }
        else if (this.HDSelected)
        {
            this.FrameContainer.Navigate<HiDefRadarSettingsPage>();
        }
        else if (this.HistoricalSelected)
        {
            this.FrameContainer.Navigate<ClassicRadarSettingsPage>();
        }
        else if (this.PerStationSelected)
        {
            this.FrameContainer.Navigate<PerStationRadarSettingsPage>();
        }
        else if (this.TempMapSelected)
        {
            this.FrameContainer.Navigate<TempMapSettingsPage>();
        }
        else if (this.SatelliteImagerySelected)
        {
            this.FrameContainer.Navigate<SatelliteImagerySettingsPage>();
        }
        else if (this.RadarForecastSelected)
        {
            this.FrameContainer.Navigate<RadarForecastSettingsPage>();
        }
    }

    [RelayCommand]
    public void GotoWindSettingsPage()
    {
        ExceptionEmitterHelper.ThrowWhenNull(this.FrameContainer);

        this.FrameContainer.Navigate<WindSettingsPage>();
    }

    [RelayCommand]
    public void GotoCloudSettingsPage()
    {
        ExceptionEmitterHelper.ThrowWhenNull(this.FrameContainer);

        this.FrameContainer.Navigate<CloudSettingsPage>();
    }

    [RelayCommand]
    public void GotoWeatherAlertSettingsPage()
    {
        ExceptionEmitterHelper.ThrowWhenNull(this.FrameContainer);
        this.FrameContainer.Navigate<WeatherAlertSettingsPage>();
    }

    [RelayCommand]
    public void GotoWeatherOutlookSettingsPage()
    {
        ExceptionEmitterHelper.ThrowWhenNull(this.FrameContainer);

        this.FrameContainer.Navigate<WeatherOutlookSettingsPage>();
    }

    [RelayCommand]
    public void GotoSpcOutlookPage()
    {
        ExceptionEmitterHelper.ThrowWhenNull(this.FrameContainer);

        this.FrameContainer.Navigate<SpcOutlookPage>();
    }

    [RelayCommand]
    public void GotoNextDaySnowForecastPage()
    {
        ExceptionEmitterHelper.ThrowWhenNull(this.FrameContainer);

        this.FrameContainer.Navigate<NextDaySnowForecastPage>();
    }

    [RelayCommand]
    public void GotoMesoscaleDiscussionsPage()
    {
        ExceptionEmitterHelper.ThrowWhenNull(this.FrameContainer);

        this.FrameContainer.Navigate<MesoscaleDiscussionsPage>();
    }

    [RelayCommand]
    public void GotoMeteorologyNotesPage()
    {
        ExceptionEmitterHelper.ThrowWhenNull(this.FrameContainer);

        this.FrameContainer.Navigate<MeteorologyNotesPage>();
    }

    [RelayCommand]
    public void GotoFrontsSettingsPage()
    {
        ExceptionEmitterHelper.ThrowWhenNull(this.FrameContainer);

        this.FrameContainer.Navigate<FrontsSettingsPage>();
    }

    [RelayCommand]
    public void GotoHurricaneSettingsPage()
    {
        ExceptionEmitterHelper.ThrowWhenNull(this.FrameContainer);

        this.FrameContainer.Navigate<HurricaneSettingsPage>();
    }

    [RelayCommand]
    public void GotoRoadWeatherSettingsPage()
    {
        ExceptionEmitterHelper.ThrowWhenNull(this.FrameContainer);

        this.FrameContainer.Navigate<RoadWeatherSettingsPage>();
    }

    [RelayCommand]
    public void GotoAviationSettingsPage()
    {
        ExceptionEmitterHelper.ThrowWhenNull(this.FrameContainer);

        this.FrameContainer.Navigate<AviationSettingsPage>();
    }

    [RelayCommand]
    public void GotoSatelliteSettingsPage()
    {
        ExceptionEmitterHelper.ThrowWhenNull(this.FrameContainer);
        this.FrameContainer.Navigate<SatelliteSettingsPage>();
    }

    [RelayCommand]
    public void GotoEarthquakeSettingsPage()
    {
        ExceptionEmitterHelper.ThrowWhenNull(this.FrameContainer);
        this.FrameContainer.Navigate<EarthquakeSettingsPage>();
    }

    [RelayCommand]
    public void GotoWildfireSettingsPage()
    {
        ExceptionEmitterHelper.ThrowWhenNull(this.FrameContainer);

        this.FrameContainer.Navigate<WildfireSettingsPage>();
    }

    [RelayCommand]
    public void GotoCustomOverlaySettingsPage()
    {
        ExceptionEmitterHelper.ThrowWhenNull(this.FrameContainer);

        this.FrameContainer.Navigate<CustomOverlaySettingsPage>();
    }

    [RelayCommand]
    public void GotoTemperatureSettingsPage()
    {
        ExceptionEmitterHelper.ThrowWhenNull(this.FrameContainer);
        this.FrameContainer.Navigate<TemperatureSettingsPage>();
    }

    /// <summary>
    /// Carries no [RelayCommand], so no command property is generated, and callers must call the
    /// method directly.
    /// </summary>
    public void GotoPremiumPurchasePage()
    {
        ExceptionEmitterHelper.ThrowWhenNull(this.FrameContainer);
        this.FrameContainer.Navigate<PremiumPurchasePage>();
    }

    [RelayCommand]
    public void GotoAvalancheSettingsPage()
    {
        ExceptionEmitterHelper.ThrowWhenNull(this.FrameContainer);

        this.FrameContainer.Navigate<AvalancheSettingsPage>();
    }

    [RelayCommand]
    public void GotoDroughtSettingsPage()
    {
        ExceptionEmitterHelper.ThrowWhenNull(this.FrameContainer);

        this.FrameContainer.Navigate<DroughtSettingsPage>();
    }

    [RelayCommand]
    public void GotoHailSettingsPage()
    {
        ExceptionEmitterHelper.ThrowWhenNull(this.FrameContainer);
        this.FrameContainer.Navigate<HailSettingsPage>();
    }

    /// <summary>
    /// Any assignment clears HailAutoActivatedUtc, even one that leaves IsDisplayingHail unchanged,
    /// so a user toggle always removes the stored auto-activation time. When the value does change,
    /// the settings listener also raises IsHailLayerOn, so the property is announced twice.
    /// </summary>
    public bool IsHailLayerOn
    {
        get => this.TectonicSettings.IsDisplayingHail;
        set
        {
            if (this.TectonicSettings.IsDisplayingHail != value)
            {
                this.TectonicSettings.IsDisplayingHail = value;
            }

            if (!string.IsNullOrEmpty(this.TectonicSettings.HailAutoActivatedUtc))
            {
                this.TectonicSettings.HailAutoActivatedUtc = string.Empty;
            }

            this.RaisePropertyChanged(nameof(IsHailLayerOn));
        }
    }

    [RelayCommand]
    public void GotoVideoStormAndLivePage()
    {
        ExceptionEmitterHelper.ThrowWhenNull(this.FrameContainer);
        this.FrameContainer.Navigate<VideoStormAndLivePage>();
    }

    /// <summary>
    /// Reads true when either feature is on. Writes are accepted only while this page is the
    /// current navigation page and camera streamology is activated, and they set both features to
    /// the same value. The per-property handler is detached during the two writes so that it does
    /// not fire on the half-updated state, where one is on and the other off. It is then
    /// reattached, and the text is refreshed once.
    /// </summary>
    public bool StormChaserOrLiveCamerasEnabled
    {
        get => this.TectonicSettings.IsVideoStormChasersEnabled || this.TectonicSettings.IsDiplayingStreamology2;
        set
        {
            if (this.IsCurrentNavigationPageVM && this.ClientSettings.IsCameraStreamologyActivated)
            {
                this.UnSubscribeIsVideoStormChasersEnabledAndIsDiplayingStreamology2();
                this.TectonicSettings.IsVideoStormChasersEnabled = value;
                this.TectonicSettings.IsDiplayingStreamology2 = value;
                this.SubscribeIsVideoStormChasersEnabledAndIsDiplayingStreamology2();

                this.RaisePropertyChanged(nameof(this.StormChaserXorLiveCamerasOneSelectedText));
            }
        }
    }

    /// <summary>
    /// XOR means the text shows only when exactly one feature is on. For example, chasers on and
    /// cameras off gives the "Some" text, while both on or both off gives an empty string.
    /// </summary>
    public string StormChaserXorLiveCamerasOneSelectedText => this.TectonicSettings.IsVideoStormChasersEnabled ^ this.TectonicSettings.IsDiplayingStreamology2 ? Layersdefaultpage.Some : string.Empty;

    /// <summary>
    /// Falls back to "Layers" when the obtainer is null or the lookup returns null.
    /// </summary>
    public override string? Title => this.StringResourceObtainer?.GetStringLanguageValue(nameof(LayersDefaultPage), nameof(Title)) ?? "Layers";

    public string VersionInfo => PackageHelper.GetVersionInfo(this.LanviTixApp);

    /// <summary>
    /// Any AnimationType change turns the animated layer on, whichever code made the change.
    /// </summary>
    private void TectonicSettings_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(this.TectonicSettings.AnimationType))
        {
            this.OnTectonicSettingsIsAnimatedLayerEnabled();
        }
        else if(e.PropertyName == nameof(TectonicSettings.IsDisplayingHail))
        {
            this.RaisePropertyChanged(nameof(IsHailLayerOn));
        }
    }

    /// <summary>
    /// Removing before adding keeps at most one attachment. Without it, each call from the
    /// constructor or the camera setter would add another copy and multiply the notifications.
    /// </summary>
    public void SubscribeIsVideoStormChasersEnabledAndIsDiplayingStreamology2()
    {
        if (this.ClientSettings.IsCameraStreamologyActivated)
        {
            this.TectonicSettings.PropertyChanged -= this.TectonicSettings_StormChaserAndLiveCamerasPropertiesChanged;
            this.TectonicSettings.PropertyChanged += this.TectonicSettings_StormChaserAndLiveCamerasPropertiesChanged;
        }
    }

    public void UnSubscribeIsVideoStormChasersEnabledAndIsDiplayingStreamology2()
    {
        if (this.ClientSettings.IsCameraStreamologyActivated)
        {
            this.TectonicSettings.PropertyChanged -= this.TectonicSettings_StormChaserAndLiveCamerasPropertiesChanged;
        }
    }

    /// <summary>
    /// A chaser change always refreshes both bound properties. A streamology change does so only
    /// while camera streamology is activated.
    /// </summary>
    private void TectonicSettings_StormChaserAndLiveCamerasPropertiesChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(this.TectonicSettings.IsVideoStormChasersEnabled))
        {
            this.OnStormChaserAndLiveCamerasPropertiesChanged();
        }
        else
        {
            if (e.PropertyName == nameof(this.TectonicSettings.IsDiplayingStreamology2))
            {
                if (this.ClientSettings.IsCameraStreamologyActivated)
                {
                    this.OnStormChaserAndLiveCamerasPropertiesChanged();
                }
            }
        }
    }

    public void OnStormChaserAndLiveCamerasPropertiesChanged()
    {
        this.RaisePropertyChanged(nameof(this.StormChaserXorLiveCamerasOneSelectedText));
        this.RaisePropertyChanged(nameof(this.StormChaserOrLiveCamerasEnabled));
    }

    private void OnTectonicSettingsIsAnimatedLayerEnabled()
    {
        this.TectonicSettings.IsAnimatedLayerEnabled = true;
    }

    /// <summary>
    /// Written out by hand so that the side effect runs between the changing and changed
    /// notifications. Assigning the current value returns early, so it neither writes settings nor
    /// navigates.
    /// </summary>
    public bool CustomOverlayToggleSwitchIsOn
    {
        get;
        set
        {
            if (EqualityComparer<bool>.Default.Equals(field, value))
            {
                return;
            }

            this.RaisePropertyChanging();
            field = value;
            this.OnCustomOverlayToggleSwitchIsOnChanged(value);
            this.RaisePropertyChanged();
        }
    }

    /// <summary>
    /// False while the toggle is being loaded from settings, so that loading does not count as a
    /// user change.
    /// </summary>
    public bool CustomOverlayToggleSwitchIsOnInitialized
    {
        get;
        private set;
    }

    private void AssignValueToCustomOverlayToggleSwitchIsOn()
    {
        this.CustomOverlayToggleSwitchIsOn = !string.IsNullOrEmpty(this.TectonicSettings.OverlayDataSource) && this.TectonicSettings.IsCustomGeoJsonVisible;
    }

    /// <summary>
    /// After initialization, the toggle writes visibility back to settings. Turning it on with no
    /// data source disables the page, waits 800 ms off the UI thread, then opens the overlay
    /// settings page on the UI queue. If navigation throws, the error is logged and the page
    /// re-enabled. Otherwise IsEnabled stays false until CustomOverlayInitialization runs again on
    /// return.
    /// </summary>
    private void OnCustomOverlayToggleSwitchIsOnChanged(bool value)
    {
        if (this.CustomOverlayToggleSwitchIsOnInitialized)
        {
            this.TectonicSettings.IsCustomGeoJsonVisible = value;
            if (value && string.IsNullOrEmpty(this.TectonicSettings.OverlayDataSource))
            {
                this.IsEnabled = false;
                Task.Run(async () =>
                {
                    await Task.Delay(800);
                    this.WinUISyncProvider.Queue.EnqueueAsync(() =>
                    {
                        try
                        {
                            this.GotoCustomOverlaySettingsPage();
                        }
                        catch (Exception exception)
                        {
                            this.Logger.Log(exception);
                            this.IsEnabled = true;
                        }
                    });
                }).FireAndForget();
            }
        }
    }

    /// <summary>
    /// Reloads the toggle after the page loads, so it reflects the current overlay settings.
    /// </summary>
    public override async Task OnBladePageLoadedAsync()
    {
        await base.OnBladePageLoadedAsync();
        this.CustomOverlayInitialization();
    }

    /// <summary>
    /// Reloads on returning to this page, for example after a data source was picked on the overlay
    /// settings page, and re-enables the page that OnCustomOverlayToggleSwitchIsOnChanged disabled.
    /// </summary>
    public override void OnNavigatedTo()
    {
        base.OnNavigatedTo();
        this.CustomOverlayInitialization();
    }

    /// <summary>
    /// The order matters. The flag goes false before the assignment, because a stored value that
    /// differs from the toggle would otherwise write back to settings and could start navigation.
    /// The flag goes true afterwards so that later user changes take effect.
    /// </summary>
    private void CustomOverlayInitialization()
    {
        this.CustomOverlayToggleSwitchIsOnInitialized = false;
        this.AssignValueToCustomOverlayToggleSwitchIsOn();
        this.CustomOverlayToggleSwitchIsOnInitialized = true;
        this.IsEnabled = true;
    }

    public bool IsEnabled
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>
    /// Emits a null value on the spotlight overlay request observer; the request carries no
    /// payload.
    /// </summary>
    public void ShowAnimationHint()
    {
        _observablesService.SpotlightOverlayRequestObserver.OnNext(null);
    }
}
