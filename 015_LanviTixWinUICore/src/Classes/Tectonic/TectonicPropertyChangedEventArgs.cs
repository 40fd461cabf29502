using LanviTix.WinUI.Core.Attributes;
using System;
using System.ComponentModel;

namespace LanviTix.WinUI.Core.Classes.Tectonic;

public class TectonicPropertyChangedEventArgs : PropertyChangedEventArgs
{
    /// <summary>
    /// Carries both values and the mapping metadata so handlers need not look the property up
    /// again.
    /// </summary>
    public TectonicPropertyChangedEventArgs(string propertyName, Type valueType, object? oldValue, object? newValue, MappingAttributes mappingAttributes) : base(propertyName)
    {
        NewValue = newValue;
        OldValue = oldValue;
        ValueType = valueType;
        MappingAttributes = mappingAttributes;
    }

    // Summary:
    //     Gets the new value of the property.
    public object? NewValue { get; internal set; }
    //
    // Summary:
    //     Gets the old value of the property.
    public object? OldValue { get; internal set; }
    //
    // Summary:
    //     Gets the type of the value contained in the tectonic property.
    public Type? ValueType { get; internal set; }
    //
    // Summary:
    //     Gets the mapping attributes applied to the property in the Rainbow layer.
    public MappingAttributes MappingAttributes { get; internal set; }
}
