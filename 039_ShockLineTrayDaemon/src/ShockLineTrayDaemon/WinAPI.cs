/*
 * Holds the Win32 WM_CLOSE message code for window message handling.
 */
using System;

namespace ShockLineTrayDaemon
{
    public class WinAPI
    {
        public const Int32 WM_CLOSE = 0x0010;
    }
}
