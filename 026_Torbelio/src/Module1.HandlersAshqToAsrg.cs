/*
 * Every method here is a handler with the same signature: it takes the CEgParser pointer b and an
 * input buffer pointer, calls one helper with constant arguments and values read from b, and
 * returns that helper's uint result unchanged. The handlers fall into families that share a helper
 * and differ only in a numeric code, a position index or a trailing flag, such as the bawc/bawe
 * triples and the bbhd, baxa and bayh series. Five handlers (asik, asjd, asjj, asjl, asql) take
 * two steps: baxq works on the storage at b->asas, and basd runs on that same storage only when
 * baxq returns 0. Three handlers (asib, asky, askz) return 0 without calling anything. No handler
 * assigns to a field of b; each only reads fields and passes b along.
 */
using System.Security;

internal partial class Module1
{

	/// <summary>
	/// The bbgf handlers differ in their first constant (1989, 1990 or 1991) and in their last two
	/// arguments, which are either b-&gt;asab and true or 0 and false; ashq is the 1990 variant
	/// with b-&gt;asab and true.
	/// </summary>
	internal static unsafe uint ashq(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbgf(b, 1990, 0, b->asg, b->asn, b->asu, b->asab, true);
	}


	/// <summary>
	/// Same form as ashq but with code 1991.
	/// </summary>
	internal static unsafe uint ashr(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbgf(b, 1991, 0, b->asg, b->asn, b->asu, b->asab, true);
	}


	/// <summary>
	/// Uses the same code 1991 as ashr, but passes 0 in place of b-&gt;asab and false as the last
	/// argument, so the two handlers differ only in those two values.
	/// </summary>
	internal static unsafe uint ashs(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbgf(b, 1991, 0, b->asg, b->asn, b->asu, 0, false);
	}


	/// <summary>
	/// bbgg takes one more value than bbgf. asht, ashu and ashv pass b-&gt;asab, b-&gt;asad and
	/// true for codes 1989, 1990 and 1991; ashy, ashz and asia pass 0 in the b-&gt;asad slot and
	/// false for the same three codes.
	/// </summary>
	internal static unsafe uint asht(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbgg(b, 1989, 0, b->asg, b->asn, b->asu, b->asab, b->asad, true);
	}


	internal static unsafe uint ashu(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbgg(b, 1990, 0, b->asg, b->asn, b->asu, b->asab, b->asad, true);
	}


	internal static unsafe uint ashv(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbgg(b, 1991, 0, b->asg, b->asn, b->asu, b->asab, b->asad, true);
	}


	/// <summary>
	/// The bbgf form with 0 and false for code 1989; ashx is the same for 1990.
	/// </summary>
	internal static unsafe uint ashw(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbgf(b, 1989, 0, b->asg, b->asn, b->asu, 0, false);
	}


	internal static unsafe uint ashx(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbgf(b, 1990, 0, b->asg, b->asn, b->asu, 0, false);
	}


	/// <summary>
	/// Keeps b-&gt;asab but passes 0 instead of b-&gt;asad and false, so it differs from asht,
	/// which has the same code, only in those two arguments.
	/// </summary>
	internal static unsafe uint ashy(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbgg(b, 1989, 0, b->asg, b->asn, b->asu, b->asab, 0, false);
	}


	internal static unsafe uint ashz(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbgg(b, 1990, 0, b->asg, b->asn, b->asu, b->asab, 0, false);
	}


	internal static unsafe uint asia(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbgg(b, 1991, 0, b->asg, b->asn, b->asu, b->asab, 0, false);
	}


	/// <summary>
	/// Returns 0 without reading b or calling a helper. This is the same value that, coming from
	/// baxq in asik, lets basd run.
	/// </summary>
	internal static unsafe uint asib(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return 0;
	}


	/// <summary>
	/// asid and asie call bawc with the same code 247 and differ only in the trailing argument, 0
	/// here and 1 in asie.
	/// </summary>
	internal static unsafe uint asid(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 247, 0, 0, 0, 0, 0, 0);
	}


	internal static unsafe uint asie(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 247, 0, 0, 0, 0, 0, 1);
	}


	/// <summary>
	/// asih and asii call bbgz identically except for the last argument, 1 here and 0 in asii.
	/// </summary>
	internal static unsafe uint asih(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbgz(b, 0, 0, 1);
	}


	internal static unsafe uint asii(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbgz(b, 0, 0, 0);
	}


	/// <summary>
	/// Calls baxo with code 2042 and b-&gt;asg; asik handles the same code through the two-step
	/// baxq/basd path.
	/// </summary>
	internal static unsafe uint asij(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxo(b, 2042, 0, 0, 0, 0, 0, b->asg);
	}


	internal static unsafe uint asik(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		// The storage at b->asas is passed to baxq together with 2048 and then to basd, so both
		// steps work on the same area.
		sbyte* asdx = b->asas;
		uint t = baxq(b, 2042, 0, 0, 0, 0, 0, asdx, 2048);
		// basd runs only when baxq returned 0. With any other result the handler returns that
		// value at once and basd is skipped: if baxq returns 5, asik returns 5; if it returns 0,
		// asik returns whatever basd returns.
		if (t == 0)
		{
			t = basd(b, asdx);
		}
		return t;
	}


	/// <summary>
	/// Passes two fields of b, b-&gt;asaf and b-&gt;asg, to bbbf.
	/// </summary>
	internal static unsafe uint asim(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbbf(b, b->asaf, b->asg);
	}


	/// <summary>
	/// asin, asip and asir call bbbw with 1, 2 and 3 in the third argument, and each passes only
	/// the first element of b-&gt;asd.
	/// </summary>
	internal static unsafe uint asin(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbbw(b, 0, 1, b->asd[0]);
	}


	internal static unsafe uint asip(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbbw(b, 0, 2, b->asd[0]);
	}


	internal static unsafe uint asir(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbbw(b, 0, 3, b->asd[0]);
	}


	/// <summary>
	/// The bawh handlers pass b-&gt;ase[0] with a code: 515 and 516 here, and 517, 518, 525, 480
	/// and 481 further down.
	/// </summary>
	internal static unsafe uint asiu(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawh(b, 515, 0, 0, 0, 0, 0, b->ase[0]);
	}


	internal static unsafe uint asiw(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawh(b, 516, 0, 0, 0, 0, 0, b->ase[0]);
	}


	/// <summary>
	/// Passes b-&gt;ab in the slot where asoc and asqb through asqf pass 0. asje and asjg fill it
	/// the same way for codes 1054 and 1053.
	/// </summary>
	internal static unsafe uint asiy(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 1055, 0, 0, 0, b->ab, 0, b->asd[0]);
	}


	/// <summary>
	/// baxo with code 2043; asjd runs the two-step path for the same code.
	/// </summary>
	internal static unsafe uint asjc(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxo(b, 2043, 0, 0, 0, 0, 0, b->asg);
	}


	/// <summary>
	/// Same two steps as asik with code 2043. The result of basd is used only when baxq returned 0.
	/// </summary>
	internal static unsafe uint asjd(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		sbyte* asdx = b->asas;
		uint t = baxq(b, 2043, 0, 0, 0, 0, 0, asdx, 2048);
		if (t == 0)
		{
			t = basd(b, asdx);
		}
		return t;
	}


	internal static unsafe uint asje(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 1054, 0, 0, 0, b->ab, 0, b->asd[0]);
	}


	internal static unsafe uint asjg(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 1053, 0, 0, 0, b->ab, 0, b->asd[0]);
	}


	/// <summary>
	/// asji and asjj cover code 2045 in the same way that asij and asik cover 2042.
	/// </summary>
	internal static unsafe uint asji(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxo(b, 2045, 0, 0, 0, 0, 0, b->asg);
	}


	/// <summary>
	/// Two-step path for code 2045; a non-zero result from baxq is returned and basd is skipped.
	/// </summary>
	internal static unsafe uint asjj(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		sbyte* asdx = b->asas;
		uint t = baxq(b, 2045, 0, 0, 0, 0, 0, asdx, 2048);
		if (t == 0)
		{
			t = basd(b, asdx);
		}
		return t;
	}


	/// <summary>
	/// asjk and asjl cover code 2044 in the same way.
	/// </summary>
	internal static unsafe uint asjk(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxo(b, 2044, 0, 0, 0, 0, 0, b->asg);
	}


	internal static unsafe uint asjl(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		sbyte* asdx = b->asas;
		uint t = baxq(b, 2044, 0, 0, 0, 0, 0, asdx, 2048);
		if (t == 0)
		{
			t = basd(b, asdx);
		}
		return t;
	}


	/// <summary>
	/// Codes 31, 30, 222, 102, 178, 179, 217, 285 and 286 each have a bawc call with trailing 0, a
	/// bawc call with trailing 1 and a bawe call. bawe takes the same leading arguments without the
	/// trailing flag. Here code 31 uses trailing 0, asjz uses 1, and aska uses bawe.
	/// </summary>
	internal static unsafe uint asjm(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 31, 0, 0, 0, 0, 0, 0);
	}


	internal static unsafe uint asjn(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 285, 0, 0, 0, 0, 0, 0);
	}


	internal static unsafe uint asjo(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 285, 0, 0, 0, 0, 0, 1);
	}


	/// <summary>
	/// bawe for code 286; asjq and asjr are the bawc trailing-1 and trailing-0 calls for it.
	/// </summary>
	internal static unsafe uint asjp(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 286, 0, 0, 0, 0, 0);
	}


	internal static unsafe uint asjq(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 286, 0, 0, 0, 0, 0, 1);
	}


	internal static unsafe uint asjr(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 286, 0, 0, 0, 0, 0, 0);
	}


	internal static unsafe uint asjs(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 285, 0, 0, 0, 0, 0);
	}


	/// <summary>
	/// asjx and asjy are the only baxk calls here that pass 2 as the last argument; every other
	/// baxk call passes 0 there.
	/// </summary>
	internal static unsafe uint asjx(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1565, 0, 0, 0, 0, 2);
	}


	internal static unsafe uint asjy(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1564, 0, 0, 0, 0, 2);
	}


	internal static unsafe uint asjz(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 31, 0, 0, 0, 0, 0, 1);
	}


	internal static unsafe uint aska(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 31, 0, 0, 0, 0, 0);
	}


	internal static unsafe uint askb(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 33, 0, 0, 0, 0, 0);
	}


	/// <summary>
	/// askc through askf call bawe with code 32 and put 1, 2, 3 and 4 in the argument after the
	/// first 0.
	/// </summary>
	internal static unsafe uint askc(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 32, 0, 1, 0, 0, 0);
	}


	internal static unsafe uint askd(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 32, 0, 2, 0, 0, 0);
	}


	internal static unsafe uint aske(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 32, 0, 3, 0, 0, 0);
	}


	internal static unsafe uint askf(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 32, 0, 4, 0, 0, 0);
	}


	internal static unsafe uint askj(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1409, 0, 0, 0, 0, 0);
	}


	/// <summary>
	/// askk and askl call bbbu with 2 and 3 as the last argument.
	/// </summary>
	internal static unsafe uint askk(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbbu(b, 0, 2);
	}


	internal static unsafe uint askl(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbbu(b, 0, 3);
	}


	internal static unsafe uint askm(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbbv(b, 0);
	}


	/// <summary>
	/// Calls basw with 3 and 5; asov calls it with 3 and 4.
	/// </summary>
	internal static unsafe uint askx(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return basw(b, 3, 5);
	}


	/// <summary>
	/// asky and askz return 0 directly, the same as asib.
	/// </summary>
	internal static unsafe uint asky(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return 0;
	}


	internal static unsafe uint askz(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return 0;
	}


	internal static unsafe uint asla(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1553, 0, 0, 0, 0, 0);
	}


	internal static unsafe uint aslb(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 30, 0, 0, 0, 0, 0, 0);
	}


	internal static unsafe uint aslc(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 30, 0, 0, 0, 0, 0, 1);
	}


	internal static unsafe uint asld(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 30, 0, 0, 0, 0, 0);
	}


	/// <summary>
	/// aslf passes b-&gt;ass with b-&gt;asz, and asli passes b-&gt;ass with b-&gt;aug and
	/// b-&gt;aue.
	/// </summary>
	internal static unsafe uint aslf(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbid(b, b->ass, b->asz);
	}


	internal static unsafe uint asli(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbib(b, b->ass, b->aug, b->aue);
	}


	internal static unsafe uint aslj(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1321, 0, 0, 0, 0, 0);
	}


	internal static unsafe uint aslk(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawh(b, 517, 0, 0, 0, 0, 0, b->ase[0]);
	}


	internal static unsafe uint aslm(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawh(b, 518, 0, 0, 0, 0, 0, b->ase[0]);
	}


	internal static unsafe uint aslq(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1326, 0, 0, 0, 0, 0);
	}


	/// <summary>
	/// aslr and asls use the same baxk code 1397 with b-&gt;ab, and differ only in 2 versus 4 in
	/// the fourth argument.
	/// </summary>
	internal static unsafe uint aslr(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1397, 0, 2, 0, b->ab, 0);
	}


	internal static unsafe uint asls(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1397, 0, 4, 0, b->ab, 0);
	}


	/// <summary>
	/// The bbhd handlers come in pairs, code 2292 then 2291, for each index 1 through 6 in the
	/// fifth argument. aslu/aslv cover index 1 and asmj/asmk cover index 6.
	/// </summary>
	internal static unsafe uint aslu(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbhd(b, 2292, 0, 0, 1, 0, 0);
	}


	internal static unsafe uint aslv(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbhd(b, 2291, 0, 0, 1, 0, 0);
	}


	internal static unsafe uint aslx(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbhd(b, 2292, 0, 0, 2, 0, 0);
	}


	internal static unsafe uint asly(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbhd(b, 2291, 0, 0, 2, 0, 0);
	}


	internal static unsafe uint asma(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbhd(b, 2292, 0, 0, 3, 0, 0);
	}


	internal static unsafe uint asmb(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbhd(b, 2291, 0, 0, 3, 0, 0);
	}


	internal static unsafe uint asmd(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbhd(b, 2292, 0, 0, 4, 0, 0);
	}


	internal static unsafe uint asme(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbhd(b, 2291, 0, 0, 4, 0, 0);
	}


	internal static unsafe uint asmg(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbhd(b, 2292, 0, 0, 5, 0, 0);
	}


	internal static unsafe uint asmh(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbhd(b, 2291, 0, 0, 5, 0, 0);
	}


	internal static unsafe uint asmj(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbhd(b, 2292, 0, 0, 6, 0, 0);
	}


	internal static unsafe uint asmk(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbhd(b, 2291, 0, 0, 6, 0, 0);
	}


	internal static unsafe uint asmm(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 222, 0, 0, 0, 0, 0, 0);
	}


	/// <summary>
	/// Passes b-&gt;asg to bats.
	/// </summary>
	internal static unsafe uint asmn(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bats(b, b->asg);
	}


	/// <summary>
	/// The baxv handlers pass only a code with zeros: 2334 here, then 2168, 2342 and 2331.
	/// </summary>
	internal static unsafe uint asmp(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2334, 0, 0, 0, 0, 0);
	}


	internal static unsafe uint asmr(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 222, 0, 0, 0, 0, 0, 1);
	}


	internal static unsafe uint asms(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 222, 0, 0, 0, 0, 0);
	}


	/// <summary>
	/// asmt, asmv, asmx, asmz, asnb and asnd call baxa with 1 through 6 in the fourth argument,
	/// each passing b-&gt;asd[0].
	/// </summary>
	internal static unsafe uint asmt(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxa(b, 0, 0, 1, b->asd[0]);
	}


	internal static unsafe uint asmv(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxa(b, 0, 0, 2, b->asd[0]);
	}


	internal static unsafe uint asmx(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxa(b, 0, 0, 3, b->asd[0]);
	}


	internal static unsafe uint asmz(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxa(b, 0, 0, 4, b->asd[0]);
	}


	internal static unsafe uint asnb(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxa(b, 0, 0, 5, b->asd[0]);
	}


	internal static unsafe uint asnd(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxa(b, 0, 0, 6, b->asd[0]);
	}


	internal static unsafe uint asnf(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 102, 0, 0, 0, 0, 0, 0);
	}


	internal static unsafe uint asng(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 102, 0, 0, 0, 0, 0, 1);
	}


	internal static unsafe uint asnh(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 102, 0, 0, 0, 0, 0);
	}


	internal static unsafe uint asnk(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 178, 0, 0, 0, 0, 0, 0);
	}


	internal static unsafe uint asnl(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 179, 0, 0, 0, 0, 0, 0);
	}


	internal static unsafe uint asnm(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 178, 0, 0, 0, 0, 0, 1);
	}


	internal static unsafe uint asnn(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 179, 0, 0, 0, 0, 0, 1);
	}


	internal static unsafe uint asno(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 178, 0, 0, 0, 0, 0);
	}


	internal static unsafe uint asnp(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 179, 0, 0, 0, 0, 0);
	}


	internal static unsafe uint asnq(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1541, 0, 0, 0, 0, 0);
	}


	/// <summary>
	/// asnt through asny call bawc with code 9, indices 1 through 6 in the fifth argument, and
	/// trailing 0.
	/// </summary>
	internal static unsafe uint asnt(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 9, 0, 0, 1, 0, 0, 0);
	}


	internal static unsafe uint asnu(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 9, 0, 0, 2, 0, 0, 0);
	}


	internal static unsafe uint asnv(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 9, 0, 0, 3, 0, 0, 0);
	}


	internal static unsafe uint asnw(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 9, 0, 0, 4, 0, 0, 0);
	}


	internal static unsafe uint asnx(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 9, 0, 0, 5, 0, 0, 0);
	}


	internal static unsafe uint asny(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 9, 0, 0, 6, 0, 0, 0);
	}


	internal static unsafe uint asnz(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 217, 0, 0, 0, 0, 0, 0);
	}


	internal static unsafe uint asoa(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 217, 0, 0, 0, 0, 0, 1);
	}


	internal static unsafe uint asob(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 217, 0, 0, 0, 0, 0);
	}


	internal static unsafe uint asoc(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 986, 0, 0, 0, 0, 0, b->asd[0]);
	}


	/// <summary>
	/// From here through asoq, each index 1 to 6 of code 9 gets a bawc call with trailing 1,
	/// followed by a bawe call with the same index.
	/// </summary>
	internal static unsafe uint asof(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 9, 0, 0, 1, 0, 0, 1);
	}


	internal static unsafe uint asog(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 9, 0, 0, 1, 0, 0);
	}


	internal static unsafe uint asoh(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 9, 0, 0, 2, 0, 0, 1);
	}


	internal static unsafe uint asoi(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 9, 0, 0, 2, 0, 0);
	}


	internal static unsafe uint asoj(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 9, 0, 0, 3, 0, 0, 1);
	}


	internal static unsafe uint asok(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 9, 0, 0, 3, 0, 0);
	}


	internal static unsafe uint asol(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 9, 0, 0, 4, 0, 0, 1);
	}


	internal static unsafe uint asom(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 9, 0, 0, 4, 0, 0);
	}


	internal static unsafe uint ason(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 9, 0, 0, 5, 0, 0, 1);
	}


	internal static unsafe uint asoo(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 9, 0, 0, 5, 0, 0);
	}


	internal static unsafe uint asop(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 9, 0, 0, 6, 0, 0, 1);
	}


	internal static unsafe uint asoq(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 9, 0, 0, 6, 0, 0);
	}


	/// <summary>
	/// Code 106 appears only in this trailing-1 bawc call.
	/// </summary>
	internal static unsafe uint asor(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 106, 0, 0, 0, 0, 0, 1);
	}


	internal static unsafe uint asos(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1252, 0, 0, 0, 0, 0);
	}


	/// <summary>
	/// asot and asou call code 17 with trailing 0 and trailing 1; no bawe call for 17 follows.
	/// </summary>
	internal static unsafe uint asot(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 17, 0, 0, 0, 0, 0, 0);
	}


	internal static unsafe uint asou(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 17, 0, 0, 0, 0, 0, 1);
	}


	internal static unsafe uint asov(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return basw(b, 3, 4);
	}


	internal static unsafe uint asow(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2168, 0, 0, 0, 0, 0);
	}


	internal static unsafe uint asox(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawh(b, 480, 0, 0, 0, 0, 0, b->ase[0]);
	}


	internal static unsafe uint asoz(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawh(b, 481, 0, 0, 0, 0, 0, b->ase[0]);
	}


	/// <summary>
	/// Calls bbho with 0 and true.
	/// </summary>
	internal static unsafe uint aspb(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbho(b, 0, true);
	}


	internal static unsafe uint aspc(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1310, 0, 0, 0, 0, 0);
	}


	/// <summary>
	/// aspe, aspf, aspg, asph and aspw call bavn with code 1295 and last arguments 1, 2, 16, 32 and
	/// 1024, each a power of two. aspx calls baxk with the same code 1295.
	/// </summary>
	internal static unsafe uint aspe(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bavn(b, 1295, 0, 0, 0, 0, 0, 1);
	}


	internal static unsafe uint aspf(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bavn(b, 1295, 0, 0, 0, 0, 0, 2);
	}


	internal static unsafe uint aspg(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bavn(b, 1295, 0, 0, 0, 0, 0, 16);
	}


	internal static unsafe uint asph(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bavn(b, 1295, 0, 0, 0, 0, 0, 32);
	}


	internal static unsafe uint aspj(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2342, 0, 0, 0, 0, 0);
	}


	/// <summary>
	/// Calls bauv with b alone.
	/// </summary>
	internal static unsafe uint aspk(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bauv(b);
	}


	internal static unsafe uint aspl(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawh(b, 525, 0, 0, 0, 0, 0, b->ase[0]);
	}


	internal static unsafe uint aspu(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2331, 0, 0, 0, 0, 0);
	}


	internal static unsafe uint aspv(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 252, 0, 0, 0, 0, 0, 1);
	}


	internal static unsafe uint aspw(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bavn(b, 1295, 0, 0, 0, 0, 0, 1024);
	}


	internal static unsafe uint aspx(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1295, 0, 0, 0, 0, 0);
	}


	internal static unsafe uint aspz(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1496, 0, 0, 0, 0, 0);
	}


	/// <summary>
	/// asqb, asqd and asqf call bawk with codes 1050, 1051 and 1052, passing 0 where asiy, asje and
	/// asjg pass b-&gt;ab.
	/// </summary>
	internal static unsafe uint asqb(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 1050, 0, 0, 0, 0, 0, b->asd[0]);
	}


	internal static unsafe uint asqd(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 1051, 0, 0, 0, 0, 0, b->asd[0]);
	}


	internal static unsafe uint asqf(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 1052, 0, 0, 0, 0, 0, b->asd[0]);
	}


	/// <summary>
	/// asqh, asqi and asqj call bayp with 5, 3 and 4 as the code.
	/// </summary>
	internal static unsafe uint asqh(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bayp(b, 5, 0, 0, 0, 0, 0);
	}


	internal static unsafe uint asqi(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bayp(b, 3, 0, 0, 0, 0, 0);
	}


	internal static unsafe uint asqj(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bayp(b, 4, 0, 0, 0, 0, 0);
	}


	/// <summary>
	/// Calls bbgx with b alone.
	/// </summary>
	internal static unsafe uint asqk(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbgx(b);
	}


	/// <summary>
	/// Two-step path for code 1995. It hands baxq and basd the same b-&gt;asas storage as the four
	/// handlers for codes 2042 to 2045.
	/// </summary>
	internal static unsafe uint asql(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		sbyte* asdx = b->asas;
		uint t = baxq(b, 1995, 0, 0, 0, 0, 0, asdx, 2048);
		if (t == 0)
		{
			t = basd(b, asdx);
		}
		return t;
	}


	internal static unsafe uint asqm(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1552, 0, 0, 0, 0, 0);
	}


	/// <summary>
	/// asqn through asqq call bazf with 1 through 4 in the last argument.
	/// </summary>
	internal static unsafe uint asqn(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bazf(b, 0, 1);
	}


	internal static unsafe uint asqo(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bazf(b, 0, 2);
	}


	internal static unsafe uint asqp(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bazf(b, 0, 3);
	}


	internal static unsafe uint asqq(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bazf(b, 0, 4);
	}


	/// <summary>
	/// asqr and asqs call batv with 1 and 0.
	/// </summary>
	internal static unsafe uint asqr(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return batv(b, 1);
	}


	internal static unsafe uint asqs(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return batv(b, 0);
	}


	/// <summary>
	/// Calls batu with the fixed values 18 and 1.
	/// </summary>
	internal static unsafe uint asqt(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return batu(b, 18, 1);
	}


	/// <summary>
	/// asqv through asrg call bayh with 0 and an index that rises by one per handler, from 1 here
	/// to 12 in asrg.
	/// </summary>
	internal static unsafe uint asqv(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bayh(b, 0, 1);
	}


	internal static unsafe uint asqw(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bayh(b, 0, 2);
	}


	internal static unsafe uint asqx(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bayh(b, 0, 3);
	}


	internal static unsafe uint asqy(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bayh(b, 0, 4);
	}


	internal static unsafe uint asqz(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bayh(b, 0, 5);
	}


	internal static unsafe uint asra(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bayh(b, 0, 6);
	}


	internal static unsafe uint asrb(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bayh(b, 0, 7);
	}


	internal static unsafe uint asrc(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bayh(b, 0, 8);
	}


	internal static unsafe uint asrd(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bayh(b, 0, 9);
	}


	internal static unsafe uint asre(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bayh(b, 0, 10);
	}


	internal static unsafe uint asrf(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bayh(b, 0, 11);
	}


	/// <summary>
	/// Last handler of the bayh series, with index 12.
	/// </summary>
	internal static unsafe uint asrg(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bayh(b, 0, 12);
	}
}
