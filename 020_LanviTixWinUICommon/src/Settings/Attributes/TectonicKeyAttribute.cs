/*
 * Property attribute whose key is trimmed and given a "Key" suffix when absent, so "Quake" becomes
 * "QuakeKey" while "QuakeKey" stays as it is.
 */
namespace LanviTix.WinUI.Common.Settings.Attributes;

[AttributeUsage(AttributeTargets.Property)]
internal class TectonicKeyAttribute : Attribute
{
    private TectonicKeyAttribute() : this("") { }

    public TectonicKeyAttribute(string tectonicKey)
    {
        tectonicKey = tectonicKey.Trim();
        if (!tectonicKey.EndsWith("Key")) { tectonicKey += "Key"; }
        TectonicKey = tectonicKey;
    }

    public string TectonicKey
    {
        get; set;
    }
}
