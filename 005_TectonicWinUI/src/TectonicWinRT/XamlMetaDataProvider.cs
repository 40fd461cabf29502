/*
 * Wraps a native Windows Runtime XAML metadata provider in a managed class, so XAML can resolve
 * types through IXamlMetadataProvider. The default constructor activates a native instance from
 * the class's activation factory. That factory is cached in a static field and fetched again when
 * the cached one is not valid in the current context. The internal constructor wraps an existing
 * object reference instead. Every metadata call forwards through the inner reference, equality and
 * hashing use the native pointer, and ICustomQueryInterface passes most interface requests on to
 * the native object.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using Windows.Foundation;
using WinRT;

namespace TectonicWinRT
{
    [global::WinRT.WindowsRuntimeType("TectonicWinRT")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.TectonicWinRT.XamlMetaDataProvider))]
    [global::ABI.TectonicWinRT.XamlMetaDataProviderRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider))]
    public sealed partial class XamlMetaDataProvider : global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider, global::System.Runtime.InteropServices.ICustomQueryInterface
     , global::WinRT.IWinRTObject
     , global::System.Runtime.InteropServices.IDynamicInterfaceCastable
     , global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider
    {
        /// <summary>
        /// Native object queried for IXamlMetadataProvider; both constructors set it, and every
        /// metadata call goes through it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Cached activation factory; volatile so a value refreshed by one thread is seen by the
        /// others.
        /// </summary>
        private volatile static global::WinRT.IObjectReference ___objRef_global__TectonicWinRT_XamlMetaDataProvider;
        /// <summary>
        /// Created lazily on first access and exposed as IWinRTObject.QueryInterfaceCache, keyed by
        /// managed type handle.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        /// <summary>
        /// Native interface pointer used for identity: equality, hashing and registration in the
        /// constructor.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_UI_Xaml_Markup_IXamlMetadataProvider => _inner;

        /// <summary>
        /// Reuses the cached factory only if it exists and IsInCurrentContext is true. Otherwise it
        /// calls ActivationFactory.Get for the runtime class name and stores the result, so a
        /// factory from another context is never returned.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__TectonicWinRT_XamlMetaDataProvider => ___objRef_global__TectonicWinRT_XamlMetaDataProvider is global::WinRT.IObjectReference __objRef_global__TectonicWinRT_XamlMetaDataProvider && __objRef_global__TectonicWinRT_XamlMetaDataProvider.IsInCurrentContext ? __objRef_global__TectonicWinRT_XamlMetaDataProvider :
                    ___objRef_global__TectonicWinRT_XamlMetaDataProvider = global::WinRT.ActivationFactory.Get("TectonicWinRT.XamlMetaDataProvider");
        public XamlMetaDataProvider()
        {
            // Activates a native instance and queries it for the IXamlMetadataProvider IID in one
            // step.
            _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__TectonicWinRT_XamlMetaDataProvider, global::ABI.Microsoft.UI.Xaml.Markup.IXamlMetadataProviderMethods.IID);
            {
                // ThisPtr reads _inner, so this registration must come after the activation above;
                // it associates this wrapper with that pointer before ComWrappersHelper.Init runs.
                global::WinRT.ComWrappersSupport.RegisterObjectForInterface((object) this, ThisPtr);
                global::WinRT.ComWrappersHelper.Init(_inner, false);
            }
        }

        public static global::TectonicWinRT.XamlMetaDataProvider FromAbi(global::System.IntPtr thisPtr)
        {
            // A null native pointer yields a null wrapper rather than a call into
            // MarshalInspectable.
            if (thisPtr == default)
            {
                return null;
            }
            return (global::TectonicWinRT.XamlMetaDataProvider)global::WinRT.MarshalInspectable<global::TectonicWinRT.XamlMetaDataProvider>.FromAbi(thisPtr);
        }

        /// <summary>
        /// Creates an instance from a native pointer.
        /// </summary>
        /// <param name="objRef">The object from which to construct.</param>
        internal XamlMetaDataProvider(global::WinRT.IObjectReference objRef)
        {
            // Queries the given reference for IXamlMetadataProvider instead of storing it
            // directly, so _inner holds that interface.
            _inner = objRef.As(global::ABI.Microsoft.UI.Xaml.Markup.IXamlMetadataProviderMethods.IID);
        }

        /// <summary>
        /// Identity is the native pointer: two wrappers of the same native interface compare equal,
        /// and null counts as pointer zero, so two nulls are equal.
        /// </summary>
        public static bool operator ==(XamlMetaDataProvider x, XamlMetaDataProvider y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator !=(XamlMetaDataProvider x, XamlMetaDataProvider y) => !(x == y);
        public bool Equals(XamlMetaDataProvider other) => this == other;
        public override bool Equals(object obj) => obj is XamlMetaDataProvider that && this == that;
        /// <summary>
        /// Hashes the same pointer that == compares, keeping hashing consistent with equality.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // CompareExchange installs a new dictionary only if none exists yet, so racing callers
            // all return the same winner and a losing thread's dictionary is discarded.
            System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache =>
            _queryInterfaceCache ?? MakeQueryInterfaceCache();

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            // Uses the same lazy, race-tolerant creation as the query-interface cache.
            System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData =>
            _additionalTypeData ?? MakeAdditionalTypeData();
        public global::Microsoft.UI.Xaml.Markup.IXamlType GetXamlType(global::System.Type type)
        {
            // Forwards through the IXamlMetadataProvider reference; the string overload and
            // GetXmlnsDefinitions below do the same.
            return global::ABI.Microsoft.UI.Xaml.Markup.IXamlMetadataProviderMethods.GetXamlType(_objRef_global__Microsoft_UI_Xaml_Markup_IXamlMetadataProvider, type);
        }
        public global::Microsoft.UI.Xaml.Markup.IXamlType GetXamlType(string fullName)
        {
            return global::ABI.Microsoft.UI.Xaml.Markup.IXamlMetadataProviderMethods.GetXamlType(_objRef_global__Microsoft_UI_Xaml_Markup_IXamlMetadataProvider, fullName);
        }
        public global::Microsoft.UI.Xaml.Markup.XmlnsDefinition[] GetXmlnsDefinitions()
        {
            return global::ABI.Microsoft.UI.Xaml.Markup.IXamlMetadataProviderMethods.GetXmlnsDefinitions(_objRef_global__Microsoft_UI_Xaml_Markup_IXamlMetadataProvider);
        }
        /// <summary>
        /// Determines if the interface ID is for an overridable interface.
        /// </summary>
        /// <param name="iid">The interface ID to determine if it is overridable.</param>
        /// <returns>True if the interface is overridable, otherwise false.</returns>
        private bool IsOverridableInterface(global::System.Guid iid)
        {
            // No interface counts as overridable, so this check never short-circuits GetInterface.
            return false;
        }
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            // ppv must be assigned on every path, including the NotHandled returns.
            ppv = default;
            // IInspectable and the IID noted below are left NotHandled, so the default runtime
            // handling answers them instead of the native object.
            if (IsOverridableInterface(iid) ||
                global::WinRT.Interop.IID.IID_IInspectable == iid ||
                new global::System.Guid("00000038-0000-0000-C000-000000000046") == iid) // IWeakReferenceSource (internal in WinRT.Runtime)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            // Any other IID is asked of the native object; a non-negative HRESULT means it
            // supports the interface, and ppv then holds its pointer.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }

            // A failed native query leaves the request unhandled, so the normal lookup continues.
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
