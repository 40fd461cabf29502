/*
 * Attribute carrying fixed product metadata: derived, in-house and mosaic flags plus a display
 * label taken from englishLabel; each value is set once in the constructor and defaults to false
 * or empty.
 */
namespace LanviTix.WinUI.Common.Settings.Attributes;

public class AnimationTypeProductInfoAttribute : Attribute
{
    private AnimationTypeProductInfoAttribute() : this(false, "") { }

    public AnimationTypeProductInfoAttribute(bool isDerivedProduct = false, string englishLabel = "", bool isInHouse = false, bool isMosaic = false)
    {
        IsDerivedProduct = isDerivedProduct;
        DisplayLabel = englishLabel;
        IsInHouse = isInHouse;
        IsMosaic = isMosaic;
    }
    public bool IsDerivedProduct { get; }

    public string DisplayLabel { get; }

    public bool IsInHouse { get; }

    public bool IsMosaic { get; }
}
