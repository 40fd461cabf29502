using System;

namespace LanviTix.WinUI.Core.Attributes;

/// <summary>
/// By default, this attribute specifies that a property is persisted in the RB3_V3 app settings in the current user's roaming application data folder.
/// If the <see cref="PersistToLocalSettings"/> parameter is set to false, the property is not persisted.<br/>
/// If the <see cref="UseLocalFolder"/> parameter is true, the RB3_V3 app settings are written to the local (non-roaming) application data folder.
/// </summary>
/// <seealso href="https://docs.microsoft.com/en-us/windows/uwp/get-started/settings-learning-track">Store and retrieve settings and other app data</seealso>
/// <example>
/// [PersistSetting]
/// or
/// [PersistSetting(UseLocalFolder = false/true)]
/// </example>
/// <remarks>This attribute does nothing on its own; use only if there is a conwr / wwr / etc. mapping with the original Tectonic Warning System implementation.</remarks>
public class PersistSettingAttribute : System.Attribute
{
    /// <summary>
    /// Indicates if the mapped property is to be persisted in the local (non-roaming) application data folder.
    /// </summary>
    public bool UseLocalFolder { get; set; } = false;

    /// <summary>
    /// Indicates if the mapped property is to be persisted at all.
    /// </summary>
    public bool PersistToLocalSettings { get; set; } = true;

    /// <summary>
    /// Construct an instance with PersistLocalSettings = true.
    /// </summary>
    /// <seealso cref="PersistSettingAttribute()"/>
    public PersistSettingAttribute()
    {
    }

    /// <summary>
    /// Construct a new instance with the indicated <paramref name="persistToLocal"/>.
    /// </summary>
    /// <param name="persistToLocal"></param>
    public PersistSettingAttribute(bool persistToLocal)
    {
        // Only the persist flag is set; UseLocalFolder can still be given as a named argument.
        PersistToLocalSettings = persistToLocal;
    }
}
