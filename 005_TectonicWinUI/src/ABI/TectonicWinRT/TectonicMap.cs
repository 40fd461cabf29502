#pragma warning disable 0169
#pragma warning disable 0649
namespace ABI.TectonicWinRT
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public unsafe struct TectonicMap
    {
        public static global::WinRT.IObjectReference CreateMarshaler(global::TectonicWinRT.TectonicMap obj)
        {
            // A null map gives a null reference; otherwise the marshaler is built for the
            // ITectonicMap IID.
            return obj is not null ? global::WinRT.MarshalInspectable<global::TectonicWinRT.TectonicMap>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::ABI.TectonicWinRT.ITectonicMapMethods.IID, true) : null;
        }
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::TectonicWinRT.TectonicMap obj)
        {
            return global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, global::ABI.TectonicWinRT.ITectonicMapMethods.IID, true);
        }
        /// <summary>
        /// A null reference gives a zero pointer.
        /// </summary>
        public static global::System.IntPtr GetAbi(global::WinRT.IObjectReference value) => value is null ? default : global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value);
        public static global::TectonicWinRT.TectonicMap FromAbi(global::System.IntPtr thisPtr) => global::TectonicWinRT.TectonicMap.FromAbi(thisPtr);
        /// <summary>
        /// Detach hands the reference over to the caller, who then owns releasing it. A null map
        /// gives a zero pointer.
        /// </summary>
        public static global::System.IntPtr FromManaged(global::TectonicWinRT.TectonicMap obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;
        /// <summary>
        /// Each element goes through CreateMarshaler2, so the array is marshaled with the same IID
        /// as a single map.
        /// </summary>
        public static global::WinRT.MarshalInterfaceHelper<global::TectonicWinRT.TectonicMap>.MarshalerArray CreateMarshalerArray(global::TectonicWinRT.TectonicMap[] array) => global::WinRT.MarshalInterfaceHelper<global::TectonicWinRT.TectonicMap>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, global::System.IntPtr data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::TectonicWinRT.TectonicMap>.GetAbiArray(box);
        /// <summary>
        /// Each element is converted back with FromAbi, which builds the projected TectonicMap.
        /// </summary>
        public static global::TectonicWinRT.TectonicMap[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::TectonicWinRT.TectonicMap>.FromAbiArray(box, FromAbi);
        public static void CopyAbiArray(global::TectonicWinRT.TectonicMap[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::TectonicWinRT.TectonicMap>.CopyAbiArray(array, box, FromAbi);
        public static (int length, global::System.IntPtr data) FromManagedArray(global::TectonicWinRT.TectonicMap[] array) => global::WinRT.MarshalInterfaceHelper<global::TectonicWinRT.TectonicMap>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::TectonicWinRT.TectonicMap>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::TectonicWinRT.TectonicMap>.DisposeMarshalerArray(array);
        public static void DisposeAbi(global::System.IntPtr abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class TectonicMapRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Builds the projected TectonicMap around the object reference of an inspectable that has
        /// already been obtained.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable)
            => new global::TectonicWinRT.TectonicMap(inspectable.ObjRef);
    }
}
