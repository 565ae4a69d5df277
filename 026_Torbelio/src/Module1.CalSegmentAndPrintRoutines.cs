/*
 * Wraps a shared CEgParser state with calibration, segment and print helpers. Most methods forward
 * fixed command codes and arguments to the baxv/baxi/baxo family, and chain their steps so that
 * each step runs only after the previous one returned 0; the first nonzero result is passed back.
 * Several methods share flags stored at fixed byte offsets of the parser. The calibration type and
 * port set by bbdy, bbdz and bbei steer bbeb, bbec and bbee. The segment flag set by bbdp and
 * cleared by bbdq gates bbdt, and the flag set by bbfu is consumed once by bbgb. Print routines
 * keep line counters that bbkb resets and that bblc and bbks update, and they share one 2048-byte
 * text buffer at offset 6411, while the remaining helpers measure, copy, replace and trim
 * null-terminated byte strings and pick a power-of-thousand scale for readouts.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using Microsoft.CSharp;
using Microsoft.VisualC;

internal partial class Module1
{
	/// <summary>
	/// exit ends the process; bbjl calls it with 1 when malloc returns null, so a failed allocation
	/// there never returns to its caller.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void exit(int p0);

	/// <summary>
	/// bbjl treats a result equal to the first argument as a match of the second string starting at
	/// that position.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe sbyte* bbpb(sbyte* p0, sbyte* p1);

	/// <summary>
	/// Buffers that bbjl and bbjn obtain here are returned to their callers and are not released in
	/// this file, so the caller owns them.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void* malloc(uint p0);

	/// <summary>
	/// Passes the segment number stored at offset 162788 as the third argument of command 2386.
	/// </summary>
	internal static unsafe uint bbdk(CEgParser* b)
	{
		return bayp(b, 2386, 0, *(int*)((IntPtr)b + 162788), 0, 0, 0);
	}

	internal static unsafe uint bbdl(CEgParser* b, int defmx)
	{
		return basw(b, 14, defmx);
	}

	internal static unsafe uint bbdm(CEgParser* b, int segmentnum)
	{
		return bbdn(b, segmentnum);
	}

	/// <summary>
	/// When numfound is 0, the segment number stored at 162796 replaces the argument. It is read
	/// before being reset, so command 2221 still receives the old value after bbdn succeeds.
	/// </summary>
	internal static unsafe uint bbdo(CEgParser* b, ushort numfound, int segmentnum)
	{
		if (numfound == 0)
		{
			segmentnum = *(int*)((IntPtr)b + 162796);
		}
		uint num = bbdn(b, segmentnum);
		// Because num is unsigned, this test is true only when bbdn returned 0.
		if (num <= 0U)
		{
			*(int*)((IntPtr)b + 162796) = 0;
			num = baxv(b, 2221, 0, segmentnum, 0, 0, 0);
		}
		return num;
	}

	/// <summary>
	/// Uses the same segment selection as bbdo, but on success it sets the flag at 162800 instead
	/// of sending a command. bbdt acts only while that flag is set, and bbdq clears it.
	/// </summary>
	internal static unsafe uint bbdp(CEgParser* b, ushort numfound, int segmentnum)
	{
		if (numfound == 0)
		{
			segmentnum = *(int*)((IntPtr)b + 162796);
		}
		uint num = bbdn(b, segmentnum);
		if (num <= 0U)
		{
			*(sbyte*)((IntPtr)b + 162800) = 1;
		}
		return num;
	}

	internal static unsafe uint bbdq(CEgParser* b)
	{
		*(sbyte*)((IntPtr)b + 162800) = 0;
		return 0U;
	}

	/// <summary>
	/// Returns 0 unless bbdp set the flag. Otherwise it sends command 1355 with value 2 for the
	/// stored segment, followed by command 792 with fstep if that succeeded.
	/// </summary>
	internal static unsafe uint bbdt(CEgParser* b, double fstep)
	{
		uint num = 0U;
		if (*(byte*)((IntPtr)b + 162800) != 0)
		{
			num = baxi(b, 1355, 0, *(int*)((IntPtr)b + 162796), 0, 0, 0, 2);
			if (num <= 0U)
			{
				num = bawk(b, 792, 0, *(int*)((IntPtr)b + 162796), 0, 0, 0, fstep);
			}
		}
		return num;
	}

	/// <summary>
	/// Resets the calibration state: the port at 162760 becomes 1 and the type at 162756 becomes
	/// 10, and the byte at 162753 records whether isisolation was exactly 1. bbeb, bbec and bbee
	/// branch on these values.
	/// </summary>
	internal static unsafe uint bbdy(CEgParser* b, ushort isisolation)
	{
		*(int*)((IntPtr)b + 162760) = 1;
		*(int*)((IntPtr)b + 162756) = 10;
		*(sbyte*)((IntPtr)b + 162753) = 0;
		if (isisolation == 1)
		{
			*(sbyte*)((IntPtr)b + 162753) = 1;
		}
		return 0U;
	}

	/// <summary>
	/// Unlike bbdy, this stores the caller's caltype, so later bbeb calls take the type-10 branch
	/// only when caltype is 10.
	/// </summary>
	internal static unsafe uint bbdz(CEgParser* b, int channel, int caltype)
	{
		*(int*)((IntPtr)b + 162756) = caltype;
		*(int*)((IntPtr)b + 162760) = 1;
		return bazi(b, channel, caltype, false);
	}

	internal static unsafe uint bbea(CEgParser* b, int channel)
	{
		return baxv(b, 2321, channel, 2196, 0, 12, 0);
	}

	/// <summary>
	/// Has three paths. Type 10 sends command 1314 and then 2321 with 2202. For any other type, a
	/// stored port of 1 passes 1 to bbhj and any other port passes 2, followed by 2321 with 2200.
	/// For example, after bbei(b, 3) with a type other than 10, bbhj receives 2.
	/// </summary>
	internal static unsafe uint bbeb(CEgParser* b, int channel)
	{
		uint result;
		if (*(int*)((IntPtr)b + 162756) == 10)
		{
			uint num = baxi(b, 1314, channel, 0, 0, 0, 0, 10);
			if (num <= 0U)
			{
				num = baxv(b, 2321, channel, 2202, 0, 1, 0);
				result = num;
			}
			else
			{
				result = num;
			}
		}
		else if (*(int*)((IntPtr)b + 162760) == 1)
		{
			uint num3 = bbhj(b, 1, channel, 1);
			if (num3 <= 0U)
			{
				num3 = baxv(b, 2321, channel, 2200, 0, 1, 0);
			}
			result = num3;
		}
		else
		{
			uint num4 = bbhj(b, 2, channel, 1);
			if (num4 <= 0U)
			{
				num4 = baxv(b, 2321, channel, 2200, 0, 1, 0);
			}
			result = num4;
		}
		return result;
	}

	/// <summary>
	/// Returns 0 without sending any command unless the stored type is 10.
	/// </summary>
	internal static unsafe uint bbec(CEgParser* b, int channel)
	{
		uint result = 0U;
		if (*(int*)((IntPtr)b + 162756) == 10)
		{
			uint num = baxi(b, 1314, channel, 0, 0, 0, 0, 10);
			if (num <= 0U)
			{
				num = baxv(b, 2321, channel, 2201, 0, 1, 0);
				result = num;
			}
			else
			{
				result = num;
			}
		}
		return result;
	}

	/// <summary>
	/// Sends command 2193 only for type 10 with the isolation byte clear; bbef sends the same
	/// command unconditionally.
	/// </summary>
	internal static unsafe uint bbee(CEgParser* b, int channel)
	{
		uint result = 0U;
		if (*(int*)((IntPtr)b + 162756) == 10 && *(byte*)((IntPtr)b + 162753) == 0)
		{
			result = baxv(b, 2193, channel, 0, 0, 0, 0);
		}
		return result;
	}

	internal static unsafe uint bbef(CEgParser* b, int channel)
	{
		return baxv(b, 2193, channel, 0, 0, 0, 0);
	}

	internal static unsafe uint bbeg(CEgParser* b, int channel, int port)
	{
		return baxv(b, 2321, channel, 2201, 0, port, 0);
	}

	internal static unsafe uint bbeh(CEgParser* b, int channel, int port)
	{
		return baxv(b, 2321, channel, 2202, 0, port, 0);
	}

	/// <summary>
	/// Sets the port that bbeb reads; any value other than 1 selects its second bbhj path.
	/// </summary>
	internal static unsafe uint bbei(CEgParser* b, int port)
	{
		*(int*)((IntPtr)b + 162760) = port;
		return 0U;
	}

	internal static unsafe uint bbek(CEgParser* b, int channel)
	{
		return baxv(b, 2321, channel, 2194, 0, 12, 0);
	}

	internal static unsafe uint bbel(CEgParser* b)
	{
		*(int*)((IntPtr)b + 162764) = 1;
		return 0U;
	}

	/// <summary>
	/// Sends the string parameter before the integer one, and skips the integer when the string
	/// command fails.
	/// </summary>
	internal static unsafe uint bbem(CEgParser* b, int whichint, int uservalue, int whichstring, sbyte* filespec)
	{
		uint num = baxo(b, whichstring, 0, 0, 0, 0, 0, filespec);
		if (num <= 0U)
		{
			num = baxi(b, whichint, 0, 0, 0, 0, 0, uservalue);
		}
		return num;
	}

	/// <summary>
	/// Any operand other than 1 selects the second pair of codes.
	/// </summary>
	internal static unsafe void bbes(CEgParser* b, int operand, int* whichoptrace, int* whichopdata)
	{
		if (operand == 1)
		{
			*whichoptrace = 1434;
			*whichopdata = 1436;
		}
		else
		{
			*whichoptrace = 1435;
			*whichopdata = 1437;
		}
	}

	/// <summary>
	/// bbfe differs only in its final command, 2249 instead of 2248; both stop at the first
	/// filename that fails.
	/// </summary>
	internal static unsafe uint bbfc(CEgParser* b, int channel, sbyte* xfilename, sbyte* yfilename)
	{
		uint num = baxo(b, 1934, channel, 0, 0, 0, 0, xfilename);
		if (num <= 0U)
		{
			num = baxo(b, 1936, channel, 0, 0, 0, 0, yfilename);
			if (num <= 0U)
			{
				num = baxv(b, 2248, channel, 0, 0, 0, 0);
			}
		}
		return num;
	}

	internal static unsafe uint bbfe(CEgParser* b, int channel, sbyte* xfilename, sbyte* yfilename)
	{
		uint num = baxo(b, 1934, channel, 0, 0, 0, 0, xfilename);
		if (num <= 0U)
		{
			num = baxo(b, 1936, channel, 0, 0, 0, 0, yfilename);
			if (num <= 0U)
			{
				num = baxv(b, 2249, channel, 0, 0, 0, 0);
			}
		}
		return num;
	}

	internal static unsafe uint bbfs(CEgParser* b)
	{
		return baxv(b, 2305, 0, 0, 0, 0, 0);
	}

	/// <summary>
	/// Arms a one-shot flag that bbgb consumes.
	/// </summary>
	internal static unsafe uint bbfu(CEgParser* b)
	{
		*(sbyte*)((IntPtr)b + 162802) = 1;
		return 0U;
	}

	/// <summary>
	/// Calls baus with the int at 175632 and the buffer at 162808 only when bbfu armed the flag.
	/// The flag is cleared on every call, so a second call returns 0 without calling baus.
	/// </summary>
	internal static unsafe uint bbgb(CEgParser* b, int channel)
	{
		int num = 0;
		if (*(byte*)((IntPtr)b + 162802) == 1)
		{
			num = (int)baus(b, *(int*)((IntPtr)b + 175632), (sbyte*)((IntPtr)b + 162808));
		}
		*(sbyte*)((IntPtr)b + 162802) = 0;
		return (uint)num;
	}

	/// <summary>
	/// Sends the three device-pair strings in order, then the ifpath string, but only if isifpath
	/// is true and all three succeeded. num2 records whether ifpath was sent and is passed to
	/// command 174; devsoln goes last under the caller's which code.
	/// </summary>
	internal static unsafe uint bbgg(CEgParser* b, int which, int channel, sbyte* devsoln, sbyte* devpair12, sbyte* devpair13, sbyte* devpair23, sbyte* ifpath, [MarshalAs(UnmanagedType.U1)] bool isifpath)
	{
		int num2 = 0;
		uint num = baxo(b, 1985, channel, 0, 0, 0, 0, devpair12);
		if (num == 0U)
		{
			num = baxo(b, 1986, channel, 0, 0, 0, 0, devpair13);
			if (num == 0U)
			{
				num = baxo(b, 1987, channel, 0, 0, 0, 0, devpair23);
			}
		}
		if (isifpath)
		{
			if (num == 0U)
			{
				num2 = 1;
				num = baxo(b, 1988, channel, 0, 0, 0, 0, ifpath);
			}
		}
		if (num == 0U)
		{
			num = bawc(b, 174, channel, 0, 0, 0, 0, (short)num2);
			if (num == 0U)
			{
				num = baxo(b, which, channel, 0, 0, 0, 0, devsoln);
			}
		}
		return num;
	}

	/// <summary>
	/// An invert of exactly 1 negates scale before it is sent as both of the last two arguments of
	/// command 433. The scale step is skipped when command 1278 fails.
	/// </summary>
	internal static unsafe uint bbil(CEgParser* b, int channel, int trace, int which, short invert, int scale)
	{
		uint num = baxi(b, 1278, channel, trace, 0, 0, 0, which);
		if (num == 0U)
		{
			if (invert == 1)
			{
				scale = -scale;
			}
			num = bawh(b, 433, channel, trace, 0, 0, scale, scale);
		}
		return num;
	}

	internal static unsafe uint bbim(CEgParser* b, int channel)
	{
		return bbin(b, channel);
	}

	internal static unsafe uint bbin(CEgParser* b, int channel, int printheader)
	{
		uint num = bbio(b, channel, printheader);
		if (num == 0U)
		{
			num = baxv(b, 2353, channel, 0, 0, 0, 0);
		}
		return num;
	}

	internal static unsafe uint bbir(CEgParser* b, int channel, float value)
	{
		uint num = bawh(b, 453, channel, 0, 0, 1, 0, value);
		if (num == 0U)
		{
			num = bawh(b, 453, channel, 0, 0, 2, 0, value);
		}
		return num;
	}

	/// <summary>
	/// Measures the string at *runptr and moves the cursor onto its terminator, subtracting the
	/// length from the bytes left and adding it to the run size. For example, "abc" returns 3 and
	/// leaves *runptr on the zero byte, so calling again without stepping past it returns 0.
	/// </summary>
	internal static unsafe int bbjb(CEgParser* b, sbyte** runptr, int* byteslefft, int* runsize)
	{
		sbyte* ptr = *runptr;
		int num = *byteslefft;
		int num2 = *runsize;
		sbyte* ptr2 = ptr;
		if (*ptr != 0)
		{
			do
			{
				ptr2++;
			}
			while (*ptr2 != 0);
		}
		int num3 = (int)(ptr2 - ptr);
		*runptr = ptr + num3;
		*byteslefft = num - num3;
		*runsize = num2 + num3;
		return num3;
	}

	/// <summary>
	/// Replaces every occurrence of oldstr in str with newstr, writing into a new buffer. The first
	/// pass counts matches, jumping past each so that matches never overlap, and leaves num4 at the
	/// length of str. The buffer size is (len(newstr) - len(oldstr)) * matches + len(str) + 1. For
	/// example, "aXbX" with "X" replaced by "YY" gives (2 - 1) * 2 + 4 + 1 = 7 bytes for "aYYbYY"
	/// and its terminator.
	/// </summary>
	internal static unsafe sbyte* bbjl(CEgParser* b, sbyte* str, sbyte* oldstr, sbyte* newstr)
	{
		int num3 = 0;
		sbyte* ptr = newstr;
		if (*newstr != 0)
		{
			do
			{
				ptr++;
			}
			while (*ptr != 0);
		}
		int num = (int)(ptr - newstr);
		sbyte* ptr2 = oldstr;
		if (*oldstr != 0)
		{
			do
			{
				ptr2++;
			}
			while (*ptr2 != 0);
		}
		int num2 = (int)(ptr2 - oldstr);
		int num4 = 0;
		if (*str != 0)
		{
			do
			{
				if (bbpb(str + num4, oldstr) == str + num4)
				{
					num3++;
					num4 = num2 + num4 - 1;
				}
				num4++;
			}
			while (str[num4] != 0);
		}
		// An empty str allocates one byte and yields an empty string.
		sbyte* ptr3 = (sbyte*)malloc((uint)((num - num2) * num3 + num4 + 1));
		if (ptr3 == null)
		{
			exit(1);
		}
		int num5 = 0;
		if (*str != 0)
		{
			do
			{
				if (bbpb(str, oldstr) == str)
				{
					sbyte* ptr4 = ptr3 + num5;
					sbyte* ptr5 = newstr;
					sbyte b2;
					// The copy includes newstr's terminator, but num5 advances only by newstr's
					// length, so the next byte written overwrites that terminator.
					do
					{
						b2 = *ptr5;
						*ptr4 = b2;
						ptr4++;
						ptr5++;
					}
					while (b2 != 0);
					num5 = num + num5;
					str = num2 + str;
				}
				else
				{
					ptr3[num5] = *str;
					num5++;
					str++;
				}
			}
			while (*str != 0);
		}
		ptr3[num5] = 0;
		return ptr3;
	}

	/// <summary>
	/// Copies source, including its terminator, into a new buffer of its length plus one.
	/// </summary>
	internal static unsafe sbyte* bbjn(CEgParser* b, sbyte* source, sbyte* target)
	{
		sbyte* ptr = source;
		if (*source != 0)
		{
			do
			{
				ptr++;
			}
			while (*ptr != 0);
		}
		uint num = (uint)(ptr - source);
		sbyte* ptr2 = (sbyte*)malloc(num + 1U);
		sbyte* ptr3 = source;
		sbyte* ptr4 = ptr2;
		sbyte b2;
		do
		{
			b2 = *ptr3;
			*ptr4 = b2;
			ptr4++;
			ptr3++;
		}
		while (b2 != 0);
		ptr2[num] = 0;
		return ptr2;
	}

	/// <summary>
	/// Trims spaces (32) in place: leading ones by advancing the returned pointer, trailing ones by
	/// overwriting them with zeros. The result points into the caller's buffer and is not a copy.
	/// For example, "  ab  " returns a pointer to "ab", and the buffer's last two bytes become
	/// zero.
	/// </summary>
	internal static unsafe sbyte* bbjo(CEgParser* b, sbyte* str)
	{
		sbyte* ptr = str;
		if (str != null)
		{
			while (*ptr == 32)
			{
				ptr++;
				if (ptr == null)
				{
					break;
				}
			}
		}
		sbyte* result = ptr;
		sbyte* ptr2 = ptr;
		if (*ptr != 0)
		{
			do
			{
				ptr2++;
			}
			while (*ptr2 != 0);
		}
		ptr = ptr2 - 1;
		if (ptr >= result)
		{
			while (*ptr == 32)
			{
				*ptr = 0;
				ptr--;
				if (ptr < result)
				{
					break;
				}
			}
		}
		return result;
	}

	internal static unsafe uint bbju(CEgParser* b, int kind)
	{
		return bbjv(b, kind);
	}

	/// <summary>
	/// Resets the print counters before a listing: the shorts at 177480 and 177482 start at 1 and
	/// the other counters start at 0. hcopytabular and omitcomms are kept at 177749 and 177768 for
	/// bbks and bbkt.
	/// </summary>
	internal static unsafe void bbkb(CEgParser* b, [MarshalAs(UnmanagedType.U1)] bool hcopytabular, [MarshalAs(UnmanagedType.U1)] bool omitcomms)
	{
		*(short*)((IntPtr)b + 177474) = 0;
		*(short*)((IntPtr)b + 177472) = 0;
		*(short*)((IntPtr)b + 177476) = 0;
		*(short*)((IntPtr)b + 177478) = 0;
		*(int*)((IntPtr)b + 177504) = 0;
		*(short*)((IntPtr)b + 177480) = 1;
		*(short*)((IntPtr)b + 177482) = 1;
		*(int*)((IntPtr)b + 177488) = 0;
		*(int*)((IntPtr)b + 177484) = 0;
		*(int*)((IntPtr)b + 177492) = 0;
		*(int*)((IntPtr)b + 177496) = 0;
		*(int*)((IntPtr)b + 177500) = 0;
		*(sbyte*)((IntPtr)b + 177749) = (sbyte)(hcopytabular ? 1 : 0);
		*(sbyte*)((IntPtr)b + 177750) = 0;
		*(sbyte*)((IntPtr)b + 177752) = 0;
		*(sbyte*)((IntPtr)b + 177753) = 0;
		*(sbyte*)((IntPtr)b + 177754) = 0;
		*(sbyte*)((IntPtr)b + 177755) = 0;
		*(sbyte*)((IntPtr)b + 177769) = 0;
		*(sbyte*)((IntPtr)b + 177768) = (sbyte)(omitcomms ? 1 : 0);
	}

	internal static unsafe void bbkf(CEgParser* b, PRINT_FREQ_FORMAT_STRUCTURE* print_freq_format)
	{
		*(short*)print_freq_format = 9;
		*(short*)((IntPtr)print_freq_format + 2) = 14;
	}

	/// <summary>
	/// Writes a header through bblb. With the tabular flag set and omitcomms clear, it emits extra
	/// lines first and adds 7 to the short at 177480; otherwise it writes only the command-1821
	/// text and two following lines. Each block after a line write repeats the bookkeeping in bblc:
	/// when 177484 is nonzero, 177496 counts the line, 177500 keeps the largest value seen in
	/// 177492, and 177492 restarts at 0.
	/// </summary>
	internal static unsafe void bbks(CEgParser* b)
	{
		if (*(byte*)((IntPtr)b + 177749) != 0 && *(byte*)((IntPtr)b + 177768) == 0)
		{
			bblb(b, (sbyte*)((IntPtr)b + 176702));
			bblb(b, (sbyte*)((IntPtr)b + 176640));
			if (*(int*)((IntPtr)b + 177484) != 0)
			{
				*(int*)((IntPtr)b + 177496) = *(int*)((IntPtr)b + 177496) + 1;
				int num2 = *(int*)((IntPtr)b + 177492);
				if (num2 > *(int*)((IntPtr)b + 177500))
				{
					*(int*)((IntPtr)b + 177500) = num2;
				}
				*(int*)((IntPtr)b + 177492) = 0;
			}
			bblb(b, (sbyte*)((IntPtr)b + 176646));
			if (*(int*)((IntPtr)b + 177484) != 0)
			{
				*(int*)((IntPtr)b + 177496) = *(int*)((IntPtr)b + 177496) + 1;
				int num4 = *(int*)((IntPtr)b + 177492);
				if (num4 > *(int*)((IntPtr)b + 177500))
				{
					*(int*)((IntPtr)b + 177500) = num4;
				}
				*(int*)((IntPtr)b + 177492) = 0;
			}
			bblb(b, (sbyte*)((IntPtr)b + 176675));
			// Reads the command-1821 text into the shared 2048-byte buffer at offset 6411, the
			// same buffer bbkv returns, so it replaces any string an earlier bbkv call handed out.
			CEgParser* ptr = (CEgParser*)((IntPtr)b + 6411);
			baxq(b, 1821, 0, 0, 0, 0, 0, (sbyte*)ptr, 2048);
			bblb(b, (sbyte*)ptr);
			bblb(b, (sbyte*)((IntPtr)b + 176640));
			if (*(int*)((IntPtr)b + 177484) != 0)
			{
				*(int*)((IntPtr)b + 177496) = *(int*)((IntPtr)b + 177496) + 1;
				int num6 = *(int*)((IntPtr)b + 177492);
				if (num6 > *(int*)((IntPtr)b + 177500))
				{
					*(int*)((IntPtr)b + 177500) = num6;
				}
				*(int*)((IntPtr)b + 177492) = 0;
			}
			bblb(b, (sbyte*)((IntPtr)b + 176648));
			bblb(b, (sbyte*)((IntPtr)b + 176646));
			if (*(int*)((IntPtr)b + 177484) != 0)
			{
				*(int*)((IntPtr)b + 177496) = *(int*)((IntPtr)b + 177496) + 1;
				int num8 = *(int*)((IntPtr)b + 177492);
				if (num8 > *(int*)((IntPtr)b + 177500))
				{
					*(int*)((IntPtr)b + 177500) = num8;
				}
				*(int*)((IntPtr)b + 177492) = 0;
			}
			*(short*)((IntPtr)b + 177480) = (short)(*(short*)((IntPtr)b + 177480) + 7);
		}
		else
		{
			CEgParser* ptr = (CEgParser*)((IntPtr)b + 6411);
			baxq(b, 1821, 0, 0, 0, 0, 0, (sbyte*)ptr, 2048);
			bblb(b, (sbyte*)ptr);
			bblb(b, (sbyte*)((IntPtr)b + 176640));
			if (*(int*)((IntPtr)b + 177484) != 0)
			{
				*(int*)((IntPtr)b + 177496) = *(int*)((IntPtr)b + 177496) + 1;
				int num10 = *(int*)((IntPtr)b + 177492);
				if (num10 > *(int*)((IntPtr)b + 177500))
				{
					*(int*)((IntPtr)b + 177500) = num10;
				}
				*(int*)((IntPtr)b + 177492) = 0;
			}
			bblb(b, (sbyte*)((IntPtr)b + 176646));
			if (*(int*)((IntPtr)b + 177484) != 0)
			{
				*(int*)((IntPtr)b + 177496) = *(int*)((IntPtr)b + 177496) + 1;
				int num12 = *(int*)((IntPtr)b + 177492);
				if (num12 > *(int*)((IntPtr)b + 177500))
				{
					*(int*)((IntPtr)b + 177500) = num12;
				}
				*(int*)((IntPtr)b + 177492) = 0;
			}
		}
	}

	/// <summary>
	/// The short at 177510 is derived from the width: (134 - 76) / 2 = 29. The extra line is
	/// written only for tabular output when 177752 and omitcomms are both clear.
	/// </summary>
	internal static unsafe void bbkt(CEgParser* b, SELECTED_CHANNEL_STRUCTURE* print_channels)
	{
		*(short*)((IntPtr)b + 177508) = 134;
		if (*(byte*)((IntPtr)b + 177749) != 0 && *(byte*)((IntPtr)b + 177752) == 0 && *(byte*)((IntPtr)b + 177768) == 0)
		{
			bblb(b, (sbyte*)((IntPtr)b + 176675));
		}
		*(short*)((IntPtr)b + 177512) = 27;
		*(short*)((IntPtr)b + 177510) = (short)((*(short*)((IntPtr)b + 177508) - 76) / 2);
	}

	/// <summary>
	/// Returns the shared buffer itself, so the text stays valid only until the next fill by bbkv
	/// or bbks.
	/// </summary>
	internal static unsafe sbyte* bbkv(CEgParser* b, int which, int channel, int trace)
	{
		CEgParser* ptr = (CEgParser*)((IntPtr)b + 6411);
		baxq(b, which, channel, trace, 0, 0, 0, (sbyte*)ptr, 2048);
		return (sbyte*)ptr;
	}

	/// <summary>
	/// Writes one word through bblb and, when 177484 is nonzero, closes the line in the counters
	/// the same way bbks does.
	/// </summary>
	internal static unsafe void bblc(CEgParser* b, sbyte* inword)
	{
		bblb(b, inword);
		if (*(int*)((IntPtr)b + 177484) != 0)
		{
			*(int*)((IntPtr)b + 177496) = *(int*)((IntPtr)b + 177496) + 1;
			int num = *(int*)((IntPtr)b + 177492);
			if (num > *(int*)((IntPtr)b + 177500))
			{
				*(int*)((IntPtr)b + 177500) = num;
			}
			*(int*)((IntPtr)b + 177492) = 0;
		}
	}

	/// <summary>
	/// Stores the time, picks its scale with the 999.99995 range and sets the short at offset 20 to
	/// 4; bbli does the same for lengths.
	/// </summary>
	internal static unsafe void bblf(CEgParser* b, double time_value, READOUT_STRUCTURE* rdout_grp)
	{
		*(double*)rdout_grp = time_value;
		bblg(b, 999.99995, rdout_grp);
		*(short*)((IntPtr)rdout_grp + 20) = 4;
	}

	/// <summary>
	/// Chooses a scale by comparing the magnitude of the double at offset 0 with range_mantissa
	/// times powers of 1000. It writes a multiplier at +8, the exponent at +16 and a code byte at
	/// +18. With 999.99995, the value 0.0025 is not below about 0.001 but is below about 1, so it
	/// gets multiplier 1000 and exponent -3, giving 2.5. The value 999.9999 stays unscaled, while
	/// 1000 moves to exponent 3. Zero falls into the first branch, and values at or above
	/// range_mantissa * 1e12 get exponent 13 with the same multiplier as exponent 12.
	/// </summary>
	internal static unsafe void bblg(CEgParser* b, double range_mantissa, READOUT_STRUCTURE* rdout_grp)
	{
		double num = Math.Abs(*(double*)rdout_grp);
		if (num < range_mantissa * 1E-12)
		{
			*(double*)((IntPtr)rdout_grp + 8) = 1000000000000.0;
			*(short*)((IntPtr)rdout_grp + 16) = -12;
			*(sbyte*)((IntPtr)rdout_grp + 18) = 112;
		}
		else if (num < range_mantissa * 1E-09)
		{
			*(double*)((IntPtr)rdout_grp + 8) = 1000000000.0;
			*(short*)((IntPtr)rdout_grp + 16) = -9;
			*(sbyte*)((IntPtr)rdout_grp + 18) = 110;
		}
		else if (num < range_mantissa * 1E-06)
		{
			*(double*)((IntPtr)rdout_grp + 8) = 1000000.0;
			*(short*)((IntPtr)rdout_grp + 16) = -6;
			*(sbyte*)((IntPtr)rdout_grp + 18) = 36;
		}
		else if (num < range_mantissa * 0.001)
		{
			*(double*)((IntPtr)rdout_grp + 8) = 1000.0;
			*(short*)((IntPtr)rdout_grp + 16) = -3;
			*(sbyte*)((IntPtr)rdout_grp + 18) = 109;
		}
		else if (num < range_mantissa)
		{
			*(double*)((IntPtr)rdout_grp + 8) = 1.0;
			*(short*)((IntPtr)rdout_grp + 16) = 0;
			*(sbyte*)((IntPtr)rdout_grp + 18) = 0;
		}
		else if (num < range_mantissa * 1000.0)
		{
			*(double*)((IntPtr)rdout_grp + 8) = 0.001;
			*(short*)((IntPtr)rdout_grp + 16) = 3;
			*(sbyte*)((IntPtr)rdout_grp + 18) = 75;
		}
		else if (num < range_mantissa * 1000000.0)
		{
			*(double*)((IntPtr)rdout_grp + 8) = 1E-06;
			*(short*)((IntPtr)rdout_grp + 16) = 6;
			*(sbyte*)((IntPtr)rdout_grp + 18) = 77;
		}
		else if (num < range_mantissa * 1000000000.0)
		{
			*(double*)((IntPtr)rdout_grp + 8) = 1E-09;
			*(short*)((IntPtr)rdout_grp + 16) = 9;
			*(sbyte*)((IntPtr)rdout_grp + 18) = 71;
		}
		else if (num < range_mantissa * 1000000000000.0)
		{
			*(double*)((IntPtr)rdout_grp + 8) = 1E-12;
			*(short*)((IntPtr)rdout_grp + 16) = 12;
			*(sbyte*)((IntPtr)rdout_grp + 18) = 84;
		}
		else
		{
			*(double*)((IntPtr)rdout_grp + 8) = 1E-12;
			*(short*)((IntPtr)rdout_grp + 16) = 13;
			*(sbyte*)((IntPtr)rdout_grp + 18) = unchecked((sbyte)236);
		}
	}

	/// <summary>
	/// Length readouts never go finer than exponent -3. Smaller values are pulled back to
	/// multiplier 1000, and a value at exponent -3 of at least 0.00999995 moves to exponent -2 with
	/// multiplier 100. For example, 0.05 becomes 5 at -2, 0.005 stays 5 at -3, and 1e-7 is clamped
	/// to 0.0001 at -3.
	/// </summary>
	internal static unsafe void bbli(CEgParser* b, double length_value, READOUT_STRUCTURE* rdout_grp)
	{
		*(double*)rdout_grp = length_value;
		bblg(b, 999.99995, rdout_grp);
		*(short*)((IntPtr)rdout_grp + 20) = 4;
		short num = *(short*)((IntPtr)rdout_grp + 16);
		if (num < -3)
		{
			*(double*)((IntPtr)rdout_grp + 8) = 1000.0;
			*(short*)((IntPtr)rdout_grp + 16) = -3;
			*(sbyte*)((IntPtr)rdout_grp + 18) = 109;
		}
		else if (num == -3 && Math.Abs(*(double*)rdout_grp) >= 0.00999995)
		{
			*(double*)((IntPtr)rdout_grp + 8) = 100.0;
			*(short*)((IntPtr)rdout_grp + 16) = -2;
			*(sbyte*)((IntPtr)rdout_grp + 18) = 99;
		}
	}

	/// <summary>
	/// Maps a graph type to a fixed value; types without a case, such as 6, 11 or any negative
	/// value, get 7168.
	/// </summary>
	internal static unsafe int bbln(CEgParser* b, int graf_type)
	{
		int num;
		switch (graf_type)
		{
		case 0:
			num = 66;
			break;
		case 1:
			num = 128;
			break;
		case 2:
			num = 4290;
			break;
		case 3:
			num = 256;
			break;
		case 4:
			num = 512;
			break;
		case 5:
			num = 8258;
			break;
		case 7:
			num = 65;
			break;
		case 8:
			num = 4289;
			break;
		case 9:
			num = 1024;
			break;
		case 10:
			num = 2048;
			break;
		case 21:
			num = 40;
			break;
		case 25:
			num = 24;
			break;
		case 26:
			num = 5;
			break;
		case 28:
			num = 6;
			break;
		default:
			num = 7168;
			break;
		}
		return num;
	}
}
