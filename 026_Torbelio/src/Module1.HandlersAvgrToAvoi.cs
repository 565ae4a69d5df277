internal partial class Module1 {

	/// <summary>
	/// avgr: Reads the signed 16-bit value at byte offset 158526 of b and widens it to int. It then
	/// asks baxq, with constant 2116, to fill the area at offset 6411 of the same block, passing
	/// 2048 as that area's size. basd reads that text only when baxq returns 0, and basd's result
	/// is then returned. Any nonzero baxq result is returned unchanged, and basd is skipped. b must
	/// point to a block that covers every offset read here, because all access is raw pointer
	/// arithmetic and a null b faults on the first read.
	/// </summary>
	internal static unsafe uint avgr(CEgParser* b, gpib_input_buffer* gpib_in)
{
	uint result;
	CEgParser* textBuffer;
	int firstArg;
	// The short is sign-extended, so a stored 0xFFFF reaches baxq as -1, not 65535.
	firstArg = (int)(*(short*)((nint)b + 158526));
	// The pointer is typed CEgParser* but is used only as an sbyte* text area. Because it lies
	// inside b, baxq and basd work on storage within the block they are both given.
	textBuffer = (CEgParser*)((nint)b + 6411);
	// Passes 2048 with the area as its size. The four zeros fill the argument slots this call
	// leaves unused.
	result = baxq((CEgParser*)b, 2116, firstArg, 0, 0, 0, 0, (sbyte*)textBuffer, 2048);
	if (result == 0)
	{
		// Reached only after a zero from baxq, so basd reads the text baxq has just written into
		// the area at offset 6411.
		result = basd((CEgParser*)b, (sbyte*)textBuffer);
	}
	// result is already a uint, so this cast leaves the value unchanged.
	return unchecked((uint)result);
}

	/// <summary>
	/// avgs: Passes constant 1709 and the sign-extended short at 158526 to baxk, with 0 in the
	/// other four slots. If baxk yields a negative int such as -1, the unchecked cast returns it as
	/// 4294967295 rather than throwing.
	/// </summary>
	internal static unsafe uint avgs(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxk((CEgParser*)b, 1709, (int)(*(short*)((nint)b + 158526)), 0, 0, 0, 0));
}

	/// <summary>
	/// avgu: Has the same one-value layout as avgs but calls bawf with constant 334. The short at
	/// offset 158526 is the only value read from the block.
	/// </summary>
	internal static unsafe uint avgu(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawf((CEgParser*)b, 334, (int)(*(short*)((nint)b + 158526)), 0, 0, 0, 0));
}

	/// <summary>
	/// avgv: Calls baxo with constant 2114, the short at 158526 and, last, a 32-bit int read at
	/// offset 152679. avgw sends the same constant 2114 through baxq and basd instead.
	/// </summary>
	internal static unsafe uint avgv(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxo((CEgParser*)b, 2114, (int)(*(short*)((nint)b + 158526)), 0, 0, 0, 0, *(int*)((nint)b + 152679)));
}

	/// <summary>
	/// avgw: Follows the same two-step text path as avgr with constant 2114. baxq fills the area at
	/// 6411, and basd reads it only if baxq returned 0.
	/// </summary>
	internal static unsafe uint avgw(CEgParser* b, gpib_input_buffer* gpib_in)
{
	uint result;
	CEgParser* textBuffer;
	int firstArg;
	firstArg = (int)(*(short*)((nint)b + 158526));
	textBuffer = (CEgParser*)((nint)b + 6411);
	result = baxq((CEgParser*)b, 2114, firstArg, 0, 0, 0, 0, (sbyte*)textBuffer, 2048);
	if (result == 0)
	{
		result = basd((CEgParser*)b, (sbyte*)textBuffer);
	}
	return unchecked((uint)result);
}

	/// <summary>
	/// avgx: Calls baxo with constant 2117, the short at 158526 and the int at 152679. avgy pairs
	/// with it, sending 2117 through the baxq and basd text path.
	/// </summary>
	internal static unsafe uint avgx(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxo((CEgParser*)b, 2117, (int)(*(short*)((nint)b + 158526)), 0, 0, 0, 0, *(int*)((nint)b + 152679)));
}

	/// <summary>
	/// avgy: Text path with constant 2117. A nonzero baxq result skips basd and is returned
	/// directly.
	/// </summary>
	internal static unsafe uint avgy(CEgParser* b, gpib_input_buffer* gpib_in)
{
	uint result;
	CEgParser* textBuffer;
	int firstArg;
	firstArg = (int)(*(short*)((nint)b + 158526));
	textBuffer = (CEgParser*)((nint)b + 6411);
	result = baxq((CEgParser*)b, 2117, firstArg, 0, 0, 0, 0, (sbyte*)textBuffer, 2048);
	if (result == 0)
	{
		result = basd((CEgParser*)b, (sbyte*)textBuffer);
	}
	return unchecked((uint)result);
}

	/// <summary>
	/// avgz: Calls baxk with constant 1710, one above avgs's 1709, in the same one-short layout.
	/// </summary>
	internal static unsafe uint avgz(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxk((CEgParser*)b, 1710, (int)(*(short*)((nint)b + 158526)), 0, 0, 0, 0));
}

	/// <summary>
	/// avhb: Calls bawf with constant 335, one above avgu's 334, with the same argument layout.
	/// </summary>
	internal static unsafe uint avhb(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawf((CEgParser*)b, 335, (int)(*(short*)((nint)b + 158526)), 0, 0, 0, 0));
}

	/// <summary>
	/// avhc: Calls baxo with constant 2115 and the int at 152679. avhd is its text-path counterpart
	/// with the same constant.
	/// </summary>
	internal static unsafe uint avhc(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxo((CEgParser*)b, 2115, (int)(*(short*)((nint)b + 158526)), 0, 0, 0, 0, *(int*)((nint)b + 152679)));
}

	/// <summary>
	/// avhd: Text path with constant 2115. avgr, avgw, avgy, avhi, avjk, avmz and avnz use the same
	/// area at 6411. Its contents belong to this method only between its own baxq and basd calls.
	/// </summary>
	internal static unsafe uint avhd(CEgParser* b, gpib_input_buffer* gpib_in)
{
	uint result;
	CEgParser* textBuffer;
	int firstArg;
	firstArg = (int)(*(short*)((nint)b + 158526));
	textBuffer = (CEgParser*)((nint)b + 6411);
	result = baxq((CEgParser*)b, 2115, firstArg, 0, 0, 0, 0, (sbyte*)textBuffer, 2048);
	if (result == 0)
	{
		result = basd((CEgParser*)b, (sbyte*)textBuffer);
	}
	return unchecked((uint)result);
}

	/// <summary>
	/// avhf: Calls baxl with constant 1707 and the short at 158526, with the other slots set to 0.
	/// </summary>
	internal static unsafe uint avhf(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxl((CEgParser*)b, 1707, (int)(*(short*)((nint)b + 158526)), 0, 0, 0, 0));
}

	/// <summary>
	/// avhh: Calls baxl with constant 1729 in the same one-short layout as avhf.
	/// </summary>
	internal static unsafe uint avhh(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxl((CEgParser*)b, 1729, (int)(*(short*)((nint)b + 158526)), 0, 0, 0, 0));
}

	/// <summary>
	/// avhi: Text path with constant 2099. The short at 158526 is the only value besides the area
	/// at 6411.
	/// </summary>
	internal static unsafe uint avhi(CEgParser* b, gpib_input_buffer* gpib_in)
{
	uint result;
	CEgParser* textBuffer;
	int firstArg;
	firstArg = (int)(*(short*)((nint)b + 158526));
	textBuffer = (CEgParser*)((nint)b + 6411);
	result = baxq((CEgParser*)b, 2099, firstArg, 0, 0, 0, 0, (sbyte*)textBuffer, 2048);
	if (result == 0)
	{
		result = basd((CEgParser*)b, (sbyte*)textBuffer);
	}
	return unchecked((uint)result);
}

	/// <summary>
	/// avhk: Calls baxk with constant 1277 and the short at 158526.
	/// </summary>
	internal static unsafe uint avhk(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxk((CEgParser*)b, 1277, (int)(*(short*)((nint)b + 158526)), 0, 0, 0, 0));
}

	/// <summary>
	/// avhl: Calls baxk with constant 1266 and the short at 158526.
	/// </summary>
	internal static unsafe uint avhl(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxk((CEgParser*)b, 1266, (int)(*(short*)((nint)b + 158526)), 0, 0, 0, 0));
}

	/// <summary>
	/// avhn: Also reads a second short at offset 158528, the 2-byte slot right after the first.
	/// Both are sign-extended and passed to baxl with constant 1495.
	/// </summary>
	internal static unsafe uint avhn(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxl((CEgParser*)b, 1495, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0));
}

	/// <summary>
	/// avho: Passes gpib_in itself to bavq, along with both shorts and four ints read at 152679,
	/// 152685, 152691 and 152697. The ints are 6 bytes apart, so each 4-byte read is followed by a
	/// 2-byte gap and none overlaps the next.
	/// </summary>
	internal static unsafe uint avho(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bavq((CEgParser*)b, (gpib_input_buffer*)gpib_in, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), *(int*)((nint)b + 152679), *(int*)((nint)b + 152685), *(int*)((nint)b + 152691), *(int*)((nint)b + 152697)));
}

	/// <summary>
	/// avhp: bavr receives only the two shorts, with no leading constant.
	/// </summary>
	internal static unsafe uint avhp(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bavr((CEgParser*)b, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528))));
}

	/// <summary>
	/// avhr: Calls bawf with constant 173 and both shorts, with 0 in the last three slots.
	/// </summary>
	internal static unsafe uint avhr(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawf((CEgParser*)b, 173, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0));
}

	/// <summary>
	/// avht: Calls baxl with constant 1278 and both shorts.
	/// </summary>
	internal static unsafe uint avht(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxl((CEgParser*)b, 1278, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0));
}

	/// <summary>
	/// avhu: Opens a group in which methods differ only by a literal selector. bbhz gets 3 here,
	/// and avhy, avic and avig repeat the call with 1, 2 and 0. The int at 152679 is passed last
	/// each time.
	/// </summary>
	internal static unsafe uint avhu(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bbhz((CEgParser*)b, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 3, *(int*)((nint)b + 152679)));
}

	/// <summary>
	/// avhv: Calls baxl with constant 1587 and selector 3 in the slot after the two shorts. avhz,
	/// avid and avih pass 1, 2 and 0 in that slot.
	/// </summary>
	internal static unsafe uint avhv(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxl((CEgParser*)b, 1587, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 3, 0, 0));
}

	/// <summary>
	/// avhx: Calls bbhq with constant 1586 and two literals, 3 and 0. Across avhx, avib, avif and
	/// avij the pairs are (3,0), (1,1), (2,1) and (0,4), so the second literal does not follow from
	/// the first.
	/// </summary>
	internal static unsafe uint avhx(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bbhq((CEgParser*)b, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 1586, 3, 0));
}

	/// <summary>
	/// avhy: Calls bbhz with selector 1, the two shorts and the int at 152679.
	/// </summary>
	internal static unsafe uint avhy(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bbhz((CEgParser*)b, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 1, *(int*)((nint)b + 152679)));
}

	/// <summary>
	/// avhz: Calls baxl with constant 1587 and selector 1.
	/// </summary>
	internal static unsafe uint avhz(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxl((CEgParser*)b, 1587, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 1, 0, 0));
}

	/// <summary>
	/// avia: Calls bbhp with gpib_in, both shorts, constant 1586 and selector 1. It also passes the
	/// three ints at 152679, 152685 and 152691, but not the fourth one avho reads at 152697. avie
	/// and avii repeat this with selectors 2 and 0.
	/// </summary>
	internal static unsafe uint avia(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bbhp((CEgParser*)b, (gpib_input_buffer*)gpib_in, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 1586, 1, *(int*)((nint)b + 152679), *(int*)((nint)b + 152685), *(int*)((nint)b + 152691)));
}

	/// <summary>
	/// avib: Calls bbhq with constant 1586 and the literal pair (1,1).
	/// </summary>
	internal static unsafe uint avib(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bbhq((CEgParser*)b, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 1586, 1, 1));
}

	/// <summary>
	/// avic: Calls bbhz with selector 2.
	/// </summary>
	internal static unsafe uint avic(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bbhz((CEgParser*)b, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 2, *(int*)((nint)b + 152679)));
}

	/// <summary>
	/// avid: Calls baxl with constant 1587 and selector 2.
	/// </summary>
	internal static unsafe uint avid(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxl((CEgParser*)b, 1587, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 2, 0, 0));
}

	/// <summary>
	/// avie: Calls bbhp with constant 1586, selector 2, gpib_in and the three ints.
	/// </summary>
	internal static unsafe uint avie(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bbhp((CEgParser*)b, (gpib_input_buffer*)gpib_in, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 1586, 2, *(int*)((nint)b + 152679), *(int*)((nint)b + 152685), *(int*)((nint)b + 152691)));
}

	/// <summary>
	/// avif: Calls bbhq with constant 1586 and the pair (2,1).
	/// </summary>
	internal static unsafe uint avif(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bbhq((CEgParser*)b, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 1586, 2, 1));
}

	/// <summary>
	/// avig: Calls bbhz with selector 0.
	/// </summary>
	internal static unsafe uint avig(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bbhz((CEgParser*)b, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, *(int*)((nint)b + 152679)));
}

	/// <summary>
	/// avih: Calls baxl with constant 1587 and selector 0.
	/// </summary>
	internal static unsafe uint avih(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxl((CEgParser*)b, 1587, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0));
}

	/// <summary>
	/// avii: Calls bbhp with constant 1586 and selector 0.
	/// </summary>
	internal static unsafe uint avii(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bbhp((CEgParser*)b, (gpib_input_buffer*)gpib_in, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 1586, 0, *(int*)((nint)b + 152679), *(int*)((nint)b + 152685), *(int*)((nint)b + 152691)));
}

	/// <summary>
	/// avij: Calls bbhq with constant 1586 and the pair (0,4), the only pair in this group whose
	/// second literal is above 1.
	/// </summary>
	internal static unsafe uint avij(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bbhq((CEgParser*)b, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 1586, 0, 4));
}

	/// <summary>
	/// avil: Calls baxl with constant 1585 and both shorts, with no selector; the remaining slots
	/// are 0.
	/// </summary>
	internal static unsafe uint avil(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxl((CEgParser*)b, 1585, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0));
}

	/// <summary>
	/// avim: Mirrors the group that starts at avhu, with bbia in place of bbhz. baxl gets constant
	/// 1590 instead of 1587, and bbhq and bbhp get 1589 instead of 1586. Selectors again run 3, 1,
	/// 2, 0, and the bbhq pairs repeat (3,0), (1,1), (2,1), (0,4).
	/// </summary>
	internal static unsafe uint avim(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bbia((CEgParser*)b, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 3, *(int*)((nint)b + 152679)));
}

	/// <summary>
	/// avin: Calls baxl with constant 1590 and selector 3.
	/// </summary>
	internal static unsafe uint avin(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxl((CEgParser*)b, 1590, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 3, 0, 0));
}

	/// <summary>
	/// avip: Calls bbhq with constant 1589 and the pair (3,0).
	/// </summary>
	internal static unsafe uint avip(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bbhq((CEgParser*)b, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 1589, 3, 0));
}

	/// <summary>
	/// aviq: Calls bbia with selector 1 and the int at 152679.
	/// </summary>
	internal static unsafe uint aviq(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bbia((CEgParser*)b, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 1, *(int*)((nint)b + 152679)));
}

	/// <summary>
	/// avir: Calls baxl with constant 1590 and selector 1.
	/// </summary>
	internal static unsafe uint avir(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxl((CEgParser*)b, 1590, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 1, 0, 0));
}

	/// <summary>
	/// avis: Calls bbhp with constant 1589, selector 1, gpib_in and the ints at 152679, 152685 and
	/// 152691.
	/// </summary>
	internal static unsafe uint avis(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bbhp((CEgParser*)b, (gpib_input_buffer*)gpib_in, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 1589, 1, *(int*)((nint)b + 152679), *(int*)((nint)b + 152685), *(int*)((nint)b + 152691)));
}

	/// <summary>
	/// avit: Calls bbhq with constant 1589 and the pair (1,1).
	/// </summary>
	internal static unsafe uint avit(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bbhq((CEgParser*)b, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 1589, 1, 1));
}

	/// <summary>
	/// aviu: Calls bbia with selector 2.
	/// </summary>
	internal static unsafe uint aviu(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bbia((CEgParser*)b, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 2, *(int*)((nint)b + 152679)));
}

	/// <summary>
	/// aviv: Calls baxl with constant 1590 and selector 2.
	/// </summary>
	internal static unsafe uint aviv(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxl((CEgParser*)b, 1590, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 2, 0, 0));
}

	/// <summary>
	/// aviw: Calls bbhp with constant 1589 and selector 2.
	/// </summary>
	internal static unsafe uint aviw(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bbhp((CEgParser*)b, (gpib_input_buffer*)gpib_in, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 1589, 2, *(int*)((nint)b + 152679), *(int*)((nint)b + 152685), *(int*)((nint)b + 152691)));
}

	/// <summary>
	/// avix: Calls bbhq with constant 1589 and the pair (2,1).
	/// </summary>
	internal static unsafe uint avix(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bbhq((CEgParser*)b, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 1589, 2, 1));
}

	/// <summary>
	/// aviy: Calls bbia with selector 0.
	/// </summary>
	internal static unsafe uint aviy(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bbia((CEgParser*)b, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, *(int*)((nint)b + 152679)));
}

	/// <summary>
	/// aviz: Calls baxl with constant 1590 and selector 0.
	/// </summary>
	internal static unsafe uint aviz(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxl((CEgParser*)b, 1590, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0));
}

	/// <summary>
	/// avja: Calls bbhp with constant 1589 and selector 0.
	/// </summary>
	internal static unsafe uint avja(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bbhp((CEgParser*)b, (gpib_input_buffer*)gpib_in, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 1589, 0, *(int*)((nint)b + 152679), *(int*)((nint)b + 152685), *(int*)((nint)b + 152691)));
}

	/// <summary>
	/// avjb: Calls bbhq with constant 1589 and the pair (0,4).
	/// </summary>
	internal static unsafe uint avjb(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bbhq((CEgParser*)b, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 1589, 0, 4));
}

	/// <summary>
	/// avjd: Calls baxl with constant 1588, which lies between the two groups' 1587 and 1589, with
	/// both shorts.
	/// </summary>
	internal static unsafe uint avjd(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxl((CEgParser*)b, 1588, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0));
}

	/// <summary>
	/// avjf: Calls bawf with constant 218 and both shorts.
	/// </summary>
	internal static unsafe uint avjf(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawf((CEgParser*)b, 218, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0));
}

	/// <summary>
	/// avjh: Calls baxl with constant 1551 and both shorts.
	/// </summary>
	internal static unsafe uint avjh(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxl((CEgParser*)b, 1551, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0));
}

	/// <summary>
	/// avji: Calls bawh with constant 513, both shorts and a 32-bit float read at offset 152579.
	/// The float starts right after the 8-byte double other methods read at 152571 (bytes 152571 to
	/// 152578), so the two values do not overlap.
	/// </summary>
	internal static unsafe uint avji(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawh((CEgParser*)b, 513, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0, *(float*)((nint)b + 152579)));
}

	/// <summary>
	/// avjk: Text path like avgr, with constant 1992, that also passes the second short at 158528
	/// to baxq.
	/// </summary>
	internal static unsafe uint avjk(CEgParser* b, gpib_input_buffer* gpib_in)
{
	uint result;
	CEgParser* textBuffer;
	int secondArg;
	int firstArg;
	// The second short is read before the first. Both are plain reads from b with no effect on
	// each other, so the order does not change the arguments.
	secondArg = (int)(*(short*)((nint)b + 158528));
	firstArg = (int)(*(short*)((nint)b + 158526));
	textBuffer = (CEgParser*)((nint)b + 6411);
	result = baxq((CEgParser*)b, 1992, firstArg, secondArg, 0, 0, 0, (sbyte*)textBuffer, 2048);
	if (result == 0)
	{
		result = basd((CEgParser*)b, (sbyte*)textBuffer);
	}
	return unchecked((uint)result);
}

	/// <summary>
	/// avjm: Calls baxl with constant 1550, one below avjh's 1551, with both shorts.
	/// </summary>
	internal static unsafe uint avjm(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxl((CEgParser*)b, 1550, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0));
}

	/// <summary>
	/// avjn: Calls bawh with constant 514, the same layout as avji, including the float at 152579.
	/// </summary>
	internal static unsafe uint avjn(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawh((CEgParser*)b, 514, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0, *(float*)((nint)b + 152579)));
}

	/// <summary>
	/// avjq: Calls bawf with constant 219, one above avjf's 218.
	/// </summary>
	internal static unsafe uint avjq(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawf((CEgParser*)b, 219, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0));
}

	/// <summary>
	/// avjr: Calls baxk with constant 1252 and both shorts.
	/// </summary>
	internal static unsafe uint avjr(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxk((CEgParser*)b, 1252, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0));
}

	/// <summary>
	/// avjt: Calls bawf with constant 102 and both shorts.
	/// </summary>
	internal static unsafe uint avjt(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawf((CEgParser*)b, 102, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0));
}

	/// <summary>
	/// avju: Reads a third short at offset 158532, skipping the slot at 158530. bawc gets constant
	/// 10, the three shorts, two zeros and a literal 1 last.
	/// </summary>
	internal static unsafe uint avju(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawc((CEgParser*)b, 10, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), (int)(*(short*)((nint)b + 158532)), 0, 0, 1));
}

	/// <summary>
	/// avjv: baxa receives the three shorts and the 64-bit double at 152571, with no leading
	/// constant.
	/// </summary>
	internal static unsafe uint avjv(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxa((CEgParser*)b, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), (int)(*(short*)((nint)b + 158532)), *(double*)((nint)b + 152571)));
}

	/// <summary>
	/// avjx: bazd receives the three shorts and false as its last argument.
	/// </summary>
	internal static unsafe uint avjx(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bazd((CEgParser*)b, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), (int)(*(short*)((nint)b + 158532)), false));
}

	/// <summary>
	/// avjy: Calls baxb with constant 9, the three shorts and the int at 152679.
	/// </summary>
	internal static unsafe uint avjy(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxb((CEgParser*)b, 9, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), (int)(*(short*)((nint)b + 158532)), *(int*)((nint)b + 152679)));
}

	/// <summary>
	/// avjz: Calls bawf with constant 9 and the three shorts, cast to short rather than int. The
	/// values match the int casts used elsewhere because each read is already 16-bit. For example,
	/// -5 stays -5 either way.
	/// </summary>
	internal static unsafe uint avjz(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawf((CEgParser*)b, 9, (short)(*(short*)((nint)b + 158526)), (short)(*(short*)((nint)b + 158528)), (short)(*(short*)((nint)b + 158532)), 0, 0));
}

	/// <summary>
	/// avkb: Calls baxl with constant 1444 and both shorts.
	/// </summary>
	internal static unsafe uint avkb(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxl((CEgParser*)b, 1444, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0));
}

	/// <summary>
	/// avkd: Calls baxl with constant 1439 and both shorts.
	/// </summary>
	internal static unsafe uint avkd(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxl((CEgParser*)b, 1439, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0));
}

	/// <summary>
	/// avkf: Calls baxl with constant 1440 and both shorts.
	/// </summary>
	internal static unsafe uint avkf(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxl((CEgParser*)b, 1440, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0));
}

	/// <summary>
	/// avkh: Calls baxl with constant 1438 and both shorts.
	/// </summary>
	internal static unsafe uint avkh(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxl((CEgParser*)b, 1438, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0));
}

	/// <summary>
	/// avkj: Calls bawf with constant 116 and all three shorts (158526, 158528, 158532).
	/// </summary>
	internal static unsafe uint avkj(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawf((CEgParser*)b, 116, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), (int)(*(short*)((nint)b + 158532)), 0, 0));
}

	/// <summary>
	/// avkl: Calls baxl with constant 1428 and both shorts.
	/// </summary>
	internal static unsafe uint avkl(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxl((CEgParser*)b, 1428, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0));
}

	/// <summary>
	/// avkm: Calls bawh with constant 464, both shorts and the float at 152579.
	/// </summary>
	internal static unsafe uint avkm(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawh((CEgParser*)b, 464, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0, *(float*)((nint)b + 152579)));
}

	/// <summary>
	/// avko: Calls bawh with constant 465 in the same layout as avkm.
	/// </summary>
	internal static unsafe uint avko(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawh((CEgParser*)b, 465, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0, *(float*)((nint)b + 152579)));
}

	/// <summary>
	/// avkr: Calls bawf with constant 107 and both shorts.
	/// </summary>
	internal static unsafe uint avkr(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawf((CEgParser*)b, 107, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0));
}

	/// <summary>
	/// avks: Calls bbeu with both shorts and 0. avkt is identical except that it passes 1 in that
	/// last slot.
	/// </summary>
	internal static unsafe uint avks(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bbeu((CEgParser*)b, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0));
}

	internal static unsafe uint avkt(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bbeu((CEgParser*)b, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 1));
}

	/// <summary>
	/// avkv: Calls baxl with constant 1808 and all three shorts.
	/// </summary>
	internal static unsafe uint avkv(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxl((CEgParser*)b, 1808, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), (int)(*(short*)((nint)b + 158532)), 0, 0));
}

	/// <summary>
	/// avkw: Calls bawh with constant 603, three shorts and the float at 152579.
	/// </summary>
	internal static unsafe uint avkw(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawh((CEgParser*)b, 603, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), (int)(*(short*)((nint)b + 158532)), 0, 0, *(float*)((nint)b + 152579)));
}

	/// <summary>
	/// avky: Calls baxv with constant 2282 and both shorts. avlb uses 2283.
	/// </summary>
	internal static unsafe uint avky(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxv((CEgParser*)b, 2282, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0));
}

	/// <summary>
	/// avkz: Calls bawk with constant 989, both shorts and the double at 152571. avle, avlg, avlk
	/// and avlq use 988, 987, 986 and 990 in the same layout.
	/// </summary>
	internal static unsafe uint avkz(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawk((CEgParser*)b, 989, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0, *(double*)((nint)b + 152571)));
}

	internal static unsafe uint avlb(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxv((CEgParser*)b, 2283, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0));
}

	/// <summary>
	/// avlc: Calls bawh with constant 468 and the float at 152579. avlm uses 469.
	/// </summary>
	internal static unsafe uint avlc(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawh((CEgParser*)b, 468, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0, *(float*)((nint)b + 152579)));
}

	internal static unsafe uint avle(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawk((CEgParser*)b, 988, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0, *(double*)((nint)b + 152571)));
}

	internal static unsafe uint avlg(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawk((CEgParser*)b, 987, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0, *(double*)((nint)b + 152571)));
}

	/// <summary>
	/// avlj: Calls bawf with constant 172, one below avhr's 173, with both shorts.
	/// </summary>
	internal static unsafe uint avlj(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawf((CEgParser*)b, 172, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0));
}

	internal static unsafe uint avlk(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawk((CEgParser*)b, 986, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0, *(double*)((nint)b + 152571)));
}

	internal static unsafe uint avlm(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawh((CEgParser*)b, 469, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0, *(float*)((nint)b + 152579)));
}

	/// <summary>
	/// avlp: Calls baxl with constant 1494, one below avhn's 1495.
	/// </summary>
	internal static unsafe uint avlp(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxl((CEgParser*)b, 1494, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0));
}

	internal static unsafe uint avlq(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawk((CEgParser*)b, 990, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0, *(double*)((nint)b + 152571)));
}

	/// <summary>
	/// avlt: Calls bawk with constant 1048, only the first short and the double. avlv uses 1049.
	/// </summary>
	internal static unsafe uint avlt(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawk((CEgParser*)b, 1048, (int)(*(short*)((nint)b + 158526)), 0, 0, 0, 0, *(double*)((nint)b + 152571)));
}

	internal static unsafe uint avlv(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawk((CEgParser*)b, 1049, (int)(*(short*)((nint)b + 158526)), 0, 0, 0, 0, *(double*)((nint)b + 152571)));
}

	/// <summary>
	/// avly: Calls baxl with constant 1548 and the first short alone.
	/// </summary>
	internal static unsafe uint avly(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxl((CEgParser*)b, 1548, (int)(*(short*)((nint)b + 158526)), 0, 0, 0, 0));
}

	/// <summary>
	/// avma: Calls baxl with constant 1733 and one short. avmh, avmk and avmq use 1732, 1734 and
	/// 1735.
	/// </summary>
	internal static unsafe uint avma(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxl((CEgParser*)b, 1733, (int)(*(short*)((nint)b + 158526)), 0, 0, 0, 0));
}

	/// <summary>
	/// avmb: Calls bawk with constant 1174, one short and the double. avmd uses 1175.
	/// </summary>
	internal static unsafe uint avmb(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawk((CEgParser*)b, 1174, (int)(*(short*)((nint)b + 158526)), 0, 0, 0, 0, *(double*)((nint)b + 152571)));
}

	internal static unsafe uint avmd(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawk((CEgParser*)b, 1175, (int)(*(short*)((nint)b + 158526)), 0, 0, 0, 0, *(double*)((nint)b + 152571)));
}

	/// <summary>
	/// avmf: Calls baxk with constant 1731 and one short.
	/// </summary>
	internal static unsafe uint avmf(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxk((CEgParser*)b, 1731, (int)(*(short*)((nint)b + 158526)), 0, 0, 0, 0));
}

	internal static unsafe uint avmh(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxl((CEgParser*)b, 1732, (int)(*(short*)((nint)b + 158526)), 0, 0, 0, 0));
}

	/// <summary>
	/// avmi: The only method here that reads the short at offset 158530. It goes into the fifth
	/// slot of baxo (constant 2126) while the two slots before it stay 0, followed by the int at
	/// 152679.
	/// </summary>
	internal static unsafe uint avmi(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxo((CEgParser*)b, 2126, (int)(*(short*)((nint)b + 158526)), 0, 0, (int)(*(short*)((nint)b + 158530)), 0, *(int*)((nint)b + 152679)));
}

	internal static unsafe uint avmk(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxl((CEgParser*)b, 1734, (int)(*(short*)((nint)b + 158526)), 0, 0, 0, 0));
}

	/// <summary>
	/// avmm: Calls bawf with constant 343 and one short. avmo uses 342.
	/// </summary>
	internal static unsafe uint avmm(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawf((CEgParser*)b, 343, (int)(*(short*)((nint)b + 158526)), 0, 0, 0, 0));
}

	internal static unsafe uint avmo(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawf((CEgParser*)b, 342, (int)(*(short*)((nint)b + 158526)), 0, 0, 0, 0));
}

	internal static unsafe uint avmq(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxl((CEgParser*)b, 1735, (int)(*(short*)((nint)b + 158526)), 0, 0, 0, 0));
}

	/// <summary>
	/// avms: Calls baxl with constant 1623 and one short. avmu uses 1624.
	/// </summary>
	internal static unsafe uint avms(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxl((CEgParser*)b, 1623, (int)(*(short*)((nint)b + 158526)), 0, 0, 0, 0));
}

	internal static unsafe uint avmu(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxl((CEgParser*)b, 1624, (int)(*(short*)((nint)b + 158526)), 0, 0, 0, 0));
}

	/// <summary>
	/// avmx: Calls bawf with constant 296 and one short.
	/// </summary>
	internal static unsafe uint avmx(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawf((CEgParser*)b, 296, (int)(*(short*)((nint)b + 158526)), 0, 0, 0, 0));
}

	/// <summary>
	/// avmy: Calls baxo with constant 2092 and the int at 152679. avmz sends the same constant
	/// through the text path.
	/// </summary>
	internal static unsafe uint avmy(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxo((CEgParser*)b, 2092, (int)(*(short*)((nint)b + 158526)), 0, 0, 0, 0, *(int*)((nint)b + 152679)));
}

	/// <summary>
	/// avmz: Text path with constant 2092 and one short. basd runs only on a zero from baxq.
	/// </summary>
	internal static unsafe uint avmz(CEgParser* b, gpib_input_buffer* gpib_in)
{
	uint result;
	CEgParser* textBuffer;
	int firstArg;
	firstArg = (int)(*(short*)((nint)b + 158526));
	textBuffer = (CEgParser*)((nint)b + 6411);
	result = baxq((CEgParser*)b, 2092, firstArg, 0, 0, 0, 0, (sbyte*)textBuffer, 2048);
	if (result == 0)
	{
		result = basd((CEgParser*)b, (sbyte*)textBuffer);
	}
	return unchecked((uint)result);
}

	/// <summary>
	/// avnb: Calls bawk with constant 1157, one short and the double at 152571.
	/// </summary>
	internal static unsafe uint avnb(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawk((CEgParser*)b, 1157, (int)(*(short*)((nint)b + 158526)), 0, 0, 0, 0, *(double*)((nint)b + 152571)));
}

	/// <summary>
	/// avne: Calls baxk with constant 1667 and one short.
	/// </summary>
	internal static unsafe uint avne(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxk((CEgParser*)b, 1667, (int)(*(short*)((nint)b + 158526)), 0, 0, 0, 0));
}

	/// <summary>
	/// avng: Calls bawf with constant 297. avni and avnk use 293 and 295, all with one short.
	/// </summary>
	internal static unsafe uint avng(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawf((CEgParser*)b, 297, (int)(*(short*)((nint)b + 158526)), 0, 0, 0, 0));
}

	internal static unsafe uint avni(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawf((CEgParser*)b, 293, (int)(*(short*)((nint)b + 158526)), 0, 0, 0, 0));
}

	internal static unsafe uint avnk(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawf((CEgParser*)b, 295, (int)(*(short*)((nint)b + 158526)), 0, 0, 0, 0));
}

	/// <summary>
	/// avnl: Calls bawk with constant 1159, both shorts and the double. avnp and avnr use 1158 and
	/// 1160.
	/// </summary>
	internal static unsafe uint avnl(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawk((CEgParser*)b, 1159, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0, *(double*)((nint)b + 152571)));
}

	/// <summary>
	/// avno: Calls baxk with constant 1668 and both shorts.
	/// </summary>
	internal static unsafe uint avno(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxk((CEgParser*)b, 1668, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0));
}

	internal static unsafe uint avnp(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawk((CEgParser*)b, 1158, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0, *(double*)((nint)b + 152571)));
}

	internal static unsafe uint avnr(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawk((CEgParser*)b, 1160, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0, *(double*)((nint)b + 152571)));
}

	/// <summary>
	/// avnv: Calls bawf with constant 298 and both shorts. avnx uses 299.
	/// </summary>
	internal static unsafe uint avnv(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawf((CEgParser*)b, 298, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0));
}

	internal static unsafe uint avnx(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawf((CEgParser*)b, 299, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0));
}

	/// <summary>
	/// avny: Calls baxo with constant 2091, both shorts and the int at 152679. avnz is its
	/// text-path counterpart.
	/// </summary>
	internal static unsafe uint avny(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxo((CEgParser*)b, 2091, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0, *(int*)((nint)b + 152679)));
}

	/// <summary>
	/// avnz: Text path with constant 2091 that passes both shorts to baxq, like avjk.
	/// </summary>
	internal static unsafe uint avnz(CEgParser* b, gpib_input_buffer* gpib_in)
{
	uint result;
	CEgParser* textBuffer;
	int secondArg;
	int firstArg;
	secondArg = (int)(*(short*)((nint)b + 158528));
	firstArg = (int)(*(short*)((nint)b + 158526));
	textBuffer = (CEgParser*)((nint)b + 6411);
	result = baxq((CEgParser*)b, 2091, firstArg, secondArg, 0, 0, 0, (sbyte*)textBuffer, 2048);
	if (result == 0)
	{
		result = basd((CEgParser*)b, (sbyte*)textBuffer);
	}
	return unchecked((uint)result);
}

	/// <summary>
	/// avob: Calls baxl with constant 1666 and both shorts.
	/// </summary>
	internal static unsafe uint avob(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)baxl((CEgParser*)b, 1666, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), 0, 0, 0));
}

	/// <summary>
	/// avoc: Calls bawk with constant 1161, three shorts and the double at 152571. avoe uses 1162.
	/// </summary>
	internal static unsafe uint avoc(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawk((CEgParser*)b, 1161, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), (int)(*(short*)((nint)b + 158532)), 0, 0, *(double*)((nint)b + 152571)));
}

	internal static unsafe uint avoe(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawk((CEgParser*)b, 1162, (int)(*(short*)((nint)b + 158526)), (int)(*(short*)((nint)b + 158528)), (int)(*(short*)((nint)b + 158532)), 0, 0, *(double*)((nint)b + 152571)));
}

	/// <summary>
	/// avoh: Calls bawf with constant 294 and only the first short.
	/// </summary>
	internal static unsafe uint avoh(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawf((CEgParser*)b, 294, (int)(*(short*)((nint)b + 158526)), 0, 0, 0, 0));
}

	/// <summary>
	/// avoi: Calls bawk with constant 1152, the first short and the double at 152571, with 0 in the
	/// other four slots.
	/// </summary>
	internal static unsafe uint avoi(CEgParser* b, gpib_input_buffer* gpib_in)
{
	return unchecked((uint)bawk((CEgParser*)b, 1152, (int)(*(short*)((nint)b + 158526)), 0, 0, 0, 0, *(double*)((nint)b + 152571)));
}

}
