namespace LanviTix.WinUI.Core.Attributes;

/// <summary>
/// This attribute specifies that a property will never be persisted, overriding any other behavior set on the property.
/// </summary>
/// <example>
/// [PersistIgnore]
/// </example>
/// <remarks>This attribute cannot be combined with any other attributes.</remarks>
public class PersistIgnore : PersistSettingAttribute
{
    /// <summary>
    /// Passes false, so reading the base attribute also reports no persistence.
    /// </summary>
    public PersistIgnore() : base(false)
    {
    }
}
