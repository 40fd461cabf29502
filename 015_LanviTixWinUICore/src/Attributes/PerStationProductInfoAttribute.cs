using System;

namespace LanviTix.WinUI.Core.Attributes;

public class PerStationProductInfoAttribute : Attribute
{
    /// <summary>
    /// Private, and it chains to the public constructor with the same defaults.
    /// </summary>
    private PerStationProductInfoAttribute() : this(false, "", false, false, 0, false, false)
    {
    }

    /// <summary>
    /// Constructs an instance of the <see cref="PerStationProductInfoAttribute"/> class with the specified values.
    /// </summary>
    /// <param name="isDerivedProduct">If <c>true</c>, the mosaic is a derived product. Default "false"</param>
    /// <param name="englishLabel">English label in user interfaces. Default empty string.</param>
    /// <param name="isInHouse">True if the mosaic is an "in-house" product. Default "false".</param>
    /// <param name="isMosaic">True if the mosaic is actually a mosaic product and not a derived product. Default "false".</param>
    /// <param name="order">The order the product is listed in user interfaces. Higher value == lower position in the list. Default "0".</param>
    /// <param name="supportsElevation">To support multitilt products. Defaults to "false".</param>
    /// <param name="isSpanWidthFixed">Prohibits the range of the product from changing as the map zooms. Defaults to "false".</param>
    public PerStationProductInfoAttribute(bool isDerivedProduct = false, string englishLabel = "", bool isInHouse = false, bool isMosaic = false, int order = 0, bool supportsElevation = false, bool isSpanWidthFixed = false)
    {
        // The englishLabel parameter is stored as DisplayLabel. ListOrder sorts ascending: a
        // higher value is listed lower.
        IsDerivedProduct = isDerivedProduct;
        DisplayLabel = englishLabel;
        IsInHouse = isInHouse;
        IsMosaic = isMosaic;
        ListOrder = order;
        SupportsElevation = supportsElevation;
        IsSpanWidthFixed = isSpanWidthFixed;
    }

    /// <summary>
    /// The form the per-station product members use: the product name is the label, forecast
    /// (derived) products are listed after the native ones, composite marks a mosaic and
    /// angle-applicable products support elevations.
    /// </summary>
    public PerStationProductInfoAttribute(string Name = "", bool Forecast = false, bool Composite = false, bool AngleApplicable = false,
        int LonghornProductCode = 0, bool RadarMessageProduct = false, bool IsHydroClass = false)
        : this(isDerivedProduct: Forecast, englishLabel: Name, isMosaic: Composite, supportsElevation: AngleApplicable)
    {
        this.LonghornProductCode = LonghornProductCode;
        this.RadarMessageProduct = RadarMessageProduct;
        this.IsHydroClass = IsHydroClass;
    }

    /// <summary>Product code of the per-station product in the radar feed.</summary>
    public int LonghornProductCode { get; }

    /// <summary>True if the product comes in a radar message.</summary>
    public bool RadarMessageProduct { get; }

    /// <summary>True for the hydrometeor classification products.</summary>
    public bool IsHydroClass { get; }

    /// <summary> 
    /// True if the mosaic is a derived product.    
    /// </summary>
    public bool IsDerivedProduct { get; }

    /// <summary>
    /// Gets the English label used in user interfaces.
    /// </summary>
    public string DisplayLabel { get; }

    /// <summary>
    /// True if the mosaic is an "in-house" product.  
    /// </summary>
    public bool IsInHouse { get; }

    /// <summary>
    /// True if the mosaic is actually a mosaic product and not a derived product.
    /// </summary>
    public bool IsMosaic { get; }

    /// <summary>
    /// Gets the order the product is listed in user interfaces.  
    /// </summary>
    /// <returns>The list order index</returns>
    public int ListOrder { get; }

    /// <summary>
    /// Gets whether or not this product supports being displayed at elevations.    
    /// </summary>
    /// <returns>true if the product supports being displayed at elevations; false if not</returns>
    public bool SupportsElevation { get; }

    /// <summary>
    /// Gets whether or not a product's span width is fixed (which prohibits the span width from being changed programatically).   
    /// </summary>
    /// <returns>true if the span width of a product is fixed; false if not</returns>
    public bool IsSpanWidthFixed { get; }
}
