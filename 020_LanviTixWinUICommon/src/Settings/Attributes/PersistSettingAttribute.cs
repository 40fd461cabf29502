/*
 * Marker attributes for persisting settings; PersistToLocalSettings stays true unless the bool
 * constructor passes false, which PersistIgnore always does.
 */
namespace LanviTix.WinUI.Common.Settings.Attributes;

internal class PersistSettingAttribute : Attribute
{
    public PersistSettingAttribute() { }

    public PersistSettingAttribute(bool persistToLocal)
    {
        PersistToLocalSettings = persistToLocal;
    }

    public bool PersistToLocalSettings { get; set; } = true;

    public bool UseLocalFolder { get; set; } = false;
}

internal class PersistIgnore : PersistSettingAttribute
{
    public PersistIgnore() : base(false) { }
}
