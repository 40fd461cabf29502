//------------------------------------------------------------------------------
// GlobalVtableLookup.cs
//
// Registers lookups with ComWrappersSupport at module initialization so that the
// vtables and the runtime class name for List<T> and ReadOnlyCollection<T> of
// (PropertyInfo, PropertyInfo) tuples can be found.
//------------------------------------------------------------------------------
using System.Runtime.CompilerServices;
using static System.Runtime.InteropServices.ComWrappers;

namespace WinRT.Acme_CoreGenericHelpers
{
    internal static class GlobalVtableLookup
    {
#pragma warning disable IDE0051
        /// <summary>
        /// ModuleInitializer runs this once when the module loads, before other code in the
        /// assembly, so both lookups are registered before they can be needed.
        /// </summary>
        [ModuleInitializer]
#pragma warning restore IDE0051
        internal static void InitializeGlobalVtableLookup()
        {
            ComWrappersSupport.RegisterTypeComInterfaceEntriesLookup(LookupVtableEntries);
			ComWrappersSupport.RegisterTypeRuntimeClassNameLookup(LookupRuntimeClassName);
        }

        private static ComInterfaceEntry[] LookupVtableEntries(Type type)
        {
            var typeName = type.ToString();
			
			// Matching is an exact comparison against Type.ToString, so only these two closed
			// collection types are handled, and any other element type falls through.
			if (typeName == "System.Collections.ObjectModel.ReadOnlyCollection`1[(System.Reflection.PropertyInfo, System.Reflection.PropertyInfo p)`2[System.Reflection.PropertyInfo,System.Reflection.PropertyInfo]]" ||
				typeName == "System.Collections.Generic.List`1[(System.Reflection.PropertyInfo, System.Reflection.PropertyInfo p)`2[System.Reflection.PropertyInfo,System.Reflection.PropertyInfo]]")
			{
				// Both types are exposed through the non-generic IList and IEnumerable vtables,
				// which lets WinRT treat them as a bindable list.
				return
                [
					new ()
					{
						IID = ABI.System.Collections.IListMethods.IID,
						Vtable = ABI.System.Collections.IListMethods.AbiToProjectionVftablePtr
					},
					new ()
					{
						IID = ABI.System.Collections.IEnumerableMethods.IID,
						Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr
					}
				];
            }

            // Null means this lookup supplies no entries for the type.
            return null;
        }

		private static string LookupRuntimeClassName(Type type)
		{
			var typeName = type.ToString();

			if (typeName == "System.Collections.ObjectModel.ReadOnlyCollection`1[(System.Reflection.PropertyInfo, System.Reflection.PropertyInfo p)`2[System.Reflection.PropertyInfo,System.Reflection.PropertyInfo]]" ||
                typeName == "System.Collections.Generic.List`1[(System.Reflection.PropertyInfo, System.Reflection.PropertyInfo p)`2[System.Reflection.PropertyInfo,System.Reflection.PropertyInfo]]")
			{
				// IBindableVector is the WinRT counterpart of the non-generic IList exposed above,
				// so the class name agrees with the vtable entries.
				return "Microsoft.UI.Xaml.Interop.IBindableVector";
			}

			return null;
		}
	}
}
