/*
 * Calls, from managed code, the methods of a TectonicMapDelegate implemented on the native side.
 * Each method indexes the object's vtable at a fixed slot from 6 to 23 and converts its arguments.
 * Calls that share a signature go through one of three helpers: a float argument, a string
 * argument, or a key with one out value. A failed HRESULT becomes an exception, and _obj is kept
 * alive until each call returns. String marshalers are disposed in finally blocks.
 */
namespace ABI.TectonicWinRT
{
    public static unsafe class TectonicMapDelegateMethods
    {
        /// <summary>The IID comes from the [Guid] on the projected interface.</summary>
        public static global::System.Guid IID { get; } = typeof(global::TectonicWinRT.TectonicMapDelegate).GUID;
        public static global::System.IntPtr AbiToProjectionVftablePtr
        {
            get
            {
                return global::ABI.TectonicWinRT.TectonicMapDelegate.AbiToProjectionVftablePtr;
            }
        }

        // Managed-to-native calls on a delegate implemented natively. Slot n + 6 is the method the
        // Do_Abi_..._n entry in ABI.TectonicWinRT.TectonicMapDelegate serves.
        public static void MapMoved(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            // Slot 6 takes nothing beyond the this pointer.
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR(((delegate* unmanaged[Stdcall]<nint, int>)(*(void***)ThisPtr)[6])(ThisPtr));
            global::System.GC.KeepAlive(_obj);
        }
        public static void WeatherAnimationFrameUpdated(global::WinRT.IObjectReference _obj, uint date, bool loading, global::TectonicWinRT.TectonicWeatherAnimationFrameStatus status)
        {
            var ThisPtr = _obj.ThisPtr;
            // The WinRT boolean is one byte, so true is sent as 1 and false as 0.
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR(((delegate* unmanaged[Stdcall]<nint, uint, byte, global::TectonicWinRT.TectonicWeatherAnimationFrameStatus, int>)(*(void***)ThisPtr)[7])(ThisPtr, date, (byte)(loading ? 1 : 0), status));
            global::System.GC.KeepAlive(_obj);
        }
        /// <summary>
        /// Slots 8 and 9 both take a single float.
        /// </summary>
        public static void WeatherAnimationScrubberNowCaretUpdate(global::WinRT.IObjectReference _obj, float position) => CallFloat(_obj, 8, position);
        public static void WeatherAnimationScrubberUpdated(global::WinRT.IObjectReference _obj, float computedScrubberValue) => CallFloat(_obj, 9, computedScrubberValue);
        /// <summary>
        /// Slots 10 to 14 each take one string, in the order of these five methods.
        /// </summary>
        public static void GraphicsTapped(global::WinRT.IObjectReference _obj, string graphics) => CallString(_obj, 10, graphics);
        public static void GraphicsRightTapped(global::WinRT.IObjectReference _obj, string graphics) => CallString(_obj, 11, graphics);
        public static void GraphicsReticleHovered(global::WinRT.IObjectReference _obj, string graphics) => CallString(_obj, 12, graphics);
        public static void GraphicsMouseHovered(global::WinRT.IObjectReference _obj, string graphics) => CallString(_obj, 13, graphics);
        public static void GraphicsLongPressed(global::WinRT.IObjectReference _obj, string graphics) => CallString(_obj, 14, graphics);
        /// <summary>
        /// A boolean result arrives as a byte, and any nonzero value counts as true; for example, 2
        /// gives true.
        /// </summary>
        public static bool HasPref(global::WinRT.IObjectReference _obj, string key) => CallPref<byte>(_obj, 15, key) != 0;
        public static bool BoolValueForPref(global::WinRT.IObjectReference _obj, string key) => CallPref<byte>(_obj, 16, key) != 0;
        /// <summary>
        /// int and float results are written directly into the out value.
        /// </summary>
        public static int IntValueForPref(global::WinRT.IObjectReference _obj, string key) => CallPref<int>(_obj, 17, key);
        public static float FloatValueForPref(global::WinRT.IObjectReference _obj, string key) => CallPref<float>(_obj, 18, key);
        public static string StringValueForPref(global::WinRT.IObjectReference _obj, string key)
        {
            // Slot 19 returns an HSTRING that this side owns. It is copied to a managed string and
            // then freed in the finally block.
            nint __retval = CallPref<nint>(_obj, 19, key);
            try
            {
                return global::WinRT.MarshalString.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalString.DisposeAbi(__retval);
            }
        }
        /// <summary>
        /// This overload adds metadata and calls slot 20; it is a separate method from the slot 7
        /// overload.
        /// </summary>
        public static void WeatherAnimationFrameUpdated(global::WinRT.IObjectReference _obj, uint date, bool loading, global::TectonicWinRT.TectonicWeatherAnimationFrameStatus status, string metaData)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.MarshalString __metaData = null;
            try
            {
                __metaData = global::WinRT.MarshalString.CreateMarshaler(metaData);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR(((delegate* unmanaged[Stdcall]<nint, uint, byte, global::TectonicWinRT.TectonicWeatherAnimationFrameStatus, nint, int>)(*(void***)ThisPtr)[20])(ThisPtr, date, (byte)(loading ? 1 : 0), status, global::WinRT.MarshalString.GetAbi(__metaData)));
                global::System.GC.KeepAlive(_obj);
            }
            finally
            {
                global::WinRT.MarshalString.DisposeMarshaler(__metaData);
            }
        }
        /// <summary>
        /// Slots 21 and 22 take a JSON palette and state reports as single strings.
        /// </summary>
        public static void WeatherAnimationPaletteUpdated(global::WinRT.IObjectReference _obj, string paletteJson) => CallString(_obj, 21, paletteJson);
        public static void StateReport(global::WinRT.IObjectReference _obj, string stateReports) => CallString(_obj, 22, stateReports);
        public static void ImageSequenceCaptured(global::WinRT.IObjectReference _obj, global::Windows.Graphics.Imaging.SoftwareBitmap[] images)
        {
            var ThisPtr = _obj.ThisPtr;
            var __images = default(global::WinRT.MarshalInterfaceHelper<global::Windows.Graphics.Imaging.SoftwareBitmap>.MarshalerArray);
            try
            {
                // Each bitmap is marshaled into an array marshaler. GetAbiArray then gives the
                // element count and data pointer, which slot 23 receives as two arguments.
                __images = global::ABI.Windows.Graphics.Imaging.SoftwareBitmap.CreateMarshalerArray(images);
                var (__imagesSize, __imagesData) = global::ABI.Windows.Graphics.Imaging.SoftwareBitmap.GetAbiArray(__images);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR(((delegate* unmanaged[Stdcall]<nint, int, nint, int>)(*(void***)ThisPtr)[23])(ThisPtr, __imagesSize, __imagesData));
                global::System.GC.KeepAlive(_obj);
            }
            finally
            {
                // The marshaler array is released in finally, so the per-element references are
                // released even when the call throws.
                global::ABI.Windows.Graphics.Imaging.SoftwareBitmap.DisposeMarshalerArray(__images);
            }
        }
        private static void CallFloat(global::WinRT.IObjectReference _obj, int slot, float value)
        {
            var ThisPtr = _obj.ThisPtr;
            // The float is passed by value; there is nothing to marshal or dispose.
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR(((delegate* unmanaged[Stdcall]<nint, float, int>)(*(void***)ThisPtr)[slot])(ThisPtr, value));
            global::System.GC.KeepAlive(_obj);
        }
        private static void CallString(global::WinRT.IObjectReference _obj, int slot, string value)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.MarshalString __value = null;
            try
            {
                // The marshaler is created inside try so the finally block always releases it
                // after the call.
                __value = global::WinRT.MarshalString.CreateMarshaler(value);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR(((delegate* unmanaged[Stdcall]<nint, nint, int>)(*(void***)ThisPtr)[slot])(ThisPtr, global::WinRT.MarshalString.GetAbi(__value)));
                global::System.GC.KeepAlive(_obj);
            }
            finally
            {
                global::WinRT.MarshalString.DisposeMarshaler(__value);
            }
        }
        /// <summary>The pref getters all take the key and write one blittable result.</summary>
        private static T CallPref<T>(global::WinRT.IObjectReference _obj, int slot, string key) where T : unmanaged
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.MarshalString __key = null;
            // If the call fails, ThrowExceptionForHR throws before the return, so this default
            // value is never returned.
            T __retval = default;
            try
            {
                __key = global::WinRT.MarshalString.CreateMarshaler(key);
                // The unmanaged constraint allows a T* pointer to this local; the native method
                // writes its result through that pointer.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR(((delegate* unmanaged[Stdcall]<nint, nint, T*, int>)(*(void***)ThisPtr)[slot])(ThisPtr, global::WinRT.MarshalString.GetAbi(__key), &__retval));
                global::System.GC.KeepAlive(_obj);
                return __retval;
            }
            finally
            {
                global::WinRT.MarshalString.DisposeMarshaler(__key);
            }
        }
    }
}
