/*
 * Builds a lookup from setting names to MappingAttributes by reflecting over the public properties
 * of the given types. Each property is registered under its Key and, if it has an alias, also
 * under its CppLookupKey, with both entries pointing to the same attributes object. The query
 * methods look a name up and return the attribute's value, or a fixed default when the name is
 * unknown.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;
using LanviTix.WinUI.Core.Attributes;
using LanviTix.WinUI.Core.Interfaces;

namespace LanviTix.WinUI.Core.Settings;

public class SettingNameMapper : Dictionary<string, MappingAttributes>
{

    /// <summary>
    /// Types are processed in array order, so when a key is repeated the first property registered
    /// keeps the entry.
    /// </summary>
    public SettingNameMapper(TypeInfo[] types)
    {
        foreach (var type in types)
        {
            AddMappings(type);
        }   
    }

    public void AddMappings(TypeInfo typeInfo)
    {
        var properties = typeInfo.GetProperties();
        foreach (var prop in properties)
        {
            var attStr = new MappingAttributes(prop);
            // TryAdd leaves the existing entry in place when the key is taken. A conflicting
            // duplicate breaks and throws only under an attached debugger; otherwise it is
            // ignored.
            if (!TryAdd(attStr.Key, attStr))
            {
                // ok so sometimes we map something twice in the settings interface.
                // But if it appears twice when we try to add it again.
                // If the attribues don't match then we likely have a problem.
                if (attStr != this[attStr.Key])
                {
                    if (Debugger.IsAttached)
                    {
                        var e = new InvalidDataException($"NameMapper for {attStr.Key} is defined multiple times AND has conflicting attributes, you need to fix this.");
                        Debugger.Break();
                        throw e;
                    }
                }
            }

            // The alias entry lets any lookup below work with either name; an alias that is
            // already taken is skipped, with a debugger break only when one is attached.
            if (attStr.HasAlias)
            {
                if (ContainsKey(attStr.CppLookupKey))
                {
                    if (Debugger.IsAttached)
                    {
                        Debugger.Break();
                    }
                }
                else
                {
                    Add(attStr.CppLookupKey, attStr);
                }
            }
            
        }
    }

    public bool IsTectonicProperty(string key)
    {
        if (this.ContainsKey(key))
        {
            return this[key].IsTectonicProperty;
        }
        return false;
    }

    public bool PersistToLocalSettings(string key)
    {
        if (this.ContainsKey(key))
        {
            return this[key].PersistToLocalSettings;
        }
        // Unknown keys count as persisted to local settings.
        return true; // Default to true for backward compatibility
    }

    public bool UseLocalFolder(string key)
    {
        if (this.ContainsKey(key))
        {
            return this[key].UseLocalFolder;
        }
        // Unknown keys don't use the local folder.
        return false; // Default to false to prevent accidental use of LocalFolder
    }

    public string GetMappedKey(string key)
    {
        if (this.ContainsKey(key))
        {
            // Alias entries share the attributes object, so passing the Key or the alias both
            // return CppLookupKey, and GetPropKey below returns Key for either; an unknown name
            // comes back unchanged.
            return this[key].CppLookupKey;
        }
        return key;
    }
    public string GetPropKey(string key)
    {
        if (this.ContainsKey(key))
        {
            return this[key].Key;
        }
        return key;
    }
}
