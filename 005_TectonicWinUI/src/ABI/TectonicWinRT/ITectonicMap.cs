/*
 * Lets managed code call a native map object through the ITectonicMap interface. When such an
 * object is cast to the interface, the runtime picks the implementation marked
 * DynamicInterfaceCastable here. Each of its members fetches the object's native pointer for this
 * interface and passes it to a static method in ITectonicMapMethods. Each of those methods calls a
 * fixed vtable slot, whose number is six plus the member's position, checks the returned HRESULT,
 * and converts arguments and results between managed and native form.
 */
#pragma warning disable 0169
#pragma warning disable 0649
namespace ABI.TectonicWinRT
{
    /// <summary>
    /// Managed view of the native map's ITectonicMap interface; each member looks up the object
    /// reference for this interface and forwards to ITectonicMapMethods.
    /// </summary>
    [global::System.Runtime.InteropServices.DynamicInterfaceCastableImplementation]
    [global::System.Runtime.InteropServices.Guid("DC75F6A9-ED68-5CF1-866F-5DB62E9DA662")]
    internal unsafe interface ITectonicMap : global::TectonicWinRT.ITectonicMap
    {
        /// <summary>
        /// The cast target is the runtime object, which implements IWinRTObject. This resolves and
        /// caches the native reference for ITectonicMap on it, so each member call gets the pointer
        /// for this interface.
        /// </summary>
        private static global::WinRT.IObjectReference ObjRef(object self) => ((global::WinRT.IWinRTObject)self).GetObjectReferenceForType(typeof(global::TectonicWinRT.ITectonicMap).TypeHandle);
        /// <summary>
        /// Accessors map to separate get_ and set_ methods and slots. For example, Zoom reads
        /// through slot 15 and writes through slot 16.
        /// </summary>
        void global::TectonicWinRT.ITectonicMap.OnPrefUpdate(string key) => ITectonicMapMethods.OnPrefUpdate(ObjRef(this), key);
        void global::TectonicWinRT.ITectonicMap.CaptureImageSequence() => ITectonicMapMethods.CaptureImageSequence(ObjRef(this));
        void global::TectonicWinRT.ITectonicMap.CaptureImageSequence(bool drawWatermark) => ITectonicMapMethods.CaptureImageSequence(ObjRef(this), drawWatermark);
        global::Windows.Foundation.Point global::TectonicWinRT.ITectonicMap.Center { get => ITectonicMapMethods.get_Center(ObjRef(this)); set => ITectonicMapMethods.set_Center(ObjRef(this), value); }
        global::TectonicWinRT.TectonicMap global::TectonicWinRT.ITectonicMap.CoupledViewportMap { get => ITectonicMapMethods.get_CoupledViewportMap(ObjRef(this)); set => ITectonicMapMethods.set_CoupledViewportMap(ObjRef(this), value); }
        global::TectonicWinRT.TectonicMapDelegate global::TectonicWinRT.ITectonicMap.MapDelegate { get => ITectonicMapMethods.get_MapDelegate(ObjRef(this)); set => ITectonicMapMethods.set_MapDelegate(ObjRef(this), value); }
        float global::TectonicWinRT.ITectonicMap.Zoom { get => ITectonicMapMethods.get_Zoom(ObjRef(this)); set => ITectonicMapMethods.set_Zoom(ObjRef(this), value); }
    }

    /// <summary>
    /// Calls into the native ITectonicMap vtable. Slots 0-5 are IUnknown and IInspectable; the
    /// interface's own members follow in the order ITectonicMap declares them.
    /// </summary>
    internal static unsafe class ITectonicMapMethods
    {
        /// <summary>The IID comes from the [Guid] on the projected interface.</summary>
        public static global::System.Guid IID { get; } = typeof(global::TectonicWinRT.ITectonicMap).GUID;

        /// <summary>
        /// The key crosses as an HSTRING. The finally releases its marshaler even when the call
        /// throws.
        /// </summary>
        public static void OnPrefUpdate(global::WinRT.IObjectReference _obj, string key)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.MarshalString __key = null;
            try
            {
                __key = global::WinRT.MarshalString.CreateMarshaler(key);
                // The slot pointer is read from the vtable, the first pointer-sized field of the
                // native object, and called with the object as its first argument. A failing
                // HRESULT becomes a managed exception.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR(((delegate* unmanaged[Stdcall]<nint, nint, int>)(*(void***)ThisPtr)[6])(ThisPtr, global::WinRT.MarshalString.GetAbi(__key)));
                // ThisPtr is a raw pointer that _obj owns. Keeping _obj alive until after the
                // native call stops a finalizer from releasing the object mid-call.
                global::System.GC.KeepAlive(_obj);
            }
            finally
            {
                global::WinRT.MarshalString.DisposeMarshaler(__key);
            }
        }
        public static void CaptureImageSequence(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            // Slot 7, the second of the interface's own members.
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR(((delegate* unmanaged[Stdcall]<nint, int>)(*(void***)ThisPtr)[7])(ThisPtr));
            global::System.GC.KeepAlive(_obj);
        }
        /// <summary>The overload is the separate "CaptureImageSequence2" method in metadata.</summary>
        public static void CaptureImageSequence(global::WinRT.IObjectReference _obj, bool drawWatermark)
        {
            var ThisPtr = _obj.ThisPtr;
            // A Windows Runtime Boolean is one byte, so true is passed as 1 and false as 0. This
            // overload uses slot 8, right after the one without arguments.
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR(((delegate* unmanaged[Stdcall]<nint, byte, int>)(*(void***)ThisPtr)[8])(ThisPtr, (byte)(drawWatermark ? 1 : 0)));
            global::System.GC.KeepAlive(_obj);
        }
        public static global::Windows.Foundation.Point get_Center(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::Windows.Foundation.Point __retval = default;
            // The native side writes the result through the pointer. __retval is on the stack, so
            // its address can be passed without pinning.
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR(((delegate* unmanaged[Stdcall]<nint, global::Windows.Foundation.Point*, int>)(*(void***)ThisPtr)[9])(ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval;
        }
        public static void set_Center(global::WinRT.IObjectReference _obj, global::Windows.Foundation.Point value)
        {
            var ThisPtr = _obj.ThisPtr;
            // Point is a blittable struct of two floats and is passed by value.
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR(((delegate* unmanaged[Stdcall]<nint, global::Windows.Foundation.Point, int>)(*(void***)ThisPtr)[10])(ThisPtr, value));
            global::System.GC.KeepAlive(_obj);
        }
        public static global::TectonicWinRT.TectonicMap get_CoupledViewportMap(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            // On success, the slot writes a reference that the caller owns.
            nint __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR(((delegate* unmanaged[Stdcall]<nint, nint*, int>)(*(void***)ThisPtr)[11])(ThisPtr, &__retval));
                global::System.GC.KeepAlive(_obj);
                // FromAbi builds the managed map from the pointer. The finally then releases the
                // reference the native side handed out; when the call failed, __retval is still
                // zero.
                return global::ABI.TectonicWinRT.TectonicMap.FromAbi(__retval);
            }
            finally
            {
                global::ABI.TectonicWinRT.TectonicMap.DisposeAbi(__retval);
            }
        }
        public static void set_CoupledViewportMap(global::WinRT.IObjectReference _obj, global::TectonicWinRT.TectonicMap value)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ObjectReferenceValue __value = default;
            try
            {
                // The managed map is turned into a native IInspectable reference for the call and
                // released in the finally, whatever the outcome.
                __value = global::ABI.TectonicWinRT.TectonicMap.CreateMarshaler2(value);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR(((delegate* unmanaged[Stdcall]<nint, nint, int>)(*(void***)ThisPtr)[12])(ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__value)));
                global::System.GC.KeepAlive(_obj);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__value);
            }
        }
        public static global::TectonicWinRT.TectonicMapDelegate get_MapDelegate(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            nint __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR(((delegate* unmanaged[Stdcall]<nint, nint*, int>)(*(void***)ThisPtr)[13])(ThisPtr, &__retval));
                global::System.GC.KeepAlive(_obj);
                return global::WinRT.MarshalInterface<global::TectonicWinRT.TectonicMapDelegate>.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInterface<global::TectonicWinRT.TectonicMapDelegate>.DisposeAbi(__retval);
            }
        }
        /// <summary>
        /// A managed delegate is handed out through the CCW whose vtable
        /// ABI.TectonicWinRT.TectonicMapDelegate builds.
        /// </summary>
        public static void set_MapDelegate(global::WinRT.IObjectReference _obj, global::TectonicWinRT.TectonicMapDelegate value)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ObjectReferenceValue __value = default;
            try
            {
                // The IID of the delegate interface is passed so the native side receives a
                // pointer for exactly that interface.
                __value = global::WinRT.MarshalInterface<global::TectonicWinRT.TectonicMapDelegate>.CreateMarshaler2(value, TectonicMapDelegateMethods.IID);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR(((delegate* unmanaged[Stdcall]<nint, nint, int>)(*(void***)ThisPtr)[14])(ThisPtr, global::WinRT.MarshalInterface<global::TectonicWinRT.TectonicMapDelegate>.GetAbi(__value)));
                global::System.GC.KeepAlive(_obj);
            }
            finally
            {
                global::WinRT.MarshalInterface<global::TectonicWinRT.TectonicMapDelegate>.DisposeMarshaler(__value);
            }
        }
        public static float get_Zoom(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            float __retval = default;
            // Zoom is returned as a 32-bit float through an out pointer.
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR(((delegate* unmanaged[Stdcall]<nint, float*, int>)(*(void***)ThisPtr)[15])(ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval;
        }
        public static void set_Zoom(global::WinRT.IObjectReference _obj, float value)
        {
            var ThisPtr = _obj.ThisPtr;
            // Writes take the float by value, in the slot just after the getter.
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR(((delegate* unmanaged[Stdcall]<nint, float, int>)(*(void***)ThisPtr)[16])(ThisPtr, value));
            global::System.GC.KeepAlive(_obj);
        }
    }
}
