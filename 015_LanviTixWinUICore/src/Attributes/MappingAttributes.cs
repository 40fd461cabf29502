using System;
using System.Linq;
using System.Reflection;

namespace LanviTix.WinUI.Core.Attributes;

public struct MappingAttributes : IEquatable<MappingAttributes>
{
    /// <summary>
    /// Reads the attributes once so later lookups need no reflection.
    /// </summary>
    internal MappingAttributes(PropertyInfo prop)
    {
        Key = prop.Name;
        Type = prop.PropertyType;

        // Only the first TectonicKeyAttribute counts.
        var tectonicKeyAttribute = prop.GetCustomAttributes<TectonicKeyAttribute>().FirstOrDefault();
        if (tectonicKeyAttribute != null)
        {
            IsTectonicProperty = true;
            CppLookupKey = tectonicKeyAttribute.TectonicKey;
            IgnoreNull= tectonicKeyAttribute.IgnoreNull;
        }
        else
        {
            IsTectonicProperty = false;
            // With no attribute the lookup key is the property name, so HasAlias is false.
            CppLookupKey = prop.Name;
        }


        // PersistIgnore derives from PersistSettingAttribute, so it must be checked first. A
        // PersistSetting lookup would also find it.
        var persistIgnore = prop.GetCustomAttributes<PersistIgnore>().FirstOrDefault();
        if (persistIgnore != null)
        {
            PersistToLocalSettings = false;
        }
        else
        {
            var persistInfo = prop.GetCustomAttributes<PersistSettingAttribute>().FirstOrDefault();
            // There may or may not be a persist attribute (absence === true).
            if (persistInfo != null)
            {
                PersistToLocalSettings = persistInfo.PersistToLocalSettings;
                // This is not relevant if PersistToLocalSettings === false so we set it here rather than outside this if/else.
                UseLocalFolder = persistInfo.UseLocalFolder;
            }
            else
            {
                // With no persistence attribute the property is persisted, and UseLocalFolder
                // stays false.
                PersistToLocalSettings = true;
            }
        }
    }

    /// <summary>
    /// Gets the name of the property to which these attributes are applied.
    /// </summary>
    public string Key { get; internal set; }

    /// <summary>
    /// Represents the <see cref="System.Type"/> implemented by the property to which these attributes are applied.
    /// </summary>
    public Type Type { get; internal set; }

    /// <summary>
    /// Gets a value indicating if the property to which these attributes are applied has the <see cref="TectonicKeyAttribute"/> attribute present in the source element.
    /// </summary>
    public bool IsTectonicProperty { get; internal set; }

    /// <summary>
    /// Gets the <see cref="TectonicKeyAttribute.TectonicKey"/> of the property to which the attributes are applied.
    /// </summary>
    public string? CppLookupKey { get; internal set; }

    /// <summary>
    /// Gets a value indicating if the property should be persisted to the RB5_V3 settings; false if the property is marked with <see cref="PersistIgnore"/>, otherwise true.
    /// </summary>
    public bool PersistToLocalSettings { get; internal set; }

    /// <summary>
    /// Gets a value indicating if the property should be persisted in the LocalFolder; true if the property has the <see cref="PersistSettingAttribute.UseLocalFolder"/> parameter and that value is true, otherwise false.
    /// </summary>
    /// <remarks>
    /// <p>In the original <c>WS_View_ConfigStorage::getPropChangeInfo</c> method (implemented by <c>PropOwner</c>s), this corresponds to the <c>UseRoamingFolder</c>
    /// field set in the instance of <c>PropChangeInfo</c> produced; value is relevant only if <c>PersistToLocalSettings</c> is true. The <c>PropChangeInfo</c>
    /// value is in turn used in <c>WS_View_ConfigStorage::saveSetting</c> to determine where to store the data in Roaming settings; true makes a container named
    /// "<c>WarningSystem</c>," false one named "<c>WarningSystem_local</c>".</p>
    /// <p>In the original program, the only place the the resulting value was checked was in <c>WS_View_ConfigStorage::saveSetting</c>, which was only invoked by
    /// <c>WS_View_ConfigStorage::save</c> when <c>_isCommiting == true</c>. <c>_isCommitting</c> is set to <c>true</c> in <c>WS_View_ConfigStorage::save</c> when
    /// <c>save</c> is called. The <c>save</c> method can be called directly, or indirectly via including the <c>AdjustMe</c>, <c>DontAdjustMe</c>, or <c>SetMe</c>
    /// flags with the <c>PropOwner::changeProperty(int, String)</c> and <c>PropOwner::changeProperty(Vector, boolean)</c> methods.</p>
    /// </remarks>
    public bool UseLocalFolder { get; internal set; }

    /// <summary>
    /// True if null should be handled from this property or ignored; Ignoring null results in a KeyNotFoundException.
    /// This is used in the Settings files for some of the time range properties that move around a lot when changing {@link PlayList} or {@link SatTimePackage}.
    /// </summary>
    public bool IgnoreNull { get; internal set; } = false;

    /// <summary>
    /// True if <see cref="CppLookupKey"/> does not equal <see cref="Key"/>.
    /// </summary>
    public bool HasAlias { get => CppLookupKey != Key; }

    #region Comparison

    public override bool Equals(object? obj)
    {
        if (obj != null && obj is MappingAttributes compareTo)
        {
            return Equals(compareTo);
        }

        return false;
    }

    public bool Equals(MappingAttributes compareTo)
    {
        // HasAlias depends only on Key and CppLookupKey, so comparing it adds nothing. Type is not
        // compared, so two entries differing only by type are equal.
        return UseLocalFolder == compareTo.UseLocalFolder &&
            CppLookupKey == compareTo.CppLookupKey &&
            PersistToLocalSettings == compareTo.PersistToLocalSettings &&
            HasAlias == compareTo.HasAlias &&
            Key == compareTo.Key && IgnoreNull == compareTo.IgnoreNull &&
            IsTectonicProperty == compareTo.IsTectonicProperty;
    }

    /// <summary>
    /// Hash combination of <see cref="Key"/>, <see cref="CppLookupKey"/>, <see cref="IsTectonicProperty"/>, <see cref="PersistToLocalSettings"/>, <see cref="UseLocalFolder"/>, and <see cref="IgnoreNull"/>.
    /// </summary>
    /// <returns>The <see cref="HashCode"/> value produced from all listed properties.</returns>
    public override int GetHashCode()
    {
        // Uses the same fields as Equals, minus the derived HasAlias, so equal values hash alike.
        return HashCode.Combine(Key, CppLookupKey, IsTectonicProperty, PersistToLocalSettings, UseLocalFolder, IgnoreNull);
    }

    public static bool operator ==(MappingAttributes left, MappingAttributes right)
    {
        return left.Equals(right);
    }

    public static bool operator !=(MappingAttributes left, MappingAttributes right)
    {
        return !(left == right);
    }

    #endregion
}
