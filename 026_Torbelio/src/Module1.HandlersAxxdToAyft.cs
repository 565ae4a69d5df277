internal partial class Module1 {
	/// <summary>
	/// Forwards the parser's FNvar_paren_num and paren_size to bbhk under 2378, with 0 in the
	/// fourth, fifth and seventh arguments, and returns bbhk's status unchanged. axya uses 2379 and
	/// also differs by passing FNempty_flag as its last argument instead of 0.
	/// </summary>
	internal static unsafe uint axxd(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bbhk(b, 2378, b->FNvar_paren_num, 0, 0, b->paren_size, 0);
	}

	/// <summary>
	/// Most bawk calls in this file pass a fixed 0 or 1 as the fifth argument, but axxe passes
	/// FNempty_flag, so the result depends on that parser field when the handler runs. axxu, axxy
	/// and axyb have the same shape with 1242, 1241 and 1240.
	/// </summary>
	internal static unsafe uint axxe(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1245, b->FNvar_paren_num, 0, b->FNempty_flag, b->paren_size, 0, b->FNvar_paren_data);
	}

	/// <summary>
	/// Same call shape as axxe, but with 1246 and a fixed 0 where axxe passes FNempty_flag, so this
	/// handler never reads the flag; axxm repeats it with 1247.
	/// </summary>
	internal static unsafe uint axxg(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1246, b->FNvar_paren_num, 0, 0, b->paren_size, 0, b->FNvar_paren_data);
	}

	/// <summary>
	/// Calls baxo with 2152 and FNprompt_num as the final argument. axxj below uses the same
	/// constant but calls baxq with the prompt buffer instead of the number.
	/// </summary>
	internal static unsafe uint axxi(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return baxo(b, 2152, b->FNvar_paren_num, 0, 0, b->paren_size, 0, b->FNprompt_num);
	}

	/// <summary>
	/// Runs in two steps: baxq gets the parser's prompt buffer, then basd gets the same pointer and
	/// sees the buffer as baxq left it. axyn, aybf, ayao, aydg, ayds and aydu repeat the pattern
	/// with other constants and other fifth and sixth arguments.
	/// </summary>
	internal static unsafe uint axxj(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		// The cast yields the sbyte pointer that both calls receive; it points into the parser's
		// own storage, so no separate buffer is involved.
		sbyte* prompt = (sbyte*)b->prompt;
		uint ret = baxq(b, 2152, b->FNvar_paren_num, 0, 0, b->paren_size, 0, prompt, 2048);
		// A nonzero status from baxq is returned as is and basd is skipped; basd runs only after a
		// zero status. For example, if baxq returns 5, the handler returns 5 and the prompt is
		// never passed to basd.
		if (ret != 0)
			return ret;
		return basd(b, prompt);
	}

	/// <summary>
	/// bawf gets 426 with neither FNvar_paren_data nor a prompt. axxp and axxr call it the same way
	/// with 424 and 425, so these three handlers differ only in that constant.
	/// </summary>
	internal static unsafe uint axxl(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawf(b, 426, b->FNvar_paren_num, 0, 0, b->paren_size, 0);
	}

	internal static unsafe uint axxm(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1247, b->FNvar_paren_num, 0, 0, b->paren_size, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint axxp(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawf(b, 424, b->FNvar_paren_num, 0, 0, b->paren_size, 0);
	}

	internal static unsafe uint axxr(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawf(b, 425, b->FNvar_paren_num, 0, 0, b->paren_size, 0);
	}

	/// <summary>
	/// Calls baxk with 1806 and paren_size in the sixth argument. The later axyq and aybi call baxk
	/// with 1796 and put 0 in that argument.
	/// </summary>
	internal static unsafe uint axxt(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return baxk(b, 1806, b->FNvar_paren_num, 0, 0, b->paren_size, 0);
	}

	internal static unsafe uint axxu(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1242, b->FNvar_paren_num, 0, b->FNempty_flag, b->paren_size, 0, b->FNvar_paren_data);
	}

	/// <summary>
	/// Passes the paren count, paren_size, FNempty_flag and FNvar_offset straight to bbaa. aydv
	/// makes the identical call, so both handlers give the same result for the same parser state.
	/// </summary>
	internal static unsafe uint axxw(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bbaa(b, b->FNvar_paren_num, b->paren_size, b->FNempty_flag, b->FNvar_offset);
	}

	/// <summary>
	/// Uses the same argument order as axxw without FNvar_offset. aydw is identical to this
	/// handler.
	/// </summary>
	internal static unsafe uint axxx(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bbaf(b, b->FNvar_paren_num, b->paren_size, b->FNempty_flag);
	}

	internal static unsafe uint axxy(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1241, b->FNvar_paren_num, 0, b->FNempty_flag, b->paren_size, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint axya(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bbhk(b, 2379, b->FNvar_paren_num, 0, 0, b->paren_size, b->FNempty_flag);
	}

	internal static unsafe uint axyb(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1240, b->FNvar_paren_num, 0, b->FNempty_flag, b->paren_size, 0, b->FNvar_paren_data);
	}

	/// <summary>
	/// baxl gets FNempty_flag as the fifth argument here and in axyk (1804), together with
	/// paren_size. ayau, ayaw, aydm and aydo pass a fixed 1 or 0 there and 0 for the size.
	/// </summary>
	internal static unsafe uint axye(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return baxl(b, 1807, b->FNvar_paren_num, 0, b->FNempty_flag, b->paren_size, 0);
	}

	/// <summary>
	/// Passes 0 where the neighbouring bawk handlers pass paren_size, so in axyf and axyh bawk gets
	/// no size from the parser, though the paren data pointer is still supplied.
	/// </summary>
	internal static unsafe uint axyf(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1238, b->FNvar_paren_num, 0, 0, 0, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint axyh(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1239, b->FNvar_paren_num, 0, 0, 0, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint axyk(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return baxl(b, 1804, b->FNvar_paren_num, 0, b->FNempty_flag, b->paren_size, 0);
	}

	/// <summary>
	/// Each handler from axyl through ayax has a twin in the run from aybd through aydp. The twin
	/// makes the same call with the same constants, except that a 1 here becomes 0 there. For
	/// example, axyl and aybd both call baxo with 2144 and FNprompt_num, and differ only in that
	/// flag. A change to one member of a pair leaves the other as it was.
	/// </summary>
	internal static unsafe uint axyl(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return baxo(b, 2144, b->FNvar_paren_num, 0, 1, 0, 0, b->FNprompt_num);
	}

	internal static unsafe uint axym(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return baxo(b, 2145, b->FNvar_paren_num, 0, 1, 0, 0, b->FNprompt_num);
	}

	internal static unsafe uint axyn(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		sbyte* prompt = (sbyte*)b->prompt;
		uint ret = baxq(b, 2145, b->FNvar_paren_num, 0, 1, 0, 0, prompt, 2048);
		if (ret != 0)
			return ret;
		return basd(b, prompt);
	}

	internal static unsafe uint axyo(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return baxo(b, 2146, b->FNvar_paren_num, 0, 1, 0, 0, b->FNprompt_num);
	}

	internal static unsafe uint axyq(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return baxk(b, 1796, b->FNvar_paren_num, 0, 1, 0, 0);
	}

	/// <summary>
	/// These bawk calls pass b-&gt;k as the fourth argument, where most bawk calls pass 0. The
	/// field is read when the handler runs, so bawk gets whatever value the parser holds at that
	/// moment.
	/// </summary>
	internal static unsafe uint axyr(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1203, b->FNvar_paren_num, b->k, 1, 0, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint axyt(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1182, b->FNvar_paren_num, b->k, 1, 0, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint axyv(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1183, b->FNvar_paren_num, b->k, 1, 0, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint axyx(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1184, b->FNvar_paren_num, b->k, 1, b->paren_size, 0, b->FNvar_paren_data);
	}

	/// <summary>
	/// baxv's argument layout differs from bawk's: here a second constant, 2374, is the fourth
	/// argument and b-&gt;k comes last. aybr repeats this call with 0 in place of the 1. aydx calls
	/// baxv with paren_size in that position.
	/// </summary>
	internal static unsafe uint axyz(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return baxv(b, 2322, b->FNvar_paren_num, 2374, 0, 1, b->k);
	}

	internal static unsafe uint axza(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1202, b->FNvar_paren_num, b->k, 1, 0, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint axzc(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1187, b->FNvar_paren_num, 0, 1, 0, 0, b->FNvar_paren_data);
	}

	/// <summary>
	/// Calls bawf with 419 and no size. axzj and axzl make the same call with 420 and 417, while
	/// ayaq further down passes paren_size with 418.
	/// </summary>
	internal static unsafe uint axzf(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawf(b, 419, b->FNvar_paren_num, 0, 1, 0, 0);
	}

	internal static unsafe uint axzg(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1185, b->FNvar_paren_num, 0, 1, 0, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint axzj(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawf(b, 420, b->FNvar_paren_num, 0, 1, 0, 0);
	}

	internal static unsafe uint axzl(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawf(b, 417, b->FNvar_paren_num, 0, 1, 0, 0);
	}

	/// <summary>
	/// The bawk handlers from axzm to ayal all pass 1 with paren_size and the paren data, and
	/// differ only in their constant, which lies between 1188 and 1201. ayac, in the middle of the
	/// run, uses bbhk instead. ayan, ayao, ayaq and ayar keep the same fifth and sixth arguments
	/// but call other helpers.
	/// </summary>
	internal static unsafe uint axzm(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1188, b->FNvar_paren_num, 0, 1, b->paren_size, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint axzo(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1189, b->FNvar_paren_num, 0, 1, b->paren_size, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint axzq(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1190, b->FNvar_paren_num, 0, 1, b->paren_size, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint axzs(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1191, b->FNvar_paren_num, 0, 1, b->paren_size, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint axzu(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1192, b->FNvar_paren_num, 0, 1, b->paren_size, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint axzw(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1193, b->FNvar_paren_num, 0, 1, b->paren_size, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint axzy(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1194, b->FNvar_paren_num, 0, 1, b->paren_size, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint ayaa(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1195, b->FNvar_paren_num, 0, 1, b->paren_size, 0, b->FNvar_paren_data);
	}

	/// <summary>
	/// Calls bbhk with 2375 where the surrounding handlers call bawk. bbhk gets no
	/// FNvar_paren_data, so only the count and paren_size reach it; aycu makes the same call with 0
	/// in place of 1.
	/// </summary>
	internal static unsafe uint ayac(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bbhk(b, 2375, b->FNvar_paren_num, 0, 1, b->paren_size, 0);
	}

	internal static unsafe uint ayad(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1197, b->FNvar_paren_num, 0, 1, b->paren_size, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint ayaf(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1198, b->FNvar_paren_num, 0, 1, b->paren_size, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint ayah(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1199, b->FNvar_paren_num, 0, 1, b->paren_size, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint ayaj(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1196, b->FNvar_paren_num, 0, 1, b->paren_size, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint ayal(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1201, b->FNvar_paren_num, 0, 1, b->paren_size, 0, b->FNvar_paren_data);
	}

	/// <summary>
	/// Calls baxo with 2147 and paren_size. It is paired with ayao, which sends the same constant
	/// through baxq and basd using the prompt buffer instead of FNprompt_num. The same baxo and
	/// baxq pairing appears for 2145 in axym and axyn, and for 2152 in axxi and axxj.
	/// </summary>
	internal static unsafe uint ayan(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return baxo(b, 2147, b->FNvar_paren_num, 0, 1, b->paren_size, 0, b->FNprompt_num);
	}

	internal static unsafe uint ayao(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		sbyte* prompt = (sbyte*)b->prompt;
		uint ret = baxq(b, 2147, b->FNvar_paren_num, 0, 1, b->paren_size, 0, prompt, 2048);
		if (ret != 0)
			return ret;
		return basd(b, prompt);
	}

	internal static unsafe uint ayaq(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawf(b, 418, b->FNvar_paren_num, 0, 1, b->paren_size, 0);
	}

	internal static unsafe uint ayar(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1200, b->FNvar_paren_num, 0, 1, b->paren_size, 0, b->FNvar_paren_data);
	}

	/// <summary>
	/// Calls baxl with 1794, 1 and no size. ayaw makes the same call with 1795, and neither passes
	/// the paren data or FNempty_flag.
	/// </summary>
	internal static unsafe uint ayau(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return baxl(b, 1794, b->FNvar_paren_num, 0, 1, 0, 0);
	}

	internal static unsafe uint ayaw(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return baxl(b, 1795, b->FNvar_paren_num, 0, 1, 0, 0);
	}

	internal static unsafe uint ayax(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1186, b->FNvar_paren_num, 0, 1, 0, 0, b->FNvar_paren_data);
	}

	/// <summary>
	/// ayaz and aybb pass only the paren count and the paren data, with 0 in every flag and size
	/// argument. Neither has a twin that passes 1, so they sit outside the paired runs around them.
	/// </summary>
	internal static unsafe uint ayaz(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1204, b->FNvar_paren_num, 0, 0, 0, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint aybb(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1205, b->FNvar_paren_num, 0, 0, 0, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint aybd(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return baxo(b, 2144, b->FNvar_paren_num, 0, 0, 0, 0, b->FNprompt_num);
	}

	internal static unsafe uint aybe(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return baxo(b, 2145, b->FNvar_paren_num, 0, 0, 0, 0, b->FNprompt_num);
	}

	internal static unsafe uint aybf(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		sbyte* prompt = (sbyte*)b->prompt;
		uint ret = baxq(b, 2145, b->FNvar_paren_num, 0, 0, 0, 0, prompt, 2048);
		if (ret != 0)
			return ret;
		return basd(b, prompt);
	}

	internal static unsafe uint aybg(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return baxo(b, 2146, b->FNvar_paren_num, 0, 0, 0, 0, b->FNprompt_num);
	}

	internal static unsafe uint aybi(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return baxk(b, 1796, b->FNvar_paren_num, 0, 0, 0, 0);
	}

	internal static unsafe uint aybj(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1203, b->FNvar_paren_num, b->k, 0, 0, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint aybl(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1182, b->FNvar_paren_num, b->k, 0, 0, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint aybn(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1183, b->FNvar_paren_num, b->k, 0, 0, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint aybp(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1184, b->FNvar_paren_num, b->k, 0, b->paren_size, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint aybr(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return baxv(b, 2322, b->FNvar_paren_num, 2374, 0, 0, b->k);
	}

	internal static unsafe uint aybs(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1202, b->FNvar_paren_num, b->k, 0, 0, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint aybu(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1187, b->FNvar_paren_num, 0, 0, 0, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint aybx(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawf(b, 419, b->FNvar_paren_num, 0, 0, 0, 0);
	}

	internal static unsafe uint ayby(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1185, b->FNvar_paren_num, 0, 0, 0, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint aycb(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawf(b, 420, b->FNvar_paren_num, 0, 0, 0, 0);
	}

	internal static unsafe uint aycd(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawf(b, 417, b->FNvar_paren_num, 0, 0, 0, 0);
	}

	internal static unsafe uint ayce(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1188, b->FNvar_paren_num, 0, 0, b->paren_size, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint aycg(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1189, b->FNvar_paren_num, 0, 0, b->paren_size, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint ayci(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1190, b->FNvar_paren_num, 0, 0, b->paren_size, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint ayck(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1191, b->FNvar_paren_num, 0, 0, b->paren_size, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint aycm(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1192, b->FNvar_paren_num, 0, 0, b->paren_size, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint ayco(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1193, b->FNvar_paren_num, 0, 0, b->paren_size, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint aycq(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1194, b->FNvar_paren_num, 0, 0, b->paren_size, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint aycs(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1195, b->FNvar_paren_num, 0, 0, b->paren_size, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint aycu(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bbhk(b, 2375, b->FNvar_paren_num, 0, 0, b->paren_size, 0);
	}

	internal static unsafe uint aycv(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1197, b->FNvar_paren_num, 0, 0, b->paren_size, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint aycx(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1198, b->FNvar_paren_num, 0, 0, b->paren_size, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint aycz(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1199, b->FNvar_paren_num, 0, 0, b->paren_size, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint aydb(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1196, b->FNvar_paren_num, 0, 0, b->paren_size, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint aydd(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1201, b->FNvar_paren_num, 0, 0, b->paren_size, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint aydf(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return baxo(b, 2147, b->FNvar_paren_num, 0, 0, b->paren_size, 0, b->FNprompt_num);
	}

	internal static unsafe uint aydg(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		sbyte* prompt = (sbyte*)b->prompt;
		uint ret = baxq(b, 2147, b->FNvar_paren_num, 0, 0, b->paren_size, 0, prompt, 2048);
		if (ret != 0)
			return ret;
		return basd(b, prompt);
	}

	internal static unsafe uint aydi(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawf(b, 418, b->FNvar_paren_num, 0, 0, b->paren_size, 0);
	}

	internal static unsafe uint aydj(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1200, b->FNvar_paren_num, 0, 0, b->paren_size, 0, b->FNvar_paren_data);
	}

	internal static unsafe uint aydm(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return baxl(b, 1794, b->FNvar_paren_num, 0, 0, 0, 0);
	}

	internal static unsafe uint aydo(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return baxl(b, 1795, b->FNvar_paren_num, 0, 0, 0, 0);
	}

	internal static unsafe uint aydp(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bawk(b, 1186, b->FNvar_paren_num, 0, 0, 0, 0, b->FNvar_paren_data);
	}

	/// <summary>
	/// Hands the parser and the gpib input buffer to bbhw with the paren count and 0, then returns
	/// bbhw's status unchanged.
	/// </summary>
	internal static unsafe uint aydr(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bbhw(b, gpib_in, b->FNvar_paren_num, 0);
	}

	/// <summary>
	/// Follows the same two-step prompt pattern as axxj, with 2035 and 0 in every flag and size
	/// argument. aydu below differs only in using 1827.
	/// </summary>
	internal static unsafe uint ayds(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		sbyte* prompt = (sbyte*)b->prompt;
		uint ret = baxq(b, 2035, b->FNvar_paren_num, 0, 0, 0, 0, prompt, 2048);
		if (ret != 0)
			return ret;
		return basd(b, prompt);
	}

	internal static unsafe uint aydu(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		sbyte* prompt = (sbyte*)b->prompt;
		uint ret = baxq(b, 1827, b->FNvar_paren_num, 0, 0, 0, 0, prompt, 2048);
		if (ret != 0)
			return ret;
		return basd(b, prompt);
	}

	/// <summary>
	/// Identical to axxw, so both handlers make the same bbaa call for the same parser state.
	/// </summary>
	internal static unsafe uint aydv(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bbaa(b, b->FNvar_paren_num, b->paren_size, b->FNempty_flag, b->FNvar_offset);
	}

	/// <summary>
	/// Identical to axxx: the same bbaf call with the paren count, paren_size and FNempty_flag.
	/// </summary>
	internal static unsafe uint aydw(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bbaf(b, b->FNvar_paren_num, b->paren_size, b->FNempty_flag);
	}

	/// <summary>
	/// Calls baxv with 2321 and 2200. It passes paren_size where axyz and aybr pass their 1 or 0
	/// flag, and 0 where they pass b-&gt;k.
	/// </summary>
	internal static unsafe uint aydx(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return baxv(b, 2321, b->FNvar_paren_num, 2200, 0, b->paren_size, 0);
	}

	/// <summary>
	/// From here to the end of the class, each handler passes the paren count, paren_size and one
	/// small constant to bbai, bbal or bbam. Among the bbai handlers the constant is the only
	/// difference, taking the values 51 to 64 and 72 to 77. For example, aydz passes 53 and ayeb
	/// passes 54.
	/// </summary>
	internal static unsafe uint aydz(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bbai(b, b->FNvar_paren_num, b->paren_size, 53);
	}

	internal static unsafe uint ayeb(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bbai(b, b->FNvar_paren_num, b->paren_size, 54);
	}

	internal static unsafe uint ayed(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bbai(b, b->FNvar_paren_num, b->paren_size, 55);
	}

	internal static unsafe uint ayef(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bbai(b, b->FNvar_paren_num, b->paren_size, 56);
	}

	internal static unsafe uint ayeh(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bbai(b, b->FNvar_paren_num, b->paren_size, 57);
	}

	internal static unsafe uint ayej(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bbai(b, b->FNvar_paren_num, b->paren_size, 58);
	}

	internal static unsafe uint ayel(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bbai(b, b->FNvar_paren_num, b->paren_size, 59);
	}

	internal static unsafe uint ayen(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bbai(b, b->FNvar_paren_num, b->paren_size, 60);
	}

	/// <summary>
	/// Calls bbal rather than bbai with 66. ayfb (69) and ayff (65) do the same, so those three
	/// constants go to bbal while the rest go to bbai.
	/// </summary>
	internal static unsafe uint ayep(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bbal(b, b->FNvar_paren_num, b->paren_size, 66);
	}

	internal static unsafe uint ayer(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bbai(b, b->FNvar_paren_num, b->paren_size, 62);
	}

	internal static unsafe uint ayet(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bbai(b, b->FNvar_paren_num, b->paren_size, 63);
	}

	internal static unsafe uint ayev(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bbai(b, b->FNvar_paren_num, b->paren_size, 64);
	}

	/// <summary>
	/// Passes 61 after the handlers for 62 to 64, so the order of handlers in the file does not
	/// follow the constant passed to bbai.
	/// </summary>
	internal static unsafe uint ayex(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bbai(b, b->FNvar_paren_num, b->paren_size, 61);
	}

	internal static unsafe uint ayez(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bbai(b, b->FNvar_paren_num, b->paren_size, 51);
	}

	internal static unsafe uint ayfb(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bbal(b, b->FNvar_paren_num, b->paren_size, 69);
	}

	/// <summary>
	/// The only bbam caller here. Besides the count, paren_size and 68, it passes FNvar_offset,
	/// which no bbai or bbal call in this file receives.
	/// </summary>
	internal static unsafe uint ayfc(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bbam(b, b->FNvar_paren_num, b->paren_size, 68, b->FNvar_offset);
	}

	internal static unsafe uint ayff(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bbal(b, b->FNvar_paren_num, b->paren_size, 65);
	}

	internal static unsafe uint ayfh(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bbai(b, b->FNvar_paren_num, b->paren_size, 52);
	}

	/// <summary>
	/// The last six handlers, ayfj through ayft, pass 72 through 77 to bbai in order, one constant
	/// per handler.
	/// </summary>
	internal static unsafe uint ayfj(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bbai(b, b->FNvar_paren_num, b->paren_size, 72);
	}

	internal static unsafe uint ayfl(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bbai(b, b->FNvar_paren_num, b->paren_size, 73);
	}

	internal static unsafe uint ayfn(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bbai(b, b->FNvar_paren_num, b->paren_size, 74);
	}

	internal static unsafe uint ayfp(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bbai(b, b->FNvar_paren_num, b->paren_size, 75);
	}

	internal static unsafe uint ayfr(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bbai(b, b->FNvar_paren_num, b->paren_size, 76);
	}

	internal static unsafe uint ayft(CEgParser* b, gpib_input_buffer* gpib_in) 
	{
		return bbai(b, b->FNvar_paren_num, b->paren_size, 77);
	}
}
