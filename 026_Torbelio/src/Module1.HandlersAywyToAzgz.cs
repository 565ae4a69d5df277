internal partial class Module1
{
	/// <summary>
	/// Hands bbbj the flag true and the short read from byte offset 158526 of the parser block, and
	/// returns bbbj's result unchanged. The pointer is cast to byte* before the offset is added, so
	/// 158526 counts single bytes; adding it to the CEgParser* itself would step in whole
	/// CEgParser-sized units and land somewhere else entirely.
	/// </summary>
	internal static unsafe uint aywy(CEgParser * b, gpib_input_buffer* gpib_in)
	{
		return bbbj(b, true, *(short*)((byte*)b + 158526));
	}

	/// <summary>
	/// Nearly every handler below follows this pattern: a fixed code, then the short read live from
	/// offset 158526, then four slots. Here all four slots are zero. Other handlers fill those
	/// slots with the shorts at 158528 or 158530, with a literal -1 or 1, or with the 158530 value
	/// minus one.
	/// </summary>
	internal static unsafe uint ayxa(CEgParser *b, gpib_input_buffer* gpib_in) 
	{ return baxl(b, 1359, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	/// <summary>
	/// ayxc, ayxe and ayxg differ only in their codes, 77, 78 and 79. azcm, azco and azcq further
	/// down pass exactly the same arguments, so each of those pairs gives the same result from the
	/// same parser state.
	/// </summary>
	internal static unsafe uint ayxc(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 77, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint ayxe(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 78, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint ayxg(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 79, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	/// <summary>
	/// bawk takes an eighth argument: the eight-byte double stored at offset 152571. It is read at
	/// call time, so the value passed is whatever the parser block holds when this handler runs.
	/// </summary>
	internal static unsafe uint ayxj(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawk(b, 800, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));}

	/// <summary>
	/// Codes 790 and 791 here, and 810, 811 and 806 just below, form a run of bawk calls. Each
	/// sends the 158526 short and the 152571 double, with zeros in between.
	/// </summary>
	internal static unsafe uint ayxl(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawk(b, 790, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));}

	internal static unsafe uint ayxn(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawk(b, 791, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));}

	internal static unsafe uint ayxp(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawk(b, 810, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));}

	internal static unsafe uint ayxr(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawk(b, 811, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));}

	internal static unsafe uint ayxt(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawk(b, 806, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));}

	/// <summary>
	/// baxk is called with the same seven-argument shape as bawf and baxl. Only the code and the
	/// 158526 short change in the zero-filled form used here.
	/// </summary>
	internal static unsafe uint ayxv(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxk(b, 1352, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	/// <summary>
	/// bawh ends with the four-byte float at offset 152579, which begins right where the eight-byte
	/// double at 152571 ends (152571 + 8 = 152579). The sixth slot carries the short at 158530.
	/// ayxz repeats this call with code 446 instead of 447.
	/// </summary>
	internal static unsafe uint ayxw(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawh(b, 447, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0, *(float*)((byte*)b + 152579));}

	internal static unsafe uint ayxy(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxk(b, 1366, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint ayxz(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawh(b, 446, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0, *(float*)((byte*)b + 152579));}

	internal static unsafe uint ayyc(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxl(b, 1354, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	/// <summary>
	/// Every baxv call in this file passes only its code and the 158526 short, with the remaining
	/// four slots all zero.
	/// </summary>
	internal static unsafe uint ayyd(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxv(b, 2244, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint ayyf(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxk(b, 1344, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint ayyh(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 73, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	/// <summary>
	/// From here through ayzf, each handler also reads the short at 158528 into the third slot.
	/// That field directly follows the two-byte field at 158526. azdt below uses this same shape
	/// with code 1351.
	/// </summary>
	internal static unsafe uint ayyj(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxk(b, 1350, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0);}

	/// <summary>
	/// Compared with ayxj, this call also sends the 158528 short and uses code 799 instead of 800.
	/// Both shorts and the double come from the parser state at call time.
	/// </summary>
	internal static unsafe uint ayyk(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawk(b, 799, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0, *(double*)((byte*)b + 152571));}

	/// <summary>
	/// bawf with the 158528 short present. azdx uses the same shape with code 72, and ayzf and azep
	/// use it with 74 and 76.
	/// </summary>
	internal static unsafe uint ayyn(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 70, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0);}

	internal static unsafe uint ayyo(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawk(b, 801, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0, *(double*)((byte*)b + 152571));}

	internal static unsafe uint ayyq(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawk(b, 792, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0, *(double*)((byte*)b + 152571));}

	internal static unsafe uint ayys(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawk(b, 793, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0, *(double*)((byte*)b + 152571));}

	internal static unsafe uint ayyu(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawk(b, 807, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0, *(double*)((byte*)b + 152571));}

	/// <summary>
	/// This is the fullest bawh form in the file. The shorts at 158526, 158528 and 158530 fill
	/// three slots and the float at 152579 comes last. ayyy differs only by using code 442 instead
	/// of 443.
	/// </summary>
	internal static unsafe uint ayyw(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawh(b, 443, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, *(short*)((byte*)b + 158530), 0, *(float*)((byte*)b + 152579));}

	internal static unsafe uint ayyy(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawh(b, 442, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, *(short*)((byte*)b + 158530), 0, *(float*)((byte*)b + 152579));}

	/// <summary>
	/// baxl with both leading shorts. azel uses the same shape with code 1357, one above the 1355
	/// used here.
	/// </summary>
	internal static unsafe uint ayzb(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxl(b, 1355, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0);}

	internal static unsafe uint ayzd(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxk(b, 1348, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0);}

	internal static unsafe uint ayzf(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 74, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0);}

	/// <summary>
	/// bawf codes in the 326 and 344 to 351 range start here. They all pass the 158526 short, and
	/// only 350 also passes the 158528 short.
	/// </summary>
	internal static unsafe uint ayzh(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 326, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	/// <summary>
	/// baxo receives the four-byte int at offset 152679 as its last argument. The next handler,
	/// ayzj, reuses code 2097 but calls baxq with a text region instead.
	/// </summary>
	internal static unsafe uint ayzi(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxo(b, 2097, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(int*)((byte*)b + 152679));}

	/// <summary>
	/// Runs two steps in order. First, baxq gets code 2097, the 158526 short, and a 2048-byte
	/// region inside the parser block. Only if baxq returns 0 is that same region passed to basd,
	/// and basd's result becomes the return value. Any nonzero baxq result, for example 3, is
	/// returned immediately and basd never runs.
	/// </summary>
	internal static unsafe uint ayzj(CEgParser * b, gpib_input_buffer* gpib_in)
	{
		uint t;
		// The region starts 6411 bytes into the parser block. Its CEgParser* type only holds the
		// address, because both uses cast it to sbyte*.
		CEgParser* szcomment = (CEgParser*)((byte*)b + 6411);
		// The 2048 is passed alongside the pointer as the region's length. Since 6411 + 2048 =
		// 8459, the span covers offsets 6411 through 8458 of the block.
		t = baxq(b, 2097, *(short*)((byte*)b + 158526), 0, 0, 0, 0, (sbyte*)szcomment, 2048);
		// Zero is the only baxq result that lets the second step run, so basd sees the region only
		// after baxq has returned 0 for it.
		if (t == 0)
		{t = basd(b, (sbyte*)szcomment);}
		// t holds either baxq's nonzero result or basd's result; the two are never combined.
		return t;
	}

	internal static unsafe uint ayzl(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxl(b, 1569, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint ayzm(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxv(b, 2370, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint ayzo(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 345, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	/// <summary>
	/// Same two-step sequence as ayzj. The only difference is code 2127 instead of 2097. The region
	/// at offset 6411, its 2048 length, and the rule that basd runs only after a zero result are
	/// all unchanged.
	/// </summary>
	internal static unsafe uint ayzp(CEgParser * b, gpib_input_buffer* gpib_in)
	{
		uint t;
		CEgParser* szcomment = (CEgParser*)((byte*)b + 6411);
		t = baxq(b, 2127, *(short*)((byte*)b + 158526), 0, 0, 0, 0, (sbyte*)szcomment, 2048);
		if (t == 0)
		{t = basd(b, (sbyte*)szcomment);}
		return t;
	}

	/// <summary>
	/// Code 2370 also appears in ayzm, but there it goes to baxv. The method called, not the code
	/// alone, decides which routine handles it.
	/// </summary>
	internal static unsafe uint ayzq(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxk(b, 2370, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	/// <summary>
	/// Codes 1736 to 1750 are spread across baxl and baxk handlers in no particular order. Only
	/// codes 1745 through 1749 also pass the 158528 short; the rest pass 0 in that slot.
	/// </summary>
	internal static unsafe uint ayzr(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxl(b, 1750, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint ayzt(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 344, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint ayzv(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 346, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint ayzx(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxl(b, 1741, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint ayzz(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxl(b, 1736, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint azaa(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxv(b, 2371, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint azac(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 351, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	/// <summary>
	/// Among the bawf codes 344 to 351, this is the only one that also passes the 158528 short.
	/// </summary>
	internal static unsafe uint azae(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 350, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0);}

	/// <summary>
	/// Codes 1745 to 1749 all use this two-short baxl form, apart from the ordering of handlers.
	/// </summary>
	internal static unsafe uint azag(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxl(b, 1746, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0);}

	internal static unsafe uint azai(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxl(b, 1748, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0);}

	internal static unsafe uint azak(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxl(b, 1749, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0);}

	internal static unsafe uint azam(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxl(b, 1747, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0);}

	internal static unsafe uint azao(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxl(b, 1745, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0);}

	/// <summary>
	/// 1744 sits between the two-short 1745 to 1749 group and the plainer calls, but it passes 0
	/// where those pass the 158528 short.
	/// </summary>
	internal static unsafe uint azaq(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxk(b, 1744, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint azas(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 348, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint azau(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxk(b, 1740, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint azaw(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxl(b, 1742, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	/// <summary>
	/// bawh calls with codes 545 to 553 put 0 in the sixth slot, whereas codes 442 to 449 put the
	/// 158530 short there. Only the 158526 short and the 152579 float vary here.
	/// </summary>
	internal static unsafe uint azax(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawh(b, 546, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(float*)((byte*)b + 152579));}

	internal static unsafe uint azaz(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawh(b, 545, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(float*)((byte*)b + 152579));}

	internal static unsafe uint azbc(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxl(b, 1743, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint azbe(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 349, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint azbf(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawh(b, 547, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(float*)((byte*)b + 152579));}

	internal static unsafe uint azbh(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawh(b, 548, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(float*)((byte*)b + 152579));}

	internal static unsafe uint azbk(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 347, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint azbl(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawh(b, 551, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(float*)((byte*)b + 152579));}

	internal static unsafe uint azbn(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawh(b, 549, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(float*)((byte*)b + 152579));}

	internal static unsafe uint azbp(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawh(b, 550, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(float*)((byte*)b + 152579));}

	internal static unsafe uint azbr(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawh(b, 552, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(float*)((byte*)b + 152579));}

	internal static unsafe uint azbt(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawh(b, 553, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(float*)((byte*)b + 152579));}

	internal static unsafe uint azbw(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxl(b, 1737, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint azby(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxl(b, 1738, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint azca(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxk(b, 1739, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	/// <summary>
	/// baxv again passes only its code and the 158526 short. Codes 2222 and 2226 here sit apart
	/// from the 2244, 2245 and 2300 to 2371 values used elsewhere.
	/// </summary>
	internal static unsafe uint azcb(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxv(b, 2222, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint azcd(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxk(b, 1347, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	/// <summary>
	/// bawk with code 802 and no 158528 short. It fills the gap between 801, which ayyo sends with
	/// that short, and 803, which azdu sends with it.
	/// </summary>
	internal static unsafe uint azce(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawk(b, 802, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));}

	internal static unsafe uint azcg(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxv(b, 2226, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint azch(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxk(b, 1361, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint azcj(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 71, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	/// <summary>
	/// Counterpart of aywy. It makes the same bbbj call with the same 158526 short, but passes
	/// false where aywy passes true.
	/// </summary>
	internal static unsafe uint azck(CEgParser * b, gpib_input_buffer* gpib_in)
	{
		return bbbj(b, false, *(short*)((byte*)b + 158526));
	}

	/// <summary>
	/// The arguments are identical to ayxc, as are those of the next two handlers to ayxe and ayxg.
	/// A change made to one of each pair has no effect on the other.
	/// </summary>
	internal static unsafe uint azcm(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 77, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint azco(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 78, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint azcq(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 79, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	/// <summary>
	/// The bawk codes 790 to 811 all send the 152571 double last. Whether the 158528 short is
	/// included depends on the handler, not on the code range.
	/// </summary>
	internal static unsafe uint azcr(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawk(b, 804, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));}

	internal static unsafe uint azct(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawk(b, 794, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));}

	internal static unsafe uint azcv(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawk(b, 795, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));}

	internal static unsafe uint azcx(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawk(b, 808, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));}

	/// <summary>
	/// baxk codes 1344 to 1367 appear across both halves of this file in shuffled order, each in
	/// the single-short or two-short form.
	/// </summary>
	internal static unsafe uint azcz(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxk(b, 1364, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint azda(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxk(b, 1365, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint azdc(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxk(b, 1362, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint azde(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxk(b, 1363, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint azdf(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxk(b, 1353, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	/// <summary>
	/// Like ayxw and ayxz, this call puts the 158530 short in the sixth slot. The codes are 449
	/// here and 448 in azdj.
	/// </summary>
	internal static unsafe uint azdg(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawh(b, 449, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0, *(float*)((byte*)b + 152579));}

	internal static unsafe uint azdi(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxk(b, 1367, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint azdj(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawh(b, 448, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0, *(float*)((byte*)b + 152579));}

	internal static unsafe uint azdm(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxl(b, 1356, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint azdn(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxv(b, 2245, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint azdp(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxk(b, 1345, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint azdr(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 75, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	/// <summary>
	/// Two-short baxk form. ayyj sends code 1350 in the same shape, one below the 1351 used here.
	/// </summary>
	internal static unsafe uint azdt(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxk(b, 1351, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0);}

	internal static unsafe uint azdu(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawk(b, 803, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0, *(double*)((byte*)b + 152571));}

	internal static unsafe uint azdx(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 72, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0);}

	internal static unsafe uint azdy(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawk(b, 805, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0, *(double*)((byte*)b + 152571));}

	internal static unsafe uint azea(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawk(b, 796, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0, *(double*)((byte*)b + 152571));}

	internal static unsafe uint azec(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawk(b, 797, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0, *(double*)((byte*)b + 152571));}

	internal static unsafe uint azee(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawk(b, 809, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0, *(double*)((byte*)b + 152571));}

	/// <summary>
	/// Full three-short bawh form, matching ayyw and ayyy. The codes here and in azei are 445 and
	/// 444.
	/// </summary>
	internal static unsafe uint azeg(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawh(b, 445, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, *(short*)((byte*)b + 158530), 0, *(float*)((byte*)b + 152579));}

	internal static unsafe uint azei(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawh(b, 444, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, *(short*)((byte*)b + 158530), 0, *(float*)((byte*)b + 152579));}

	internal static unsafe uint azel(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxl(b, 1357, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0);}

	internal static unsafe uint azen(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxk(b, 1349, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0);}

	internal static unsafe uint azep(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 76, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0);}

	/// <summary>
	/// Same baxo shape as ayzi: the int at 152679 comes last, but the code here is 2143.
	/// </summary>
	internal static unsafe uint azeq(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxo(b, 2143, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(int*)((byte*)b + 152679));}

	internal static unsafe uint azer(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 398, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	/// <summary>
	/// This is the only call in the file with a fixed 1 in the sixth slot. Other handlers leave
	/// that slot 0 or fill it with the 158530 short or that short minus one.
	/// </summary>
	internal static unsafe uint azes(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxk(b, 1790, *(short*)((byte*)b + 158526), 0, 0, 1, 0);}

	internal static unsafe uint azet(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 397, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint azeu(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxv(b, 2300, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	/// <summary>
	/// From here onward the third slot often holds a literal -1 instead of the 158528 short, still
	/// alongside the 158526 short.
	/// </summary>
	internal static unsafe uint azev(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawh(b, 492, *(short*)((byte*)b + 158526), -1, 0, 0, 0, *(float*)((byte*)b + 152579));}

	internal static unsafe uint azey(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 195, *(short*)((byte*)b + 158526), -1, 0, 0, 0);}

	internal static unsafe uint azfa(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxl(b, 1527, *(short*)((byte*)b + 158526), -1, 0, 0, 0);}

	internal static unsafe uint azfc(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxl(b, 1525, *(short*)((byte*)b + 158526), -1, 0, 0, 0);}

	internal static unsafe uint azfe(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 196, *(short*)((byte*)b + 158526), -1, 0, 0, 0);}

	internal static unsafe uint azfg(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 197, *(short*)((byte*)b + 158526), -1, 0, 0, 0);}

	internal static unsafe uint azfh(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxv(b, 2302, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	/// <summary>
	/// bawf with code 2 and only the 158526 short. It is the smallest code in this file.
	/// </summary>
	internal static unsafe uint azfj(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 2, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint azfl(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxl(b, 1533, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint azfm(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxk(b, 1523, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint azfn(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxv(b, 2304, *(short*)((byte*)b + 158526), 0, 0, 0, 0);}

	internal static unsafe uint azfp(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxl(b, 1526, *(short*)((byte*)b + 158526), -1, 0, 0, 0);}

	internal static unsafe uint azfr(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 198, *(short*)((byte*)b + 158526), -1, 0, 0, 0);}

	/// <summary>
	/// The 158530 short is widened to int before 1 is subtracted. A stored 4 therefore passes 3,
	/// and a stored 0 passes -1 rather than wrapping within a short.
	/// </summary>
	internal static unsafe uint azft(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 201, *(short*)((byte*)b + 158526), -1, 0, *(short*)((byte*)b + 158530) - 1, 0);}

	/// <summary>
	/// Same decremented-158530 pattern with -1 in the third slot, used here with baxk. The next
	/// handler uses the same pattern with code 1535.
	/// </summary>
	internal static unsafe uint azfv(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxk(b, 1534, *(short*)((byte*)b + 158526), -1, 0, *(short*)((byte*)b + 158530) - 1, 0);}

	internal static unsafe uint azfx(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxk(b, 1535, *(short*)((byte*)b + 158526), -1, 0, *(short*)((byte*)b + 158530) - 1, 0);}

	/// <summary>
	/// bawk adds the 152571 double to the -1 and decremented-158530 arguments. azgl makes this call
	/// with 1 in place of the 0 in the fourth slot.
	/// </summary>
	internal static unsafe uint azfy(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawk(b, 1045, *(short*)((byte*)b + 158526), -1, 0, *(short*)((byte*)b + 158530) - 1, 0, *(double*)((byte*)b + 152571));}

	/// <summary>
	/// Plain bawk call with code 611 and the double, but with neither the -1 nor the 158530 value
	/// that its neighbours pass.
	/// </summary>
	internal static unsafe uint azgb(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawk(b, 611, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));}

	/// <summary>
	/// Matches azft except that the fourth slot holds 1 instead of 0. azgi, azgk and azgl pair with
	/// azfv, azfx and azfy in the same way.
	/// </summary>
	internal static unsafe uint azge(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 201, *(short*)((byte*)b + 158526), -1, 1, *(short*)((byte*)b + 158530) - 1, 0);}

	/// <summary>
	/// Unlike its neighbours, this call pairs the decremented 158530 short with 0, not -1, in the
	/// third slot.
	/// </summary>
	internal static unsafe uint azgg(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxl(b, 1528, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530) - 1, 0);}

	internal static unsafe uint azgi(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxk(b, 1534, *(short*)((byte*)b + 158526), -1, 1, *(short*)((byte*)b + 158530) - 1, 0);}

	internal static unsafe uint azgk(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxk(b, 1535, *(short*)((byte*)b + 158526), -1, 1, *(short*)((byte*)b + 158530) - 1, 0);}

	internal static unsafe uint azgl(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawk(b, 1045, *(short*)((byte*)b + 158526), -1, 1, *(short*)((byte*)b + 158530) - 1, 0, *(double*)((byte*)b + 152571));}

	/// <summary>
	/// bawf codes 281 to 284 appear in this closing group out of order. Each passes the 158526
	/// short with -1 in the third slot.
	/// </summary>
	internal static unsafe uint azgp(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 284, *(short*)((byte*)b + 158526), -1, 0, 0, 0);}

	/// <summary>
	/// bawh with -1 in the third slot and 0 in place of the 158530 short, ending with the float
	/// from 152579.
	/// </summary>
	internal static unsafe uint azgq(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawh(b, 541, *(short*)((byte*)b + 158526), -1, 0, 0, 0, *(float*)((byte*)b + 152579));}

	internal static unsafe uint azgt(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 281, *(short*)((byte*)b + 158526), -1, 0, 0, 0);}

	internal static unsafe uint azgv(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return baxl(b, 1649, *(short*)((byte*)b + 158526), -1, 0, 0, 0);}

	internal static unsafe uint azgx(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 282, *(short*)((byte*)b + 158526), -1, 0, 0, 0);}

	/// <summary>
	/// Last handler of the 281 to 284 run, using the same -1 form as azgp, azgt and azgx.
	/// </summary>
	internal static unsafe uint azgz(CEgParser * b, gpib_input_buffer* gpib_in) 
	{return bawf(b, 283, *(short*)((byte*)b + 158526), -1, 0, 0, 0);}
}
