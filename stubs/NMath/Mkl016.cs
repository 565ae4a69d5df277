// Stand-in for outside code: the Intel MKL / Win32 structs that 016's native entry points take.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public struct _MKL_Complex16 { public double real; public double imag; }

[StructLayout(LayoutKind.Sequential)]
public struct _MKL_Complex8 { public float real; public float imag; }

/// <summary>A module handle; only its address is used.</summary>
public struct HINSTANCE__ { public int unused; }
