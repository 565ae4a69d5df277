unsafe partial class Module1
{
	/// <summary>
	/// Passes code 1952 to baxo with the short at byte offset 158526, the short at 158528 and the
	/// int at 152679 of the parser block, and returns baxo's status unchanged. Every handler here
	/// has the same two-pointer signature and reads its inputs from fixed offsets in b. Only the
	/// bbhp handlers further down pass gpib_in on.
	/// </summary>
	internal static uint awfj(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		// Each short is read through a raw pointer cast and widened to int, so its sign is kept: a
		// stored 0xFFFF arrives as -1, not 65535. The offsets are fixed numbers, so they must stay
		// in step with the CEgParser layout for every handler in this file.
		return baxo(b, 1952, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0, *(int*)((byte*)b + 152679));
	}
	internal static uint awfk(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		uint status;
		sbyte* buffer;
		int address;
		// The short at 158528 goes into the fourth argument of baxq, the same slot awfj fills for
		// baxo under the same code 1952.
		short parameter = *(short*)((byte*)b + 158528);
		address = *(short*)((byte*)b + 158526);
		// The 2048 bytes at offset 6411 inside the same block are handed to every baxq call in
		// this file. basd therefore reads whatever this call left there, before another such
		// handler reuses the area.
		buffer = (sbyte*)((byte*)b + 6411);
		status = baxq(b, 1952, address, parameter, 0, 0, 0, buffer, 2048);
		// basd runs only when baxq returned 0. Any nonzero status is returned as it is and the
		// buffer never reaches basd.
		if (status == 0)
			status = basd(b, buffer);
		return status;
	}
	/// <summary>
	/// Same shape as awfj with code 1958: both shorts plus the int at 152679. awfm is the baxq
	/// counterpart.
	/// </summary>
	internal static uint awfl(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxo(b, 1958, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0, *(int*)((byte*)b + 152679));
	}
	/// <summary>
	/// Mirrors awfk with code 1958: same two shorts, same shared buffer and limit, and basd only
	/// after a zero status.
	/// </summary>
	internal static uint awfm(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		uint status;
		sbyte* buffer;
		int address;
		short parameter = *(short*)((byte*)b + 158528);
		address = *(short*)((byte*)b + 158526);
		buffer = (sbyte*)((byte*)b + 6411);
		status = baxq(b, 1958, address, parameter, 0, 0, 0, buffer, 2048);
		if (status == 0)
			status = basd(b, buffer);
		return status;
	}
	/// <summary>
	/// This and the other baxl handlers pass only a code and the short at 158526, leaving the
	/// remaining four arguments 0. The exceptions are the code 1590 calls below, which put a
	/// selector in the fifth argument.
	/// </summary>
	internal static uint awfo(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxl(b, 1458, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	/// <summary>
	/// The only baxv handler here that passes the second short at 158528. The other baxv calls
	/// leave that slot 0.
	/// </summary>
	internal static uint awfp(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2262, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0);
	}
	/// <summary>
	/// Passes the double at 152571 as the last argument. Every bawk handler in this file reads that
	/// same slot and differs only in code number, except awhb, which adds one more short.
	/// </summary>
	internal static uint awfq(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 910, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));
	}
	internal static uint awfs(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 911, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));
	}
	/// <summary>
	/// bawe gets just code 146 and the short at 158526. awms is the other bawe caller, with code
	/// 32.
	/// </summary>
	internal static uint awfu(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 146, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	/// <summary>
	/// Code 1955 with a literal 0 in the fourth argument, so unlike awfj the short at 158528 is not
	/// passed. awfw is the matching baxq handler.
	/// </summary>
	internal static uint awfv(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxo(b, 1955, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(int*)((byte*)b + 152679));
	}
	/// <summary>
	/// baxq counterpart of awfv, also with 0 instead of the short at 158528. The status chain is
	/// the same as in awfk: basd is called only if baxq returned 0.
	/// </summary>
	internal static uint awfw(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		uint status;
		sbyte* buffer;
		int address;
		address = *(short*)((byte*)b + 158526);
		buffer = (sbyte*)((byte*)b + 6411);
		status = baxq(b, 1955, address, 0, 0, 0, 0, buffer, 2048);
		if (status == 0)
			status = basd(b, buffer);
		return status;
	}
	internal static uint awfy(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxl(b, 1464, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awfz(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 912, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));
	}
	internal static uint awgb(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 879, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));
	}
	/// <summary>
	/// The bawf handlers pass a code and the short at 158526 and return the callee's status without
	/// further processing.
	/// </summary>
	internal static uint awge(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawf(b, 137, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awgg(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawf(b, 133, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awgi(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawf(b, 132, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	/// <summary>
	/// Another bawk call on the double at 152571. The codes 916 to 922 spread over the following
	/// handlers all use that same slot.
	/// </summary>
	internal static uint awgj(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 921, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));
	}
	internal static uint awgm(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxl(b, 1471, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awgo(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxl(b, 1472, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awgq(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawf(b, 149, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awgs(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxl(b, 1473, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awgt(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 919, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));
	}
	internal static uint awgv(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 918, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));
	}
	internal static uint awgx(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 916, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));
	}
	internal static uint awgz(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 917, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));
	}
	/// <summary>
	/// Unlike the other bawk handlers, puts the short at 158530 in the sixth argument. That slot is
	/// two bytes past the 158528 field; the fourth and fifth arguments stay 0.
	/// </summary>
	internal static uint awhb(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 922, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0, *(double*)((byte*)b + 152571));
	}
	/// <summary>
	/// Like awhb, passes the short at 158530 in the sixth argument. awhe reads the same code 1961
	/// through baxq with that short in the matching position.
	/// </summary>
	internal static uint awhd(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxo(b, 1961, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0, *(int*)((byte*)b + 152679));
	}
	internal static uint awhe(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		uint status;
		sbyte* buffer;
		int address;
		// The short here comes from 158530, not 158528, and goes into the sixth argument of baxq
		// to match awhd.
		short parameter = *(short*)((byte*)b + 158530);
		address = *(short*)((byte*)b + 158526);
		buffer = (sbyte*)((byte*)b + 6411);
		status = baxq(b, 1961, address, 0, 0, parameter, 0, buffer, 2048);
		if (status == 0)
			status = basd(b, buffer);
		return status;
	}
	/// <summary>
	/// awhf/awhg (code 1959) and awhj/awhk (code 1960) follow the awfv/awfw pairing: first a baxo
	/// call with the int at 152679, then a baxq read of the same code into the shared buffer.
	/// </summary>
	internal static uint awhf(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxo(b, 1959, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(int*)((byte*)b + 152679));
	}
	internal static uint awhg(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		uint status;
		sbyte* buffer;
		int address;
		address = *(short*)((byte*)b + 158526);
		buffer = (sbyte*)((byte*)b + 6411);
		status = baxq(b, 1959, address, 0, 0, 0, 0, buffer, 2048);
		if (status == 0)
			status = basd(b, buffer);
		return status;
	}
	internal static uint awhi(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxl(b, 1470, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awhj(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxo(b, 1960, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(int*)((byte*)b + 152679));
	}
	internal static uint awhk(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		uint status;
		sbyte* buffer;
		int address;
		address = *(short*)((byte*)b + 158526);
		buffer = (sbyte*)((byte*)b + 6411);
		status = baxq(b, 1960, address, 0, 0, 0, 0, buffer, 2048);
		if (status == 0)
			status = basd(b, buffer);
		return status;
	}
	internal static uint awhl(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 920, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));
	}
	internal static uint awho(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawf(b, 147, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awhq(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawf(b, 148, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	/// <summary>
	/// bawk codes 871 to 873 take the same double at 152571 as the codes in the 900s above.
	/// </summary>
	internal static uint awhr(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 871, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));
	}
	internal static uint awhu(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxl(b, 1450, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awhv(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 872, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));
	}
	internal static uint awhx(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 873, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));
	}
	internal static uint awia(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawf(b, 129, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awic(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxl(b, 1451, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	/// <summary>
	/// awid/awie and awif/awig repeat the baxo-then-baxq pairing for codes 1945 and 1946, with no
	/// extra shorts.
	/// </summary>
	internal static uint awid(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxo(b, 1945, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(int*)((byte*)b + 152679));
	}
	internal static uint awie(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		uint status;
		sbyte* buffer;
		int address;
		address = *(short*)((byte*)b + 158526);
		buffer = (sbyte*)((byte*)b + 6411);
		status = baxq(b, 1945, address, 0, 0, 0, 0, buffer, 2048);
		if (status == 0)
			status = basd(b, buffer);
		return status;
	}
	internal static uint awif(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxo(b, 1946, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(int*)((byte*)b + 152679));
	}
	internal static uint awig(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		uint status;
		sbyte* buffer;
		int address;
		address = *(short*)((byte*)b + 158526);
		buffer = (sbyte*)((byte*)b + 6411);
		status = baxq(b, 1946, address, 0, 0, 0, 0, buffer, 2048);
		if (status == 0)
			status = basd(b, buffer);
		return status;
	}
	/// <summary>
	/// From here to awip the baxv handlers differ only in code number, which lies between 2253 and
	/// 2273. Each passes the short at 158526 followed by four zeros.
	/// </summary>
	internal static uint awih(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2264, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awii(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2271, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awij(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2272, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awik(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2273, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awil(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2254, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awim(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2255, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awin(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2256, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awio(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2263, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awip(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2253, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	/// <summary>
	/// awiq/awir pair code 2071 the same way as awid/awie: baxo with the int at 152679, then baxq
	/// into the shared buffer.
	/// </summary>
	internal static uint awiq(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxo(b, 2071, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(int*)((byte*)b + 152679));
	}
	internal static uint awir(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		uint status;
		sbyte* buffer;
		int address;
		address = *(short*)((byte*)b + 158526);
		buffer = (sbyte*)((byte*)b + 6411);
		status = baxq(b, 2071, address, 0, 0, 0, 0, buffer, 2048);
		if (status == 0)
			status = basd(b, buffer);
		return status;
	}
	internal static uint awit(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawf(b, 274, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awiv(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxl(b, 1413, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awix(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawf(b, 92, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	/// <summary>
	/// Passes the two ints at 152787 and 152791, four bytes apart, to bauw under code 2388. awiz
	/// sends the same code to bayp with zeros instead. awja/awjb repeat this for 2389, and
	/// awjc/awjd and awje/awjf do the same with bauy for codes 2380 and 2382.
	/// </summary>
	internal static uint awiy(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bauw(b, 2388, *(short*)((byte*)b + 158526), 0, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
	}
	internal static uint awiz(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bayp(b, 2388, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awja(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bauw(b, 2389, *(short*)((byte*)b + 158526), 0, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
	}
	internal static uint awjb(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bayp(b, 2389, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awjc(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bauy(b, 2380, *(short*)((byte*)b + 158526), 0, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
	}
	internal static uint awjd(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bayp(b, 2380, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awje(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bauy(b, 2382, *(short*)((byte*)b + 158526), 0, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
	}
	internal static uint awjf(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bayp(b, 2382, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	/// <summary>
	/// The bawh handlers pass the float at 152579. It starts eight bytes after the double at 152571
	/// read by the bawk handlers, so the two fields do not overlap.
	/// </summary>
	internal static uint awjg(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawh(b, 510, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(float*)((byte*)b + 152579));
	}
	internal static uint awjj(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawf(b, 400, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	/// <summary>
	/// baxk takes a code and the short at 158526 only. awjn, awku, awmu and awmx use the same form
	/// with other codes.
	/// </summary>
	internal static uint awjk(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1793, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awjl(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2372, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awjn(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1752, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awjp(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxl(b, 1751, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awjq(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxo(b, 2128, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(int*)((byte*)b + 152679));
	}
	internal static uint awjr(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawh(b, 554, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(float*)((byte*)b + 152579));
	}
	internal static uint awjt(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawh(b, 556, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(float*)((byte*)b + 152579));
	}
	internal static uint awjv(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawh(b, 559, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(float*)((byte*)b + 152579));
	}
	internal static uint awkd(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawh(b, 560, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(float*)((byte*)b + 152579));
	}
	internal static uint awkg(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawf(b, 352, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awkn(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawh(b, 561, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(float*)((byte*)b + 152579));
	}
	internal static uint awkq(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawf(b, 353, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	/// <summary>
	/// Puts the short at 158532 in the fifth argument of bawh. All other bawh handlers here pass 0
	/// in that position.
	/// </summary>
	internal static uint awkr(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawh(b, 586, *(short*)((byte*)b + 158526), 0, *(short*)((byte*)b + 158532), 0, 0, *(float*)((byte*)b + 152579));
	}
	internal static uint awku(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1753, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awkv(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawh(b, 555, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(float*)((byte*)b + 152579));
	}
	internal static uint awky(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxl(b, 1791, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awkz(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawh(b, 557, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(float*)((byte*)b + 152579));
	}
	internal static uint awlb(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawh(b, 558, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(float*)((byte*)b + 152579));
	}
	/// <summary>
	/// bbjc receives true and the short at 158532 minus one. The short is widened to int before the
	/// subtraction, so a stored 1 becomes 0, a stored 0 becomes -1, and -32768 becomes -32769
	/// without wrapping. awle is the false form, with 0 in that argument.
	/// </summary>
	internal static uint awld(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbjc(b, *(short*)((byte*)b + 158526), 0, true, *(short*)((byte*)b + 158532) - 1);
	}
	internal static uint awle(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbjc(b, *(short*)((byte*)b + 158526), 0, false, 0);
	}
	internal static uint awlg(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxl(b, 1278, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	/// <summary>
	/// awlh to awlw form groups keyed by the selector values 3, 1, 2 and 0. Each group has a bbia
	/// call with the int at 152679, a baxl call with code 1590 and a bbhq call with code 1589.
	/// Selectors 1, 2 and 0 also have a bbhp call with code 1589.
	/// </summary>
	internal static uint awlh(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbia(b, *(short*)((byte*)b + 158526), 0, 3, *(int*)((byte*)b + 152679));
	}
	internal static uint awli(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxl(b, 1590, *(short*)((byte*)b + 158526), 0, 3, 0, 0);
	}
	/// <summary>
	/// The last argument of bbhq is 0 for selector 3, 1 for selectors 1 and 2, and 4 for selector 0
	/// in awlw.
	/// </summary>
	internal static uint awlk(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbhq(b, *(short*)((byte*)b + 158526), 0, 1589, 3, 0);
	}
	internal static uint awll(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbia(b, *(short*)((byte*)b + 158526), 0, 1, *(int*)((byte*)b + 152679));
	}
	internal static uint awlm(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxl(b, 1590, *(short*)((byte*)b + 158526), 0, 1, 0, 0);
	}
	/// <summary>
	/// The only calls here that receive gpib_in. bbhp also gets the three ints at 152679, 152685
	/// and 152691, six bytes apart; the first is the slot baxo and bbia read.
	/// </summary>
	internal static uint awln(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbhp(b, gpib_in, *(short*)((byte*)b + 158526), 0, 1589, 1, *(int*)((byte*)b + 152679), *(int*)((byte*)b + 152685), *(int*)((byte*)b + 152691));
	}
	internal static uint awlo(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbhq(b, *(short*)((byte*)b + 158526), 0, 1589, 1, 1);
	}
	internal static uint awlp(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbia(b, *(short*)((byte*)b + 158526), 0, 2, *(int*)((byte*)b + 152679));
	}
	internal static uint awlq(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxl(b, 1590, *(short*)((byte*)b + 158526), 0, 2, 0, 0);
	}
	internal static uint awlr(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbhp(b, gpib_in, *(short*)((byte*)b + 158526), 0, 1589, 2, *(int*)((byte*)b + 152679), *(int*)((byte*)b + 152685), *(int*)((byte*)b + 152691));
	}
	internal static uint awls(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbhq(b, *(short*)((byte*)b + 158526), 0, 1589, 2, 1);
	}
	internal static uint awlt(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbia(b, *(short*)((byte*)b + 158526), 0, 0, *(int*)((byte*)b + 152679));
	}
	internal static uint awlu(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxl(b, 1590, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awlv(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbhp(b, gpib_in, *(short*)((byte*)b + 158526), 0, 1589, 0, *(int*)((byte*)b + 152679), *(int*)((byte*)b + 152685), *(int*)((byte*)b + 152691));
	}
	internal static uint awlw(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbhq(b, *(short*)((byte*)b + 158526), 0, 1589, 0, 4);
	}
	internal static uint awly(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxl(b, 1588, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awma(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawf(b, 218, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awmc(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxl(b, 1551, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awmd(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawh(b, 513, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(float*)((byte*)b + 152579));
	}
	/// <summary>
	/// Reads code 1992 through baxq into the shared 2048-byte area. The buffer goes to basd only
	/// when the status is 0.
	/// </summary>
	internal static uint awmf(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		uint status;
		sbyte* buffer;
		int address;
		address = *(short*)((byte*)b + 158526);
		buffer = (sbyte*)((byte*)b + 6411);
		status = baxq(b, 1992, address, 0, 0, 0, 0, buffer, 2048);
		if (status == 0)
			status = basd(b, buffer);
		return status;
	}
	internal static uint awmh(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxl(b, 1550, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awmi(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawh(b, 514, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(float*)((byte*)b + 152579));
	}
	internal static uint awml(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawf(b, 219, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	/// <summary>
	/// Issues exactly the call awjg issues: bawh with code 510, the short at 158526, zeros and the
	/// float at 152579.
	/// </summary>
	internal static uint awmm(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawh(b, 510, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(float*)((byte*)b + 152579));
	}
	/// <summary>
	/// awmo and awmp both call bbbl. awmo passes false with the ints at 152787 and 152791, the same
	/// pair the bauw handlers use. awmp passes true with zeros.
	/// </summary>
	internal static uint awmo(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbbl(b, *(short*)((byte*)b + 158526), 0, false, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
	}
	internal static uint awmp(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbbl(b, *(short*)((byte*)b + 158526), 0, true, 0, 0);
	}
	internal static uint awmr(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawf(b, 31, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awms(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 32, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awmt(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2234, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awmu(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1324, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	/// <summary>
	/// bbcb receives the int at 152679 and the doubles at 152571 and 152589. The second double lies
	/// 18 bytes past the first.
	/// </summary>
	internal static uint awmv(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbcb(b, *(short*)((byte*)b + 158526), 0, *(int*)((byte*)b + 152679), *(double*)((byte*)b + 152571), *(double*)((byte*)b + 152589));
	}
	internal static uint awmw(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2236, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	internal static uint awmx(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1325, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	/// <summary>
	/// bbcc gets four floats at 152579, 152597, 152615 and 152633, each 18 bytes apart. The first
	/// two therefore sit 8 bytes after the two double slots awmv reads.
	/// </summary>
	internal static uint awmy(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbcc(b, *(short*)((byte*)b + 158526), 0, *(float*)((byte*)b + 152579), *(float*)((byte*)b + 152597), *(float*)((byte*)b + 152615), *(float*)((byte*)b + 152633));
	}
	/// <summary>
	/// Same baxq-then-basd chain with code 2061: a nonzero baxq status is returned without calling
	/// basd.
	/// </summary>
	internal static uint awmz(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		uint status;
		sbyte* buffer;
		int address;
		address = *(short*)((byte*)b + 158526);
		buffer = (sbyte*)((byte*)b + 6411);
		status = baxq(b, 2061, address, 0, 0, 0, 0, buffer, 2048);
		if (status == 0)
			status = basd(b, buffer);
		return status;
	}
	internal static uint awna(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawh(b, 539, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(float*)((byte*)b + 152579));
	}
	internal static uint awnd(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxl(b, 1637, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
	}
	/// <summary>
	/// awne and awng pass codes 1142 and 1143 with the shared double at 152571.
	/// </summary>
	internal static uint awne(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 1142, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));
	}
	internal static uint awng(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 1143, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));
	}
	/// <summary>
	/// The closing bawh handlers, codes 531, 533 and 532, pass the float at 152579 just as awjg
	/// does.
	/// </summary>
	internal static uint awni(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawh(b, 531, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(float*)((byte*)b + 152579));
	}
	internal static uint awnk(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawh(b, 533, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(float*)((byte*)b + 152579));
	}
	internal static uint awnm(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawh(b, 532, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(float*)((byte*)b + 152579));
	}
}
