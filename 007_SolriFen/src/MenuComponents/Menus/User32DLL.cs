/*
 * Imports the Win32 SetDoubleClickTime function, which sets the system double-click interval in
 * milliseconds.
 */
using System.Runtime.InteropServices;

namespace SolriFen.MenuComponents.Menus
{
    public class User32DLL
    {
        [DllImport("User32.dll", EntryPoint = "SetDoubleClickTime", CallingConvention = CallingConvention.StdCall)]
        public extern static bool SetDoubleClickTime(int wCount);

    }
}
