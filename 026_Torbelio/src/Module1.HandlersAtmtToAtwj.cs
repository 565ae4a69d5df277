internal partial class Module1
{

    /// <summary>
    /// Passes the fixed code 1382, a zero, and the int stored in the parser block at byte offset
    /// 152679 to bbbp, and returns bbbp's result unchanged. The int is read when the call is made,
    /// so it is whatever earlier steps last wrote at that offset.
    /// </summary>
    internal static unsafe uint atmt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbbp(b, 1382, 0, *(int*)(((byte*)b) + 152679));
    }

    /// <summary>
    /// Sets the class-level flag hgic to true and returns 0. Nothing inside the parser block
    /// changes. The flag lives on Module1 rather than in b, so it stays set for every parser until
    /// other code clears it.
    /// </summary>
    internal static unsafe uint atmw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        hgic = true;

        return 0;
    }

    internal static unsafe uint atmx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint ret;
        // var_str points into the parser block itself, at offset 6411. Whatever baxq places there
        // stays inside b, and basd then reads that same region.
        sbyte* var_str = (sbyte*)(((byte*)b) + 6411);
        // Passes 2048 to baxq alongside the pointer, as the size of the region that starts at
        // var_str.
        ret = baxq(b, 1810, 0, 0, 0, 0, 0, var_str, 2048);
        // basd runs only when baxq returns 0. Any nonzero code from baxq is returned as it is, and
        // basd is skipped. For example, if baxq returns 5, atmx returns 5 and var_str is never
        // passed on.
        if (ret == 0)
        {
            ret = basd(b, var_str);
        }
        return ret;
    }

    /// <summary>
    /// atmz and atnb pass the same five trailing zeros to baxl and differ only in the code: 1342
    /// here and 1341 in atnb.
    /// </summary>
    internal static unsafe uint atmz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1342, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint atnb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1341, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// atnd and atnf both call bawf with five zeros and differ only in the code: 49 here and 50 in
    /// atnf.
    /// </summary>
    internal static unsafe uint atnd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 49, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint atnf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 50, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// Reads the int at offset 152583 and passes it to barg together with gpib_in. This is the only
    /// method in this group that hands the input buffer on to another call. The double at 152571
    /// takes 8 bytes and the float at 152579 takes 4, so this int starts right after them; widening
    /// any of the three would overlap the next.
    /// </summary>
    internal static unsafe uint atng(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return barg(b, gpib_in, *(int*)(((byte*)b) + 152583));
    }
    /// <summary>
    /// Passes the same int at 152583 that atng uses to bbij, but without the input buffer.
    /// </summary>
    internal static unsafe uint atnh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbij(b, *(int*)(((byte*)b) + 152583));
    }
    /// <summary>
    /// Returns 0 and writes no state.
    /// </summary>
    internal static unsafe uint atni(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 0;
    }

    /// <summary>
    /// Calls baxk with code 1635. atnw uses the next code, 1636.
    /// </summary>
    internal static unsafe uint atnk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1635, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// The last argument of bawc tells atnl and atnm apart for code 257: 1 here, 0 in atnm. atnn
    /// sends 257 to bawe instead. The same three-way pattern is repeated for code 258 (atob, atoc,
    /// atod) and code 27 (atqb, atqa, atqc).
    /// </summary>
    internal static unsafe uint atnl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawc(b, 257, 0, 0, 0, 0, 0, 1);
    }

    internal static unsafe uint atnm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawc(b, 257, 0, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint atnn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawe(b, 257, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// Calls baup with the fixed value 3 and returns its result.
    /// </summary>
    internal static unsafe uint atno(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baup(b, 3);
    }

    /// <summary>
    /// atnp and atnq both pass true as the last argument to bavy. They differ only in the second
    /// argument: true here and false in atnq.
    /// </summary>
    internal static unsafe uint atnp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bavy(b, true, true);
    }

    internal static unsafe uint atnq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bavy(b, false, true);
    }

    internal static unsafe uint atnr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bavs(b);
    }

    /// <summary>
    /// atns, atnt, atnu and atnv call bayp with the consecutive codes 2395 to 2398. All their other
    /// arguments are zero.
    /// </summary>
    internal static unsafe uint atns(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bayp(b, 2395, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint atnt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bayp(b, 2396, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint atnu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bayp(b, 2397, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint atnv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bayp(b, 2398, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint atnw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1636, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// atnx and atnz call baxv with the adjacent codes 2323 and 2324 and otherwise match.
    /// </summary>
    internal static unsafe uint atnx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2323, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// Calls bawc with code 29 and 1 in the last position. No method here sends code 29 with 0.
    /// </summary>
    internal static unsafe uint atny(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawc(b, 29, 0, 0, 0, 0, 0, 1);
    }

    internal static unsafe uint atnz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2324, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint atoa(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawe(b, 8, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint atob(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawc(b, 258, 0, 0, 0, 0, 0, 1);
    }

    internal static unsafe uint atoc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawc(b, 258, 0, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint atod(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawe(b, 258, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// Delegates entirely to basm with the parser block.
    /// </summary>
    internal static unsafe uint atoe(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return basm(b);
    }

    internal static unsafe uint atoh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1571, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// atoj, atom, atoo and atoq call baxk with codes 1283, 1285, 1289 and 1290, and zeros
    /// everywhere else.
    /// </summary>
    internal static unsafe uint atoj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1283, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint atom(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1285, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint atoo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1289, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint atoq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1290, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// Delegates entirely to bbdu.
    /// </summary>
    internal static unsafe uint ator(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbdu(b);
    }

    internal static unsafe uint atos(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2181, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// For code 6, atot goes to bawe and atou goes to bawc with 0 in the last position.
    /// </summary>
    internal static unsafe uint atot(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawe(b, 6, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint atou(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawc(b, 6, 0, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// Delegates entirely to baws.
    /// </summary>
    internal static unsafe uint atov(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baws(b);
    }

    /// <summary>
    /// atoy and atpa both use code 1273 with baxk. They differ only in the fifth argument after b:
    /// 1 here and 2 in atpa.
    /// </summary>
    internal static unsafe uint atoy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1273, 0, 0, 0, 1, 0);
    }

    internal static unsafe uint atpa(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1273, 0, 0, 0, 2, 0);
    }

    /// <summary>
    /// Calls bbck with 0 and returns its result.
    /// </summary>
    internal static unsafe uint atpb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbck(b, 0);
    }

    /// <summary>
    /// Writes 1 to the int at 162756 and 1 to the int at 162760 before bazi is entered. Both fields
    /// therefore hold the new values when bazi runs, and they stay written even if bazi returns a
    /// nonzero code. The value stored at 162756 is also bazi's third argument; atpd, atpg and atph
    /// repeat this with 2, 7 and 8.
    /// </summary>
    internal static unsafe uint atpc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        *(int*)(((byte*)b) + 162756) = 1;
        *(int*)(((byte*)b) + 162760) = 1;
        return bazi(b, 0, 1, false);
    }

    internal static unsafe uint atpd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        *(int*)(((byte*)b) + 162756) = 2;
        *(int*)(((byte*)b) + 162760) = 1;
        return bazi(b, 0, 2, false);
    }

    /// <summary>
    /// atpe and atpf both set 162760 to 1 and 162756 to 10 without calling anything. They differ
    /// only in the byte at 162753: 1 here, 0 in atpf. atre tests exactly this combination, so its
    /// call goes through after atpf but not after atpe.
    /// </summary>
    internal static unsafe uint atpe(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        *(int*)(((byte*)b) + 162760) = 1;
        *(int*)(((byte*)b) + 162756) = 10;
        *(sbyte*)(((byte*)b) + 162753) = 1;
        return 0;
    }

    internal static unsafe uint atpf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        *(int*)(((byte*)b) + 162760) = 1;
        *(int*)(((byte*)b) + 162756) = 10;
        *(sbyte*)(((byte*)b) + 162753) = 0;
        return 0;
    }

    internal static unsafe uint atpg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        *(int*)(((byte*)b) + 162756) = 7;
        *(int*)(((byte*)b) + 162760) = 1;
        return bazi(b, 0, 7, false);
    }

    internal static unsafe uint atph(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        *(int*)(((byte*)b) + 162756) = 8;
        *(int*)(((byte*)b) + 162760) = 1;
        return bazi(b, 0, 8, false);
    }

    /// <summary>
    /// Calls bbco with code 606 and the double at 152571. The same double is read when called by
    /// atpu, atqd, atsw through atte, attw, atuw, atvg, atvi and atwd.
    /// </summary>
    internal static unsafe uint atpi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbco(b, 606, 0, 0, 0, 0, 0, *(double*)(((byte*)b) + 152571));
    }


    /// <summary>
    /// atpl, atpm, atpo and atpp all call baxv with code 2321. They cover every combination of 2201
    /// or 2202 in the third argument with 1 or 2 in the fifth: atpl is (2201, 1), atpm (2202, 1),
    /// atpo (2201, 2) and atpp (2202, 2).
    /// </summary>
    internal static unsafe uint atpl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2321, 0, 2201, 0, 1, 0);
    }

    internal static unsafe uint atpm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2321, 0, 2202, 0, 1, 0);
    }

    /// <summary>
    /// Sets only the int at 162760, to 1. This is the same field the atpc group writes, but 162756
    /// is left as it was.
    /// </summary>
    internal static unsafe uint atpn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        *(int*)(((byte*)b) + 162760) = 1;
        return 0;
    }

    internal static unsafe uint atpo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2321, 0, 2201, 0, 2, 0);
    }

    internal static unsafe uint atpp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2321, 0, 2202, 0, 2, 0);
    }
    /// <summary>
    /// Sets the int at 162760 to 2. No other method here writes 2 to that field.
    /// </summary>
    internal static unsafe uint atpq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        *(int*)(((byte*)b) + 162760) = 2;
        return 0;
    }

    internal static unsafe uint atpr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2225, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// Delegates entirely to bash.
    /// </summary>
    internal static unsafe uint atpt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bash(b);
    }

    internal static unsafe uint atpu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint n;
        // Copies the double at 152571 once, before either call.
        double gasX = *(double*)(((byte*)b) + 152571);
        // This first step is the same call that attw makes: code 620 with -1 in three argument
        // positions.
        n = bawk(b, 620, 0, -1, -1, -1, 0, gasX);
        // bawc with code 19 runs only when bawk returned 0, so any nonzero bawk code is returned
        // and the second step is skipped. On success the result is whatever bawc returns. The
        // three -1 values are passed again in the same positions.
        if (n == 0)
        {
            n = bawc(b, 19, 0, -1, -1, -1, 0, 1);
        }
        return n;
    }

    internal static unsafe uint atpv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawc(b, 5, 0, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// atpw, atpy and atpz call bbce with 5, 3 and 1 respectively.
    /// </summary>
    internal static unsafe uint atpw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbce(b, 5);
    }

    internal static unsafe uint atpx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawc(b, 92, 0, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint atpy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbce(b, 3);
    }

    internal static unsafe uint atpz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbce(b, 1);
    }

    internal static unsafe uint atqa(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawc(b, 27, 0, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint atqb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawc(b, 27, 0, 0, 0, 0, 0, 1);
    }

    internal static unsafe uint atqc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawe(b, 27, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// Calls bawp with 0 and the double at 152571.
    /// </summary>
    internal static unsafe uint atqd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawp(b, 0, *(double*)(((byte*)b) + 152571));
    }

    /// <summary>
    /// Calls basw with group 15 and 1; atqg passes 2. atqm to atqt use group 14 with 1 to 8 in name
    /// order, and atrq, atro and atrp use group 1 with 1, 2 and 3.
    /// </summary>
    internal static unsafe uint atqf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return basw(b, 15, 1);
    }

    internal static unsafe uint atqg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return basw(b, 15, 2);
    }

    internal static unsafe uint atqh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // bayo must run first because its int result n becomes an argument to baxv. It is given 1
        // and the int at 162792.
        int n = bayo(b, 1, *(int*)(((byte*)b) + 162792));
        // Passes the int at 162792 again, then n, then the int at 162788 last. atuq also reads
        // 162788.
        return baxv(b, 2239, 0, *(int*)(((byte*)b) + 162792), n, 0, *(int*)(((byte*)b) + 162788));
    }

    internal static unsafe uint atqi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2170, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint atqm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return basw(b, 14, 1);
    }

    internal static unsafe uint atqn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return basw(b, 14, 2);
    }

    internal static unsafe uint atqo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return basw(b, 14, 3);
    }

    internal static unsafe uint atqp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return basw(b, 14, 4);
    }

    internal static unsafe uint atqq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return basw(b, 14, 5);
    }

    internal static unsafe uint atqr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return basw(b, 14, 6);
    }

    internal static unsafe uint atqs(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return basw(b, 14, 7);
    }

    internal static unsafe uint atqt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return basw(b, 14, 8);
    }

    /// <summary>
    /// atqv, atqw, atqx and atqy call bavn with code 1296 and the last arguments 1, 2, 16 and 1024.
    /// attr to attu use code 1295 with 1, 2, 16 and 32, and atss, atst and atsu use code 1297 with
    /// 1, 2 and 0.
    /// </summary>
    internal static unsafe uint atqv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bavn(b, 1296, 0, 0, 0, 0, 0, 1);
    }

    internal static unsafe uint atqw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bavn(b, 1296, 0, 0, 0, 0, 0, 2);
    }

    internal static unsafe uint atqx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bavn(b, 1296, 0, 0, 0, 0, 0, 16);
    }

    internal static unsafe uint atqy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bavn(b, 1296, 0, 0, 0, 0, 0, 1024);
    }

    internal static unsafe uint atre(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // n starts at 0, so when the test below fails the method returns 0 without calling
        // anything.
        uint n = 0;
        // Both tests must hold: the int at 162756 must be 10 and the byte at 162753 must be 0.
        // After atpf both hold and baxv runs with code 2193. After atpe the byte is 1, and after
        // atpc the int is 1, so 0 is returned. atvn makes the same baxv call with no test.
        if (*(int*)(((byte*)b) + 162756) == 10 && *(((byte*)b) + 162753) == 0)
        {
            n = baxv(b, 2193, 0, 0, 0, 0, 0);
        }
        return n;
    }

    internal static unsafe uint atri(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 0;
    }

    /// <summary>
    /// Delegates entirely to bbcl.
    /// </summary>
    internal static unsafe uint atrk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbcl(b);
    }

    /// <summary>
    /// Calls basg with 2 and 1. atvm calls basg with 0 and 1.
    /// </summary>
    internal static unsafe uint atrl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return basg(b, 2, 1);
    }

    /// <summary>
    /// atrm and atrn call bawc with code 96 and 1 in the fifth argument. They differ only in the
    /// last argument: 0 here and 1 in atrn.
    /// </summary>
    internal static unsafe uint atrm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawc(b, 96, 0, 0, 0, 1, 0, 0);
    }

    internal static unsafe uint atrn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawc(b, 96, 0, 0, 0, 1, 0, 1);
    }

    internal static unsafe uint atro(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return basw(b, 1, 2);
    }

    internal static unsafe uint atrp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return basw(b, 1, 3);
    }

    internal static unsafe uint atrq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return basw(b, 1, 1);
    }

    /// <summary>
    /// atrr and atrv call baxv with the adjacent codes 2175 and 2174.
    /// </summary>
    internal static unsafe uint atrr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2175, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// This call is identical to atvo's. atru differs only in passing 2194 where this passes 2196.
    /// </summary>
    internal static unsafe uint atrs(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2321, 0, 2196, 0, 12, 0);
    }

    internal static unsafe uint atrt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 0;
    }

    internal static unsafe uint atru(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2321, 0, 2194, 0, 12, 0);
    }

    internal static unsafe uint atrv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2174, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// Calls baxk with code 1308.
    /// </summary>
    internal static unsafe uint atrw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1308, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint atrx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 0;
    }

    internal static unsafe uint atry(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 0;
    }

    /// <summary>
    /// atsa to atsl call bauz with 2, 0, a selector, and the ints at 152787 and 152791, which are
    /// read anew on every call. The selectors do not follow name order: atsa 1, atsb 2, atsc 3,
    /// atsd 6, atse 5, atsf 4, atsg 7, atsh 8, atsi 9, atsj 12, atsk 11, atsl 10. attz to atuk pass
    /// the same sequence to bayh.
    /// </summary>
    internal static unsafe uint atsa(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bauz(b, 2, 0, 1, *(int*)(((byte*)b) + 152787), *(int*)(((byte*)b) + 152791));
    }

    internal static unsafe uint atsb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bauz(b, 2, 0, 2, *(int*)(((byte*)b) + 152787), *(int*)(((byte*)b) + 152791));
    }

    internal static unsafe uint atsc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bauz(b, 2, 0, 3, *(int*)(((byte*)b) + 152787), *(int*)(((byte*)b) + 152791));
    }

    internal static unsafe uint atsd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bauz(b, 2, 0, 6, *(int*)(((byte*)b) + 152787), *(int*)(((byte*)b) + 152791));
    }

    internal static unsafe uint atse(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bauz(b, 2, 0, 5, *(int*)(((byte*)b) + 152787), *(int*)(((byte*)b) + 152791));
    }

    internal static unsafe uint atsf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bauz(b, 2, 0, 4, *(int*)(((byte*)b) + 152787), *(int*)(((byte*)b) + 152791));
    }

    internal static unsafe uint atsg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bauz(b, 2, 0, 7, *(int*)(((byte*)b) + 152787), *(int*)(((byte*)b) + 152791));
    }

    internal static unsafe uint atsh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bauz(b, 2, 0, 8, *(int*)(((byte*)b) + 152787), *(int*)(((byte*)b) + 152791));
    }

    internal static unsafe uint atsi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bauz(b, 2, 0, 9, *(int*)(((byte*)b) + 152787), *(int*)(((byte*)b) + 152791));
    }

    internal static unsafe uint atsj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bauz(b, 2, 0, 12, *(int*)(((byte*)b) + 152787), *(int*)(((byte*)b) + 152791));
    }

    internal static unsafe uint atsk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bauz(b, 2, 0, 11, *(int*)(((byte*)b) + 152787), *(int*)(((byte*)b) + 152791));
    }

    internal static unsafe uint atsl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bauz(b, 2, 0, 10, *(int*)(((byte*)b) + 152787), *(int*)(((byte*)b) + 152791));
    }

    /// <summary>
    /// Passes the same pair of ints at 152787 and 152791 to baur, with 0 in front.
    /// </summary>
    internal static unsafe uint atsm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baur(b, 0, *(int*)(((byte*)b) + 152787), *(int*)(((byte*)b) + 152791));
    }

    internal static unsafe uint atss(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bavn(b, 1297, 0, 0, 0, 0, 0, 1);
    }

    internal static unsafe uint atst(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bavn(b, 1297, 0, 0, 0, 0, 0, 2);
    }

    internal static unsafe uint atsu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bavn(b, 1297, 0, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// atsw, atsy, atta, attc and atte call baxa with selectors 1 to 5 in that order. Each also
    /// passes the double at 152571.
    /// </summary>
    internal static unsafe uint atsw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxa(b, 0, 0, 1, *(double*)(((byte*)b) + 152571));
    }

    internal static unsafe uint atsy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxa(b, 0, 0, 2, *(double*)(((byte*)b) + 152571));
    }

    internal static unsafe uint atta(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxa(b, 0, 0, 3, *(double*)(((byte*)b) + 152571));
    }

    internal static unsafe uint attc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxa(b, 0, 0, 4, *(double*)(((byte*)b) + 152571));
    }

    internal static unsafe uint atte(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxa(b, 0, 0, 5, *(double*)(((byte*)b) + 152571));
    }

    /// <summary>
    /// attg and atth call bawc with code 102 and differ only in the last argument: 0 here and 1 in
    /// atth.
    /// </summary>
    internal static unsafe uint attg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawc(b, 102, 0, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint atth(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawc(b, 102, 0, 0, 0, 0, 0, 1);
    }

    /// <summary>
    /// Calls baxv with code 2188.
    /// </summary>
    internal static unsafe uint attk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2188, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// atto and attp call bbcj with 0 first. The second argument is 0 here and 1 in attp.
    /// </summary>
    internal static unsafe uint atto(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbcj(b, 0, 0);
    }

    internal static unsafe uint attp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbcj(b, 0, 1);
    }

    internal static unsafe uint attr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bavn(b, 1295, 0, 0, 0, 0, 0, 1);
    }

    internal static unsafe uint atts(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bavn(b, 1295, 0, 0, 0, 0, 0, 2);
    }

    internal static unsafe uint attt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bavn(b, 1295, 0, 0, 0, 0, 0, 16);
    }

    internal static unsafe uint attu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bavn(b, 1295, 0, 0, 0, 0, 0, 32);
    }

    /// <summary>
    /// Calls bazc with 0, 1 and the int at 152583.
    /// </summary>
    internal static unsafe uint attv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazc(b, 0, 1, *(int*)(((byte*)b) + 152583));
    }

    /// <summary>
    /// Same call as the first step of atpu, but without the follow-up bawc on success.
    /// </summary>
    internal static unsafe uint attw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 620, 0, -1, -1, -1, 0, *(double*)(((byte*)b) + 152571));
    }

    internal static unsafe uint attx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 0;
    }

    /// <summary>
    /// Uses the same selector order as atsa to atsl, this time passed to bayh with 0 first.
    /// </summary>
    internal static unsafe uint attz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bayh(b, 0, 1);
    }

    internal static unsafe uint atua(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bayh(b, 0, 2);
    }

    internal static unsafe uint atub(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bayh(b, 0, 3);
    }

    internal static unsafe uint atuc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bayh(b, 0, 6);
    }

    internal static unsafe uint atud(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bayh(b, 0, 5);
    }

    internal static unsafe uint atue(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bayh(b, 0, 4);
    }

    internal static unsafe uint atuf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bayh(b, 0, 7);
    }

    internal static unsafe uint atug(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bayh(b, 0, 8);
    }

    internal static unsafe uint atuh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bayh(b, 0, 9);
    }

    internal static unsafe uint atui(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bayh(b, 0, 12);
    }

    internal static unsafe uint atuj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bayh(b, 0, 11);
    }

    internal static unsafe uint atuk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bayh(b, 0, 10);
    }

    /// <summary>
    /// Calls bayl with 1.
    /// </summary>
    internal static unsafe uint atul(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bayl(b, 1);
    }

    /// <summary>
    /// atum and atun call bayp with codes 2388 and 2390.
    /// </summary>
    internal static unsafe uint atum(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bayp(b, 2388, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint atun(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bayp(b, 2390, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// Calls bazd with three zeros and true.
    /// </summary>
    internal static unsafe uint atup(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazd(b, 0, 0, 0, true);
    }

    /// <summary>
    /// Calls bayp with code 2386 and the int at 162788 in the third position.
    /// </summary>
    internal static unsafe uint atuq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bayp(b, 2386, 0, *(int*)(((byte*)b) + 162788), 0, 0, 0);
    }

    /// <summary>
    /// atur, atus, atut and atuu call bayn with 4, 5, 6 and 7, each followed by 0.
    /// </summary>
    internal static unsafe uint atur(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bayn(b, 4, 0);
    }

    internal static unsafe uint atus(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bayn(b, 5, 0);
    }

    internal static unsafe uint atut(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bayn(b, 6, 0);
    }

    internal static unsafe uint atuu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bayn(b, 7, 0);
    }

    /// <summary>
    /// Delegates entirely to baqz.
    /// </summary>
    internal static unsafe uint atuv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baqz(b);
    }

    /// <summary>
    /// Calls bbcr with code 460 and the double at 152571.
    /// </summary>
    internal static unsafe uint atuw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbcr(b, 460, 0, 0, 0, 0, 0, *(double*)(((byte*)b) + 152571));
    }

    /// <summary>
    /// atuz to atvd call bbds with the fixed values 51, 101, 201, 401 and 801. atve passes the int
    /// at 152583 instead.
    /// </summary>
    internal static unsafe uint atuz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbds(b, 51);
    }

    internal static unsafe uint atva(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbds(b, 101);
    }

    internal static unsafe uint atvb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbds(b, 201);
    }

    internal static unsafe uint atvc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbds(b, 401);
    }

    internal static unsafe uint atvd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbds(b, 801);
    }

    internal static unsafe uint atve(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbds(b, *(int*)(((byte*)b) + 152583));
    }

    /// <summary>
    /// Calls baxk with code 1263.
    /// </summary>
    internal static unsafe uint atvf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1263, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// atvg and atvi both use code 860 and the double at 152571 but call different methods. atvg
    /// calls bbcs with 1 in the fifth argument, and atvi calls bbct with 2.
    /// </summary>
    internal static unsafe uint atvg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbcs(b, 860, 0, 0, 0, 1, 0, *(double*)(((byte*)b) + 152571));
    }

    internal static unsafe uint atvi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbct(b, 860, 0, 0, 0, 2, 0, *(double*)(((byte*)b) + 152571));
    }

    /// <summary>
    /// atvk and atvl are the only methods here that read the float at 152579. Both send it to bawh
    /// with code 456; the third argument is 2 here and 1 in atvl.
    /// </summary>
    internal static unsafe uint atvk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawh(b, 456, 0, 2, 0, 0, 0, *(float*)(((byte*)b) + 152579));
    }

    internal static unsafe uint atvl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawh(b, 456, 0, 1, 0, 0, 0, *(float*)(((byte*)b) + 152579));
    }

    internal static unsafe uint atvm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return basg(b, 0, 1);
    }

    /// <summary>
    /// Makes the same baxv call as atre, with code 2193, but without checking 162756 or 162753.
    /// </summary>
    internal static unsafe uint atvn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2193, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint atvo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2321, 0, 2196, 0, 12, 0);
    }

    internal static unsafe uint atvp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 0;
    }

    /// <summary>
    /// atvr to atvy call bbdf with 0 and a selector from 1 to 8, in name order.
    /// </summary>
    internal static unsafe uint atvr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbdf(b, 0, 1);
    }

    internal static unsafe uint atvs(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbdf(b, 0, 2);
    }

    internal static unsafe uint atvt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbdf(b, 0, 3);
    }

    internal static unsafe uint atvu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbdf(b, 0, 4);
    }

    internal static unsafe uint atvv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbdf(b, 0, 5);
    }

    internal static unsafe uint atvw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbdf(b, 0, 6);
    }

    internal static unsafe uint atvx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbdf(b, 0, 7);
    }

    internal static unsafe uint atvy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbdf(b, 0, 8);
    }

    /// <summary>
    /// Returns 0 and writes no state.
    /// </summary>
    internal static unsafe uint atvz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 0;
    }

    internal static unsafe uint atwa(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 0;
    }

    internal static unsafe uint atwb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 0;
    }

    /// <summary>
    /// Calls bbcq with code 435 and the double at 152571.
    /// </summary>
    internal static unsafe uint atwd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbcq(b, 435, 0, 0, 0, 0, 0, *(double*)(((byte*)b) + 152571));
    }

    internal static unsafe uint atwf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 0;
    }

    /// <summary>
    /// Writes 1 to the int at 162764 and returns 0. No other method here reads or writes that
    /// field.
    /// </summary>
    internal static unsafe uint atwg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        *(int*)(((byte*)b) + 162764) = 1;
        return 0;
    }

    /// <summary>
    /// Returns 0 and writes no state.
    /// </summary>
    internal static unsafe uint atwh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 0;
    }

    internal static unsafe uint atwi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 0;
    }

    internal static unsafe uint atwj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 0;
    }
}
