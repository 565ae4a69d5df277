internal partial class Module1
{
	/// <summary>
	/// Passes code 1098 and the double read at byte offset 152571 of b to bawk. atbl, atdg, atdl,
	/// atev, atez, atfe, atig, atio and atiq have the same shape and differ only in the code they
	/// pass, so all of them consume the same stored double.
	/// </summary>
	internal unsafe static uint atbj(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 1098, 0, 0, 0, 0, 0, *(double*)((byte*)b + 152571L));
	}

	internal unsafe static uint atbl(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 1099, 0, 0, 0, 0, 0, *(double*)((byte*)b + 152571L));
	}

	/// <summary>
	/// Reads two values that sit next to each other in b. The double used by the bawk handlers
	/// fills bytes 152571 to 152578. This float fills 152579 to 152582, and the int fills 152583 to
	/// 152586. The offsets are hard-coded, so any change to that layout has to be made in every
	/// handler that reads them.
	/// </summary>
	internal unsafe static uint atbn(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawh(b, 434, 0, 0, 0, 0, *(int*)((byte*)b + 152583L), *(float*)((byte*)b + 152579L));
	}

	/// <summary>
	/// atbt, atbu and atbv differ only in the second argument to bbgc: 0, 1 and 3. No handler here
	/// passes 2.
	/// </summary>
	internal unsafe static uint atbt(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbgc(b, 0, 0);
	}

	internal unsafe static uint atbu(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbgc(b, 1, 0);
	}

	internal unsafe static uint atbv(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbgc(b, 3, 0);
	}

	/// <summary>
	/// atbx and atby send the same code, 277, to bawc and differ only in the last argument, 1
	/// versus 0.
	/// </summary>
	internal unsafe static uint atbx(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 277, 0, 0, 0, 0, 0, 1);
	}

	internal unsafe static uint atby(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 277, 0, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atbz(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2306, 0, 0, 0, 0, 0);
	}

	/// <summary>
	/// atcb passes 249 to bbie, and atdi further down passes 248. Nothing else from b is read.
	/// </summary>
	internal unsafe static uint atcb(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbie(b, 249);
	}

	internal unsafe static uint atcc(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbii(b);
	}

	/// <summary>
	/// Reads a ushort at offset 12574, well below the block near 152571 that most handlers use, and
	/// passes it to bbai with 25. atcg passes the same ushort with 35.
	/// </summary>
	internal unsafe static uint atce(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbai(b, 0, *(ushort*)((byte*)b + 12574L), 25);
	}

	internal unsafe static uint atcg(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbai(b, 0, *(ushort*)((byte*)b + 12574L), 35);
	}

	internal unsafe static uint atch(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2236, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atci(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbik(b);
	}

	internal unsafe static uint atcj(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2307, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atck(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2308, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atcl(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1562, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atcm(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2309, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atcn(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2310, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atco(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1563, 0, 0, 0, 0, 0);
	}

	/// <summary>
	/// Code 8 is used in three ways: bawc with last argument 1 here, bawc with 0 in atdc, and bawe
	/// in atdd. Code 170 (atdn, atdo, atdp) and code 88 (atgr, atgs, atgv) repeat the same trio.
	/// </summary>
	internal unsafe static uint atcs(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 8, 0, 0, 0, 0, 0, 1);
	}

	internal unsafe static uint atct(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1423, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atdb(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1424, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atdc(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 8, 0, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atdd(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 8, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atde(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawr(b, 0, 0);
	}

	internal unsafe static uint atdg(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 607, 0, 0, 0, 0, 0, *(double*)((byte*)b + 152571L));
	}

	internal unsafe static uint atdi(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbie(b, 248);
	}

	internal unsafe static uint atdj(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2333, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atdk(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2332, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atdl(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 1100, 0, 0, 0, 0, 0, *(double*)((byte*)b + 152571L));
	}

	internal unsafe static uint atdn(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 170, 0, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atdo(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 170, 0, 0, 0, 0, 0, 1);
	}

	internal unsafe static uint atdp(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 170, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atdq(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1260, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atdr(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		// Has the bawh shape of atbn, but passes 0 in the slot where atbn passes the int at
		// 152583. It passes only the float at 152579. atet (470) and atfc (520) do the same.
		return bawh(b, 519, 0, 0, 0, 0, 0, *(float*)((byte*)b + 152579L));
	}

	internal unsafe static uint atdu(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1289, 0, 0, 0, 0, 0);
	}

	/// <summary>
	/// The handlers from here to atem call bawc or bawe with code 203. The third argument is 1 for
	/// the first six handlers and 2 for the next six. Within each group the sequence bawc(…,1),
	/// bawe, bawc(…,0) appears twice. So atdw and atdz, atdx and atea, and atdy and ateb have
	/// identical bodies. The same holds for ateg/atej, ateh/atek and atei/atem. Editing one handler
	/// does not change its twin.
	/// </summary>
	internal unsafe static uint atdw(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 203, 0, 1, 0, 0, 0, 1);
	}

	internal unsafe static uint atdx(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 203, 0, 1, 0, 0, 0);
	}

	internal unsafe static uint atdy(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 203, 0, 1, 0, 0, 0, 0);
	}

	internal unsafe static uint atdz(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 203, 0, 1, 0, 0, 0, 1);
	}

	internal unsafe static uint atea(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 203, 0, 1, 0, 0, 0);
	}

	internal unsafe static uint ateb(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 203, 0, 1, 0, 0, 0, 0);
	}

	internal unsafe static uint atee(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1290, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint ateg(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 203, 0, 2, 0, 0, 0, 1);
	}

	internal unsafe static uint ateh(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 203, 0, 2, 0, 0, 0);
	}

	internal unsafe static uint atei(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 203, 0, 2, 0, 0, 0, 0);
	}

	internal unsafe static uint atej(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 203, 0, 2, 0, 0, 0, 1);
	}

	internal unsafe static uint atek(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 203, 0, 2, 0, 0, 0);
	}

	internal unsafe static uint atem(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 203, 0, 2, 0, 0, 0, 0);
	}

	internal unsafe static uint atep(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1291, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint ates(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1292, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atet(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawh(b, 470, 0, 0, 0, 0, 0, *(float*)((byte*)b + 152579L));
	}

	internal unsafe static uint atev(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 608, 0, 0, 0, 0, 0, *(double*)((byte*)b + 152571L));
	}

	internal unsafe static uint atex(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2172, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atez(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 1101, 0, 0, 0, 0, 0, *(double*)((byte*)b + 152571L));
	}

	internal unsafe static uint atfc(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawh(b, 520, 0, 0, 0, 0, 0, *(float*)((byte*)b + 152579L));
	}

	internal unsafe static uint atfe(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 609, 0, 0, 0, 0, 0, *(double*)((byte*)b + 152571L));
	}

	/// <summary>
	/// First asks baxq, with code 1816, to work on the 2048-byte region that starts at offset 6411
	/// of b, covering bytes 6411 to 8458. Only when baxq returns 0 is the same region passed to
	/// basd, whose status becomes the result. Any nonzero status from baxq is returned unchanged
	/// and basd is skipped. The pointer is typed as CEgParser* only as a carrier and is cast to
	/// sbyte* at each use.
	/// </summary>
	internal unsafe static uint atfg(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		uint num;
		// athb, atij, atkp, atll and atmm use this same region with codes 2054, 2030, 1822, 2029
		// and 1811. Each call therefore overwrites whatever an earlier handler left there.
		CEgParser* ptr = (CEgParser*)((byte*)b + 6411L);
		num = baxq(b, 1816, 0, 0, 0, 0, 0, (sbyte*)ptr, 2048);
		if (num == 0)
		{
			num = basd(b, (sbyte*)ptr);
		}
		return num;
	}

	internal unsafe static uint atfr(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2171, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atfs(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2366, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atfu(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1271, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atfv(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 5, 0, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atfw(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbgt(b);
	}

	internal unsafe static uint atfy(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bavm(b, 0, 0);
	}

	/// <summary>
	/// atga and atgb have identical bodies: code 2335 with 4 and 11.
	/// </summary>
	internal unsafe static uint atga(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2335, 0, 4, 11, 0, 0);
	}

	internal unsafe static uint atgb(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2335, 0, 4, 11, 0, 0);
	}

	/// <summary>
	/// atgd and atgf send code 1274 with 1 and 2 in the next-to-last argument. atgg sends 1275 with
	/// 2.
	/// </summary>
	internal unsafe static uint atgd(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1274, 0, 0, 0, 1, 0);
	}

	internal unsafe static uint atgf(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1274, 0, 0, 0, 2, 0);
	}

	internal unsafe static uint atgg(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1275, 0, 0, 0, 2, 0);
	}

	internal unsafe static uint atgh(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bazr(b, 1390, 0);
	}

	/// <summary>
	/// atgi passes 3 to bbfn, and athd passes 2.
	/// </summary>
	internal unsafe static uint atgi(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbfn(b, 3);
	}

	internal unsafe static uint atgj(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2230, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atgk(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2231, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atgl(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2232, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atgm(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbhg(b, 0);
	}

	internal unsafe static uint atgn(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2305, 0, 0, 0, 0, 0);
	}

	/// <summary>
	/// atgq and atgu have identical bodies that send 1402 to baxk. atgw sends the neighbouring code
	/// 1401 through bbhy.
	/// </summary>
	internal unsafe static uint atgq(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1402, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atgr(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 88, 0, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atgs(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 88, 0, 0, 0, 0, 0, 1);
	}

	internal unsafe static uint atgu(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1402, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atgv(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 88, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atgw(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbhy(b, 1401, 0, 0, 0, 0, 0);
	}

	/// <summary>
	/// Reads ints at 152583 and 152601, which are 18 bytes apart. The first int ends at 152586, so
	/// the 14 bytes between them are not read here.
	/// </summary>
	internal unsafe static uint atha(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2338, 0, 0, *(int*)((byte*)b + 152583L), *(int*)((byte*)b + 152601L), 0);
	}

	/// <summary>
	/// Follows the baxq-then-basd pattern of atfg with code 2054 and the shared region at offset
	/// 6411.
	/// </summary>
	internal unsafe static uint athb(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		uint num;
		CEgParser* ptr = (CEgParser*)((byte*)b + 6411L);
		num = baxq(b, 2054, 0, 0, 0, 0, 0, (sbyte*)ptr, 2048);
		if (num == 0)
		{
			num = basd(b, (sbyte*)ptr);
		}
		return num;
	}

	internal unsafe static uint athd(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbfn(b, 2);
	}

	/// <summary>
	/// Same as the other bawk handlers, except that 12 goes in the sixth argument. athg does the
	/// same with code 622.
	/// </summary>
	internal unsafe static uint athe(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 621, 0, 0, 0, 12, 0, *(double*)((byte*)b + 152571L));
	}

	internal unsafe static uint athg(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 622, 0, 0, 0, 12, 0, *(double*)((byte*)b + 152571L));
	}

	internal unsafe static uint athi(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbfr(b, 1);
	}

	internal unsafe static uint athj(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2176, 0, 0, 0, 0, 0);
	}

	/// <summary>
	/// basn receives 0 from athk, atkv and atlq, and receives 1 to 4 from atlv, atlr, atls and
	/// atlt. Those seven handlers are the only ones here that call basn.
	/// </summary>
	internal unsafe static uint athk(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return basn(b, 0);
	}

	internal unsafe static uint athl(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1514, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint athp(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbif(b, 1);
	}

	/// <summary>
	/// athu and athv are the only baxk callers here that pass 1 in the last argument. All other
	/// baxk calls pass 0 there.
	/// </summary>
	internal unsafe static uint athu(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1565, 0, 0, 0, 0, 1);
	}

	internal unsafe static uint athv(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1564, 0, 0, 0, 0, 1);
	}

	internal unsafe static uint atig(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 1095, 0, 0, 0, 0, 0, *(double*)((byte*)b + 152571L));
	}

	/// <summary>
	/// Sends code 2030 to baxo with the int at 152679. atij sends the same code 2030 to baxq using
	/// the scratch region instead.
	/// </summary>
	internal unsafe static uint atii(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxo(b, 2030, 0, 0, 0, 0, 0, *(int*)((byte*)b + 152679L));
	}

	internal unsafe static uint atij(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		uint num;
		CEgParser* ptr = (CEgParser*)((byte*)b + 6411L);
		num = baxq(b, 2030, 0, 0, 0, 0, 0, (sbyte*)ptr, 2048);
		if (num == 0)
		{
			num = basd(b, (sbyte*)ptr);
		}
		return num;
	}

	/// <summary>
	/// atik, atil and atin pass their four trailing constants to bavl as they stand: 40/32/1/1,
	/// 41/16/1/1 and 43/32/2/2.
	/// </summary>
	internal unsafe static uint atik(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bavl(b, 0, 0, 40, 32, 1, 1);
	}

	internal unsafe static uint atil(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bavl(b, 0, 0, 41, 16, 1, 1);
	}

	internal unsafe static uint atin(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bavl(b, 0, 0, 43, 32, 2, 2);
	}

	internal unsafe static uint atio(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 1097, 0, 0, 0, 0, 0, *(double*)((byte*)b + 152571L));
	}

	internal unsafe static uint atiq(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawk(b, 1096, 0, 0, 0, 0, 0, *(double*)((byte*)b + 152571L));
	}

	internal unsafe static uint atit(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1559, 0, 0, 0, 0, 0);
	}

	/// <summary>
	/// atiy passes the shared double to bbas. atiz, next to it, calls bbat with 0 and reads nothing
	/// from b.
	/// </summary>
	internal unsafe static uint atiy(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbas(b, 0, *(double*)((byte*)b + 152571L));
	}

	internal unsafe static uint atiz(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbat(b, 0);
	}

	internal unsafe static uint atja(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 257, 0, 0, 0, 0, 0, 1);
	}

	/// <summary>
	/// atjb and atjc differ only in the third argument to bbao, 3 versus 0.
	/// </summary>
	internal unsafe static uint atjb(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbao(b, 0, 3);
	}

	internal unsafe static uint atjc(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbao(b, 0, 0);
	}

	internal unsafe static uint atjd(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbaq(b, 0);
	}

	internal unsafe static uint atji(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1410, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atjj(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bata(b, 3);
	}

	/// <summary>
	/// The ushort at 152569 fills bytes 152569 and 152570, so it ends exactly where the double at
	/// 152571 begins. It is passed together with the int at 152583.
	/// </summary>
	internal unsafe static uint atjk(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baza(b, 0, *(ushort*)((byte*)b + 152569L), *(int*)((byte*)b + 152583L));
	}

	/// <summary>
	/// In this group, atjn, atjo and atjp pass 0 with 31, 32 and 33 to bbaw. atjr, atjt and atjv
	/// pass 3 with the same three numbers. atjq, atjs and atju send 31, 32 and 33 to bbau together
	/// with the double at 152571.
	/// </summary>
	internal unsafe static uint atjl(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbaw(b, 0, 0, 12);
	}

	internal unsafe static uint atjm(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbax(b, 0, 0, 30);
	}

	internal unsafe static uint atjn(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbaw(b, 0, 0, 31);
	}

	internal unsafe static uint atjo(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbaw(b, 0, 0, 32);
	}

	internal unsafe static uint atjp(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbaw(b, 0, 0, 33);
	}

	internal unsafe static uint atjq(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbau(b, 0, 31, *(double*)((byte*)b + 152571L));
	}

	internal unsafe static uint atjr(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbaw(b, 0, 3, 31);
	}

	internal unsafe static uint atjs(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbau(b, 0, 32, *(double*)((byte*)b + 152571L));
	}

	internal unsafe static uint atjt(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbaw(b, 0, 3, 32);
	}

	internal unsafe static uint atju(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbau(b, 0, 33, *(double*)((byte*)b + 152571L));
	}

	internal unsafe static uint atjv(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbaw(b, 0, 3, 33);
	}

	internal unsafe static uint atjw(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 262, 0, 0, 0, 0, 0);
	}

	/// <summary>
	/// atjy, atka, atkc and atke send 852, 853, 855 and 854 to bbfp. The order in the file is not
	/// numeric.
	/// </summary>
	internal unsafe static uint atjy(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbfp(b, 852, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atka(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbfp(b, 853, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atkc(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbfp(b, 855, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atke(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbfp(b, 854, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atkf(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2242, 0, 0, 1, 0, 0);
	}

	internal unsafe static uint atkg(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bash(b);
	}

	/// <summary>
	/// The ints at 152787 and 152791 are adjacent: 152787 plus 4 is 152791. atli passes the same
	/// pair to bbcz.
	/// </summary>
	internal unsafe static uint atkh(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bask(b, *(int*)((byte*)b + 152787L), *(int*)((byte*)b + 152791L));
	}

	/// <summary>
	/// Passes the region at offset 151528 straight to basd, with no baxq step before it. basd
	/// therefore sees whatever that region holds when the handler runs.
	/// </summary>
	internal unsafe static uint atki(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return basd(b, (sbyte*)((byte*)b + 151528L));
	}

	internal unsafe static uint atkj(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bapu(b, *(int*)((byte*)b + 152583L));
	}

	internal unsafe static uint atkl(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bapw(b);
	}

	internal unsafe static uint atkm(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bavw(b);
	}

	/// <summary>
	/// Returns 0 whenever bapt returns normally, so the caller never receives a status from bapt.
	/// </summary>
	internal unsafe static uint atkn(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		bapt(b, 1);
		return 0u;
	}

	/// <summary>
	/// Same baxq-then-basd chain as atfg, with code 1822. It also overwrites the shared region at
	/// 6411.
	/// </summary>
	internal unsafe static uint atkp(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		uint num;
		CEgParser* ptr = (CEgParser*)((byte*)b + 6411L);
		num = baxq(b, 1822, 0, 0, 0, 0, 0, (sbyte*)ptr, 2048);
		if (num == 0)
		{
			num = basd(b, (sbyte*)ptr);
		}
		return num;
	}

	internal unsafe static uint atkq(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return basg(b, 0, 1);
	}

	/// <summary>
	/// The cast keeps only the low 8 bits of the int at 152583. In the default unchecked context
	/// 300 becomes 44 and -1 becomes 255, and no error is raised.
	/// </summary>
	internal unsafe static uint atkr(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		baqa(b, (byte)(*(int*)((byte*)b + 152583L)));
		return 0u;
	}

	internal unsafe static uint atku(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return basm(b);
	}

	internal unsafe static uint atkv(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return basn(b, 0);
	}

	/// <summary>
	/// Reads nothing and reports status 0.
	/// </summary>
	internal unsafe static uint atkw(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return 0u;
	}

	/// <summary>
	/// atkx, atky and atla hand the int at 152679 to bars, bark and basu. atkz calls barr with no
	/// value from b.
	/// </summary>
	internal unsafe static uint atkx(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bars(b, *(int*)((byte*)b + 152679L));
	}

	internal unsafe static uint atky(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bark(b, *(int*)((byte*)b + 152679L));
	}

	internal unsafe static uint atkz(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return barr(b);
	}

	internal unsafe static uint atla(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return basu(b, *(int*)((byte*)b + 152679L));
	}

	internal unsafe static uint atlb(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxl(b, 1445, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atld(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 112, 0, 0, 0, 0, 0);
	}

	/// <summary>
	/// atlf and atlh differ only in the code passed to bawf, 177 versus 176.
	/// </summary>
	internal unsafe static uint atlf(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawf(b, 177, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atlh(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawf(b, 176, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atli(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbcz(b, 0, *(int*)((byte*)b + 152787L), *(int*)((byte*)b + 152791L));
	}

	internal unsafe static uint atlj(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 266, 0, 0, 0, 0, 0);
	}

	/// <summary>
	/// atlk and atlp send 98 and 97 to bbcx along with the int at 152679.
	/// </summary>
	internal unsafe static uint atlk(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbcx(b, 98, 0, *(int*)((byte*)b + 152679L));
	}

	/// <summary>
	/// Same chain as atfg, with code 2029. Its neighbour code 2030 is used by atij and atii.
	/// </summary>
	internal unsafe static uint atll(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		uint num;
		CEgParser* ptr = (CEgParser*)((byte*)b + 6411L);
		num = baxq(b, 2029, 0, 0, 0, 0, 0, (sbyte*)ptr, 2048);
		if (num == 0)
		{
			num = basd(b, (sbyte*)ptr);
		}
		return num;
	}

	internal unsafe static uint atlm(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbcy(b, 0);
	}

	/// <summary>
	/// Reads ints at 152679 and 152685, six bytes apart, so bytes 152683 and 152684 are skipped.
	/// atlo and atmq pass the same pair to bbcw and bbbn.
	/// </summary>
	internal unsafe static uint atln(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bazp(b, 1417, 0, *(int*)((byte*)b + 152679L), *(int*)((byte*)b + 152685L));
	}

	internal unsafe static uint atlo(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbcw(b, 0, *(int*)((byte*)b + 152679L), *(int*)((byte*)b + 152685L));
	}

	internal unsafe static uint atlp(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbcx(b, 97, 0, *(int*)((byte*)b + 152679L));
	}

	internal unsafe static uint atlq(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return basn(b, 0);
	}

	internal unsafe static uint atlr(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return basn(b, 2);
	}

	internal unsafe static uint atls(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return basn(b, 3);
	}

	internal unsafe static uint atlt(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return basn(b, 4);
	}

	internal unsafe static uint atlv(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return basn(b, 1);
	}

	internal unsafe static uint atlx(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 113, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atlz(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 83, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atmb(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1388, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atmd(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 51, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atme(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxv(b, 2330, 0, 0, 0, 0, 0);
	}

	/// <summary>
	/// atmf to atmj send the consecutive codes 1683 to 1687 to baxk and change nothing else.
	/// </summary>
	internal unsafe static uint atmf(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1683, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atmg(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1684, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atmh(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1685, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atmi(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1686, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atmj(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return baxk(b, 1687, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atmk(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawe(b, 29, 0, 0, 0, 0, 0);
	}

	internal unsafe static uint atml(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bazk(b, *(int*)((byte*)b + 152679L));
	}

	/// <summary>
	/// The last user of the shared region at 6411 in this file, with code 1811. The same rule
	/// applies: basd runs only when baxq returns 0.
	/// </summary>
	internal unsafe static uint atmm(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		uint num;
		CEgParser* ptr = (CEgParser*)((byte*)b + 6411L);
		num = baxq(b, 1811, 0, 0, 0, 0, 0, (sbyte*)ptr, 2048);
		if (num == 0)
		{
			num = basd(b, (sbyte*)ptr);
		}
		return num;
	}

	/// <summary>
	/// Passes the int at 152679 first and the int at 152583 second. atms passes the same two values
	/// to bbbo.
	/// </summary>
	internal unsafe static uint atmn(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bazj(b, *(int*)((byte*)b + 152679L), *(int*)((byte*)b + 152583L));
	}

	internal unsafe static uint atmo(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bawc(b, 29, 0, 0, 0, 0, 0, 0);
	}

	/// <summary>
	/// Passes the fixed pair 10 and 56 to basw and reads nothing from b.
	/// </summary>
	internal unsafe static uint atmp(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return basw(b, 10, 56);
	}

	internal unsafe static uint atmq(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbbn(b, 0, *(int*)((byte*)b + 152679L), *(int*)((byte*)b + 152685L));
	}

	internal unsafe static uint atmr(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		// Sends code 1381 to bbbp with the int at 152679, the same field used by atkx, atlk and
		// atmr's neighbours.
		return bbbp(b, 1381, 0, *(int*)((byte*)b + 152679L));
	}

	internal unsafe static uint atms(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		return bbbo(b, 0, *(int*)((byte*)b + 152679L), *(int*)((byte*)b + 152583L));
	}
}
