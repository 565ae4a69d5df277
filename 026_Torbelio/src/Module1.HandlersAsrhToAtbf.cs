internal partial class Module1
{
	/// <summary>
	/// Every handler in this partial class takes the parser pointer b and the input buffer gpib_in,
	/// and returns the uint result of the helper it forwards to. None of them reads gpib_in, so any
	/// state they use comes from b. This handler and the next two differ only in the last constant
	/// given to bayh: 10, 11 and 12.
	/// </summary>
	internal unsafe static uint asrh(CEgParser* b, gpib_input_buffer* gpib_in) => bayh(b, 0, 10);

	internal unsafe static uint asri(CEgParser* b, gpib_input_buffer* gpib_in) => bayh(b, 0, 11);

	internal unsafe static uint asrj(CEgParser* b, gpib_input_buffer* gpib_in) => bayh(b, 0, 12);

	/// <summary>
	/// Forwards to bbda with 0. assv further down makes the identical call, so both handlers give
	/// the same result for the same parser state.
	/// </summary>
	internal unsafe static uint asrk(CEgParser* b, gpib_input_buffer* gpib_in) => bbda(b, 0);

	/// <summary>
	/// Passes 1 to bayl, while asuh passes 0 to the same helper.
	/// </summary>
	internal unsafe static uint asrm(CEgParser* b, gpib_input_buffer* gpib_in) => bayl(b, 1);

	internal unsafe static uint asro(CEgParser* b, gpib_input_buffer* gpib_in) => bbdg(b);

	/// <summary>
	/// The last argument to bavi is 3 here; asvg passes 2 and keeps the other arguments the same.
	/// </summary>
	internal unsafe static uint asrp(CEgParser* b, gpib_input_buffer* gpib_in) => bavi(b, 0, 0, 3);

	internal unsafe static uint asrq(CEgParser* b, gpib_input_buffer* gpib_in) => bbjq(b);

	/// <summary>
	/// Reads the 32-bit int at byte offset 152679 of the parser block through raw pointer
	/// arithmetic and passes it to bauf as its second argument. asrs differs only in passing 2 as
	/// the third argument, and asvr only in passing 0 as the last. Several later handlers (asyr,
	/// asyx, atbc, atbf) read the same offset, so each sees whatever value was last stored there.
	/// </summary>
	internal unsafe static uint asrr(CEgParser* b, gpib_input_buffer* gpib_in) => bauf(b, *(int*)((byte*)b + 152679), 1, 1);

	internal unsafe static uint asrs(CEgParser* b, gpib_input_buffer* gpib_in) => bauf(b, *(int*)((byte*)b + 152679), 2, 1);

	internal unsafe static uint asrt(CEgParser* b, gpib_input_buffer* gpib_in) => bbbh(b);

	/// <summary>
	/// The bayp handlers share one shape: a code, then five ints. In this file only the third and
	/// fifth of those ints ever vary. This handler uses code 2393 with all five set to zero.
	/// </summary>
	internal unsafe static uint asru(CEgParser* b, gpib_input_buffer* gpib_in) => bayp(b, 2393, 0, 0, 0, 0, 0);

	/// <summary>
	/// baqw is called with four combinations that form a grid: (4,4) here, (4,5) in asrz, (3,4) in
	/// asti and (3,5) in astj.
	/// </summary>
	internal unsafe static uint asrv(CEgParser* b, gpib_input_buffer* gpib_in) => baqw(b, 4, 4);

	/// <summary>
	/// Code 2383 is used by twelve handlers that differ only in the third argument, and each value
	/// from 0 to 11 appears once. The mapping is asrw 0, assb 1, assg 2, assi 3, assc 4, assl 5,
	/// asrx 6, assd 7, assj 8, assh 9, assa 10 and assk 11.
	/// </summary>
	internal unsafe static uint asrw(CEgParser* b, gpib_input_buffer* gpib_in) => bayp(b, 2383, 0, 0, 0, 0, 0);

	internal unsafe static uint asrx(CEgParser* b, gpib_input_buffer* gpib_in) => bayp(b, 2383, 0, 6, 0, 0, 0);

	/// <summary>
	/// Passes 2 to baup; asvf passes 1.
	/// </summary>
	internal unsafe static uint asry(CEgParser* b, gpib_input_buffer* gpib_in) => baup(b, 2);

	internal unsafe static uint asrz(CEgParser* b, gpib_input_buffer* gpib_in) => baqw(b, 4, 5);

	internal unsafe static uint assa(CEgParser* b, gpib_input_buffer* gpib_in) => bayp(b, 2383, 0, 10, 0, 0, 0);

	internal unsafe static uint assb(CEgParser* b, gpib_input_buffer* gpib_in) => bayp(b, 2383, 0, 1, 0, 0, 0);

	internal unsafe static uint assc(CEgParser* b, gpib_input_buffer* gpib_in) => bayp(b, 2383, 0, 4, 0, 0, 0);

	internal unsafe static uint assd(CEgParser* b, gpib_input_buffer* gpib_in) => bayp(b, 2383, 0, 7, 0, 0, 0);

	internal unsafe static uint asse(CEgParser* b, gpib_input_buffer* gpib_in) => bare(b);

	internal unsafe static uint assf(CEgParser* b, gpib_input_buffer* gpib_in) => bapr(b);

	internal unsafe static uint assg(CEgParser* b, gpib_input_buffer* gpib_in) => bayp(b, 2383, 0, 2, 0, 0, 0);

	internal unsafe static uint assh(CEgParser* b, gpib_input_buffer* gpib_in) => bayp(b, 2383, 0, 9, 0, 0, 0);

	internal unsafe static uint assi(CEgParser* b, gpib_input_buffer* gpib_in) => bayp(b, 2383, 0, 3, 0, 0, 0);

	internal unsafe static uint assj(CEgParser* b, gpib_input_buffer* gpib_in) => bayp(b, 2383, 0, 8, 0, 0, 0);

	internal unsafe static uint assk(CEgParser* b, gpib_input_buffer* gpib_in) => bayp(b, 2383, 0, 11, 0, 0, 0);

	internal unsafe static uint assl(CEgParser* b, gpib_input_buffer* gpib_in) => bayp(b, 2383, 0, 5, 0, 0, 0);

	/// <summary>
	/// Code 2388 is used by assm through assq, with the third argument counting 0, 1, 2, 3, 4 in
	/// that order.
	/// </summary>
	internal unsafe static uint assm(CEgParser* b, gpib_input_buffer* gpib_in) => bayp(b, 2388, 0, 0, 0, 0, 0);

	internal unsafe static uint assn(CEgParser* b, gpib_input_buffer* gpib_in) => bayp(b, 2388, 0, 1, 0, 0, 0);

	internal unsafe static uint asso(CEgParser* b, gpib_input_buffer* gpib_in) => bayp(b, 2388, 0, 2, 0, 0, 0);

	internal unsafe static uint assp(CEgParser* b, gpib_input_buffer* gpib_in) => bayp(b, 2388, 0, 3, 0, 0, 0);

	internal unsafe static uint assq(CEgParser* b, gpib_input_buffer* gpib_in) => bayp(b, 2388, 0, 4, 0, 0, 0);

	/// <summary>
	/// Reads a float at byte offset 152579 of the parser block and passes it as the last argument
	/// to bawh with code 435. Many bawh handlers below read the same offset, as do bbiq and bawy.
	/// Each of them sees whichever value was last written there.
	/// </summary>
	internal unsafe static uint assr(CEgParser* b, gpib_input_buffer* gpib_in) => bawh(b, 435, 0, 0, 0, 0, 0, *(float*)((byte*)b + 152579));

	internal unsafe static uint assv(CEgParser* b, gpib_input_buffer* gpib_in) => bbda(b, 0);

	/// <summary>
	/// bbcg gets the code 1907, then 0 and 1.
	/// </summary>
	internal unsafe static uint assw(CEgParser* b, gpib_input_buffer* gpib_in) => bbcg(b, 1907, 0, 1);

	internal unsafe static uint assx(CEgParser* b, gpib_input_buffer* gpib_in) => bayp(b, 2390, 0, 0, 0, 0, 0);

	internal unsafe static uint assy(CEgParser* b, gpib_input_buffer* gpib_in) => bavk(b, 0, 0, 0);

	/// <summary>
	/// Uses code 7, far below the 2382 to 2394 codes that the other bayp handlers pass.
	/// </summary>
	internal unsafe static uint assz(CEgParser* b, gpib_input_buffer* gpib_in) => bayp(b, 7, 0, 0, 0, 0, 0);

	internal unsafe static uint asta(CEgParser* b, gpib_input_buffer* gpib_in) => bayp(b, 2391, 0, 0, 0, 0, 0);

	internal unsafe static uint astb(CEgParser* b, gpib_input_buffer* gpib_in) => bbjy(b);

	/// <summary>
	/// bavy is called with the flags (true, false); astd passes (false, false).
	/// </summary>
	internal unsafe static uint astc(CEgParser* b, gpib_input_buffer* gpib_in) => bavy(b, true, false);

	internal unsafe static uint astd(CEgParser* b, gpib_input_buffer* gpib_in) => bavy(b, false, false);

	/// <summary>
	/// Builds the address of a 1025-byte slot. It reads a short at offset 12560 as an index,
	/// multiplies it by 1025 and adds the base 13393. For example, index 2 gives 2*1025+13393 =
	/// 15443 bytes past b. The address is then passed to basd as an sbyte pointer. The short is
	/// promoted to int, so even 32767*1025 = 33,586,175 fits without overflow. Nothing in this
	/// handler limits the index.
	/// </summary>
	internal unsafe static uint aste(CEgParser* b, gpib_input_buffer* gpib_in) => basd(b, (sbyte*)((byte*)b + *(short*)((byte*)b + 12560) * 1025 + 13393));

	/// <summary>
	/// Uses the same index as aste, but with base 28768. That base lies 15375 bytes past aste's
	/// base, which is exactly 15 slots of 1025, so index n here addresses the same memory as index
	/// n+15 in aste.
	/// </summary>
	internal unsafe static uint astf(CEgParser* b, gpib_input_buffer* gpib_in) => basd(b, (sbyte*)((byte*)b + *(short*)((byte*)b + 12560) * 1025 + 28768));

	internal unsafe static uint astg(CEgParser* b, gpib_input_buffer* gpib_in) => bbjr(b);

	/// <summary>
	/// batu gets 18 and 4; asue passes 18 and 3.
	/// </summary>
	internal unsafe static uint asth(CEgParser* b, gpib_input_buffer* gpib_in) => batu(b, 18, 4);

	internal unsafe static uint asti(CEgParser* b, gpib_input_buffer* gpib_in) => baqw(b, 3, 4);

	internal unsafe static uint astj(CEgParser* b, gpib_input_buffer* gpib_in) => baqw(b, 3, 5);

	/// <summary>
	/// astk through astp call bazd with identical arguments except the third, which runs from 1 to
	/// 6.
	/// </summary>
	internal unsafe static uint astk(CEgParser* b, gpib_input_buffer* gpib_in) => bazd(b, 0, 0, 1, false);

	internal unsafe static uint astl(CEgParser* b, gpib_input_buffer* gpib_in) => bazd(b, 0, 0, 2, false);

	internal unsafe static uint astm(CEgParser* b, gpib_input_buffer* gpib_in) => bazd(b, 0, 0, 3, false);

	internal unsafe static uint astn(CEgParser* b, gpib_input_buffer* gpib_in) => bazd(b, 0, 0, 4, false);

	internal unsafe static uint asto(CEgParser* b, gpib_input_buffer* gpib_in) => bazd(b, 0, 0, 5, false);

	internal unsafe static uint astp(CEgParser* b, gpib_input_buffer* gpib_in) => bazd(b, 0, 0, 6, false);

	internal unsafe static uint astq(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		// Treats offset 6411 of the parser block as a character buffer. The cast to CEgParser*
		// only holds the address; every use goes through sbyte*. asve uses the same region, so a
		// call to one overwrites what the other left there.
		CEgParser* ptr = (CEgParser*)((byte*)b + 6411);
		// baxq gets code 1821 together with the buffer and the size 2048.
		uint value = baxq(b, 1821, 0, 0, 0, 0, 0, (sbyte*)ptr, 2048);
		// basd runs only when baxq returns zero, and its result then becomes the return value. A
		// nonzero baxq result is returned unchanged and the buffer is not handed on.
		if (0 == value)
		{
			value = basd(b, (sbyte*)ptr);
		}
		return value;
	}

	/// <summary>
	/// The baxk handlers pass a code and five ints. Most set all five to zero; asua, ataw and atay
	/// vary the fifth, and aswl and aswm vary the third.
	/// </summary>
	internal unsafe static uint astr(CEgParser* b, gpib_input_buffer* gpib_in) => baxk(b, 1307, 0, 0, 0, 0, 0);

	internal unsafe static uint astt(CEgParser* b, gpib_input_buffer* gpib_in) => bayj(b, 0);

	internal unsafe static uint astu(CEgParser* b, gpib_input_buffer* gpib_in) => bayp(b, 2382, 0, 0, 0, 0, 0);

	internal unsafe static uint astw(CEgParser* b, gpib_input_buffer* gpib_in) => bbiu(b);

	internal unsafe static uint astx(CEgParser* b, gpib_input_buffer* gpib_in) => baxk(b, 1304, 0, 0, 0, 0, 0);

	internal unsafe static uint asty(CEgParser* b, gpib_input_buffer* gpib_in) => baxk(b, 1429, 0, 0, 0, 0, 0);

	internal unsafe static uint astz(CEgParser* b, gpib_input_buffer* gpib_in) => baxk(b, 1263, 0, 0, 0, 0, 0);

	/// <summary>
	/// The only baxk call with code 1545, passing 1 in the fifth position.
	/// </summary>
	internal unsafe static uint asua(CEgParser* b, gpib_input_buffer* gpib_in) => baxk(b, 1545, 0, 0, 0, 1, 0);

	internal unsafe static uint asue(CEgParser* b, gpib_input_buffer* gpib_in) => batu(b, 18, 3);

	internal unsafe static uint asuf(CEgParser* b, gpib_input_buffer* gpib_in) => bbig(b);

	internal unsafe static uint asug(CEgParser* b, gpib_input_buffer* gpib_in) => bayp(b, 2394, 0, 0, 0, 1, 0);

	internal unsafe static uint asuh(CEgParser* b, gpib_input_buffer* gpib_in) => bayl(b, 0);

	/// <summary>
	/// asui through asur call bbdc with a single value that counts from 1 to 10.
	/// </summary>
	internal unsafe static uint asui(CEgParser* b, gpib_input_buffer* gpib_in) => bbdc(b, 1);

	internal unsafe static uint asuj(CEgParser* b, gpib_input_buffer* gpib_in) => bbdc(b, 2);

	internal unsafe static uint asuk(CEgParser* b, gpib_input_buffer* gpib_in) => bbdc(b, 3);

	internal unsafe static uint asul(CEgParser* b, gpib_input_buffer* gpib_in) => bbdc(b, 4);

	internal unsafe static uint asum(CEgParser* b, gpib_input_buffer* gpib_in) => bbdc(b, 5);

	internal unsafe static uint asun(CEgParser* b, gpib_input_buffer* gpib_in) => bbdc(b, 6);

	internal unsafe static uint asuo(CEgParser* b, gpib_input_buffer* gpib_in) => bbdc(b, 7);

	internal unsafe static uint asup(CEgParser* b, gpib_input_buffer* gpib_in) => bbdc(b, 8);

	internal unsafe static uint asuq(CEgParser* b, gpib_input_buffer* gpib_in) => bbdc(b, 9);

	internal unsafe static uint asur(CEgParser* b, gpib_input_buffer* gpib_in) => bbdc(b, 10);

	/// <summary>
	/// bayn is called in pairs for first arguments 4, 5, 6 and 7. The first handler of each pair
	/// passes 1 and the second passes 0.
	/// </summary>
	internal unsafe static uint asus(CEgParser* b, gpib_input_buffer* gpib_in) => bayn(b, 4, 1);

	internal unsafe static uint asut(CEgParser* b, gpib_input_buffer* gpib_in) => bayn(b, 4, 0);

	internal unsafe static uint asuu(CEgParser* b, gpib_input_buffer* gpib_in) => bayn(b, 5, 1);

	internal unsafe static uint asuv(CEgParser* b, gpib_input_buffer* gpib_in) => bayn(b, 5, 0);

	internal unsafe static uint asuw(CEgParser* b, gpib_input_buffer* gpib_in) => bayn(b, 6, 1);

	internal unsafe static uint asux(CEgParser* b, gpib_input_buffer* gpib_in) => bayn(b, 6, 0);

	internal unsafe static uint asuy(CEgParser* b, gpib_input_buffer* gpib_in) => bayn(b, 7, 1);

	internal unsafe static uint asuz(CEgParser* b, gpib_input_buffer* gpib_in) => bayn(b, 7, 0);

	/// <summary>
	/// bavb, bavc, bavg and bavh are each called with 0.
	/// </summary>
	internal unsafe static uint asva(CEgParser* b, gpib_input_buffer* gpib_in) => bavb(b, 0);

	internal unsafe static uint asvb(CEgParser* b, gpib_input_buffer* gpib_in) => bavc(b, 0);

	internal unsafe static uint asvc(CEgParser* b, gpib_input_buffer* gpib_in) => bavg(b, 0);

	internal unsafe static uint asvd(CEgParser* b, gpib_input_buffer* gpib_in) => bavh(b, 0);

	/// <summary>
	/// Follows the same two-step path as astq, with code 1809 instead of 1821. It writes into the
	/// same 2048-byte region at offset 6411.
	/// </summary>
	internal unsafe static uint asve(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		CEgParser* ptr = (CEgParser*)((byte*)b + 6411);
		uint value = baxq(b, 1809, 0, 0, 0, 0, 0, (sbyte*)ptr, 2048);
		if (0 == value)
		{
			value = basd(b, (sbyte*)ptr);
		}
		return value;
	}

	internal unsafe static uint asvf(CEgParser* b, gpib_input_buffer* gpib_in) => baup(b, 1);

	internal unsafe static uint asvg(CEgParser* b, gpib_input_buffer* gpib_in) => bavi(b, 0, 0, 2);

	internal unsafe static uint asvh(CEgParser* b, gpib_input_buffer* gpib_in) => bayp(b, 2392, 0, 0, 0, 0, 0);

	/// <summary>
	/// basw is called with first argument 11 and second 1 or 2 here, and with 20 and 0 to 9 further
	/// down. bbae pairs with these, using 0 and then 1 or 2.
	/// </summary>
	internal unsafe static uint asvi(CEgParser* b, gpib_input_buffer* gpib_in) => basw(b, 11, 1);

	internal unsafe static uint asvj(CEgParser* b, gpib_input_buffer* gpib_in) => bbae(b, 0, 1);

	internal unsafe static uint asvl(CEgParser* b, gpib_input_buffer* gpib_in) => basw(b, 11, 2);

	internal unsafe static uint asvm(CEgParser* b, gpib_input_buffer* gpib_in) => bbae(b, 0, 2);

	internal unsafe static uint asvq(CEgParser* b, gpib_input_buffer* gpib_in) => baxk(b, 1548, 0, 0, 0, 0, 0);

	internal unsafe static uint asvr(CEgParser* b, gpib_input_buffer* gpib_in) => bauf(b, *(int*)((byte*)b + 152679), 1, 0);

	/// <summary>
	/// asvs, asvt and aswp return 0 without touching the parser block.
	/// </summary>
	internal unsafe static uint asvs(CEgParser* b, gpib_input_buffer* gpib_in) => 0u;

	internal unsafe static uint asvt(CEgParser* b, gpib_input_buffer* gpib_in) => 0u;

	/// <summary>
	/// Passes 2 to bauq; aswo passes 1.
	/// </summary>
	internal unsafe static uint asvu(CEgParser* b, gpib_input_buffer* gpib_in) => bauq(b, 2);

	internal unsafe static uint asvv(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		// bbio is called with 0 and 1; asvx does the same with 0 and 0.
		uint value = bbio(b, 0, 1);
		// Only a zero result from bbio lets control go on to baxv with code 2353. Otherwise that
		// result is returned as is.
		if (0 == value)
		{
			value = baxv(b, 2353, 0, 0, 0, 0, 0);
		}
		return value;
	}

	/// <summary>
	/// For codes 246, 254, 216, 22, 1614, 80 and 170, bawc is called with a trailing 0 or 1. Apart
	/// from 246, each of those codes also has a bawe call taking the same leading arguments without
	/// the trailing flag.
	/// </summary>
	internal unsafe static uint asvw(CEgParser* b, gpib_input_buffer* gpib_in) => bawc(b, 246, 0, 0, 0, 0, 0, 1);

	internal unsafe static uint asvx(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		uint value = bbio(b, 0, 0);
		if (0 == value)
		{
			value = baxv(b, 2353, 0, 0, 0, 0, 0);
		}
		return value;
	}

	internal unsafe static uint asvy(CEgParser* b, gpib_input_buffer* gpib_in) => bawc(b, 246, 0, 0, 0, 0, 0, 0);

	internal unsafe static uint aswa(CEgParser* b, gpib_input_buffer* gpib_in) => bawh(b, 460, 0, 0, 0, 0, 0, *(float*)((byte*)b + 152579));

	/// <summary>
	/// Codes 2327, 2328 and 2329 each appear twice: once through bbjv with the code alone, and once
	/// through baxv with the code followed by five zeros.
	/// </summary>
	internal unsafe static uint aswe(CEgParser* b, gpib_input_buffer* gpib_in) => bbjv(b, 2328);

	internal unsafe static uint aswf(CEgParser* b, gpib_input_buffer* gpib_in) => baxv(b, 2328, 0, 0, 0, 0, 0);

	internal unsafe static uint aswg(CEgParser* b, gpib_input_buffer* gpib_in) => bbjv(b, 2327);

	internal unsafe static uint aswh(CEgParser* b, gpib_input_buffer* gpib_in) => baxv(b, 2327, 0, 0, 0, 0, 0);

	internal unsafe static uint aswi(CEgParser* b, gpib_input_buffer* gpib_in) => bawh(b, 469, 0, 0, 0, 0, 0, *(float*)((byte*)b + 152579));

	/// <summary>
	/// Code 1603 is passed with 1 in the third position here and 2 in aswm.
	/// </summary>
	internal unsafe static uint aswl(CEgParser* b, gpib_input_buffer* gpib_in) => baxk(b, 1603, 0, 1, 0, 0, 0);

	internal unsafe static uint aswm(CEgParser* b, gpib_input_buffer* gpib_in) => baxk(b, 1603, 0, 2, 0, 0, 0);

	internal unsafe static uint aswo(CEgParser* b, gpib_input_buffer* gpib_in) => bauq(b, 1);

	internal unsafe static uint aswp(CEgParser* b, gpib_input_buffer* gpib_in) => 0u;

	internal unsafe static uint aswr(CEgParser* b, gpib_input_buffer* gpib_in) => bawh(b, 524, 0, 0, 0, 0, 0, *(float*)((byte*)b + 152579));

	/// <summary>
	/// This group of codes 254 and 216 sets the fifth argument to 1, unlike the 246, 22, 1614, 80
	/// and 170 groups, which pass 0 there.
	/// </summary>
	internal unsafe static uint aswt(CEgParser* b, gpib_input_buffer* gpib_in) => bawc(b, 254, 0, 0, 0, 1, 0, 0);

	internal unsafe static uint aswu(CEgParser* b, gpib_input_buffer* gpib_in) => bawc(b, 254, 0, 0, 0, 1, 0, 1);

	internal unsafe static uint aswv(CEgParser* b, gpib_input_buffer* gpib_in) => bawe(b, 254, 0, 0, 0, 1, 0);

	internal unsafe static uint asww(CEgParser* b, gpib_input_buffer* gpib_in) => bawc(b, 216, 0, 0, 0, 1, 0, 0);

	internal unsafe static uint aswx(CEgParser* b, gpib_input_buffer* gpib_in) => bawc(b, 216, 0, 0, 0, 1, 0, 1);

	internal unsafe static uint aswy(CEgParser* b, gpib_input_buffer* gpib_in) => bawe(b, 216, 0, 0, 0, 1, 0);

	/// <summary>
	/// Like asxt and aszq, this bawh call sets the fifth argument to 1 while still passing the
	/// float at offset 152579.
	/// </summary>
	internal unsafe static uint aswz(CEgParser* b, gpib_input_buffer* gpib_in) => bawh(b, 505, 0, 0, 0, 1, 0, *(float*)((byte*)b + 152579));

	internal unsafe static uint asxb(CEgParser* b, gpib_input_buffer* gpib_in) => bawh(b, 523, 0, 0, 0, 0, 0, *(float*)((byte*)b + 152579));

	internal unsafe static uint asxd(CEgParser* b, gpib_input_buffer* gpib_in) => bawh(b, 522, 0, 0, 0, 0, 0, *(float*)((byte*)b + 152579));

	internal unsafe static uint asxf(CEgParser* b, gpib_input_buffer* gpib_in) => bazs(b, 1602, 0, 0, 0, 1, 0);

	/// <summary>
	/// asxg through asxp call basw with 20 and a second argument counting 0 to 9.
	/// </summary>
	internal unsafe static uint asxg(CEgParser* b, gpib_input_buffer* gpib_in) => basw(b, 20, 0);

	internal unsafe static uint asxh(CEgParser* b, gpib_input_buffer* gpib_in) => basw(b, 20, 1);

	internal unsafe static uint asxi(CEgParser* b, gpib_input_buffer* gpib_in) => basw(b, 20, 2);

	internal unsafe static uint asxj(CEgParser* b, gpib_input_buffer* gpib_in) => basw(b, 20, 3);

	internal unsafe static uint asxk(CEgParser* b, gpib_input_buffer* gpib_in) => basw(b, 20, 4);

	internal unsafe static uint asxl(CEgParser* b, gpib_input_buffer* gpib_in) => basw(b, 20, 5);

	internal unsafe static uint asxm(CEgParser* b, gpib_input_buffer* gpib_in) => basw(b, 20, 6);

	internal unsafe static uint asxn(CEgParser* b, gpib_input_buffer* gpib_in) => basw(b, 20, 7);

	internal unsafe static uint asxo(CEgParser* b, gpib_input_buffer* gpib_in) => basw(b, 20, 8);

	internal unsafe static uint asxp(CEgParser* b, gpib_input_buffer* gpib_in) => basw(b, 20, 9);

	internal unsafe static uint asxr(CEgParser* b, gpib_input_buffer* gpib_in) => bbjv(b, 2329);

	internal unsafe static uint asxs(CEgParser* b, gpib_input_buffer* gpib_in) => baxv(b, 2329, 0, 0, 0, 0, 0);

	internal unsafe static uint asxt(CEgParser* b, gpib_input_buffer* gpib_in) => bawh(b, 461, 0, 0, 0, 1, 0, *(float*)((byte*)b + 152579));

	internal unsafe static uint asxw(CEgParser* b, gpib_input_buffer* gpib_in) => baxk(b, 1605, 0, 0, 0, 0, 0);

	/// <summary>
	/// Passes 20 to bata.
	/// </summary>
	internal unsafe static uint asxx(CEgParser* b, gpib_input_buffer* gpib_in) => bata(b, 20);

	/// <summary>
	/// Code 456 is passed with 1 in the third position here and 2 in asya.
	/// </summary>
	internal unsafe static uint asxy(CEgParser* b, gpib_input_buffer* gpib_in) => bawh(b, 456, 0, 1, 0, 0, 0, *(float*)((byte*)b + 152579));

	internal unsafe static uint asya(CEgParser* b, gpib_input_buffer* gpib_in) => bawh(b, 456, 0, 2, 0, 0, 0, *(float*)((byte*)b + 152579));

	/// <summary>
	/// Hands the float at offset 152579 straight to bawy, without a code.
	/// </summary>
	internal unsafe static uint asyc(CEgParser* b, gpib_input_buffer* gpib_in) => bawy(b, *(float*)((byte*)b + 152579));

	internal unsafe static uint asyd(CEgParser* b, gpib_input_buffer* gpib_in) => bawz(b);

	/// <summary>
	/// asye through asyn call bbdf with 0 and a second argument counting 1 to 10.
	/// </summary>
	internal unsafe static uint asye(CEgParser* b, gpib_input_buffer* gpib_in) => bbdf(b, 0, 1);

	internal unsafe static uint asyf(CEgParser* b, gpib_input_buffer* gpib_in) => bbdf(b, 0, 2);

	internal unsafe static uint asyg(CEgParser* b, gpib_input_buffer* gpib_in) => bbdf(b, 0, 3);

	internal unsafe static uint asyh(CEgParser* b, gpib_input_buffer* gpib_in) => bbdf(b, 0, 4);

	internal unsafe static uint asyi(CEgParser* b, gpib_input_buffer* gpib_in) => bbdf(b, 0, 5);

	internal unsafe static uint asyj(CEgParser* b, gpib_input_buffer* gpib_in) => bbdf(b, 0, 6);

	internal unsafe static uint asyk(CEgParser* b, gpib_input_buffer* gpib_in) => bbdf(b, 0, 7);

	internal unsafe static uint asyl(CEgParser* b, gpib_input_buffer* gpib_in) => bbdf(b, 0, 8);

	internal unsafe static uint asym(CEgParser* b, gpib_input_buffer* gpib_in) => bbdf(b, 0, 9);

	internal unsafe static uint asyn(CEgParser* b, gpib_input_buffer* gpib_in) => bbdf(b, 0, 10);

	/// <summary>
	/// Passes the int at offset 152679 to batt.
	/// </summary>
	internal unsafe static uint asyr(CEgParser* b, gpib_input_buffer* gpib_in) => batt(b, *(int*)((byte*)b + 152679));

	internal unsafe static uint asys(CEgParser* b, gpib_input_buffer* gpib_in) => baxv(b, 2282, 0, 0, 0, 0, 0);

	/// <summary>
	/// Reads an 8-byte double at offset 152571. It ends exactly at 152579, where the float read by
	/// the bawh handlers starts, so the two values sit back to back without overlapping. The codes
	/// here are 989 and 990.
	/// </summary>
	internal unsafe static uint asyt(CEgParser* b, gpib_input_buffer* gpib_in) => bawk(b, 989, 0, 0, 0, 0, 0, *(double*)((byte*)b + 152571));

	internal unsafe static uint asyv(CEgParser* b, gpib_input_buffer* gpib_in) => bawk(b, 990, 0, 0, 0, 0, 0, *(double*)((byte*)b + 152571));

	/// <summary>
	/// baub gets five zeros, then the int at offset 152679 and false. atbc passes the same
	/// arguments to baua.
	/// </summary>
	internal unsafe static uint asyx(CEgParser* b, gpib_input_buffer* gpib_in) => baub(b, 0, 0, 0, 0, 0, *(int*)((byte*)b + 152679), false);

	internal unsafe static uint asyz(CEgParser* b, gpib_input_buffer* gpib_in) => baxk(b, 1293, 0, 0, 0, 0, 0);

	internal unsafe static uint asze(CEgParser* b, gpib_input_buffer* gpib_in) => bawc(b, 22, 0, 0, 0, 0, 0, 0);

	internal unsafe static uint aszf(CEgParser* b, gpib_input_buffer* gpib_in) => bawc(b, 22, 0, 0, 0, 0, 0, 1);

	internal unsafe static uint aszg(CEgParser* b, gpib_input_buffer* gpib_in) => bawe(b, 22, 0, 0, 0, 0, 0);

	/// <summary>
	/// aszi, ataa and atab call ni_returntolocal with false and then return 0 whatever the call
	/// did. They do not use b.
	/// </summary>
	internal unsafe static uint aszi(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		ni_returntolocal(false);
		return 0u;
	}

	internal unsafe static uint aszm(CEgParser* b, gpib_input_buffer* gpib_in) => baxk(b, 1398, 0, 0, 0, 0, 0);

	internal unsafe static uint aszn(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		// The double is read once and given to both bawk calls, so the second call gets the same
		// value even if the first call changes the stored one.
		double num = *(double*)((byte*)b + 152571);
		uint value = bawk(b, 825, 0, 0, 0, 0, 0, num);
		// Code 826 is sent only when the call with code 825 returns zero; a nonzero result stops
		// here.
		if (0 == value)
		{
			value = bawk(b, 826, 0, 0, 0, 0, 0, num);
		}
		return value;
	}

	/// <summary>
	/// Passes 0 to bbhe.
	/// </summary>
	internal unsafe static uint aszp(CEgParser* b, gpib_input_buffer* gpib_in) => bbhe(b, 0);

	internal unsafe static uint aszq(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		// The float is read once for both calls. Code 453 is tried with 1 in the fifth position,
		// and only if that returns zero is it tried again with 2.
		float num = *(float*)((byte*)b + 152579);
		uint value = bawh(b, 453, 0, 0, 0, 1, 0, num);
		if (0 == value)
		{
			value = bawh(b, 453, 0, 0, 0, 2, 0, num);
		}
		return value;
	}

	/// <summary>
	/// aszt and aszv both call basg with 0 and 1, so they behave the same. aszu passes 2 and 1.
	/// </summary>
	internal unsafe static uint aszt(CEgParser* b, gpib_input_buffer* gpib_in) => basg(b, 0, 1);

	internal unsafe static uint aszu(CEgParser* b, gpib_input_buffer* gpib_in) => basg(b, 2, 1);

	internal unsafe static uint aszv(CEgParser* b, gpib_input_buffer* gpib_in) => basg(b, 0, 1);

	/// <summary>
	/// Passes code 2173 to baxv with five zeros.
	/// </summary>
	internal unsafe static uint aszw(CEgParser* b, gpib_input_buffer* gpib_in) => baxv(b, 2173, 0, 0, 0, 0, 0);

	internal unsafe static uint aszx(CEgParser* b, gpib_input_buffer* gpib_in) => bawc(b, 251, 0, 0, 0, 0, 0, 0);

	internal unsafe static uint aszy(CEgParser* b, gpib_input_buffer* gpib_in) => bawc(b, 1614, 0, 0, 0, 0, 0, 0);

	internal unsafe static uint aszz(CEgParser* b, gpib_input_buffer* gpib_in) => bawc(b, 1614, 0, 0, 0, 0, 0, 1);

	internal unsafe static uint ataa(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		ni_returntolocal(false);
		return 0u;
	}

	internal unsafe static uint atab(CEgParser* b, gpib_input_buffer* gpib_in)
	{
		ni_returntolocal(false);
		return 0u;
	}

	internal unsafe static uint atac(CEgParser* b, gpib_input_buffer* gpib_in) => bawe(b, 1614, 0, 0, 0, 0, 0);

	internal unsafe static uint atad(CEgParser* b, gpib_input_buffer* gpib_in) => bawc(b, 80, 0, 0, 0, 0, 0, 0);

	internal unsafe static uint atae(CEgParser* b, gpib_input_buffer* gpib_in) => bawc(b, 80, 0, 0, 0, 0, 0, 1);

	internal unsafe static uint ataf(CEgParser* b, gpib_input_buffer* gpib_in) => bawe(b, 80, 0, 0, 0, 0, 0);

	internal unsafe static uint atah(CEgParser* b, gpib_input_buffer* gpib_in) => bbis(b, 0, 1);

	internal unsafe static uint atai(CEgParser* b, gpib_input_buffer* gpib_in) => bbis(b, 0, 0);

	internal unsafe static uint atak(CEgParser* b, gpib_input_buffer* gpib_in) => baxk(b, 1376, 0, 0, 0, 0, 0);

	/// <summary>
	/// bbiq gets code 450 here and 451 in atan, each with 0 and the float at offset 152579.
	/// </summary>
	internal unsafe static uint atal(CEgParser* b, gpib_input_buffer* gpib_in) => bbiq(b, 450, 0, *(float*)((byte*)b + 152579));

	internal unsafe static uint atan(CEgParser* b, gpib_input_buffer* gpib_in) => bbiq(b, 451, 0, *(float*)((byte*)b + 152579));

	internal unsafe static uint atap(CEgParser* b, gpib_input_buffer* gpib_in) => baxk(b, 1394, 0, 0, 0, 0, 0);

	internal unsafe static uint atav(CEgParser* b, gpib_input_buffer* gpib_in) => baxk(b, 1606, 0, 0, 0, 0, 0);

	internal unsafe static uint ataw(CEgParser* b, gpib_input_buffer* gpib_in) => baxk(b, 1275, 0, 0, 0, 1, 0);

	internal unsafe static uint atay(CEgParser* b, gpib_input_buffer* gpib_in) => baxk(b, 1273, 0, 0, 0, 2, 0);

	internal unsafe static uint ataz(CEgParser* b, gpib_input_buffer* gpib_in) => bawc(b, 170, 0, 0, 0, 0, 0, 1);

	internal unsafe static uint atba(CEgParser* b, gpib_input_buffer* gpib_in) => bawc(b, 170, 0, 0, 0, 0, 0, 0);

	internal unsafe static uint atbb(CEgParser* b, gpib_input_buffer* gpib_in) => bawe(b, 170, 0, 0, 0, 0, 0);

	internal unsafe static uint atbc(CEgParser* b, gpib_input_buffer* gpib_in) => baua(b, 0, 0, 0, 0, 0, *(int*)((byte*)b + 152679), false);

	/// <summary>
	/// Passes the int at offset 152679 to bbjz.
	/// </summary>
	internal unsafe static uint atbf(CEgParser* b, gpib_input_buffer* gpib_in) => bbjz(b, *(int*)((byte*)b + 152679));
}
