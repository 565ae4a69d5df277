/*
 * Handles commands and parses their parameters for a CEgParser that is reached only through a raw
 * pointer, reading and writing its fields at fixed byte offsets. Command handlers with the (b,
 * gpib_in) signature forward fixed codes and stored fields to baxi, baxk, baxq, bauh and baum. The
 * text helpers read a gpib_input_buffer whose int at +0 is a base address and whose int at +4 is
 * the cursor offset; they match keywords, collect decimal numbers and parse '#B', '#Q' and '#H'
 * values. A second group keeps per-device status, event and enable bytes, indexed by the short
 * device number at offset 12560, and reports changes through the ni_ functions. Register-clearing
 * routines zero blocks of 20-byte records.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	internal unsafe static uint bamf(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		// The first code is the short at 158530 plus 1288, so it follows that field. After banx it
		// is 1, and 1289 is passed. The int at 152583 is the final argument.
		return baxi(b, (short)(*(short*)((nint)b + 158530) + 1288), 0, 0, 0, 0, 0, *(int*)((nint)b + 152583));
	}

	internal unsafe static uint bamg(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		// Uses the same derived code as bamf (158530 plus 1288) but calls baxk, which takes no
		// trailing int.
		return baxk(b, (short)(*(short*)((nint)b + 158530) + 1288), 0, 0, 0, 0, 0);
	}

	internal unsafe static uint bamh(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		uint num = default(uint);
		// The 2048-byte area at offset 6411 is filled by baxq and then read by basd. basd runs
		// only when baxq returns 0, so a failure code from baxq is returned without processing the
		// buffer.
		int* ptr = (int*)((nint)b + 6411);
		num = baxq(b, 1813, 0, 0, 0, 0, 0, (sbyte*)((nint)ptr), 2048);
		if (num == 0)
		{
			num = basd(b, (sbyte*)((nint)ptr));
		}
		return num;
	}

	internal unsafe static uint bami(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		uint num = default(uint);
		int* ptr = (int*)((nint)b + 6411);
		// Same fill-then-process pattern as bamh, with code 1814.
		num = baxq(b, 1814, 0, 0, 0, 0, 0, (sbyte*)((nint)ptr), 2048);
		if (num == 0)
		{
			num = basd(b, (sbyte*)((nint)ptr));
		}
		return num;
	}

	internal unsafe static uint bamj(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		uint num = default(uint);
		int* ptr = (int*)((nint)b + 6411);
		// Same pattern as bamh, with code 1815.
		num = baxq(b, 1815, 0, 0, 0, 0, 0, (sbyte*)((nint)ptr), 2048);
		if (num == 0)
		{
			num = basd(b, (sbyte*)((nint)ptr));
		}
		return num;
	}

	internal unsafe static uint bamk(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		uint num = default(uint);
		int* ptr = (int*)((nint)b + 6411);
		// Same pattern as bamh, with code 1816.
		num = baxq(b, 1816, 0, 0, 0, 0, 0, (sbyte*)((nint)ptr), 2048);
		if (num == 0)
		{
			num = basd(b, (sbyte*)((nint)ptr));
		}
		return num;
	}

	internal unsafe static uint baml(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		uint num = default(uint);
		int* ptr = (int*)((nint)b + 6411);
		// Same pattern as bamh, with code 1820.
		num = baxq(b, 1820, 0, 0, 0, 0, 0, (sbyte*)((nint)ptr), 2048);
		if (num == 0)
		{
			num = basd(b, (sbyte*)((nint)ptr));
		}
		return num;
	}

	internal unsafe static uint bamm(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1429, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint bamn(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bapr(b);
	}

	internal unsafe static uint bamp(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		// Passes the short at 158530 as the fifth argument rather than adding it to the code, as
		// bamf does.
		return baxk(b, 1273, 0, 0, 0, *(short*)((nint)b + 158530), 0);
	}

	internal unsafe static uint bamr(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1274, 0, 0, 0, *(short*)((nint)b + 158530), 0);
	}

	internal unsafe static uint bams(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		// bams and bamu pass the int at 152679 together with selector 8 or 9. bamt and bamv pass
		// only the selector to baum.
		return bauh(b, *(int*)((nint)b + 152679), 8);
	}

	internal unsafe static uint bamt(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baum(b, 8);
	}

	internal unsafe static uint bamu(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bauh(b, *(int*)((nint)b + 152679), 9);
	}

	internal unsafe static uint bamv(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baum(b, 9);
	}

	internal unsafe static void bamy(CEgParser* b)
	{
		// The object whose handle is held at 162784 is deleted before the device cleanup call
		// runs.
		delete(*(int*)((nint)b + 162784));
		cleanupnidevice();
	}

	internal unsafe static void banb(CEgParser* b, uint address)
	{
		// Address changes are skipped while the byte at 12604 is nonzero. The address is cut to
		// one byte, so 300 is sent as 44.
		if (*(byte*)((nint)b + 12604) == 0)
		{
			ni_changeaddress(1, (byte)address, 0, 0, 0, 0);
		}
	}

	internal unsafe static void banc(CEgParser* b, uint portnumber)
	{
		if (*(byte*)((nint)b + 12604) == 0)
		{
			// Uses selector 4 and puts the port in the last argument, cut to 16 bits. The address
			// byte is left at 0.
			ni_changeaddress(4, 0, 0, 0, 0, (ushort)portnumber);
		}
	}

	internal unsafe static void bane(DEVICE_TABLE device_msg)
	{
		// The message is stored in the static device_msg_curr before banf runs on the shared
		// parser ztj.
		device_msg_curr = device_msg;
		banf(ztj, device_msg);
	}

	internal unsafe static void banh(short thisdevice)
	{
		bani(ztj, thisdevice);
	}

	internal unsafe static void bani(CEgParser* b, short thisdevice)
	{
		bool flag = true;
		// Acts only when the pending flag at 12602 is set, which banp does, and the mode at 12592
		// is not 3. The flag is cleared so each banp request is consumed once.
		if (*(byte*)((nint)b + 12602) != 0 && *(ushort*)((nint)b + 12592) != 3)
		{
			*(sbyte*)((nint)b + 12602) = 0;
			// The device number is added straight to b, so the per-device tables at 150708,
			// 150648, 150723 and 150663 are byte arrays indexed by device.
			CEgParser* ptr = (CEgParser*)((nint)b + thisdevice);
			// The 0xAF mask clears bits 4 and 6; for example 0x5C becomes 0x0C. The new value is
			// written back and pushed to ni_updatestatusbyte.
			byte b2 = (byte)(*(byte*)((nint)ptr + 150708) & 0xAF);
			*(byte*)((nint)ptr + 150708) = b2;
			ni_updatestatusbyte(thisdevice, b2);
			bool flag2 = *(byte*)((nint)ptr + 150648) != 0;
			bool flag3 = false;
			// Records at 150648 whether any status bit is still enabled by the mask at 150723. The
			// pending service request is dropped only on a change from true to false.
			if ((byte)(*(byte*)((nint)ptr + 150723) & b2) != 0)
			{
				flag3 = true;
			}
			*(bool*)((nint)ptr + 150648) = flag3;
			if (!flag3 && flag2 == flag)
			{
				*(sbyte*)((nint)ptr + 150663) = 0;
				ni_clearrequestforservice(thisdevice);
			}
		}
	}

	internal unsafe static void banm(ushort rlstate, [MarshalAs(UnmanagedType.U1)] bool fromfrontpanel)
	{
		bann(ztj, rlstate, fromfrontpanel);
	}

	internal unsafe static uint bano(CEgParser* b)
	{
		// Always reports success, whatever ni_returntolocal does.
		ni_returntolocal(false);
		return 0u;
	}

	internal unsafe static void banp(CEgParser* b, DEVICE_TABLE device_msg, gpib_input_buffer* input_buffer, [MarshalAs(UnmanagedType.U1)] bool isexttrigger)
	{
		// When the byte at 12603 is set outside mode 3, the pending flag for bani is raised and
		// baqb sets status bit 4. bani later clears that bit with its 0xAF mask. The report is
		// sent in every case.
		if (*(byte*)((nint)b + 12603) != 0 && *(ushort*)((nint)b + 12592) != 3)
		{
			*(sbyte*)((nint)b + 12602) = 1;
			baqb(b, 16);
		}
		ni_send_report(*(short*)((nint)b + 12560), *(byte*)((nint)b + 12603) != 0, isexttrigger, device_msg);
	}

	internal unsafe static void banx(CEgParser* b)
	{
		*(short*)((nint)b + 158526) = 1;
		*(short*)((nint)b + 158528) = 1;
		*(short*)((nint)b + 158532) = 1;
		*(short*)((nint)b + 158530) = 1;
		*(short*)((nint)b + 158534) = 1;
		*(short*)((nint)b + 158536) = 1;
		*(short*)((nint)b + 158538) = 1;
	}

	internal unsafe static void baod(CEgParser* b, int index)
	{
		// Keeps the largest index seen. The comparison is done in int, but the value is stored as
		// a short.
		if (index > *(short*)((nint)b + 158540))
		{
			*(short*)((nint)b + 158540) = (short)index;
		}
	}

	internal unsafe static short baoe(CEgParser* b, gpib_input_buffer* gpib_in, token* sub_table)
	{
		// Matches a keyword at the cursor. The sub_table holds the required length at +0, the
		// optional length at +2 and pointers to the uppercase required and optional texts at +4
		// and +8. Input is upper-cased before each compare.
		sbyte* ptr = (sbyte*)(*(int*)gpib_in + *(int*)((nint)gpib_in + 4));
		short num = 1;
		short num2 = *(short*)sub_table;
		sbyte* ptr2 = (sbyte*)(*(int*)((nint)sub_table + 4));
		short num4 = num2;
		if (num2 > 0)
		{
			do
			{
				num2 = (short)(num2 - 1);
				// A mismatch sets num to 0, and the next iteration returns. A mismatch on the last
				// character ends the loop, and the check after it returns.
				if (num != 1)
				{
					return num;
				}
				sbyte c = (sbyte)toupper(*ptr);
				sbyte c2 = *ptr2;
				ptr2++;
				ptr++;
				if (c != c2)
				{
					num = 0;
				}
			}
			while (num2 > 0);
			if (num != 1)
			{
				return num;
			}
		}
		// The optional tail is compared only if letters follow the required part. Its length is
		// then added to the advance, so it must be given in full: with required "VOLT" and
		// optional "AGE", "VOLTA " fails on ' ' against 'G'.
		if (isalpha(*ptr) != 0)
		{
			short num3 = *(short*)((nint)sub_table + 2);
			sbyte* ptr3 = (sbyte*)(*(int*)((nint)sub_table + 8));
			num4 = (short)(num3 + num4);
			if (num3 > 0)
			{
				do
				{
					num3 = (short)(num3 - 1);
					if (num != 1)
					{
						return num;
					}
					sbyte c3 = (sbyte)toupper(*ptr);
					sbyte c4 = *ptr3;
					ptr3++;
					ptr++;
					if (c3 != c4)
					{
						num = 0;
					}
				}
				while (num3 > 0);
				if (num != 1)
				{
					return num;
				}
			}
		}
		// Any letter after the matched text is a failure, so "VOLTX" gives 0. On success the
		// cursor moves by the matched length, for example 4 for "VOLT:" or 7 for "VOLTAGE ".
		if (isalpha(*ptr) != 0)
		{
			num = 0;
		}
		else
		{
			*(int*)((nint)gpib_in + 4) = *(int*)((nint)gpib_in + 4) + num4;
		}
		return num;
	}

	internal unsafe static ushort baog(CEgParser* b, sbyte in_character, [MarshalAs(UnmanagedType.U1)] bool allowcomma)
	{
		ushort result = 0;
		// Returns 1 for a terminator character. With allowcomma true only NUL, space and ';'
		// count. With it false, newline and ',' count as well.
		if (allowcomma)
		{
			switch (in_character)
			{
			case 0:
			case 32:
			case 59:
				result = 1;
				break;
			}
		}
		else
		{
			switch (in_character)
			{
			case 0:
			case 10:
			case 32:
			case 44:
			case 59:
				result = 1;
				break;
			}
		}
		return result;
	}

	internal unsafe static void baoj(CEgParser* b, int index, ushort flag)
	{
		*(short*)(index * 2 + (nint)b + 157452) = (short)flag;
		switch (index)
		{
		case 0:
			*(short*)((nint)b + 152677) = (short)flag;
			break;
		case 1:
			*(short*)((nint)b + 152683) = (short)flag;
			break;
		case 2:
			*(short*)((nint)b + 152689) = (short)flag;
			break;
		case 3:
			*(short*)((nint)b + 152695) = (short)flag;
			break;
		case 4:
			*(short*)((nint)b + 152701) = (short)flag;
			break;
		case 5:
			*(short*)((nint)b + 152707) = (short)flag;
			break;
		case 6:
			*(short*)((nint)b + 152713) = (short)flag;
			break;
		case 7:
			*(short*)((nint)b + 152719) = (short)flag;
			break;
		case 8:
			*(short*)((nint)b + 152725) = (short)flag;
			break;
		case 9:
			*(short*)((nint)b + 152731) = (short)flag;
			break;
		case 10:
			*(short*)((nint)b + 152737) = (short)flag;
			break;
		case 11:
			*(short*)((nint)b + 152743) = (short)flag;
			break;
		case 12:
			*(short*)((nint)b + 152749) = (short)flag;
			break;
		case 13:
			*(short*)((nint)b + 152755) = (short)flag;
			break;
		case 14:
			*(short*)((nint)b + 152761) = (short)flag;
			break;
		case 15:
			*(short*)((nint)b + 152767) = (short)flag;
			break;
		case 16:
			*(short*)((nint)b + 152773) = (short)flag;
			break;
		default:
			*(short*)((nint)b + 152779) = (short)flag;
			break;
		}
	}

	internal unsafe static uint baop(CEgParser* b, gpib_input_buffer* gpib_in, short getnumber)
	{
		uint num = 1u;
		ushort num2 = 0;
		// Reads up to getnumber strings into 257-byte buffers starting at 152825. A successful
		// first read sets slot 0 directly, using the same two locations baoj would use for index
		// 0.
		if (getnumber > 0)
		{
			uint num3 = bapb(b, gpib_in, (sbyte*)((nint)b + 152825), false);
			num2 = ((num3 == 0) ? ((ushort)1) : ((ushort)0));
			num = num3;
			if (num3 == 0 && num2 == 1)
			{
				*(short*)((nint)b + 157452) = 1;
				*(short*)((nint)b + 152677) = 1;
			}
		}
		// num4 counts stored items but starts at 1 even if the first read failed. With getnumber
		// 1, a failed read returns bapb's code unchanged. With larger counts, any shortfall is
		// replaced by baps code 15, and so is a getnumber of 0.
		short num4 = 1;
		if (num == 0)
		{
			while (num4 < getnumber && num2 == 1)
			{
				// Each further item needs baox to succeed before bapb reads into buffer num4. Item
				// 2 lands at 152825 plus 514.
				uint num5 = baox(b, gpib_in);
				if (num5 == 0)
				{
					num5 = bapb(b, gpib_in, (sbyte*)((nint)b + num4 * 257 + 152825), false);
				}
				num2 = ((num5 == 0) ? ((ushort)1) : ((ushort)0));
				num = num5;
				if (num5 != 0)
				{
					break;
				}
				if (num2 == 1)
				{
					baoj(b, num4, 1);
					num4 = (short)(num4 + 1);
				}
			}
		}
		if (num4 != getnumber)
		{
			num = baps(b, gpib_in, 15, 0);
		}
		return num;
	}

	internal unsafe static uint baoq(CEgParser* b, gpib_input_buffer* gpib_in, [MarshalAs(UnmanagedType.U1)] bool skipleading, sbyte* strbuff, ushort* flag, short* getcount)
	{
		uint num;
		// When skipleading is set, a baox failure clears the flag and returns before any string is
		// read. A successful read sets the flag and takes one from the caller's remaining count.
		if (skipleading)
		{
			num = baox(b, gpib_in);
			if (num != 0)
			{
				*(short*)flag = 0;
				return num;
			}
		}
		num = bapb(b, gpib_in, strbuff, false);
		if (num == 0)
		{
			*(short*)flag = 1;
			*getcount = (short)(*getcount - 1);
		}
		else
		{
			*(short*)flag = 0;
		}
		return num;
	}

	internal unsafe static uint baor(CEgParser* b, gpib_input_buffer* gpib_in, sbyte* strbuff, ushort* flag)
	{
		uint num = 0u;
		// An optional comma-led item. With no ',' (44) at the cursor, the flag is cleared and 0 is
		// returned, so a missing item is not an error. With a comma, banz steps past it and bapb
		// reads the string.
		if (baoa(b, gpib_in) == 44)
		{
			banz(b, gpib_in);
			uint num2 = bapb(b, gpib_in, strbuff, false);
			*(short*)flag = (short)((num2 == 0) ? 1 : 0);
			num = num2;
		}
		else
		{
			*(short*)flag = 0;
		}
		return num;
	}

	internal unsafe static int baou(CEgParser* b, double nrf)
	{
		// Clamps to just within the int range and then rounds the magnitude half up. A value not
		// below ahxi, such as 2.5, becomes (int)3.0, which is 3; 2.4 becomes 2. Values below ahxi
		// are negated first and have their sign restored afterwards.
		double num = -2147483647.0 - adys - 0.5;
		if (nrf < num)
		{
			nrf = num;
		}
		else if (nrf > 2147483647.5)
		{
			nrf = 2147483647.5;
		}
		bool flag = false;
		if (nrf < ahxi)
		{
			flag = true;
			nrf = -nrf;
		}
		int num2 = (int)(nrf + 0.5);
		return (!flag) ? num2 : (-num2);
	}

	internal unsafe static uint baov(CEgParser* b, gpib_input_buffer* gpib_in, double* parameter_value)
	{
		uint num = 0u;
		// A '#' based number from baoy skips the decimal path. Only the baow check and scaling by
		// the double at 162736 are applied to it.
		if (baoy(b, gpib_in, parameter_value) == 1)
		{
			num = baow(b, gpib_in);
			if (num == 0)
			{
				*parameter_value = *(double*)((nint)b + 162736) * *parameter_value;
			}
		}
		else
		{
			*parameter_value = ahxi;
			// Decimal path. The mantissa is collected into the 2048-byte area at offset 264 with a
			// decimal point allowed, and bapa's code (1 or 2) is passed to baps. A mantissa longer
			// than 255 characters gives baps code 3.
			sbyte* ptr = (sbyte*)((nint)b + 264);
			int num2 = baoz(b, gpib_in, ptr, 2048, 1);
			ushort num3 = bapa(b, ptr);
			if (num3 != 0)
			{
				num = baps(b, gpib_in, num3, 0);
			}
			else if (num2 > 255)
			{
				num = baps(b, gpib_in, 3, 0);
			}
			else
			{
				sbyte* ptr2 = (sbyte*)((nint)b + num2 + 264);
				bool flag = true;
				// An 'E' is copied after the mantissa and the exponent is collected without a
				// point into the space left. A bad exponent start gives code 2, and a value
				// outside ±32000 gives code 4. The path goes on only if baps returns 0. "1.5E3"
				// leaves "1.5E3" in the buffer, and atof gives 1500 before scaling.
				if (baoa(b, gpib_in) == 69)
				{
					*ptr2 = 69;
					ptr2 = (sbyte*)((nint)ptr2 + 1);
					banz(b, gpib_in);
					baoz(b, gpib_in, ptr2, 2047 - num2, 0);
					num3 = bapa(b, ptr2);
					if (num3 != 0)
					{
						num = baps(b, gpib_in, 2, 0);
						flag = num == 0;
					}
					else
					{
						int num4 = atol(ptr2);
						if (num4 < -32000 || num4 > 32000)
						{
							num = baps(b, gpib_in, 4, 0);
							flag = num == 0;
						}
					}
				}
				if (flag)
				{
					num = baow(b, gpib_in);
					if (num == 0)
					{
						*parameter_value = atof((sbyte*)((nint)b + 264)) * *(double*)((nint)b + 162736);
					}
				}
			}
		}
		return num;
	}

	internal unsafe static byte baoy(CEgParser* b, gpib_input_buffer* gpib_in, double* parameter_value)
	{
		byte b2 = 0;
		// The cursor is saved so that input not starting with '#' plus an uppercase B, H or Q is
		// left unread, and 0 is returned.
		int num = *(int*)((nint)gpib_in + 4);
		byte b4 = 0;
		double num7 = 0.0;
		if (baoa(b, gpib_in) == 35)
		{
			b2 = 1;
			int num2 = banz(b, gpib_in);
			switch (num2)
			{
			case 66:
				b4 = 1;
				num7 = 2.0;
				break;
			case 72:
				b4 = 3;
				num7 = 16.0;
				break;
			case 81:
				b4 = 2;
				num7 = 8.0;
				break;
			default:
				b2 = 0;
				break;
			}
		}
		if (b2 == 0)
		{
			*(int*)((nint)gpib_in + 4) = num;
			return b2;
		}
		double num3 = ahxi;
		while (true)
		{
			// banz moves to each next character. Digits 0-1 are always valid, 2-7 are valid except
			// in base 2, and 8-9 and uppercase 'A'-'F' (c-48 from 17 to 22, value c-55) only in
			// base 16. Lowercase hex ends the number.
			sbyte c = banz(b, gpib_in);
			int num5 = c - 48;
			double num6 = num5;
			bool valid;
			switch (num5)
			{
			case 0:
			case 1:
				valid = true;
				break;
			case 2:
			case 3:
			case 4:
			case 5:
			case 6:
			case 7:
				valid = b4 != 1;
				break;
			case 8:
			case 9:
				valid = b4 == 3;
				break;
			case 17:
			case 18:
			case 19:
			case 20:
			case 21:
			case 22:
				valid = b4 == 3;
				num6 = c - 55;
				break;
			default:
				valid = false;
				break;
			}
			if (!valid)
			{
				break;
			}
			// Accumulates value times base plus digit, starting from ahxi: "#HFF" gives 15, then
			// 255. The first invalid character stays at the cursor. "#B" with no digits still
			// returns 1.
			num3 = num3 * num7 + num6;
		}
		*parameter_value = num3;
		return b2;
	}

	internal unsafe static int baoz(CEgParser* b, gpib_input_buffer* gpib_in, sbyte* target, int max_count, byte dpoint_ok)
	{
		sbyte* ptr = target;
		int num = 0;
		byte b2 = 0;
		byte b3 = 0;
		byte b4 = 0;
		byte b5 = 0;
		byte b6 = 0;
		sbyte c = baoa(b, gpib_in);
		// Copies number characters to target and returns the count. A terminator is always written
		// after them, so target needs max_count+1 bytes. A max_count of 0 or less writes only the
		// terminator.
		if (0 < max_count)
		{
			while (b6 == 0)
			{
				if (c == 48)
				{
					b2 = 1;
					// Repeated leading zeros collapse to one: "0007" is stored as "07", while
					// "100" keeps both zeros because a nonzero digit has been seen.
					if (b5 == 1 || b4 == 0)
					{
						*ptr = 48;
						ptr = (sbyte*)((nint)ptr + 1);
						num++;
					}
					b4 = 1;
					c = banz(b, gpib_in);
				}
				else if ((byte)(c + 207) <= 8u)
				{
					b2 = 1;
					b5 = 1;
					*ptr = c;
					ptr = (sbyte*)((nint)ptr + 1);
					num++;
					c = banz(b, gpib_in);
				}
				else if ((c == 43 || c == 45) && b2 == 0)
				{
					b2 = 1;
					*ptr = c;
					ptr = (sbyte*)((nint)ptr + 1);
					num++;
					c = baob(b, gpib_in);
				}
				else if (c == 46 && b3 == 0 && dpoint_ok == 1)
				{
					b2 = 1;
					b3 = 1;
					b5 = 1;
					*ptr = 46;
					ptr = (sbyte*)((nint)ptr + 1);
					num++;
					c = banz(b, gpib_in);
				}
				else
				{
					b6 = 1;
				}
				// Stops once max_count characters are stored. The character that ends the number
				// is left unconsumed.
				if (num >= max_count)
				{
					break;
				}
			}
		}
		*ptr = 0;
		return num;
	}

	internal unsafe static ushort bapa(CEgParser* b, sbyte* number_buffer)
	{
		// Returns 0 when a digit follows an optional sign and optional point. It returns 2 when a
		// sign or point is present but no digit follows, and 1 otherwise. So "+.5" gives 0, "-x"
		// gives 2, and "abc" or an empty string gives 1.
		ushort num = 1;
		sbyte b2 = *number_buffer;
		if (b2 == 43 || b2 == 45)
		{
			number_buffer = (sbyte*)((nint)number_buffer + 1);
			num = 2;
		}
		if (*number_buffer == 46)
		{
			number_buffer = (sbyte*)((nint)number_buffer + 1);
			num = 2;
		}
		sbyte b3 = *number_buffer;
		ushort result = 0;
		if (b3 < 48 || b3 > 57)
		{
			result = num;
		}
		return result;
	}

	internal unsafe static void bape(CEgParser* b, [MarshalAs(UnmanagedType.U1)] bool initall)
	{
		*(int*)((nint)b + 150748) = 0;
		*(int*)((nint)b + 150748 + 12) = 0;
		if (initall)
		{
			*(int*)((nint)b + 150748 + 4) = 0;
			*(int*)((nint)b + 150748 + 8) = 0;
			*(int*)((nint)b + 150748 + 16) = 0;
		}
		*(int*)((nint)b + 150768) = 0;
		*(int*)((nint)b + 150768 + 12) = 0;
		if (initall)
		{
			*(int*)((nint)b + 150768 + 4) = 0;
			*(int*)((nint)b + 150768 + 8) = 0;
			*(int*)((nint)b + 150768 + 16) = 0;
		}
		*(int*)((nint)b + 150788) = 0;
		*(int*)((nint)b + 150788 + 12) = 0;
		if (initall)
		{
			*(int*)((nint)b + 150788 + 4) = 0;
			*(int*)((nint)b + 150788 + 8) = 0;
			*(int*)((nint)b + 150788 + 16) = 0;
		}
		barf(b);
	}

	internal unsafe static void bapf(CEgParser* b, [MarshalAs(UnmanagedType.U1)] bool initall)
	{
		*(int*)((nint)b + 150748) = 0;
		*(int*)((nint)b + 150748 + 12) = 0;
		if (initall)
		{
			*(int*)((nint)b + 150748 + 4) = 0;
			*(int*)((nint)b + 150748 + 8) = 0;
			*(int*)((nint)b + 150748 + 16) = 0;
		}
		*(int*)((nint)b + 150768) = 0;
		*(int*)((nint)b + 150768 + 12) = 0;
		if (initall)
		{
			*(int*)((nint)b + 150768 + 4) = 0;
			*(int*)((nint)b + 150768 + 8) = 0;
			*(int*)((nint)b + 150768 + 16) = 0;
		}
		*(int*)((nint)b + 150788) = 0;
		*(int*)((nint)b + 150788 + 12) = 0;
		if (initall)
		{
			*(int*)((nint)b + 150788 + 4) = 0;
			*(int*)((nint)b + 150788 + 8) = 0;
			*(int*)((nint)b + 150788 + 16) = 0;
		}
		*(int*)((nint)b + 150808) = 0;
		*(int*)((nint)b + 150808 + 12) = 0;
		if (initall)
		{
			*(int*)((nint)b + 150808 + 4) = 0;
			*(int*)((nint)b + 150808 + 8) = 0;
			*(int*)((nint)b + 150808 + 16) = 0;
		}
		*(int*)((nint)b + 150828) = 0;
		*(int*)((nint)b + 150828 + 12) = 0;
		if (initall)
		{
			*(int*)((nint)b + 150828 + 4) = 0;
			*(int*)((nint)b + 150828 + 8) = 0;
			*(int*)((nint)b + 150828 + 16) = 0;
		}
		*(int*)((nint)b + 150908) = 0;
		*(int*)((nint)b + 150908 + 12) = 0;
		if (initall)
		{
			*(int*)((nint)b + 150908 + 4) = 0;
			*(int*)((nint)b + 150908 + 8) = 0;
			*(int*)((nint)b + 150908 + 16) = 0;
		}
		*(int*)((nint)b + 151128) = 0;
		*(int*)((nint)b + 151128 + 12) = 0;
		if (initall)
		{
			*(int*)((nint)b + 151128 + 4) = 0;
			*(int*)((nint)b + 151128 + 8) = 0;
			*(int*)((nint)b + 151128 + 16) = 0;
		}
		*(int*)((nint)b + 151148) = 0;
		*(int*)((nint)b + 151148 + 12) = 0;
		if (initall)
		{
			*(int*)((nint)b + 151148 + 4) = 0;
			*(int*)((nint)b + 151148 + 8) = 0;
			*(int*)((nint)b + 151148 + 16) = 0;
		}
		*(int*)((nint)b + 151228) = 0;
		*(int*)((nint)b + 151228 + 12) = 0;
		if (initall)
		{
			*(int*)((nint)b + 151228 + 4) = 0;
			*(int*)((nint)b + 151228 + 8) = 0;
			*(int*)((nint)b + 151228 + 16) = 0;
		}
		*(int*)((nint)b + 151248) = 0;
		*(int*)((nint)b + 151248 + 12) = 0;
		if (initall)
		{
			*(int*)((nint)b + 151248 + 4) = 0;
			*(int*)((nint)b + 151248 + 8) = 0;
			*(int*)((nint)b + 151248 + 16) = 0;
		}
		short num = 0;
		do
		{
			CEgParser* ptr = (CEgParser*)((nint)b + num * 20);
			*(int*)((nint)ptr + 150848) = 0;
			*(int*)((nint)ptr + 150848 + 12) = 0;
			if (initall)
			{
				*(int*)((nint)ptr + 150848 + 4) = 0;
				*(int*)((nint)ptr + 150848 + 8) = 0;
				*(int*)((nint)ptr + 150848 + 16) = 0;
			}
			*(int*)((nint)ptr + 151168) = 0;
			*(int*)((nint)ptr + 151168 + 12) = 0;
			if (initall)
			{
				*(int*)((nint)ptr + 151168 + 4) = 0;
				*(int*)((nint)ptr + 151168 + 8) = 0;
				*(int*)((nint)ptr + 151168 + 16) = 0;
			}
			*(int*)((nint)ptr + 151268) = 0;
			*(int*)((nint)ptr + 151268 + 12) = 0;
			if (initall)
			{
				*(int*)((nint)ptr + 151268 + 4) = 0;
				*(int*)((nint)ptr + 151268 + 8) = 0;
				*(int*)((nint)ptr + 151268 + 16) = 0;
			}
			num = (short)(num + 1);
		}
		while (num < 3);
		short num2 = 0;
		do
		{
			CEgParser* ptr2 = (CEgParser*)((nint)b + num2 * 20);
			*(int*)((nint)ptr2 + 150928) = 0;
			*(int*)((nint)ptr2 + 150928 + 12) = 0;
			if (initall)
			{
				*(int*)((nint)ptr2 + 150928 + 4) = 0;
				*(int*)((nint)ptr2 + 150928 + 8) = 0;
				*(int*)((nint)ptr2 + 150928 + 16) = 0;
			}
			*(int*)((nint)ptr2 + 151328) = 0;
			*(int*)((nint)ptr2 + 151328 + 12) = 0;
			if (initall)
			{
				*(int*)((nint)ptr2 + 151328 + 4) = 0;
				*(int*)((nint)ptr2 + 151328 + 8) = 0;
				*(int*)((nint)ptr2 + 151328 + 16) = 0;
			}
			num2 = (short)(num2 + 1);
		}
		while (num2 < 10);
	}

	internal unsafe static void bapg(CEgParser* b, SCPI_REG* rg, [MarshalAs(UnmanagedType.U1)] bool initall)
	{
		*(int*)rg = 0;
		*(int*)((nint)rg + 12) = 0;
		if (initall)
		{
			*(int*)((nint)rg + 4) = 0;
			*(int*)((nint)rg + 8) = 0;
			*(int*)((nint)rg + 16) = 0;
		}
	}

	internal unsafe static void baph(CEgParser* b, uint channels)
	{
		// Which action runs depends on the mode at 12592: baqf in mode 1, baqt in mode 2, and
		// nothing otherwise. The same pattern appears in bapi to bapo, with some routines acting
		// in mode 1 only or also acting in mode 3.
		ushort num = *(ushort*)((nint)b + 12592);
		if (num != 1)
		{
			if (num == 2)
			{
				baqt(b, 3, 16, 0);
			}
		}
		else
		{
			baqf(b, 19, channels, 0u);
		}
	}

	internal unsafe static void bapi(CEgParser* b)
	{
		ushort num = *(ushort*)((nint)b + 12592);
		if (num != 1)
		{
			if (num == 2)
			{
				baqt(b, 4, 256, 0);
			}
		}
		else
		{
			baqf(b, 18, 1u, 0u);
		}
	}

	internal unsafe static void bapj(CEgParser* b)
	{
		if (*(ushort*)((nint)b + 12592) == 1)
		{
			baqf(b, 18, 4u, 0u);
		}
	}

	internal unsafe static void bapk(CEgParser* b)
	{
		if (*(ushort*)((nint)b + 12592) == 1)
		{
			baqf(b, 18, 8u, 0u);
		}
	}

	internal unsafe static void bapl(CEgParser* b)
	{
		ushort num = *(ushort*)((nint)b + 12592);
		if (num != 1)
		{
			if (num == 2)
			{
				baqt(b, 4, 1, 0);
			}
		}
		else
		{
			baqf(b, 17, 1u, 0u);
		}
	}

	internal unsafe static void bapm(CEgParser* b)
	{
		ushort num = *(ushort*)((nint)b + 12592);
		switch (num)
		{
		case 1:
			baqf(b, 17, 2u, 0u);
			break;
		case 2:
			baqt(b, 4, 8, 0);
			break;
		case 3:
			baqb(b, 16);
			break;
		}
	}

	internal unsafe static void bapn(CEgParser* b)
	{
		if (*(ushort*)((nint)b + 12592) == 1)
		{
			baqf(b, 17, 512u, 0u);
		}
	}

	internal unsafe static void bapo(CEgParser* b)
	{
		ushort num = *(ushort*)((nint)b + 12592);
		switch (num)
		{
		case 1:
			baqf(b, 17, 4u, 0u);
			break;
		case 2:
			baqt(b, 4, 4, 0);
			break;
		case 3:
			baqx(b, 2, 0);
			break;
		}
	}

	internal unsafe static void bapt(CEgParser* b, byte bit_mask)
	{
		// Sets bits in the current device's event byte at 150678. If any of them is enabled by the
		// byte at 150693, baqb sets status bit 5. Otherwise the 0x9F mask clears status bits 5 and
		// 6, and the result is pushed out.
		CEgParser* ptr = (CEgParser*)((nint)b + *(short*)((nint)b + 12560) + 150678);
		byte b2 = (byte)(*(byte*)ptr | bit_mask);
		*(byte*)ptr = b2;
		if ((byte)(*(byte*)((nint)b + *(short*)((nint)b + 12560) + 150693) & b2) != 0)
		{
			baqb(b, 32);
			return;
		}
		ptr = (CEgParser*)((nint)b + *(short*)((nint)b + 12560) + 150708);
		*(sbyte*)ptr = (sbyte)(*(byte*)ptr & 0x9F);
		short num = *(short*)((nint)b + 12560);
		ni_updatestatusbyte(num, *(byte*)((nint)b + num + 150708));
		baqe(b);
	}

	internal unsafe static uint bapu(CEgParser* b, int mask)
	{
		*(sbyte*)((nint)b + *(short*)((nint)b + 12560) + 150693) = (sbyte)mask;
		CEgParser* ptr = (CEgParser*)((nint)b + *(short*)((nint)b + 12560));
		if ((byte)(*(byte*)((nint)ptr + 150693) & *(byte*)((nint)ptr + 150678)) != 0)
		{
			baqb(b, 32);
		}
		else
		{
			ptr = (CEgParser*)((nint)b + *(short*)((nint)b + 12560) + 150708);
			*(sbyte*)ptr = (sbyte)(*(byte*)ptr & 0x9F);
			short num = *(short*)((nint)b + 12560);
			ni_updatestatusbyte(num, *(byte*)((nint)b + num + 150708));
			baqe(b);
		}
		return 0u;
	}

	internal unsafe static uint bapx(CEgParser* b, int mask)
	{
		baqa(b, (byte)mask);
		return 0u;
	}

	internal unsafe static void baqa(CEgParser* b, byte mask)
	{
		bool flag = true;
		// The new service-request enable is stored with bit 6 cleared (0xFF becomes 0xBF). baqd
		// receives the current status and the previous enable. When it returns true, the request
		// flag at 150663 is set and service is requested.
		CEgParser* ptr = (CEgParser*)((nint)b + *(short*)((nint)b + 12560) + 150723);
		byte b2 = *(byte*)ptr;
		*(sbyte*)ptr = (sbyte)(mask & 0xBF);
		baqe(b);
		bool flag2 = baqd(b, *(byte*)((nint)b + *(short*)((nint)b + 12560) + 150708), b2);
		if (flag2 == flag)
		{
			*(sbyte*)((nint)b + *(short*)((nint)b + 12560) + 150663) = 1;
			ni_requestservice(*(short*)((nint)b + 12560));
		}
	}

	internal unsafe static void baqb(CEgParser* b, byte setbits)
	{
		bool flag = true;
		// Bits are ORed in and bit 6 is cleared: 0x00 with 0x50 gives 0x10. baqd receives the
		// previous status and the current enable, the reverse of what baqa passes.
		CEgParser* ptr = (CEgParser*)((nint)b + *(short*)((nint)b + 12560) + 150708);
		byte b2 = *(byte*)ptr;
		*(sbyte*)ptr = (sbyte)((b2 | setbits) & 0xBF);
		short num = *(short*)((nint)b + 12560);
		ni_updatestatusbyte(num, *(byte*)((nint)b + num + 150708));
		baqe(b);
		if (baqd(b, b2, *(byte*)((nint)b + *(short*)((nint)b + 12560) + 150723)) == flag)
		{
			*(sbyte*)((nint)b + *(short*)((nint)b + 12560) + 150663) = 1;
			ni_requestservice(*(short*)((nint)b + 12560));
		}
	}
}
