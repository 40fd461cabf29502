/*
 * Delegate shapes used for XAML type metadata: creating an instance, getting and setting a member,
 * adding to a collection or dictionary, running a static initializer, creating a value from a
 * string and boxing an instance.
 */
using System;
namespace TectonicWinUI.TectonicWinUI_XamlTypeInfo
{
    #region Delegates
    delegate System.Object Activator();
    delegate void Setter(System.Object instance, System.Object value);
    delegate System.Object Getter(System.Object instance);
    delegate void AddToCollection(System.Object instance, System.Object item);
    delegate void AddToDictionary(System.Object instance, System.Object key, System.Object item);
    delegate void StaticInitializer();
    delegate System.Object CreateFromStringMethod(System.String args);
    delegate System.Object BoxInstanceMethod(System.Object instance);
    #endregion
}
