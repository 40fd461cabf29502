using System;

namespace LanviTix.WinUI.Core.Attributes;

/// <summary>
/// A class decorator used to facilitate communication between the Tectonic library and LanviTix.WinUI.Core.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class TectonicKeyAttribute : System.Attribute
{
    /// <summary>
    /// Gets a value representing the name of the property used to trigger the associated action.
    /// </summary>
    public string TectonicKey { get; set; }

    /// <summary>
    /// True if null should be handled from this property or ignored. Ignoring null results in a KeyNotFoundException.
    /// This is used in the Rainbow Settings files for some of the time range properties that move around a lot when changing PlayList or TimeRangePackage.
    /// </summary>
    public bool IgnoreNull { get; set; } = false;

    /// <summary>
    /// Creates a new instance of the class.
    /// </summary>
    /// <param name="tectonicKey">A value representing the name of the property used to trigger the associated action.</param>
    public TectonicKeyAttribute(string tectonicKey)
    {
        // Trims the key and adds a "Key" suffix when absent, so "Range" and "RangeKey " both
        // become "RangeKey". A null argument throws.
        tectonicKey = tectonicKey.Trim();
        if (!tectonicKey.EndsWith("Key")) tectonicKey += "Key";

        this.TectonicKey = tectonicKey;
    }
}
