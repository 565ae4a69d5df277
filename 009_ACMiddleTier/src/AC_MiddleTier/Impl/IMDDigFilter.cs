namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Wraps a native cdecl export, and its int result is passed back to the caller unchanged.
    /// </summary>
    public class IMDDigFilter
    {
        // 512 Function, FreeGlobalDescriptor
        /// <summary>
        /// Frees the global descriptor.
        /// </summary>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("MTH.dll", EntryPoint = "FreeGlobalDescriptor", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int FreeGlobalDescriptor();
    } // IMDDigFilter Class
} // AC_MiddleTier.Impl Namespace
