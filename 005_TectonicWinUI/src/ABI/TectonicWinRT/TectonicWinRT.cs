/*
 * Exposes two native Windows Runtime classes, a map control and a swap-chain panel, to .NET as
 * XAML controls. Every instance member forwards through `_inner`, the native object reference.
 * Each wrapper either activates a new native instance through a cached activation factory, or
 * wraps an existing reference handed over during marshalling. Static members of the map go through
 * a separately cached statics interface. Equality and hashing compare native pointers, not managed
 * identity. Two module initializers register the assembly and a name-to-base-type map with the
 * interop runtime when the module loads.
 */
#pragma warning disable 0108
#pragma warning disable 0169
#pragma warning disable 1591
#nullable enable
namespace ABI.TectonicWinRT {
  /// <summary>
  /// The runtime calls `CreateInstance` when it needs a managed `XamlMetaDataProvider` for a native
  /// object. The new wrapper is built straight on the object's existing reference.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  internal sealed class XamlMetaDataProviderRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
  {
    /// <summary>
    /// Creates an RCW instance of the specified type.
    /// </summary>
    /// <param name="inspectable">The <see cref="global::WinRT.IInspectable"/> value representing the object.</param>
    /// <returns>The projected RCW instance.</returns>
    public override object CreateInstance(global::WinRT.IInspectable inspectable)
    {
      return new global::TectonicWinRT.XamlMetaDataProvider(inspectable.ObjRef);
    }
  }
}
namespace TectonicWinRT
{
  /// <summary>
  /// A `UserControl` whose instance members all forward to the native `ITectonicMap` held in
  /// `_inner`. The attributes let the interop runtime find the helper type and RCW factory used
  /// when this class crosses the native boundary.
  /// </summary>
  [global::WinRT.WindowsRuntimeType("TectonicWinRT")]
  [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.TectonicWinRT.TectonicMap))]
  [global::ABI.TectonicWinRT.TectonicMapRcwFactory]
  [global::WinRT.ProjectedRuntimeClass(typeof(global::TectonicWinRT.ITectonicMap))]
  public sealed class TectonicMap : global::Microsoft.UI.Xaml.Controls.UserControl, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider, global::System.IEquatable<global::TectonicWinRT.TectonicMap>
  {
    /// <summary>
    /// Set exactly once, in whichever constructor runs, and used by every instance member and by
    /// `IWinRTObject.NativeObject`.
    /// </summary>
    private readonly global::WinRT.IObjectReference _inner;
    /// <summary>
    /// Activation factory shared by all instances. It is volatile so that another thread reading it
    /// sees a fully published reference.
    /// </summary>
    private volatile static global::WinRT.IObjectReference ___objRef_global__TectonicWinRT_TectonicMap;
    /// <summary>
    /// Raw interface pointer that the equality operators and `GetHashCode` compare.
    /// </summary>
    private global::System.IntPtr ThisPtr { get => _inner?.ThisPtr ?? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr; }
    private global::WinRT.IObjectReference _objRef_global__TectonicWinRT_ITectonicMap => _inner;
    private static global::WinRT.IObjectReference _objRef_global__TectonicWinRT_TectonicMap
    {
      get
      {
        // Reads the shared field once into a local, so the check and the return use the same
        // reference even if another thread replaces the field meanwhile.
        var factory = ___objRef_global__TectonicWinRT_TectonicMap;
        // A factory obtained in a different COM context is not reused here. A fresh one is fetched
        // and stored, and the last writer wins if threads race.
        if (factory != null && factory.IsInCurrentContext)
        {
          return factory;
        }
        return ___objRef_global__TectonicWinRT_TectonicMap = global::WinRT.ActivationFactory.Get(
          "TectonicWinRT.TectonicMap");
      }
    }
    /// <summary>
    /// Passing `DerivedComposed.Instance` tells the base class not to create its own native object,
    /// because this constructor activates one itself.
    /// </summary>
    public TectonicMap() : base(global::WinRT.DerivedComposed.Instance)
    {
      _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(
        _objRef_global__TectonicWinRT_TectonicMap,
        global::ABI.TectonicWinRT.ITectonicMapMethods.IID);
      // Registers this managed object for the native pointer, so later marshalling of the same
      // pointer can map back to this object.
      global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
      global::WinRT.ComWrappersHelper.Init(_inner, false);
    }

    /// <summary>
    /// Unlike the cached factory properties, this fetches the activation factory again on every
    /// call before casting it to `I`.
    /// </summary>
    public static I As<I>()
    {
      return global::WinRT.ActivationFactory.Get("TectonicWinRT.TectonicMap").AsInterface<I>();
    }
    private volatile static global::WinRT.IObjectReference ___objRef_global__TectonicWinRT_ITectonicMapStatics;
    /// <summary>
    /// Same cache-or-refetch pattern as the factory above, but the request names the statics
    /// interface, which the static members below use.
    /// </summary>
    private static global::WinRT.IObjectReference _objRef_global__TectonicWinRT_ITectonicMapStatics
    {
      get
      {
        var factory = ___objRef_global__TectonicWinRT_ITectonicMapStatics;
        if (factory != null && factory.IsInCurrentContext)
        {
          return factory;
        }
        return ___objRef_global__TectonicWinRT_ITectonicMapStatics = global::WinRT.ActivationFactory.Get(
          "TectonicWinRT.TectonicMap",
          global::ABI.TectonicWinRT.ITectonicMapStaticsMethods.IID);
      }
    }
    /// <summary>
    /// Calls the native statics interface and returns its string, with no caching on the managed
    /// side.
    /// </summary>
    public static unsafe string DiagnosticString()
    {
      return global::ABI.TectonicWinRT.ITectonicMapStaticsMethods.DiagnosticString(
        _objRef_global__TectonicWinRT_ITectonicMapStatics);
    }
    public static unsafe string LicensesAndAttributions()
    {
      return global::ABI.TectonicWinRT.ITectonicMapStaticsMethods.LicensesAndAttributions(
        _objRef_global__TectonicWinRT_ITectonicMapStatics);
    }
    /// <summary>
    /// One value for the whole process, not per map. `TectonicWinUI.GlobalDelegate` implements this
    /// interface type. Each get and set crosses to the native statics object.
    /// </summary>
    public static unsafe global::TectonicWinRT.TectonicGlobalDelegate GlobalDelegate
    {
      get
      {
        return global::ABI.TectonicWinRT.ITectonicMapStaticsMethods.get_GlobalDelegate(
          _objRef_global__TectonicWinRT_ITectonicMapStatics);
      }
      set
      {
        global::ABI.TectonicWinRT.ITectonicMapStaticsMethods.set_GlobalDelegate(
          _objRef_global__TectonicWinRT_ITectonicMapStatics,
          value);
      }
    }
    /// <summary>Creates an RCW type for the given object reference.</summary>
    /// <param name="thisPtr">The object reference to marshal.</param>
    /// <returns>RCW object for the given pointer.</returns>
    public static new global::TectonicWinRT.TectonicMap? FromAbi(global::System.IntPtr thisPtr) => thisPtr == default ? default : global::WinRT.MarshalInspectable<global::TectonicWinRT.TectonicMap>.FromAbi(thisPtr);
    /// <summary>
    /// Wraps an existing native reference instead of activating a new one. It queries that
    /// reference for `ITectonicMap` and, unlike the public constructor, does not register the
    /// object.
    /// </summary>
    internal TectonicMap(global::WinRT.IObjectReference objRef) : base(global::WinRT.DerivedComposed.Instance)
    {
      _inner = objRef.As(global::ABI.TectonicWinRT.ITectonicMapMethods.IID);
    }
    /// <summary>
    /// A null operand counts as `IntPtr.Zero`. Two nulls are therefore equal (0 == 0), a null never
    /// equals a live map, and two wrappers of one native pointer compare equal.
    /// </summary>
    public static bool operator ==(global::TectonicWinRT.TectonicMap x, global::TectonicWinRT.TectonicMap y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
    public static bool operator !=(global::TectonicWinRT.TectonicMap x, global::TectonicWinRT.TectonicMap y) => !(x == y);
    public bool Equals(global::TectonicWinRT.TectonicMap? other) => this == other;
    public override bool Equals(object obj) => obj is TectonicMap that && this == that;
    /// <summary>
    /// Hashing the same pointer that `==` compares keeps equal maps in the same hash bucket.
    /// </summary>
    public override int GetHashCode() => ThisPtr.GetHashCode();
    /// <summary>
    /// Tells the runtime that this wrapper can always be unwrapped to `_inner` when passed back to
    /// native code.
    /// </summary>
    bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
    global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

    /// <summary>
    /// Passes the key to the native map unchanged; nothing is validated here.
    /// </summary>
    public void OnPrefUpdate(string key)
    {
      global::ABI.TectonicWinRT.ITectonicMapMethods.OnPrefUpdate(
        _objRef_global__TectonicWinRT_ITectonicMap,
        key);
    }
    public void CaptureImageSequence()
    {
      global::ABI.TectonicWinRT.ITectonicMapMethods.CaptureImageSequence(
        _objRef_global__TectonicWinRT_ITectonicMap);
    }
    /// <summary>
    /// Overload that hands the watermark flag to the native capture call. The parameterless form
    /// leaves the choice to the native side.
    /// </summary>
    public void CaptureImageSequence(bool drawWatermark)
    {
      global::ABI.TectonicWinRT.ITectonicMapMethods.CaptureImageSequence(
        _objRef_global__TectonicWinRT_ITectonicMap,
        drawWatermark);
    }
    /// <summary>
    /// No value is cached in managed code. Each get or set is a native call, so a read reflects
    /// whatever the native map currently holds.
    /// </summary>
    public unsafe global::Windows.Foundation.Point Center
    {
      get
      {
        return global::ABI.TectonicWinRT.ITectonicMapMethods.get_Center(
          _objRef_global__TectonicWinRT_ITectonicMap);
      }
      set
      {
        global::ABI.TectonicWinRT.ITectonicMapMethods.set_Center(
          _objRef_global__TectonicWinRT_ITectonicMap,
          value);
      }
    }
    /// <summary>
    /// The related map is marshalled as another `TectonicMap` wrapper in both directions.
    /// </summary>
    public unsafe global::TectonicWinRT.TectonicMap CoupledViewportMap
    {
      get
      {
        return global::ABI.TectonicWinRT.ITectonicMapMethods.get_CoupledViewportMap(
          _objRef_global__TectonicWinRT_ITectonicMap);
      }
      set
      {
        global::ABI.TectonicWinRT.ITectonicMapMethods.set_CoupledViewportMap(
          _objRef_global__TectonicWinRT_ITectonicMap,
          value);
      }
    }
    /// <summary>
    /// Holds the per-map delegate, as distinct from the static `GlobalDelegate`.
    /// </summary>
    public unsafe global::TectonicWinRT.TectonicMapDelegate MapDelegate
    {
      get
      {
        return global::ABI.TectonicWinRT.ITectonicMapMethods.get_MapDelegate(
          _objRef_global__TectonicWinRT_ITectonicMap);
      }
      set
      {
        global::ABI.TectonicWinRT.ITectonicMapMethods.set_MapDelegate(
          _objRef_global__TectonicWinRT_ITectonicMap,
          value);
      }
    }
    public unsafe float Zoom
    {
      get
      {
        return global::ABI.TectonicWinRT.ITectonicMapMethods.get_Zoom(
          _objRef_global__TectonicWinRT_ITectonicMap);
      }
      set
      {
        global::ABI.TectonicWinRT.ITectonicMapMethods.set_Zoom(
          _objRef_global__TectonicWinRT_ITectonicMap,
          value);
      }
    }
    /// <summary>
    /// Defers to the base class; `GetInterface` consults this first.
    /// </summary>
    protected override bool IsOverridableInterface(global::System.Guid iid)
    {
      return base.IsOverridableInterface(iid);
    }
    /// <summary>
    /// Decides which interface requests the native inner object answers and which are left to the
    /// runtime's default handling.
    /// </summary>
    global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out global::System.IntPtr ppv)
    {
      ppv = default;
      // Overridable interfaces, `IInspectable` and the weak-reference source are returned as
      // `NotHandled`, so the runtime's own handling answers them.
      if (IsOverridableInterface(iid) ||
          global::WinRT.Interop.IID.IID_IInspectable == iid ||
          new global::System.Guid("00000038-0000-0000-C000-000000000046") == iid) // IWeakReferenceSource (internal in WinRT.Runtime)
      {
        return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
      }
      // Any other IID is queried on the native object, and a non-negative HRESULT means `ppv` now
      // holds the interface.
      if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
      {
        return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
      }
      return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
    }

  }
}
namespace TectonicWinRT
{
  /// <summary>
  /// Same wrapper pattern as `TectonicMap`, but deriving from `SwapChainPanel` and with no members
  /// beyond construction, equality and interface lookup.
  /// </summary>
  [global::WinRT.WindowsRuntimeType("TectonicWinRT")]
  [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.TectonicWinRT.TectonicSwapChainPanel))]
  [global::ABI.TectonicWinRT.TectonicSwapChainPanelRcwFactory]
  [global::WinRT.ProjectedRuntimeClass(typeof(global::TectonicWinRT.ITectonicSwapChainPanel))]
  public sealed class TectonicSwapChainPanel : global::Microsoft.UI.Xaml.Controls.SwapChainPanel, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider, global::System.IEquatable<global::TectonicWinRT.TectonicSwapChainPanel>
  {
    private readonly global::WinRT.IObjectReference _inner;
    private volatile static global::WinRT.IObjectReference ___objRef_global__TectonicWinRT_TectonicSwapChainPanel;
    private global::System.IntPtr ThisPtr { get => _inner?.ThisPtr ?? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr; }
    private global::WinRT.IObjectReference _objRef_global__TectonicWinRT_ITectonicSwapChainPanel => _inner;
    private static global::WinRT.IObjectReference _objRef_global__TectonicWinRT_TectonicSwapChainPanel
    {
      get
      {
        var factory = ___objRef_global__TectonicWinRT_TectonicSwapChainPanel;
        if (factory != null && factory.IsInCurrentContext)
        {
          return factory;
        }
        return ___objRef_global__TectonicWinRT_TectonicSwapChainPanel = global::WinRT.ActivationFactory.Get(
          "TectonicWinRT.TectonicSwapChainPanel");
      }
    }
    /// <summary>
    /// Same order as the map constructor: activate the instance, then register the managed object
    /// for `ThisPtr`, then run `ComWrappersHelper.Init`.
    /// </summary>
    public TectonicSwapChainPanel() : base(global::WinRT.DerivedComposed.Instance)
    {
      _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(
        _objRef_global__TectonicWinRT_TectonicSwapChainPanel,
        global::ABI.TectonicWinRT.ITectonicSwapChainPanelMethods.IID);
      global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
      global::WinRT.ComWrappersHelper.Init(_inner, false);
    }

    /// <summary>Creates an RCW type for the given object reference.</summary>
    /// <param name="thisPtr">The object reference to marshal.</param>
    /// <returns>RCW object for the given pointer.</returns>
    public static new global::TectonicWinRT.TectonicSwapChainPanel? FromAbi(global::System.IntPtr thisPtr) => thisPtr == default ? default : global::WinRT.MarshalInspectable<global::TectonicWinRT.TectonicSwapChainPanel>.FromAbi(thisPtr);
    /// <summary>
    /// Wraps an existing reference queried for `ITectonicSwapChainPanel`. No new activation takes
    /// place.
    /// </summary>
    internal TectonicSwapChainPanel(global::WinRT.IObjectReference objRef) : base(global::WinRT.DerivedComposed.Instance)
    {
      _inner = objRef.As(global::ABI.TectonicWinRT.ITectonicSwapChainPanelMethods.IID);
    }
    public static bool operator ==(global::TectonicWinRT.TectonicSwapChainPanel x, global::TectonicWinRT.TectonicSwapChainPanel y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
    public static bool operator !=(global::TectonicWinRT.TectonicSwapChainPanel x, global::TectonicWinRT.TectonicSwapChainPanel y) => !(x == y);
    public bool Equals(global::TectonicWinRT.TectonicSwapChainPanel? other) => this == other;
    public override bool Equals(object obj) => obj is TectonicSwapChainPanel that && this == that;
    public override int GetHashCode() => ThisPtr.GetHashCode();
    bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
    global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
    protected override bool IsOverridableInterface(global::System.Guid iid)
    {
      return base.IsOverridableInterface(iid);
    }
    /// <summary>
    /// Same interface routing as `TectonicMap.GetInterface`.
    /// </summary>
    global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out global::System.IntPtr ppv)
    {
      ppv = default;
      if (IsOverridableInterface(iid) ||
          global::WinRT.Interop.IID.IID_IInspectable == iid ||
          new global::System.Guid("00000038-0000-0000-C000-000000000046") == iid) // IWeakReferenceSource (internal in WinRT.Runtime)
      {
        return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
      }
      if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
      {
        return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
      }
      return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
    }

  }
}
namespace WinRT
{
  internal static class ProjectionInitializer
  {
    /// <summary>
    /// Runs once when the module loads and registers this assembly, so the interop runtime can find
    /// the projected types in it.
    /// </summary>
    [global::System.Runtime.CompilerServices.ModuleInitializer]
    public static void InitializeProjection()
    {
      global::WinRT.ComWrappersSupport.RegisterProjectionAssembly(typeof(global::WinRT.ProjectionInitializer).Assembly);
    }
  }
}
namespace WinRT
{
  internal static class ProjectionTypesInitializer
  {
    /// <summary>
    /// Capacity 2 and ordinal comparison, so names must match exactly, case included. Each
    /// projected class name maps to the XAML class it derives from.
    /// </summary>
    internal static readonly global::System.Collections.Generic.Dictionary<string, string> TypeNameToBaseTypeNameMapping = new global::System.Collections.Generic.Dictionary<string, string>(2, global::System.StringComparer.Ordinal) {
      {"TectonicWinRT.TectonicSwapChainPanel", "Microsoft.UI.Xaml.Controls.SwapChainPanel"},
      {"TectonicWinRT.TectonicMap", "Microsoft.UI.Xaml.Controls.UserControl"}};
    /// <summary>
    /// A second module initializer that hands the mapping above to the runtime at load time.
    /// </summary>
    [global::System.Runtime.CompilerServices.ModuleInitializer]
    internal static void InitializeProjectionTypes()
    {
      global::WinRT.ComWrappersSupport.RegisterProjectionTypeBaseTypeMapping(TypeNameToBaseTypeNameMapping);
    }
  }
}
