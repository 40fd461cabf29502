using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using WinRT;
using WinRT.Interop;

namespace ABI.TectonicWinRT
{
    using global::System;

    /// <summary>
    /// Managed implementation of the map delegate interface, used when native code calls into a
    /// managed object through this GUID and when managed code calls a native implementation through
    /// the same interface.
    /// </summary>
    [global::System.Runtime.InteropServices.DynamicInterfaceCastableImplementation]
    [global::System.Runtime.InteropServices.Guid("b57d2e70-1253-54fd-ad46-239b2f8c73ce")]
    unsafe interface TectonicMapDelegate : global::TectonicWinRT.TectonicMapDelegate
    {
        /// <summary>
        /// Vtable exposed to native callers; its slot order must follow the numeric suffixes on the
        /// Do_Abi methods, because native code calls by slot index, not by name.
        /// </summary>
        public static readonly nint AbiToProjectionVftablePtr;

        static TectonicMapDelegate()
        {
            // IInspectable's six entries come first, then one entry per Do_Abi method by suffix.
            AbiToProjectionVftablePtr = ComWrappersSupport.AllocateVtableMemory(typeof(TectonicMapDelegate), sizeof(IInspectable.Vftbl) + sizeof(nint) * 18);
            *(IInspectable.Vftbl*)AbiToProjectionVftablePtr = IInspectable.Vftbl.AbiToProjectionVftable;
            ((delegate* unmanaged[Stdcall]<nint, int>*)AbiToProjectionVftablePtr)[6] = &Do_Abi_MapMoved_0;
            ((delegate* unmanaged[Stdcall]<nint, uint, byte, global::TectonicWinRT.TectonicWeatherAnimationFrameStatus, int>*)AbiToProjectionVftablePtr)[7] = &Do_Abi_WeatherAnimationFrameUpdated_1;
            ((delegate* unmanaged[Stdcall]<nint, float, int>*)AbiToProjectionVftablePtr)[8] = &Do_Abi_WeatherAnimationScrubberNowCaretUpdate_2;
            ((delegate* unmanaged[Stdcall]<nint, float, int>*)AbiToProjectionVftablePtr)[9] = &Do_Abi_WeatherAnimationScrubberUpdated_3;
            ((delegate* unmanaged[Stdcall]<nint, nint, int>*)AbiToProjectionVftablePtr)[10] = &Do_Abi_GraphicsTapped_4;
            ((delegate* unmanaged[Stdcall]<nint, nint, int>*)AbiToProjectionVftablePtr)[11] = &Do_Abi_GraphicsRightTapped_5;
            ((delegate* unmanaged[Stdcall]<nint, nint, int>*)AbiToProjectionVftablePtr)[12] = &Do_Abi_GraphicsReticleHovered_6;
            ((delegate* unmanaged[Stdcall]<nint, nint, int>*)AbiToProjectionVftablePtr)[13] = &Do_Abi_GraphicsMouseHovered_7;
            ((delegate* unmanaged[Stdcall]<nint, nint, int>*)AbiToProjectionVftablePtr)[14] = &Do_Abi_GraphicsLongPressed_8;
            ((delegate* unmanaged[Stdcall]<nint, nint, byte*, int>*)AbiToProjectionVftablePtr)[15] = &Do_Abi_HasPref_9;
            ((delegate* unmanaged[Stdcall]<nint, nint, byte*, int>*)AbiToProjectionVftablePtr)[16] = &Do_Abi_BoolValueForPref_10;
            ((delegate* unmanaged[Stdcall]<nint, nint, int*, int>*)AbiToProjectionVftablePtr)[17] = &Do_Abi_IntValueForPref_11;
            ((delegate* unmanaged[Stdcall]<nint, nint, float*, int>*)AbiToProjectionVftablePtr)[18] = &Do_Abi_FloatValueForPref_12;
            ((delegate* unmanaged[Stdcall]<nint, nint, nint*, int>*)AbiToProjectionVftablePtr)[19] = &Do_Abi_StringValueForPref_13;
            ((delegate* unmanaged[Stdcall]<nint, uint, byte, global::TectonicWinRT.TectonicWeatherAnimationFrameStatus, nint, int>*)AbiToProjectionVftablePtr)[20] = &Do_Abi_WeatherAnimationFrameUpdated_14;
            ((delegate* unmanaged[Stdcall]<nint, nint, int>*)AbiToProjectionVftablePtr)[21] = &Do_Abi_WeatherAnimationPaletteUpdated_15;
            ((delegate* unmanaged[Stdcall]<nint, nint, int>*)AbiToProjectionVftablePtr)[22] = &Do_Abi_StateReport_16;
            ((delegate* unmanaged[Stdcall]<nint, int, nint, int>*)AbiToProjectionVftablePtr)[23] = &Do_Abi_ImageSequenceCaptured_17;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static int Do_Abi_MapMoved_0(nint thisPtr)
        {
            try
            {
                ComWrappersSupport.FindObject<global::TectonicWinRT.TectonicMapDelegate>(thisPtr).MapMoved();
            }
            catch (Exception __exception__)
            {
                // Error info is recorded before the HRESULT is computed so the native caller can
                // get the message along with the failure code.
                ExceptionHelpers.SetErrorInfo(__exception__);
                // Returning instead of rethrowing is required: an exception escaping an
                // UnmanagedCallersOnly method ends the process.
                return ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static int Do_Abi_WeatherAnimationFrameUpdated_1(nint thisPtr, uint date, byte loading, global::TectonicWinRT.TectonicWeatherAnimationFrameStatus status)
        {
            try
            {
                // The native side sends the loading flag as a byte, and any non-zero value is
                // treated as true, so 2 or 255 still mean loading.
                ComWrappersSupport.FindObject<global::TectonicWinRT.TectonicMapDelegate>(thisPtr).WeatherAnimationFrameUpdated(date, loading != 0, status);
            }
            catch (Exception __exception__)
            {
                ExceptionHelpers.SetErrorInfo(__exception__);
                return ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static int Do_Abi_WeatherAnimationScrubberNowCaretUpdate_2(nint thisPtr, float position)
        {
            try
            {
                ComWrappersSupport.FindObject<global::TectonicWinRT.TectonicMapDelegate>(thisPtr).WeatherAnimationScrubberNowCaretUpdate(position);
            }
            catch (Exception __exception__)
            {
                ExceptionHelpers.SetErrorInfo(__exception__);
                return ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static int Do_Abi_WeatherAnimationScrubberUpdated_3(nint thisPtr, float computedScrubberValue)
        {
            try
            {
                ComWrappersSupport.FindObject<global::TectonicWinRT.TectonicMapDelegate>(thisPtr).WeatherAnimationScrubberUpdated(computedScrubberValue);
            }
            catch (Exception __exception__)
            {
                ExceptionHelpers.SetErrorInfo(__exception__);
                return ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static int Do_Abi_GraphicsTapped_4(nint thisPtr, nint graphics)
        {
            try
            {
                // The graphics payload arrives as a native string handle and is copied into a
                // managed string before the handler runs; a null handle yields an empty string.
                ComWrappersSupport.FindObject<global::TectonicWinRT.TectonicMapDelegate>(thisPtr).GraphicsTapped(MarshalString.FromAbi(graphics));
            }
            catch (Exception __exception__)
            {
                ExceptionHelpers.SetErrorInfo(__exception__);
                return ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static int Do_Abi_GraphicsRightTapped_5(nint thisPtr, nint graphics)
        {
            try
            {
                ComWrappersSupport.FindObject<global::TectonicWinRT.TectonicMapDelegate>(thisPtr).GraphicsRightTapped(MarshalString.FromAbi(graphics));
            }
            catch (Exception __exception__)
            {
                ExceptionHelpers.SetErrorInfo(__exception__);
                return ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static int Do_Abi_GraphicsReticleHovered_6(nint thisPtr, nint graphics)
        {
            try
            {
                ComWrappersSupport.FindObject<global::TectonicWinRT.TectonicMapDelegate>(thisPtr).GraphicsReticleHovered(MarshalString.FromAbi(graphics));
            }
            catch (Exception __exception__)
            {
                ExceptionHelpers.SetErrorInfo(__exception__);
                return ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static int Do_Abi_GraphicsMouseHovered_7(nint thisPtr, nint graphics)
        {
            try
            {
                ComWrappersSupport.FindObject<global::TectonicWinRT.TectonicMapDelegate>(thisPtr).GraphicsMouseHovered(MarshalString.FromAbi(graphics));
            }
            catch (Exception __exception__)
            {
                ExceptionHelpers.SetErrorInfo(__exception__);
                return ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static int Do_Abi_GraphicsLongPressed_8(nint thisPtr, nint graphics)
        {
            try
            {
                ComWrappersSupport.FindObject<global::TectonicWinRT.TectonicMapDelegate>(thisPtr).GraphicsLongPressed(MarshalString.FromAbi(graphics));
            }
            catch (Exception __exception__)
            {
                ExceptionHelpers.SetErrorInfo(__exception__);
                return ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static int Do_Abi_HasPref_9(nint thisPtr, nint key, byte* result)
        {
            // The out slot is zeroed before the call so native code never reads stale memory when
            // the managed call throws and an error HRESULT is returned instead.
            bool __retval = default;
            *result = default;
            try
            {
                __retval = ComWrappersSupport.FindObject<global::TectonicWinRT.TectonicMapDelegate>(thisPtr).HasPref(MarshalString.FromAbi(key));
                *result = (byte)(__retval ? 1 : 0);
            }
            catch (Exception __exception__)
            {
                ExceptionHelpers.SetErrorInfo(__exception__);
                return ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static int Do_Abi_BoolValueForPref_10(nint thisPtr, nint key, byte* result)
        {
            bool __retval = default;
            *result = default;
            try
            {
                __retval = ComWrappersSupport.FindObject<global::TectonicWinRT.TectonicMapDelegate>(thisPtr).BoolValueForPref(MarshalString.FromAbi(key));
                *result = (byte)(__retval ? 1 : 0);
            }
            catch (Exception __exception__)
            {
                ExceptionHelpers.SetErrorInfo(__exception__);
                return ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static int Do_Abi_IntValueForPref_11(nint thisPtr, nint key, int* result)
        {
            int __retval = default;
            *result = default;
            try
            {
                __retval = ComWrappersSupport.FindObject<global::TectonicWinRT.TectonicMapDelegate>(thisPtr).IntValueForPref(MarshalString.FromAbi(key));
                *result = __retval;
            }
            catch (Exception __exception__)
            {
                ExceptionHelpers.SetErrorInfo(__exception__);
                return ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static int Do_Abi_FloatValueForPref_12(nint thisPtr, nint key, float* result)
        {
            float __retval = default;
            *result = default;
            try
            {
                __retval = ComWrappersSupport.FindObject<global::TectonicWinRT.TectonicMapDelegate>(thisPtr).FloatValueForPref(MarshalString.FromAbi(key));
                *result = __retval;
            }
            catch (Exception __exception__)
            {
                ExceptionHelpers.SetErrorInfo(__exception__);
                return ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static int Do_Abi_StringValueForPref_13(nint thisPtr, nint key, nint* result)
        {
            // The out string starts as a null handle; if the lookup or the string conversion
            // throws, native code receives no handle to free alongside the failure code.
            string __retval = default;
            *result = default;
            try
            {
                __retval = ComWrappersSupport.FindObject<global::TectonicWinRT.TectonicMapDelegate>(thisPtr).StringValueForPref(MarshalString.FromAbi(key));
                *result = MarshalString.FromManaged(__retval);
            }
            catch (Exception __exception__)
            {
                ExceptionHelpers.SetErrorInfo(__exception__);
                return ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static int Do_Abi_WeatherAnimationFrameUpdated_14(nint thisPtr, uint date, byte loading, global::TectonicWinRT.TectonicWeatherAnimationFrameStatus status, nint metaData)
        {
            try
            {
                ComWrappersSupport.FindObject<global::TectonicWinRT.TectonicMapDelegate>(thisPtr).WeatherAnimationFrameUpdated(date, loading != 0, status, MarshalString.FromAbi(metaData));
            }
            catch (Exception __exception__)
            {
                ExceptionHelpers.SetErrorInfo(__exception__);
                return ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static int Do_Abi_WeatherAnimationPaletteUpdated_15(nint thisPtr, nint paletteJson)
        {
            try
            {
                ComWrappersSupport.FindObject<global::TectonicWinRT.TectonicMapDelegate>(thisPtr).WeatherAnimationPaletteUpdated(MarshalString.FromAbi(paletteJson));
            }
            catch (Exception __exception__)
            {
                ExceptionHelpers.SetErrorInfo(__exception__);
                return ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static int Do_Abi_StateReport_16(nint thisPtr, nint stateReports)
        {
            try
            {
                // State reports arrive as one string; any parsing is left to the managed handler.
                ComWrappersSupport.FindObject<global::TectonicWinRT.TectonicMapDelegate>(thisPtr).StateReport(MarshalString.FromAbi(stateReports));
            }
            catch (Exception __exception__)
            {
                ExceptionHelpers.SetErrorInfo(__exception__);
                return ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static int Do_Abi_ImageSequenceCaptured_17(nint thisPtr, int __imagesSize, nint images)
        {
            try
            {
                // The native array arrives as a length and data pointer pair; FromAbiArray builds
                // a managed SoftwareBitmap array from it, so the handler receives a managed array
                // built from the native elements and not the native buffer itself.
                ComWrappersSupport.FindObject<global::TectonicWinRT.TectonicMapDelegate>(thisPtr).ImageSequenceCaptured(ABI.Windows.Graphics.Imaging.SoftwareBitmap.FromAbiArray((__imagesSize, images)));
            }
            catch (Exception __exception__)
            {
                ExceptionHelpers.SetErrorInfo(__exception__);
                return ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        /// <summary>
        /// Managed-to-native direction: each explicit member looks up the object reference for this
        /// interface and forwards to the generated static caller.
        /// </summary>
        void global::TectonicWinRT.TectonicMapDelegate.MapMoved()
        {
            // The reference is fetched per call by type handle instead of being cached, so the
            // call uses whatever reference the wrapper holds at that moment.
            var ____objRef =  ((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::TectonicWinRT.TectonicMapDelegate).TypeHandle);
            TectonicMapDelegateMethods.MapMoved(____objRef);
        }
        void global::TectonicWinRT.TectonicMapDelegate.WeatherAnimationFrameUpdated(uint date, bool loading, global::TectonicWinRT.TectonicWeatherAnimationFrameStatus status)
        {
            var ____objRef =  ((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::TectonicWinRT.TectonicMapDelegate).TypeHandle);
            TectonicMapDelegateMethods.WeatherAnimationFrameUpdated(____objRef, date, loading, status);
        }
        void global::TectonicWinRT.TectonicMapDelegate.WeatherAnimationScrubberNowCaretUpdate(float position)
        {
            var ____objRef =  ((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::TectonicWinRT.TectonicMapDelegate).TypeHandle);
            TectonicMapDelegateMethods.WeatherAnimationScrubberNowCaretUpdate(____objRef, position);
        }
        void global::TectonicWinRT.TectonicMapDelegate.WeatherAnimationScrubberUpdated(float computedScrubberValue)
        {
            var ____objRef =  ((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::TectonicWinRT.TectonicMapDelegate).TypeHandle);
            TectonicMapDelegateMethods.WeatherAnimationScrubberUpdated(____objRef, computedScrubberValue);
        }
        void global::TectonicWinRT.TectonicMapDelegate.GraphicsTapped(string graphics)
        {
            var ____objRef =  ((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::TectonicWinRT.TectonicMapDelegate).TypeHandle);
            TectonicMapDelegateMethods.GraphicsTapped(____objRef, graphics);
        }
        void global::TectonicWinRT.TectonicMapDelegate.GraphicsRightTapped(string graphics)
        {
            var ____objRef =  ((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::TectonicWinRT.TectonicMapDelegate).TypeHandle);
            TectonicMapDelegateMethods.GraphicsRightTapped(____objRef, graphics);
        }
        void global::TectonicWinRT.TectonicMapDelegate.GraphicsReticleHovered(string graphics)
        {
            var ____objRef =  ((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::TectonicWinRT.TectonicMapDelegate).TypeHandle);
            TectonicMapDelegateMethods.GraphicsReticleHovered(____objRef, graphics);
        }
        void global::TectonicWinRT.TectonicMapDelegate.GraphicsMouseHovered(string graphics)
        {
            var ____objRef =  ((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::TectonicWinRT.TectonicMapDelegate).TypeHandle);
            TectonicMapDelegateMethods.GraphicsMouseHovered(____objRef, graphics);
        }
        void global::TectonicWinRT.TectonicMapDelegate.GraphicsLongPressed(string graphics)
        {
            var ____objRef =  ((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::TectonicWinRT.TectonicMapDelegate).TypeHandle);
            TectonicMapDelegateMethods.GraphicsLongPressed(____objRef, graphics);
        }
        bool global::TectonicWinRT.TectonicMapDelegate.HasPref(string key)
        {
            var ____objRef =  ((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::TectonicWinRT.TectonicMapDelegate).TypeHandle);
            return TectonicMapDelegateMethods.HasPref(____objRef, key);
        }
        bool global::TectonicWinRT.TectonicMapDelegate.BoolValueForPref(string key)
        {
            var ____objRef =  ((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::TectonicWinRT.TectonicMapDelegate).TypeHandle);
            return TectonicMapDelegateMethods.BoolValueForPref(____objRef, key);
        }
        int global::TectonicWinRT.TectonicMapDelegate.IntValueForPref(string key)
        {
            var ____objRef =  ((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::TectonicWinRT.TectonicMapDelegate).TypeHandle);
            return TectonicMapDelegateMethods.IntValueForPref(____objRef, key);
        }
        float global::TectonicWinRT.TectonicMapDelegate.FloatValueForPref(string key)
        {
            var ____objRef =  ((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::TectonicWinRT.TectonicMapDelegate).TypeHandle);
            return TectonicMapDelegateMethods.FloatValueForPref(____objRef, key);
        }
        string global::TectonicWinRT.TectonicMapDelegate.StringValueForPref(string key)
        {
            var ____objRef =  ((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::TectonicWinRT.TectonicMapDelegate).TypeHandle);
            return TectonicMapDelegateMethods.StringValueForPref(____objRef, key);
        }
        void global::TectonicWinRT.TectonicMapDelegate.WeatherAnimationFrameUpdated(uint date, bool loading, global::TectonicWinRT.TectonicWeatherAnimationFrameStatus status, string metaData)
        {
            var ____objRef =  ((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::TectonicWinRT.TectonicMapDelegate).TypeHandle);
            TectonicMapDelegateMethods.WeatherAnimationFrameUpdated(____objRef, date, loading, status, metaData);
        }
        void global::TectonicWinRT.TectonicMapDelegate.WeatherAnimationPaletteUpdated(string paletteJson)
        {
            var ____objRef =  ((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::TectonicWinRT.TectonicMapDelegate).TypeHandle);
            TectonicMapDelegateMethods.WeatherAnimationPaletteUpdated(____objRef, paletteJson);
        }
        void global::TectonicWinRT.TectonicMapDelegate.StateReport(string stateReports)
        {
            var ____objRef =  ((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::TectonicWinRT.TectonicMapDelegate).TypeHandle);
            TectonicMapDelegateMethods.StateReport(____objRef, stateReports);
        }
        void global::TectonicWinRT.TectonicMapDelegate.ImageSequenceCaptured(global::Windows.Graphics.Imaging.SoftwareBitmap[] images)
        {
            var ____objRef =  ((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::TectonicWinRT.TectonicMapDelegate).TypeHandle);
            TectonicMapDelegateMethods.ImageSequenceCaptured(____objRef, images);
        }
    }
    /// <summary>
    /// Class for handling ABI to C# projection.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public unsafe struct TectonicSwapChainPanel
    {

        /// <summary>
        /// Returns a marshaler for the projected type to create an ABI.
        /// </summary>
        /// <param name="obj">The object to create the marshaler for.</param>
        /// <returns>The marshaler to create the ABI.</returns>
        public static global::WinRT.IObjectReference CreateMarshaler(global::TectonicWinRT.TectonicSwapChainPanel obj)
        {
            // A null panel gives a null marshaler rather than an error; unwrapObject lets a panel
            // that wraps a native object hand out that native object.
            return obj is not null ? global::WinRT.MarshalInspectable<global::TectonicWinRT.TectonicSwapChainPanel>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, ITectonicSwapChainPanelMethods.IID, unwrapObject: true) : null;
        }

        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::TectonicWinRT.TectonicSwapChainPanel obj)
        {
            // Unlike CreateMarshaler, this form has no null check here and passes null on to the
            // library.
            return global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, ITectonicSwapChainPanelMethods.IID, unwrapObject: true);
        }

        /// <summary>
        /// Gets the ABI for the specified object.
        /// </summary>
        /// <param name="value">The object to get the ABI for.</param>
        /// <returns>The ABI for the specified object.</returns>
        /// <remarks>This method is used when it is known the object being converted is not the result of a 'box' operation.</remarks>
        public static nint GetAbi(global::WinRT.IObjectReference value)
        {
            // A null reference maps to a zero pointer, not an exception.
            return value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : default;
        }

        /// <summary>
        /// Gets the object from the ABI for the specified value.
        /// </summary>
        /// <param name="thisPtr">The pointer to the ABI object.</param>
        /// <returns>A object projection over the ABI pointer.</returns>
        /// <remarks>This method is used when it is known that the pointer is not being created from a 'box' operation.</remarks>
        public static global::TectonicWinRT.TectonicSwapChainPanel FromAbi(nint thisPtr)
        {
            return global::TectonicWinRT.TectonicSwapChainPanel.FromAbi(thisPtr);
        }

        /// <summary>
        /// Gets the ABI to the managed object.
        /// </summary>
        /// <param name="obj">The object to get the ABI of.</param>
        /// <returns>The ABI value for the specified object.</returns>
        public static nint FromManaged(global::TectonicWinRT.TectonicSwapChainPanel obj)
        {
            // Detach hands the reference to the caller, which must release it with DisposeAbi; a
            // null panel maps to a zero pointer.
            return obj is not null ? CreateMarshaler2(obj).Detach() : default;
        }

        /// <summary>
        /// Creates an array marshaller for the specified objects.
        /// </summary>
        /// <param name="array">The array to get the ABI for.</param>
        /// <returns>The array marshaller for the specified objects.</returns>
        /// <remarks>Used when the array is being passed from .NET to native code.</remarks>
        public static global::WinRT.MarshalInterfaceHelper<global::TectonicWinRT.TectonicSwapChainPanel>.MarshalerArray CreateMarshalerArray(global::TectonicWinRT.TectonicSwapChainPanel[] array)
        {
            // Each element is marshaled with CreateMarshaler2, so array elements get the same
            // tracker ownership as single values.
            return global::WinRT.MarshalInterfaceHelper<global::TectonicWinRT.TectonicSwapChainPanel>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        }

        /// <summary>
        /// Gets the abi of the array items.
        /// </summary>
        /// <param name="box">The box to get the ABI from.</param>
        /// <returns>The ABI array value.</returns>
        /// <remarks>Used when the array is being passed from native to .NET code.</remarks>
        public static (int length, nint data) GetAbiArray(object box)
        {
            return global::WinRT.MarshalInterfaceHelper<global::TectonicWinRT.TectonicSwapChainPanel>.GetAbiArray(box);
        }

        /// <summary>
        /// Populates the .NET array from the native array.
        /// </summary>
        /// <param name="box">The box to get the ABI from.</param>
        /// <returns>The .NET array value.</returns>
        /// <remarks>Used when the array is being passed from native to .NET code.</remarks>
        /// <remarks>The array elements will be a copy of the state in the box.</remarks>
        public static global::TectonicWinRT.TectonicSwapChainPanel[] FromAbiArray(object box)
        {
            return global::WinRT.MarshalInterfaceHelper<global::TectonicWinRT.TectonicSwapChainPanel>.FromAbiArray(box, FromAbi);
        }

        /// <summary>
        /// Populates the .NET array from the native array.
        /// </summary>
        /// <param name="array">The array to copy the data to.</param>
        /// <param name="box">The box to get the ABI from.</param>
        /// <remarks>Used when the array is being passed from native to .NET code.</remarks>
        /// <remarks>The array elements will be a reference to the state in the box.</remarks>
        public static void CopyAbiArray(global::TectonicWinRT.TectonicSwapChainPanel[] array, object box)
        {
            global::WinRT.MarshalInterfaceHelper<global::TectonicWinRT.TectonicSwapChainPanel>.CopyAbiArray(array, box, FromAbi);
        }

        /// <summary>
        /// Allocates an array to pass to native code.
        /// </summary>
        /// <param name="array">The managed array to allocate the ABI array for.</param>
        /// <returns>The ABI array value.</returns>
        /// <remarks>Used when the array is being passed from .NET to native code.</remarks>
        public static (int length, nint data) FromManagedArray(global::TectonicWinRT.TectonicSwapChainPanel[] array)
        {
            // Each element is converted through FromManaged, so every non-null element carries a
            // detached reference that DisposeAbiArray must release.
            return global::WinRT.MarshalInterfaceHelper<global::TectonicWinRT.TectonicSwapChainPanel>.FromManagedArray(array, (o) => FromManaged(o));
        }

        /// <summary>
        /// Disposes a marshaller for the specified managed object.
        /// </summary>
        /// <param name="value">The managed object marshaller to dispose.</param>
        public static void DisposeMarshaler(global::WinRT.IObjectReference value)
        {
            global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        }

        /// <summary>
        /// Disposes an array marshaller for the specified managed objects.
        /// </summary>
        /// <param name="array">The array marshaller to dispose.</param>
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::TectonicWinRT.TectonicSwapChainPanel>.MarshalerArray array)
        {
            global::WinRT.MarshalInterfaceHelper<global::TectonicWinRT.TectonicSwapChainPanel>.DisposeMarshalerArray(array);
        }

        /// <summary>
        /// Disposes the ABI.
        /// </summary>
        /// <param name="abi">The ABI to dispose.</param>
        public static void DisposeAbi(nint abi)
        {
            global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        }

        /// <summary>
        /// Disposes an ABI array
        /// </summary>
        /// <param name="box">The box to dispose.</param>
        public static void DisposeAbiArray(object box)
        {
            global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
        }
    }
    /// <summary>
    /// Lets the runtime wrap a native inspectable as the projected panel type when it has no
    /// managed object to return.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class TectonicSwapChainPanelRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        public override object CreateInstance(global::WinRT.IInspectable inspectable)
        {
            // The new wrapper shares the inspectable's object reference and does not create a
            // second native object.
            return new global::TectonicWinRT.TectonicSwapChainPanel(inspectable.ObjRef);
        }
    }
    /// <summary>
    /// Class for handling ABI to C# projection.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public unsafe struct XamlMetaDataProvider
    {

        /// <summary>
        /// Returns a marshaler for the projected type to create an ABI.
        /// </summary>
        /// <param name="obj">The object to create the marshaler for.</param>
        /// <returns>The marshaler to create the ABI.</returns>
        public static global::WinRT.IObjectReference CreateMarshaler(global::TectonicWinRT.XamlMetaDataProvider obj)
        {
            // The metadata provider is marshaled through the IXamlMetadataProvider interface, so
            // native code sees it by that interface and not by its own class.
            return obj is not null ? global::WinRT.MarshalInterface<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider>.CreateMarshaler(obj) : null;
        }

        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::TectonicWinRT.XamlMetaDataProvider obj)
        {
            // The provider interface IID is passed explicitly so the reference returned is for
            // that interface.
            return global::WinRT.MarshalInterface<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider>.CreateMarshaler2(obj, global::ABI.Microsoft.UI.Xaml.Markup.IXamlMetadataProviderMethods.IID);
        }

        /// <summary>
        /// Gets the ABI for the specified object.
        /// </summary>
        /// <param name="value">The object to get the ABI for.</param>
        /// <returns>The ABI for the specified object.</returns>
        /// <remarks>This method is used when it is known the object being converted is not the result of a 'box' operation.</remarks>
        public static nint GetAbi(global::WinRT.IObjectReference value)
        {
            return value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : default;
        }

        /// <summary>
        /// Gets the object from the ABI for the specified value.
        /// </summary>
        /// <param name="thisPtr">The pointer to the ABI object.</param>
        /// <returns>A object projection over the ABI pointer.</returns>
        /// <remarks>This method is used when it is known that the pointer is not being created from a 'box' operation.</remarks>
        public static global::TectonicWinRT.XamlMetaDataProvider FromAbi(nint thisPtr)
        {
            return global::TectonicWinRT.XamlMetaDataProvider.FromAbi(thisPtr);
        }

        /// <summary>
        /// Gets the ABI to the managed object.
        /// </summary>
        /// <param name="obj">The object to get the ABI of.</param>
        /// <returns>The ABI value for the specified object.</returns>
        public static nint FromManaged(global::TectonicWinRT.XamlMetaDataProvider obj)
        {
            // Ownership of the detached reference passes to the caller; a null provider becomes a
            // zero pointer.
            return obj is not null ? CreateMarshaler2(obj).Detach() : default;
        }

        /// <summary>
        /// Creates an array marshaller for the specified objects.
        /// </summary>
        /// <param name="array">The array to get the ABI for.</param>
        /// <returns>The array marshaller for the specified objects.</returns>
        /// <remarks>Used when the array is being passed from .NET to native code.</remarks>
        public static global::WinRT.MarshalInterfaceHelper<global::TectonicWinRT.XamlMetaDataProvider>.MarshalerArray CreateMarshalerArray(global::TectonicWinRT.XamlMetaDataProvider[] array)
        {
            return global::WinRT.MarshalInterfaceHelper<global::TectonicWinRT.XamlMetaDataProvider>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        }

        /// <summary>
        /// Gets the abi of the array items.
        /// </summary>
        /// <param name="box">The box to get the ABI from.</param>
        /// <returns>The ABI array value.</returns>
        /// <remarks>Used when the array is being passed from native to .NET code.</remarks>
        public static (int length, nint data) GetAbiArray(object box)
        {
            return global::WinRT.MarshalInterfaceHelper<global::TectonicWinRT.XamlMetaDataProvider>.GetAbiArray(box);
        }

        /// <summary>
        /// Populates the .NET array from the native array.
        /// </summary>
        /// <param name="box">The box to get the ABI from.</param>
        /// <returns>The .NET array value.</returns>
        /// <remarks>Used when the array is being passed from native to .NET code.</remarks>
        /// <remarks>The array elements will be a copy of the state in the box.</remarks>
        public static global::TectonicWinRT.XamlMetaDataProvider[] FromAbiArray(object box)
        {
            return global::WinRT.MarshalInterfaceHelper<global::TectonicWinRT.XamlMetaDataProvider>.FromAbiArray(box, FromAbi);
        }

        /// <summary>
        /// Populates the .NET array from the native array.
        /// </summary>
        /// <param name="array">The array to copy the data to.</param>
        /// <param name="box">The box to get the ABI from.</param>
        /// <remarks>Used when the array is being passed from native to .NET code.</remarks>
        /// <remarks>The array elements will be a reference to the state in the box.</remarks>
        public static void CopyAbiArray(global::TectonicWinRT.XamlMetaDataProvider[] array, object box)
        {
            global::WinRT.MarshalInterfaceHelper<global::TectonicWinRT.XamlMetaDataProvider>.CopyAbiArray(array, box, FromAbi);
        }

        /// <summary>
        /// Allocates an array to pass to native code.
        /// </summary>
        /// <param name="array">The managed array to allocate the ABI array for.</param>
        /// <returns>The ABI array value.</returns>
        /// <remarks>Used when the array is being passed from .NET to native code.</remarks>
        public static (int length, nint data) FromManagedArray(global::TectonicWinRT.XamlMetaDataProvider[] array)
        {
            return global::WinRT.MarshalInterfaceHelper<global::TectonicWinRT.XamlMetaDataProvider>.FromManagedArray(array, (o) => FromManaged(o));
        }

        /// <summary>
        /// Disposes a marshaller for the specified managed object.
        /// </summary>
        /// <param name="value">The managed object marshaller to dispose.</param>
        public static void DisposeMarshaler(global::WinRT.IObjectReference value)
        {
            // Disposal goes through the inspectable helper even though creation used the interface
            // marshaler.
            global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        }

        /// <summary>
        /// Disposes an array marshaller for the specified managed objects.
        /// </summary>
        /// <param name="array">The array marshaller to dispose.</param>
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::TectonicWinRT.XamlMetaDataProvider>.MarshalerArray array)
        {
            global::WinRT.MarshalInterfaceHelper<global::TectonicWinRT.XamlMetaDataProvider>.DisposeMarshalerArray(array);
        }

        /// <summary>
        /// Disposes the ABI.
        /// </summary>
        /// <param name="abi">The ABI to dispose.</param>
        public static void DisposeAbi(nint abi)
        {
            global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        }

        /// <summary>
        /// Disposes an ABI array
        /// </summary>
        /// <param name="box">The box to dispose.</param>
        public static void DisposeAbiArray(object box)
        {
            global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
        }
    }
}
