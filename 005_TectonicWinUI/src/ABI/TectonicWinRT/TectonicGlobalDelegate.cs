/*
 * Connects one WinRT interface in both directions. When native code calls a managed
 * implementation, it goes through a vtable built by the static constructor: slots 6 to 8 point at
 * unmanaged entry points that find the managed object and call its method. When managed code holds
 * a native object, the explicit interface methods forward to TectonicGlobalDelegateMethods, which
 * calls those same slots. Strings cross as HSTRINGs. Errors cross as HRESULTs: the entry points
 * catch exceptions and return codes, and the calling side turns failed codes back into exceptions.
 */
namespace ABI.TectonicWinRT
{
    /// <summary>
    /// With this attribute, a runtime-backed object that has no managed implementation can still be
    /// cast to the interface; the default methods below then run with that object as this.
    /// </summary>
    [global::System.Runtime.InteropServices.DynamicInterfaceCastableImplementation]
    [global::System.Runtime.InteropServices.Guid("F4FFDA13-0C03-5CB5-98F0-63AF6FC5849C")]
    unsafe interface @TectonicGlobalDelegate : global::TectonicWinRT.TectonicGlobalDelegate
    {
        /// <summary>
        /// Written once by the static constructor and exposed through
        /// TectonicGlobalDelegateMethods.AbiToProjectionVftablePtr.
        /// </summary>
        static readonly global::System.IntPtr AbiToProjectionVftablePtr;
        static @TectonicGlobalDelegate()
        {
            // The block is the six IInspectable pointers plus three method slots; with 8-byte
            // pointers that is 6*8 + 3*8 = 72 bytes.
            AbiToProjectionVftablePtr = global::WinRT.ComWrappersSupport.AllocateVtableMemory(typeof(@TectonicGlobalDelegate), sizeof(global::WinRT.IInspectable.Vftbl) + sizeof(global::System.IntPtr) * 3);
            *(global::WinRT.IInspectable.Vftbl*)AbiToProjectionVftablePtr = global::WinRT.IInspectable.Vftbl.AbiToProjectionVftable;
            ((delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, double, uint, global::System.IntPtr*, int>*)AbiToProjectionVftablePtr)[6] = &Do_Abi_ShortDateStringWithTimezoneAndDate_0;
            ((delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, int, global::System.IntPtr, int>*)AbiToProjectionVftablePtr)[7] = &Do_Abi_TectonicNonFatal_1;
            ((delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, int, global::System.IntPtr, int>*)AbiToProjectionVftablePtr)[8] = &Do_Abi_TectonicFatal_2;
        }
        /// <summary>
        /// An UnmanagedCallersOnly method must not let an exception escape to native code, so every
        /// path ends in an HRESULT.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static int Do_Abi_ShortDateStringWithTimezoneAndDate_0(global::System.IntPtr thisPtr, global::System.IntPtr tz, double offset, uint date, global::System.IntPtr* result)
        {
            // The out pointer is zeroed before any work, so a failure leaves the native caller
            // with no string instead of an uninitialized value.
            string __result = default;
            *result = default;
            try
            {
                __result = global::WinRT.ComWrappersSupport.FindObject<global::TectonicWinRT.TectonicGlobalDelegate>(thisPtr).ShortDateStringWithTimezoneAndDate(global::WinRT.MarshalString.FromAbi(tz), offset, date);
                *result = global::WinRT.MarshalString.FromManaged(__result);
            }
            catch (global::System.Exception __exception__)
            {
                // Records the exception as error info so the native side can read its details, and
                // returns its HRESULT instead of throwing.
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            // Zero is S_OK.
            return 0;
        }
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static int Do_Abi_TectonicNonFatal_1(global::System.IntPtr thisPtr, global::System.IntPtr file, int line, global::System.IntPtr message)
        {
            try
            {
                // The file and message HSTRINGs are converted to managed strings, and the line
                // number is passed unchanged.
                global::WinRT.ComWrappersSupport.FindObject<global::TectonicWinRT.TectonicGlobalDelegate>(thisPtr).TectonicNonFatal(global::WinRT.MarshalString.FromAbi(file), line, global::WinRT.MarshalString.FromAbi(message));
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static int Do_Abi_TectonicFatal_2(global::System.IntPtr thisPtr, global::System.IntPtr file, int line, global::System.IntPtr message)
        {
            try
            {
                global::WinRT.ComWrappersSupport.FindObject<global::TectonicWinRT.TectonicGlobalDelegate>(thisPtr).TectonicFatal(global::WinRT.MarshalString.FromAbi(file), line, global::WinRT.MarshalString.FromAbi(message));
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        string global::TectonicWinRT.TectonicGlobalDelegate.ShortDateStringWithTimezoneAndDate(string tz, double offset, uint date)
        {
            // Gets the reference for this interface on the underlying native object, so the call
            // goes through that object's own vtable.
            global::WinRT.IObjectReference _obj = ((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::TectonicWinRT.TectonicGlobalDelegate).TypeHandle);
            return global::ABI.TectonicWinRT.TectonicGlobalDelegateMethods.ShortDateStringWithTimezoneAndDate(_obj, tz, offset, date);
        }
        void global::TectonicWinRT.TectonicGlobalDelegate.TectonicNonFatal(string file, int line, string message)
        {
            global::WinRT.IObjectReference _obj = ((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::TectonicWinRT.TectonicGlobalDelegate).TypeHandle);
            global::ABI.TectonicWinRT.TectonicGlobalDelegateMethods.TectonicNonFatal(_obj, file, line, message);
        }
        void global::TectonicWinRT.TectonicGlobalDelegate.TectonicFatal(string file, int line, string message)
        {
            global::WinRT.IObjectReference _obj = ((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::TectonicWinRT.TectonicGlobalDelegate).TypeHandle);
            global::ABI.TectonicWinRT.TectonicGlobalDelegateMethods.TectonicFatal(_obj, file, line, message);
        }
    }
}
namespace ABI.TectonicWinRT
{
    public static unsafe class TectonicGlobalDelegateMethods
    {
        /// <summary>
        /// Read from the GUID of the projected interface type.
        /// </summary>
        public static global::System.Guid IID { get; } = typeof(global::TectonicWinRT.TectonicGlobalDelegate).GUID;
        public static string ShortDateStringWithTimezoneAndDate(global::WinRT.IObjectReference _obj, string tz, double offset, uint date)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.MarshalString __tz = null;
            global::System.IntPtr __retval = default;
            try
            {
                __tz = global::WinRT.MarshalString.CreateMarshaler(tz);
                // *(void***)ThisPtr is the vtable, and index 6 is the date-string method. A failed
                // HRESULT is thrown as an exception.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR(((delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, double, uint, global::System.IntPtr*, int>)(*(void***)ThisPtr)[6])(ThisPtr, global::WinRT.MarshalString.GetAbi(__tz), offset, date, &__retval));
                // Keeps _obj reachable until the native call has returned, so ThisPtr stays valid
                // during the call.
                global::System.GC.KeepAlive(_obj);
                // Copies the returned HSTRING; the finally block then frees it, because this side
                // owns the returned string.
                return global::WinRT.MarshalString.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalString.DisposeMarshaler(__tz);
                global::WinRT.MarshalString.DisposeAbi(__retval);
            }
        }
        /// <summary>
        /// Slot 7 is the non-fatal report, matching the entry the static constructor writes at
        /// index 7.
        /// </summary>
        public static void TectonicNonFatal(global::WinRT.IObjectReference _obj, string file, int line, string message) => Report(_obj, 7, file, line, message);
        /// <summary>
        /// Slot 8 is the fatal report; apart from the slot, the path is identical to the non-fatal
        /// one.
        /// </summary>
        public static void TectonicFatal(global::WinRT.IObjectReference _obj, string file, int line, string message) => Report(_obj, 8, file, line, message);
        /// <summary>The non-fatal and fatal reports share one signature; the slot picks the method.</summary>
        private static void Report(global::WinRT.IObjectReference _obj, int slot, string file, int line, string message)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.MarshalString __file = null, __message = null;
            try
            {
                // Both marshalers are created inside try, so the finally block disposes them
                // whether the call succeeds or throws.
                __file = global::WinRT.MarshalString.CreateMarshaler(file);
                __message = global::WinRT.MarshalString.CreateMarshaler(message);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR(((delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, int, global::System.IntPtr, int>)(*(void***)ThisPtr)[slot])(ThisPtr, global::WinRT.MarshalString.GetAbi(__file), line, global::WinRT.MarshalString.GetAbi(__message)));
                global::System.GC.KeepAlive(_obj);
            }
            finally
            {
                global::WinRT.MarshalString.DisposeMarshaler(__file);
                global::WinRT.MarshalString.DisposeMarshaler(__message);
            }
        }
        public static global::System.IntPtr AbiToProjectionVftablePtr
        {
            get
            {
                // This is the table built in the static constructor of the ABI interface.
                return global::ABI.TectonicWinRT.TectonicGlobalDelegate.AbiToProjectionVftablePtr;
            }
        }
    }
}
