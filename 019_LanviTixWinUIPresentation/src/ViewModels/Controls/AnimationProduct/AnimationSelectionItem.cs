/*
 * Models one selectable animation product card for a WinUI view and builds the full catalogue of
 * those cards. Each item carries an image, localized title and description, an animation type, a
 * required license tier, an optional indicator string and a card height. Title and IsLocked raise
 * ReactiveUI change notifications so bound views refresh; the other properties are fixed at
 * construction. AnimationSelections produces the list in display order, and UpdateAnimationItems
 * can later rewrite the mesoscale titles in place once a mesoscale product string is known.
 */
using LanviTix.Languages;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Models;
using ReactiveUI;
using ReactiveUI;
using System;
using System.Collections.Generic;
using WinRT;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct;

/// <summary>
/// Represents an individual animation product with enhanced data
/// </summary>
public class AnimationSelectionItem : ReactiveObject
{
    /// <summary>
    /// Expression-bodied shortcuts to the localized resource groups, read through the Localized
    /// accessors on every use rather than cached in a field.
    /// </summary>
    private static Localized.TectonicResources.ConstantResources.AnimationtypeResources Animationtype => Localized.Tectonic.Constant.Animationtype;
    private static Localized.PresentationResources.ViewmodelsResources.ControlsResources.AnimationResources Animation => Localized.Presentation.Viewmodels.Controls.Animation;

    /// <summary>
    /// Backing fields for the two properties that notify on change; every other property is
    /// init-only.
    /// </summary>
    private string title;
    private bool _isLocked;
    /// <summary>
    /// Default card height, passed explicitly for every item built in AnimationSelections.
    /// </summary>
    internal const int kProductCardHeight = 75;

    /// <summary>
    /// IsLocked is assigned last through its notifying setter; at construction nothing is
    /// subscribed yet, so only the stored value matters.
    /// </summary>
    public AnimationSelectionItem(ImageSource productImageSource, string title, string description, AnimationType animationType, bool arePremiumProductsLocked = false, LicenseLevelType? licenseRequired = null, string? additionalIndicator = null, int productCardHeight = kProductCardHeight)
    {
        this.ProductImageSource = productImageSource;
        this.Title = title;
        this.Description = description;
        AnimationType = animationType;
        // A null licenseRequired becomes the enum's default value, so free items get the
        // zero-valued LicenseLevelType member rather than null.
        LicenseRequired = licenseRequired.GetValueOrDefault();
        AdditionalIndicator = additionalIndicator;
        ProductCardHeight = productCardHeight;
        IsLocked = arePremiumProductsLocked;
    }

    public ImageSource ProductImageSource
    {
        get;
        init;
    }

    /// <summary>
    /// Settable with notification because UpdateAnimationItems replaces mesoscale titles after the
    /// items already exist and may be bound.
    /// </summary>
    public string Title
    {
        get => this.title;
        set => this.RaiseAndSetIfChanged(ref this.title, value);
    }

    public string Description
    {
        get;
        init;
    }

    public AnimationType AnimationType
    {
        get;
        init;
    }

    public LicenseLevelType LicenseRequired
    {
        get;
        init;
    }

    public string? AdditionalIndicator
    {
        get;
        init;
    }

    /// <summary>
    /// Computed on each read: hidden when the indicator is null, empty or whitespace, or when the
    /// item is locked. For example, the Historical item has an indicator, but with
    /// supportDeprecatedProLicense true it starts locked, so this yields Collapsed.
    /// </summary>
    public Visibility ShowAdditionalIndicator => string.IsNullOrWhiteSpace(this.AdditionalIndicator) || this.IsLocked ? Visibility.Collapsed : Visibility.Visible;

    public int ProductCardHeight
    {
        get;
        init;
    }

    /// <summary>
    /// Starts from the constructor's arePremiumProductsLocked argument; changes raise a
    /// notification for IsLocked only.
    /// </summary>
    public bool IsLocked
    {
        get => this._isLocked;
        set => this.RaiseAndSetIfChanged(ref this._isLocked, value);
    }

    /// <summary>
    /// Walks every item once and, when mesoProduct is non-null, reformats the title of the four
    /// mesoscale types with their matching format methods; all other types, and every item when
    /// mesoProduct is null, keep their titles. An empty sequence does nothing.
    /// </summary>
    public static void UpdateAnimationItems(IEnumerable<AnimationSelectionItem> items, string? mesoProduct = null)
    {
        foreach (var item in items)
        {
            // Update titles for dynamic products if available
            switch (item.AnimationType)
            {
                // Each mesoscale type maps to its own format method, so the title keeps the
                // satellite and sector distinction while embedding the current product string.
                case AnimationType.MesoscaleG18M1:
                    if (mesoProduct != null)
                        item.Title = Animationtype.MesoscaleG18M1Format(mesoProduct);
                    break;
                case AnimationType.MesoscaleG18M2:
                    if (mesoProduct != null)
                        item.Title = Animationtype.MesoscaleG18M2Format(mesoProduct);
                    break;
                case AnimationType.MesoscaleG19M1:
                    if (mesoProduct != null)
                        item.Title = Animationtype.MesoscaleG19M1Format(mesoProduct);
                    break;
                case AnimationType.MesoscaleG19M2:
                    if (mesoProduct != null)
                        item.Title = Animationtype.MesoscaleG19M2Format(mesoProduct);
                    break;
            }
        }
    }

    /// <summary>
    /// Builds new items, including new image sources, on each call. The order is six free products,
    /// then the four mesoscale beta items only when includeBeta is true, then six premium products,
    /// then the no-animation entry last. That gives 17 items with beta and 13 without.
    /// </summary>
    public static IEnumerable<AnimationSelectionItem> AnimationSelections(bool supportDeprecatedProLicense, bool arePremiumProductsLocked, bool includeBeta, string? mesoProduct)
    {
        // The first six items are never locked, except Historical, whose lock state comes from
        // supportDeprecatedProLicense and which requires DeprecatedPro rather than Premium.
        List<AnimationSelectionItem> list =
        [
            new AnimationSelectionItem(new BitmapImage(new Uri("ms-appx:///lanvitix.winui.resources/Assets/animationTypes/HdRadar.png")), Animation.HdRadarTitle, Animation.HdRadarDescription, AnimationType.HdRadar, false, null, null, kProductCardHeight),
            new AnimationSelectionItem(new BitmapImage(new Uri("ms-appx:///lanvitix.winui.resources/Assets/animationTypes/SatelliteImagery.png")), Animation.SatelliteImageryTitle, Animation.SatelliteImageryDescription, AnimationType.SatelliteImagery, false, null, null, kProductCardHeight),
            new AnimationSelectionItem(new BitmapImage(new Uri("ms-appx:///lanvitix.winui.resources/Assets/animationTypes/Historical.jpg")), Animation.HistoricalTitle, Animation.HistoricalDescription, AnimationType.Historical, supportDeprecatedProLicense, LicenseLevelType.DeprecatedPro, "\ue974", kProductCardHeight),
            new AnimationSelectionItem(new BitmapImage(new Uri("ms-appx:///lanvitix.winui.resources/Assets/animationTypes/TempMap.png")), Animation.TempMapTitle, Animation.TempMapDescription, AnimationType.TempMap,false, null, null, kProductCardHeight),
            new AnimationSelectionItem(new BitmapImage(new Uri("ms-appx:///lanvitix.winui.resources/Assets/animationTypes/CompositeRadar.jpg")), Animation.CompositeRadarTitle, Animation.CompositeRadarDescription, AnimationType.CompositeRadar, false, null, null, kProductCardHeight),
            new AnimationSelectionItem(new BitmapImage(new Uri("ms-appx:///lanvitix.winui.resources/Assets/animationTypes/RadarForecast.jpg")), Animation.RadarForecastTitle, Animation.RadarForecastDescription, AnimationType.RadarForecast, false, null, null, kProductCardHeight),
        ];
        // Mesoscale titles are formatted here with mesoProduct as given, even when it is null,
        // unlike UpdateAnimationItems, which skips null.
        if (includeBeta)
        {
            // Added in G19M1, G19M2, G18M1, G18M2 order; the G19 items share the east image, the
            // G18 items share the west image, and all four use the same generic description and
            // Premium lock.
            list.AddRange([
            new AnimationSelectionItem(new BitmapImage(new Uri("ms-appx:///lanvitix.winui.resources/Assets/animationTypes/MesoGeosEast.jpg")), Animationtype.MesoscaleG19M1Format(mesoProduct), Animationtype.MesoscaleGenericDescriptionText, AnimationType.MesoscaleG19M1, arePremiumProductsLocked, LicenseLevelType.Premium, null, kProductCardHeight),
            new AnimationSelectionItem(new BitmapImage(new Uri("ms-appx:///lanvitix.winui.resources/Assets/animationTypes/MesoGeosEast.jpg")), Animationtype.MesoscaleG19M2Format(mesoProduct), Animationtype.MesoscaleGenericDescriptionText, AnimationType.MesoscaleG19M2, arePremiumProductsLocked, LicenseLevelType.Premium, null, kProductCardHeight),
            new AnimationSelectionItem(new BitmapImage(new Uri("ms-appx:///lanvitix.winui.resources/Assets/animationTypes/MesoGeosWest.jpg")), Animationtype.MesoscaleG18M1Format(mesoProduct), Animationtype.MesoscaleGenericDescriptionText, AnimationType.MesoscaleG18M1, arePremiumProductsLocked, LicenseLevelType.Premium, null, kProductCardHeight),
            new AnimationSelectionItem(new BitmapImage(new Uri("ms-appx:///lanvitix.winui.resources/Assets/animationTypes/MesoGeosWest.jpg")), Animationtype.MesoscaleG18M2Format(mesoProduct), Animationtype.MesoscaleGenericDescriptionText, AnimationType.MesoscaleG18M2, arePremiumProductsLocked, LicenseLevelType.Premium, null, kProductCardHeight),
            ]);
        }
        // Each premium product's lock follows arePremiumProductsLocked and requires the Premium
        // tier; none carries an indicator, so ShowAdditionalIndicator stays Collapsed for them.
        list.AddRange([
            new AnimationSelectionItem(new BitmapImage(new Uri("ms-appx:///lanvitix.winui.resources/Assets/animationTypes/PrecipitationRate.jpg")), Animation.PrecipitationRateTitle, Animation.PrecipitationRateDescription, AnimationType.PrecipitationRate, arePremiumProductsLocked, LicenseLevelType.Premium, null, kProductCardHeight),
            new AnimationSelectionItem(new BitmapImage(new Uri("ms-appx:///lanvitix.winui.resources/Assets/animationTypes/PastHourAccumulation.jpg")), Animation.PastHourAccumulationTitle, Animation.PastHourAccumulationDescription, AnimationType.PastHourAccumulation, arePremiumProductsLocked, LicenseLevelType.Premium, null, kProductCardHeight),
            new AnimationSelectionItem(new BitmapImage(new Uri("ms-appx:///lanvitix.winui.resources/Assets/animationTypes/StormTotalAccumulation.jpg")), Animation.StormTotalAccumulationTitle, Animation.StormTotalAccumulationDescription, AnimationType.StormTotalAccumulation, arePremiumProductsLocked, LicenseLevelType.Premium, null, kProductCardHeight),
            new AnimationSelectionItem(new BitmapImage(new Uri("ms-appx:///lanvitix.winui.resources/Assets/animationTypes/HydrometeorClassificationHybrid.jpg")), Animation.HydrometeorClassificationHybridTitle, Animation.HydrometeorClassificationHybridDescription, AnimationType.HydrometeorClassificationHybrid, arePremiumProductsLocked, LicenseLevelType.Premium, null, kProductCardHeight),
            new AnimationSelectionItem(new BitmapImage(new Uri("ms-appx:///lanvitix.winui.resources/Assets/animationTypes/IntegratedLiquid.jpg")), Animation.IntegratedLiquidTitle, Animation.IntegratedLiquidDescription, AnimationType.IntegratedLiquid, arePremiumProductsLocked, LicenseLevelType.Premium, null, kProductCardHeight),
            new AnimationSelectionItem(new BitmapImage(new Uri("ms-appx:///lanvitix.winui.resources/Assets/animationTypes/Echotops.jpg")), Animation.EchotopsTitle, Animation.EchotopsDescription, AnimationType.Echotops, arePremiumProductsLocked, LicenseLevelType.Premium, null, kProductCardHeight),
        ]);

        // The opt-out entry is always appended last, is never locked, and uses an SVG image source
        // instead of a bitmap.
        list.Add(new AnimationSelectionItem(new SvgImageSource(new Uri("ms-appx:///lanvitix.winui.resources/Assets/animationTypes/eye.slash.svg")), Animation.NoAnimationTitle, Animation.NoAnimationDescription, AnimationType.NoAnimation, false, null, null, kProductCardHeight));
        // The concrete List is returned as IEnumerable, so enumerating it again yields the same
        // instances rather than rebuilding them.
        return list;
    }
}
