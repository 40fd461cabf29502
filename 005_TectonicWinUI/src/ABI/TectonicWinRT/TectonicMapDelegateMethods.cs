namespace ABI.TectonicWinRT
{
    public static class TectonicMapDelegateMethods
    {
        /// <summary>
        /// Native code uses this pointer to call into a managed map delegate.
        /// </summary>
        public static global::System.IntPtr AbiToProjectionVftablePtr
        {
            get
            {
                return global::ABI.TectonicWinRT.TectonicMapDelegate.AbiToProjectionVftablePtr;
            }
        }
    }
}
