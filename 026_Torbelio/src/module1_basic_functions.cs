/*
 * Declares the native routines this module calls: Windows pointer encoding, C runtime string,
 * number, memory and process routines, and a set of ni_ routines. It also defines small handlers
 * that share one shape: each takes a CEgParser pointer and a gpib_input_buffer pointer, calls one
 * or two helper routines with fixed constants, and returns a uint. Where a handler chains two
 * calls, a 0 from the first is the cue to run the second; any nonzero result is returned at once.
 * The strchr, strrchr and strstr wrappers give C library names to bboz, bbpa and bbpb. The class
 * ends with statics marked [FixedAddressValueType], which keep one address for their lifetime so
 * native code can hold pointers to them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// DecodePointer reverses EncodePointer, but only for values encoded in the same process;
    /// decoding a raw pointer gives a meaningless address. The ReliabilityContract promises success
    /// without corrupting state, so the call is allowed inside constrained execution regions.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    public static extern unsafe void* DecodePointer(void* Ptr);

    /// <summary>
    /// Returns the encoded form of null, so a stored encoded pointer can be checked for "empty" by
    /// comparing it with this value instead of decoding it first.
    /// </summary>
    [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_encoded_null")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _encoded_null();

    /// <summary>
    /// Mixes the pointer with a per-process secret; the result must only be passed to DecodePointer
    /// in the same process before it is dereferenced.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* EncodePointer(void* Ptr);

    /// <summary>
    /// The @ prefix is needed because new is a C# keyword. It takes a uint byte count and returns
    /// an untyped pointer.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* @new(uint p0);

    /// <summary>
    /// MarshalAs U1 reads the return as a one-byte bool; the default bool marshalling expects a
    /// four-byte Win32 BOOL and would misread the result.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool get_filesize(sbyte* p0, uint* p1, int* p2);

    /// <summary>
    /// Ends the process, so control never returns to the caller.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void exit(int p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ni_retbuffer(short p0, sbyte* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void cajainitdata();

    /// <summary>
    /// Converts the string to upper case in place and returns the same pointer it was given, so the
    /// original buffer is changed.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe sbyte* strupr(sbyte* p0);

    /// <summary>
    /// Returns 0.0 when no number can be parsed, so a failed parse looks the same as the text "0".
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double atof(sbyte* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void ni_requestservice(short p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool ni_getdcl(short p0);

    /// <summary>
    /// Like atof, gives 0 on text with no leading digits. The int return matches the 32-bit C long
    /// on Windows.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe int atol(sbyte* p0);

    /// <summary>
    /// Each bool argument is marshalled as a single byte, to match a one-byte native bool in the
    /// parameter list.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ni_send_report(short p0, [MarshalAs(UnmanagedType.U1)] bool p1, [MarshalAs(UnmanagedType.U1)] bool p2, DEVICE_TABLE p3);

    /// <summary>
    /// Like isdigit and isalpha below, this takes an int that must be EOF or 0 to 255. A negative
    /// sbyte character must be widened as an unsigned byte first, or the result is undefined.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int toupper(int p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* bbpa(sbyte* p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe sbyte* ni_getbuffer(short p0, uint p1);

    /// <summary>
    /// Sizes are in bytes: p1 is the room at p0 and p3 is the count to copy from p2. It returns 0
    /// on success and an error code when p3 exceeds p1 or a pointer is null.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int memcpy_s(void* p0, uint p1, void* p2, uint p3);

    /// <summary>
    /// The bool return is marshalled as one byte, for the same reason as get_filesize; p3 is a
    /// pointer the routine can write a count through.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool read_filedata(sbyte* p0, sbyte* p1, uint p2, uint* p3);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool cajasavedefaultprinter(sbyte* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void delete(void* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int isdigit(int p0);

    /// <summary>
    /// p1 is the destination capacity in characters, including the terminator. It returns 0 on
    /// success and a nonzero error code if the source does not fit.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int strcpy_s(sbyte* p0, uint p1, sbyte* p2);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int isalpha(int p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool ni_SemTake();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void cleanupnidevice();

    /// <summary>
    /// Keeps a hidden pointer between calls. The first call passes the string and later calls pass
    /// null to get further tokens, so two tokenizations must not interleave. It also writes
    /// terminators into the input, changing it.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe sbyte* strtok(sbyte* p0, sbyte* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void initnidevice(void* p0, void* p1, void* p2, void* p3);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void ni_changeaddress(short p0, byte p1, ushort p2, ushort p3, sbyte* p4, ushort p5);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ni_returntolocal([MarshalAs(UnmanagedType.U1)] bool p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ni_SemGive();

    /// <summary>
    /// p1, if not null, receives the address of the first character not parsed, and p2 is the base.
    /// Out-of-range text gives the int limits.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int strtol(sbyte* p0, sbyte** p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ni_clearrequestforservice(short p0);

    /// <summary>
    /// Both the return value and p4 are marshalled as one-byte bools to match the native signature.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool write_filedata(sbyte* p0, sbyte* p1, uint p2, uint* p3, [MarshalAs(UnmanagedType.U1)] bool p4);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe sbyte* bboz(sbyte* p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe sbyte* bbpb(sbyte* p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int ni_debugnumber();

    /// <summary>
    /// Returns null when the allocation fails, so callers must check it before use.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* malloc(uint p0);

    /// <summary>
    /// Compares at most p2 characters; only the sign of the result is meaningful, with 0 meaning
    /// the prefixes match.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe int strncmp(sbyte* p0, sbyte* p1, uint p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ni_updatestatusbyte(short p0, byte p1);

    /// <summary>
    /// Appends at most p2 characters and always writes a terminator, so p0 needs room for its
    /// current length plus p2 plus one.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* strncat(sbyte* p0, sbyte* p1, uint p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void ni_systemhasmessage([MarshalAs(UnmanagedType.U1)] bool p0, short p1, short p2, uint p3);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe void* _getFiberPtrId();

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void _amsg_exit(int p0);

    /// <summary>
    /// Sets the stack-guard cookie, which has to happen before any function that checks it runs.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void __security_init_cookie();

    /// <summary>
    /// Unlike the Cdecl C runtime imports, this Win32 call uses StdCall. The argument is in
    /// milliseconds.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void Sleep(uint p0);

    /// <summary>
    /// Runs registered exit handlers and flushes streams without ending the process, unlike exit.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void _cexit();

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    /// <summary>
    /// Passes both arguments unchanged to bboz and returns its pointer as is; strrchr and strstr
    /// below follow the same pattern.
    /// </summary>
    internal static unsafe sbyte* strchr(sbyte* _Str, int _Ch)
    {
        return bboz(_Str, _Ch);
    }

    internal static unsafe sbyte* strrchr(sbyte* _Str, int _Ch)
    {
        return bbpa(_Str, _Ch);
    }

    internal static unsafe sbyte* strstr(sbyte* _Str, sbyte* _SubStr)
    {
        return bbpb(_Str, _SubStr);
    }

    /// <summary>
    /// Handlers through arpf all have the same (CEgParser*, gpib_input_buffer*) to uint shape, so
    /// any of them fits one function-pointer type. arne and arnf make the identical call bazi(b, 0,
    /// 1, true).
    /// </summary>
    internal static unsafe uint arne(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazi(b, 0, 1, true);
    }

    internal static unsafe uint arnf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazi(b, 0, 1, true);
    }

    /// <summary>
    /// arng, arnh and arnj differ from arne only in the third argument (3, 2 and 6), and all keep
    /// the flag true.
    /// </summary>
    internal static unsafe uint arng(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazi(b, 0, 3, true);
    }

    internal static unsafe uint arnh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazi(b, 0, 2, true);
    }

    /// <summary>
    /// Returns baxv's result directly, with 2192 as the only nonzero argument after b.
    /// </summary>
    internal static unsafe uint arni(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2192, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint arnj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazi(b, 0, 6, true);
    }

    /// <summary>
    /// The address is computed in bytes by casting b to long before adding 152571, and the double
    /// is read at call time. Its current contents go to bawk as the last argument, after 817 and
    /// five zeros.
    /// </summary>
    internal static unsafe uint arnl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 817, 0, 0, 0, 0, 0, *(double*)((long)b + 152571L));
    }

    /// <summary>
    /// baxv(b, 2227, ...) runs first; only if it returns 0 does bawc(b, 85, ..., 1) run. For
    /// example, a first result of 4 is returned unchanged and bawc is skipped.
    /// </summary>
    internal static unsafe uint arnn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num = baxv(b, 2227, 0, 0, 0, 0, 0);
        if (num == 0U)
        {
            num = bawc(b, 85, 0, 0, 0, 0, 0, 1);
        }
        return num;
    }

    /// <summary>
    /// arno, arnp, arnx and arol call bbbq with the flag pairs (1,0), (0,1), (0,0) and (1,1),
    /// covering all four combinations.
    /// </summary>
    internal static unsafe uint arno(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbbq(b, 1, 0);
    }

    internal static unsafe uint arnp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbbq(b, 0, 1);
    }

    internal static unsafe uint arnq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbbr(b);
    }

    /// <summary>
    /// arnr, arof and aroi call bazw(b, 0, n) with n = 2, 3 and 4 respectively.
    /// </summary>
    internal static unsafe uint arnr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazw(b, 0, 2);
    }

    /// <summary>
    /// arns and arnt make the same bawc call with 38 and differ only in the last argument, 0 versus
    /// 1; arnu passes 38 to bawe instead.
    /// </summary>
    internal static unsafe uint arns(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawc(b, 38, 0, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint arnt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawc(b, 38, 0, 0, 0, 0, 0, 1);
    }

    internal static unsafe uint arnu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawe(b, 38, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// arnw, aroa, aroo, arov and aroy pass consecutive constants 1383 to 1387 to baxk; arot, arpc
    /// and arpe use 1625, 1282 and 1283.
    /// </summary>
    internal static unsafe uint arnw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1383, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint arnx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbbq(b, 0, 0);
    }

    /// <summary>
    /// bawc(b, 37, ...) runs only when bawc(b, 41, ...) returns 0. arod, aroh and aroj repeat this
    /// exact pair, with last argument 0 on both calls.
    /// </summary>
    internal static unsafe uint arny(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num = bawc(b, 41, 0, 0, 0, 0, 0, 0);
        if (num == 0U)
        {
            num = bawc(b, 37, 0, 0, 0, 0, 0, 0);
        }
        return num;
    }

    internal static unsafe uint aroa(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1384, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint arod(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num = bawc(b, 41, 0, 0, 0, 0, 0, 0);
        if (num == 0U)
        {
            num = bawc(b, 37, 0, 0, 0, 0, 0, 0);
        }
        return num;
    }

    /// <summary>
    /// Same fallback as arny, but the first call ends with 1 instead of 0, while the fallback still
    /// ends with 0. arog, arok and arom are identical to this one.
    /// </summary>
    internal static unsafe uint aroe(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num = bawc(b, 41, 0, 0, 0, 0, 0, 1);
        if (num == 0U)
        {
            num = bawc(b, 37, 0, 0, 0, 0, 0, 0);
        }
        return num;
    }

    internal static unsafe uint arof(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazw(b, 0, 3);
    }

    internal static unsafe uint arog(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num = bawc(b, 41, 0, 0, 0, 0, 0, 1);
        if (num == 0U)
        {
            num = bawc(b, 37, 0, 0, 0, 0, 0, 0);
        }
        return num;
    }

    internal static unsafe uint aroh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num = bawc(b, 41, 0, 0, 0, 0, 0, 0);
        if (num == 0U)
        {
            num = bawc(b, 37, 0, 0, 0, 0, 0, 0);
        }
        return num;
    }

    internal static unsafe uint aroi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazw(b, 0, 4);
    }

    internal static unsafe uint aroj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num = bawc(b, 41, 0, 0, 0, 0, 0, 0);
        if (num == 0U)
        {
            num = bawc(b, 37, 0, 0, 0, 0, 0, 0);
        }
        return num;
    }

    internal static unsafe uint arok(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num = bawc(b, 41, 0, 0, 0, 0, 0, 1);
        if (num == 0U)
        {
            num = bawc(b, 37, 0, 0, 0, 0, 0, 0);
        }
        return num;
    }

    internal static unsafe uint arol(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbbq(b, 1, 1);
    }

    internal static unsafe uint arom(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num = bawc(b, 41, 0, 0, 0, 0, 0, 1);
        if (num == 0U)
        {
            num = bawc(b, 37, 0, 0, 0, 0, 0, 0);
        }
        return num;
    }

    internal static unsafe uint aroo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1385, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// arop, aroq and aror call bazi with the flag false; aror differs from arne only in that flag.
    /// </summary>
    internal static unsafe uint arop(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazi(b, 0, 7, false);
    }

    internal static unsafe uint aroq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazi(b, 0, 8, false);
    }

    internal static unsafe uint aror(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazi(b, 0, 1, false);
    }

    internal static unsafe uint arot(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1625, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint arov(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1386, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint aroy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1387, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint aroz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbbt(b);
    }

    internal static unsafe uint arpc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1282, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint arpe(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1283, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint arpf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Adds 6411 bytes, not 6411 CEgParser elements, because the arithmetic is done on a long.
        // For example, b at 0x1000 gives ptr at 0x290B.
        CEgParser* ptr = (CEgParser*)((long)b + 6411L);
        // The same region at offset 6411 goes to both calls, so whatever baxq leaves there is what
        // basd sees. The 2048 is passed along as the last argument.
        uint num = baxq(b, 1815, 0, 0, 0, 0, 0, (sbyte*)ptr, 2048);
        if (num == 0U)
        {
            num = basd(b, (sbyte*)ptr);
        }
        return num;
    }

    /// <summary>
    /// Each static below has [FixedAddressValueType], so its storage is never moved, and a native
    /// pointer taken to it stays valid for the field's lifetime.
    /// </summary>
    [FixedAddressValueType]
    internal static int arlr;

    [FixedAddressValueType]
    internal static c.Progress.State arlu;

    [FixedAddressValueType]
    internal static bool arlw;

    [FixedAddressValueType]
    internal static c.Progress.State arlz;

    [FixedAddressValueType]
    internal static int armb;

    [FixedAddressValueType]
    internal static c.Progress.State arme;

    [FixedAddressValueType]
    internal static c.Progress.State armh;

    /// <summary>
    /// Holds a count as a uint alongside the two pointers below, which mark the start and end of a
    /// sequence of parameterless function pointers.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;

    /// <summary>
    /// Points at the first slot of that function-pointer sequence; the end pointer below bounds it,
    /// so both must be updated together.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;

    [FixedAddressValueType]
    internal static unsafe void* arnb;

    [FixedAddressValueType]
    internal static int arnc;
}
