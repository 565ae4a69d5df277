using System;
using System.Runtime.InteropServices;

namespace AC_Ham
{
    /// <summary>
    /// The Win32 critical section the factories and the DIF class lock with (kernel32's layout).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct _RTL_CRITICAL_SECTION
    {
        public IntPtr DebugInfo;
        public int LockCount;
        public int RecursionCount;
        public IntPtr OwningThread;
        public IntPtr LockSemaphore;
        public UIntPtr SpinCount;
    }

    /// <summary>
    /// The native DIF board driver object; the managed side only holds pointers to it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CDifBoard
    {
    }
}
