/*
 * Lets managed code call the native map's static members, which the map's activation factory
 * provides. The interface tells the runtime how to fetch the factory's pointer for the statics
 * interface. The Methods class calls vtable slots 6 to 9 on that pointer, checks each HRESULT, and
 * converts HSTRINGs and delegate references.
 */
namespace ABI.TectonicWinRT
{
    /// <summary>
    /// Managed view of the map's statics interface, which the activation factory implements.
    /// </summary>
    [global::System.Runtime.InteropServices.DynamicInterfaceCastableImplementation]
    [global::System.Runtime.InteropServices.Guid("CBA8DB3B-0B93-59B8-9719-A97925C37E89")]
    internal unsafe interface ITectonicMapStatics : global::TectonicWinRT.ITectonicMapStatics
    {
        /// <summary>
        /// Here the self object is the activation factory's wrapper, not a map instance.
        /// </summary>
        private static global::WinRT.IObjectReference ObjRef(object self) => ((global::WinRT.IWinRTObject)self).GetObjectReferenceForType(typeof(global::TectonicWinRT.ITectonicMapStatics).TypeHandle);
        string global::TectonicWinRT.ITectonicMapStatics.DiagnosticString() => ITectonicMapStaticsMethods.DiagnosticString(ObjRef(this));
        string global::TectonicWinRT.ITectonicMapStatics.LicensesAndAttributions() => ITectonicMapStaticsMethods.LicensesAndAttributions(ObjRef(this));
        global::TectonicWinRT.TectonicGlobalDelegate global::TectonicWinRT.ITectonicMapStatics.GlobalDelegate { get => ITectonicMapStaticsMethods.get_GlobalDelegate(ObjRef(this)); set => ITectonicMapStaticsMethods.set_GlobalDelegate(ObjRef(this), value); }
    }

    /// <summary>
    /// Calls into the native statics vtable; the members follow IInspectable's six slots in the
    /// order ITectonicMapStatics declares them.
    /// </summary>
    internal static unsafe class ITectonicMapStaticsMethods
    {
        /// <summary>
        /// Typeof(...).GUID reads the Guid attribute on the projected statics interface.
        /// </summary>
        public static global::System.Guid IID { get; } = typeof(global::TectonicWinRT.ITectonicMapStatics).GUID;

        /// <summary>
        /// DiagnosticString is slot 6 and LicensesAndAttributions is slot 7; both go through
        /// GetString.
        /// </summary>
        public static string DiagnosticString(global::WinRT.IObjectReference _obj) => GetString(_obj, 6);
        public static string LicensesAndAttributions(global::WinRT.IObjectReference _obj) => GetString(_obj, 7);

        /// <summary>
        /// Both string statics take no arguments and return an HSTRING the caller owns, so one body
        /// serves them; the slot picks the method.
        /// </summary>
        private static string GetString(global::WinRT.IObjectReference _obj, int slot)
        {
            var ThisPtr = _obj.ThisPtr;
            nint __retval = default;
            try
            {
                // The slot number is passed in rather than fixed. A wrong number would call a
                // different method whose signature may not match.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR(((delegate* unmanaged[Stdcall]<nint, nint*, int>)(*(void***)ThisPtr)[slot])(ThisPtr, &__retval));
                global::System.GC.KeepAlive(_obj);
                return global::WinRT.MarshalString.FromAbi(__retval);
            }
            finally
            {
                // The returned HSTRING is freed after FromAbi has copied it into a managed string.
                global::WinRT.MarshalString.DisposeAbi(__retval);
            }
        }
        public static global::TectonicWinRT.TectonicGlobalDelegate get_GlobalDelegate(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            nint __retval = default;
            try
            {
                // GlobalDelegate reads through slot 8, just after the two string methods.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR(((delegate* unmanaged[Stdcall]<nint, nint*, int>)(*(void***)ThisPtr)[8])(ThisPtr, &__retval));
                global::System.GC.KeepAlive(_obj);
                return global::WinRT.MarshalInterface<global::TectonicWinRT.TectonicGlobalDelegate>.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInterface<global::TectonicWinRT.TectonicGlobalDelegate>.DisposeAbi(__retval);
            }
        }
        public static void set_GlobalDelegate(global::WinRT.IObjectReference _obj, global::TectonicWinRT.TectonicGlobalDelegate value)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ObjectReferenceValue __value = default;
            try
            {
                // The delegate is marshaled as the interface with
                // TectonicGlobalDelegateMethods.IID and written through slot 9. The marshaler is
                // released in the finally whether or not the call succeeds.
                __value = global::WinRT.MarshalInterface<global::TectonicWinRT.TectonicGlobalDelegate>.CreateMarshaler2(value, TectonicGlobalDelegateMethods.IID);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR(((delegate* unmanaged[Stdcall]<nint, nint, int>)(*(void***)ThisPtr)[9])(ThisPtr, global::WinRT.MarshalInterface<global::TectonicWinRT.TectonicGlobalDelegate>.GetAbi(__value)));
                global::System.GC.KeepAlive(_obj);
            }
            finally
            {
                global::WinRT.MarshalInterface<global::TectonicWinRT.TectonicGlobalDelegate>.DisposeMarshaler(__value);
            }
        }
    }
}
