using LanviTix.WinUI.Core.Attributes;

namespace LanviTix.WinUI.Core;

/// <summary>
/// LonghornProductCode values 0 to 13 are each used once, and comp_ref has code 0. IsHydroClass is
/// true only for the two hydro_class products. Forecast is true only from echotops through
/// hydro_class_hybrid, and Composite is false for every member. RadarMessageProduct is true for
/// ref_ps, vel_ps, corr_coeff, diff_ref, hydro_class, sw and storm_rel_vel. Member names are the
/// textual product ids, and some of them match PaletteMapTargetType names.
/// </summary>
public enum PerStationProductType {
    /// <summary>
    /// Standard radar reflectivity product
    /// </summary>
    [PerStationProductInfo(Forecast: false, Name: "Reflectivity", Composite: false, AngleApplicable: false,
    LonghornProductCode: 1, RadarMessageProduct: true, IsHydroClass: false)]
    ref_ps,

    /// <summary>
    /// Composite max reflectivity product.
    /// </summary>
    [PerStationProductInfo(Forecast: false, Name: "Composite Reflectivity", Composite: false,
    AngleApplicable: false, LonghornProductCode: 0, RadarMessageProduct: false, IsHydroClass: false)]
    comp_ref,

    /// <summary>
    ///  Velocity product.
    /// </summary>
    [PerStationProductInfo(Forecast: false, Name: "Velocity", Composite: false, AngleApplicable: false,
    LonghornProductCode: 2, RadarMessageProduct: true, IsHydroClass: false)]
    vel_ps,

    /// <summary>
    ///  Correlation Coefficient product.
    /// </summary>
    [PerStationProductInfo(Forecast: false, Name: "Correlation Coefficient", Composite: false,
    AngleApplicable: false, LonghornProductCode: 6, RadarMessageProduct: true, IsHydroClass: false)]
    corr_coeff,

    /// <summary>
    ///  Differential Reflectivity product.
    /// </summary>
    [PerStationProductInfo(Forecast: false, Name: "Differential Reflectivity", Composite: false,
    AngleApplicable: false, LonghornProductCode: 5, RadarMessageProduct: true, IsHydroClass: false)]
    diff_ref,

    /// <summary>
    ///  Enhanced Echotops product.
    /// </summary>
    [PerStationProductInfo(Forecast: true, Name: "Enhanced Echo Tops", Composite: false, AngleApplicable: false,
    LonghornProductCode: 13, RadarMessageProduct: false, IsHydroClass: false)]
    echotops,

    /// <summary>
    ///  Vertically Integrated Liquid product.
    /// </summary>
    [PerStationProductInfo(Forecast: true, Name: "Vertically Integrated Liquid", Composite: false,
    AngleApplicable: false, LonghornProductCode: 12, RadarMessageProduct: false, IsHydroClass: false)]
    vil,

    /// <summary>
    ///  Storm Total Accumulation product, the total accumulation of a storm.
    /// </summary>
    [PerStationProductInfo(Forecast: true, Name: "Storm Total Accumulation", Composite: false,
    AngleApplicable: false, LonghornProductCode: 8, RadarMessageProduct: false, IsHydroClass: false)]
    accum_storm,

    /// <summary>
    ///  Past Hour Accumulation product, the rain or snow accumulation of the last hour.
    /// </summary>
    [PerStationProductInfo(Forecast: true, Name: "Past Hour Accumulation", Composite: false,
    AngleApplicable: false, LonghornProductCode: 9, RadarMessageProduct: false, IsHydroClass: false)]
    accum_array,

    /// <summary>
    ///  Precipitation Rate product.
    /// </summary>
    [PerStationProductInfo(Forecast: true, Name: "Precipitation Rate", Composite: false, AngleApplicable: false,
    LonghornProductCode: 7, RadarMessageProduct: false, IsHydroClass: false)]
    precip_rate,

    /// <summary>
    ///  Hydrometeor Classification product, what the precipitation is made up of.
    /// </summary>
    [PerStationProductInfo(Forecast: true, Name: "Hydrometer Classification", Composite: false,
    AngleApplicable: false, LonghornProductCode: 10, RadarMessageProduct: true, IsHydroClass: true)]
    hydro_class,

    /// <summary>
    ///  Hybrid Hydrometeor Classification product.
    /// </summary>
    [PerStationProductInfo(Forecast: true, Name: "Hybrid Hydrometer Classification", Composite: false,
    AngleApplicable: false, LonghornProductCode: 11, RadarMessageProduct: false, IsHydroClass: true)]
    hydro_class_hybrid,

    /// <summary>
    ///  Spectrum Width product.
    /// </summary>
    [PerStationProductInfo(Forecast: false, Name: "Spectrum Width", Composite: false, AngleApplicable: false,
    LonghornProductCode: 4, RadarMessageProduct: true, IsHydroClass: false)]
    sw,

    /// <summary>
    ///  Storm Relative Mean Velocity product.
    /// </summary>
    [PerStationProductInfo(Forecast: false, Name: "Storm Relative Mean Velocity", Composite: false,
    AngleApplicable: false, LonghornProductCode: 3, RadarMessageProduct: true, IsHydroClass: false)]
    storm_rel_vel,

    /// <summary>
    /// A product the radar reports but this list does not know; it carries no product info.
    /// </summary>
    Unknown,

    /// <summary>
    /// The station's native products as a whole, listed when an unknown one is present.
    /// </summary>
    Native
}
