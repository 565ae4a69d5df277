/*
 * Each handler reads its operands from fixed byte offsets inside the CEgParser block that b points
 * to, using the Arg helpers at the end of the class. It then forwards them, together with a fixed
 * integer constant, to one of the routines bawk, baxl, baxk, baxo, baxq, bawf, baxv, bbhr or bawh,
 * and returns that routine's uint as is. Handlers differ only in the constant, in which helper
 * fills each slot, and in the literal 0 or 1 values in the middle slots; many come in pairs that
 * differ only in the fifth argument. The text handlers chain two calls, reaching basd only when
 * baxq returns zero. Everything passed on comes from b or from literals, so the parser's argument
 * fields must already hold the operands when a handler runs.
 */
#pragma warning disable CS0162 // Unreachable code detected

partial class Module1
{
    /// <summary>
    /// Passes ArgShort0, ArgShort1 and ArgDouble to bawk with constant 824 and middle flags 0, 0,
    /// 1. axox differs only in passing 1 as the fifth argument, and axtk passes exactly the same
    /// argument list. C# evaluates arguments left to right, so the reads happen in slot order, but
    /// they only read b, so that order has no effect.
    /// </summary>
    internal static unsafe uint axon(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 824, ArgShort0(b), ArgShort1(b), 0, 0, 1, ArgDouble(b));
    }

    /// <summary>
    /// Same shape as axon with constant 823. axoz is the variant with fifth argument 1, and axtm
    /// passes the identical list.
    /// </summary>
    internal static unsafe uint axop(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 823, ArgShort0(b), ArgShort1(b), 0, 0, 1, ArgDouble(b));
    }

    /// <summary>
    /// Only ArgShort0 is forwarded. The second operand slot is a literal 0, so whatever sits at
    /// ArgShort1's offset is ignored here, unlike axpc, which uses the same routine with ArgShort1.
    /// </summary>
    internal static unsafe uint axos(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1394, ArgShort0(b), 0, 1, 0, 0);
    }

    internal static unsafe uint axou(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1395, ArgShort0(b), 0, 1, 0, 0);
    }

    /// <summary>
    /// baxk with 1392 and fifth argument 1. axtj passes the same call with that argument set to 0.
    /// </summary>
    internal static unsafe uint axow(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1392, ArgShort0(b), 0, 1, 0, 0);
    }

    internal static unsafe uint axox(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 824, ArgShort0(b), ArgShort1(b), 1, 0, 1, ArgDouble(b));
    }

    internal static unsafe uint axoz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 823, ArgShort0(b), ArgShort1(b), 1, 0, 1, ArgDouble(b));
    }

    internal static unsafe uint axpc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1396, ArgShort0(b), ArgShort1(b), 1, 0, 0);
    }

    /// <summary>
    /// The integer operand comes from ArgInt, a 4-byte read at offset 152679, rather than from the
    /// double used by the bawk handlers.
    /// </summary>
    internal static unsafe uint axpd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1900, ArgShort0(b), 0, 1, 0, 0, ArgInt(b));
    }

    internal static unsafe uint axpe(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1902, ArgShort0(b), 0, 1, 0, 0, ArgInt(b));
    }

    /// <summary>
    /// Text form of the 1902 call. ArgText yields a pointer into b itself, so no string is copied.
    /// baxq receives that pointer together with the literal 2048, and basd is consulted only on a
    /// zero result.
    /// </summary>
    internal static unsafe uint axpf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num = baxq(b, 1902, ArgShort0(b), 0, 1, 0, 0, ArgText(b), 2048);
        // Any nonzero value from baxq is returned unchanged and basd is never called. For example,
        // a result of 0 from baxq makes the handler return whatever basd returns for the same text
        // pointer, while a result of 5 is returned directly.
        if (num == 0)
        {
            num = basd(b, ArgText(b));
        }
        return num;
    }

    internal static unsafe uint axpg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1901, ArgShort0(b), 0, 1, 0, 0, ArgInt(b));
    }

    /// <summary>
    /// The run axpi, axpk, axpm, axpo, axpq uses constants 821, 824, 820, 823, 822 with fifth
    /// argument 1 and seventh 0. axrp to axrx and axtv to axud repeat the same constants in the
    /// same order with fifth argument 0, so edits to one group usually need matching edits in the
    /// others.
    /// </summary>
    internal static unsafe uint axpi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 821, ArgShort0(b), ArgShort1(b), 1, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axpk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 824, ArgShort0(b), ArgShort1(b), 1, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axpm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 820, ArgShort0(b), ArgShort1(b), 1, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axpo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 823, ArgShort0(b), ArgShort1(b), 1, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axpq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 822, ArgShort0(b), ArgShort1(b), 1, 0, 0, ArgDouble(b));
    }

    /// <summary>
    /// From axps through axqw, bawk also receives ArgShort2 in the sixth slot. The constants run
    /// 832 to 839, then 829, 830, 831, 828, 841 and 840. axuf to axvj mirror this sequence slot for
    /// slot, with fifth argument 0 instead of 1.
    /// </summary>
    internal static unsafe uint axps(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 832, ArgShort0(b), ArgShort1(b), 1, ArgShort2(b), 0, ArgDouble(b));
    }

    internal static unsafe uint axpu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 833, ArgShort0(b), ArgShort1(b), 1, ArgShort2(b), 0, ArgDouble(b));
    }

    internal static unsafe uint axpw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 834, ArgShort0(b), ArgShort1(b), 1, ArgShort2(b), 0, ArgDouble(b));
    }

    internal static unsafe uint axpy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 835, ArgShort0(b), ArgShort1(b), 1, ArgShort2(b), 0, ArgDouble(b));
    }

    internal static unsafe uint axqa(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 836, ArgShort0(b), ArgShort1(b), 1, ArgShort2(b), 0, ArgDouble(b));
    }

    internal static unsafe uint axqc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 837, ArgShort0(b), ArgShort1(b), 1, ArgShort2(b), 0, ArgDouble(b));
    }

    internal static unsafe uint axqe(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 838, ArgShort0(b), ArgShort1(b), 1, ArgShort2(b), 0, ArgDouble(b));
    }

    internal static unsafe uint axqg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 839, ArgShort0(b), ArgShort1(b), 1, ArgShort2(b), 0, ArgDouble(b));
    }

    internal static unsafe uint axqi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 829, ArgShort0(b), ArgShort1(b), 1, ArgShort2(b), 0, ArgDouble(b));
    }

    internal static unsafe uint axqk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 830, ArgShort0(b), ArgShort1(b), 1, ArgShort2(b), 0, ArgDouble(b));
    }

    internal static unsafe uint axqm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 831, ArgShort0(b), ArgShort1(b), 1, ArgShort2(b), 0, ArgDouble(b));
    }

    internal static unsafe uint axqo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 828, ArgShort0(b), ArgShort1(b), 1, ArgShort2(b), 0, ArgDouble(b));
    }

    internal static unsafe uint axqq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 841, ArgShort0(b), ArgShort1(b), 1, ArgShort2(b), 0, ArgDouble(b));
    }

    /// <summary>
    /// Integer form within the ArgShort2 group. It uses baxo with 2142 and all three shorts, plus
    /// ArgInt as the value.
    /// </summary>
    internal static unsafe uint axqs(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2142, ArgShort0(b), ArgShort1(b), 1, ArgShort2(b), 0, ArgInt(b));
    }

    internal static unsafe uint axqt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Same zero-then-basd chain as axpf, but baxq also receives ArgShort1 and ArgShort2 in the
        // operand slots.
        uint num = baxq(b, 2142, ArgShort0(b), ArgShort1(b), 1, ArgShort2(b), 0, ArgText(b), 2048);
        if (num == 0)
        {
            num = basd(b, ArgText(b));
        }
        return num;
    }

    internal static unsafe uint axqv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // bawf takes no value operand, so only the three shorts and the flags are passed. axvi is
        // the same call with fifth argument 0.
        return bawf(b, 396, ArgShort0(b), ArgShort1(b), 1, ArgShort2(b), 0);
    }

    internal static unsafe uint axqw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 840, ArgShort0(b), ArgShort1(b), 1, ArgShort2(b), 0, ArgDouble(b));
    }

    internal static unsafe uint axqz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1397, ArgShort0(b), ArgShort1(b), 1, 0, 0);
    }

    /// <summary>
    /// Only ArgShort0 is used, with 0 in the second slot, whereas its neighbour axrc passes
    /// ArgShort1 to bawk with 819.
    /// </summary>
    internal static unsafe uint axra(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 818, ArgShort0(b), 0, 1, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axrc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 819, ArgShort0(b), ArgShort1(b), 1, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axre(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 825, ArgShort0(b), 0, 1, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axrh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 86, ArgShort0(b), 0, 1, 0, 0);
    }

    internal static unsafe uint axrj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1398, ArgShort0(b), 0, 1, 0, 0);
    }

    internal static unsafe uint axrk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 826, ArgShort0(b), 0, 1, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axrn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1400, ArgShort0(b), ArgShort1(b), 0, 0, 0);
    }

    internal static unsafe uint axro(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // ArgShort1 is read once into num because it serves two roles: it picks the fourth
        // argument and is also passed as the last argument.
        int num = ArgShort1(b);
        // The fourth argument is num plus 2208 while num is at most 4, and 2213 for every larger
        // num. For example, num 3 gives 2211, num 4 gives 2212, and num 5 or 40 gives 2213. There
        // is no lower bound, so num -2 gives 2206. The literal 12 sits in the slot where axrz
        // passes ArgShort2.
        return baxv(b, 2322, ArgShort0(b), (num <= 4) ? (num + 2208) : 2213, 0, 12, num);
    }

    internal static unsafe uint axrp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 821, ArgShort0(b), ArgShort1(b), 0, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axrr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 824, ArgShort0(b), ArgShort1(b), 0, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axrt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 820, ArgShort0(b), ArgShort1(b), 0, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axrv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 823, ArgShort0(b), ArgShort1(b), 0, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axrx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 822, ArgShort0(b), ArgShort1(b), 0, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axrz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Same selection as axro but offset by 5. Values of num up to 4 map to num plus 2213, and
        // anything larger maps to 2218. For example, num 0 gives 2213, num 4 gives 2217, and num 9
        // gives 2218. Note that num 0 here and num 5 in axro both yield 2213.
        int num = ArgShort1(b);
        return baxv(b, 2322, ArgShort0(b), (num <= 4) ? (num + 2213) : 2218, 0, ArgShort2(b), num);
    }

    internal static unsafe uint axsa(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // bbhr takes only five operands: ArgShort0, then ArgShort2 (ArgShort1 is skipped), then
        // ArgInt.
        return bbhr(b, 2314, ArgShort0(b), ArgShort2(b), ArgInt(b));
    }

    internal static unsafe uint axsb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Uses the same routine and operand layout as axro and axrz but with constant 2316. There
        // is no num-derived value; both the fourth and last slots get 0, and ArgShort2 fills the
        // sixth.
        return baxv(b, 2316, ArgShort0(b), 0, 0, ArgShort2(b), 0);
    }

    internal static unsafe uint axsc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // All middle slots are 0, so only ArgShort0 and ArgInt reach baxo. axtq makes the
        // identical call.
        return baxo(b, 1900, ArgShort0(b), 0, 0, 0, 0, ArgInt(b));
    }

    internal static unsafe uint axsd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1902, ArgShort0(b), 0, 0, 0, 0, ArgInt(b));
    }

    internal static unsafe uint axse(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num = baxq(b, 1902, ArgShort0(b), 0, 0, 0, 0, ArgText(b), 2048);
        if (num == 0)
        {
            num = basd(b, ArgText(b));
        }
        return num;
    }

    internal static unsafe uint axsf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1901, ArgShort0(b), 0, 0, 0, 0, ArgInt(b));
    }

    internal static unsafe uint axsg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // axsg to axso pass consecutive constants 1112 to 1116, and axsu to axtc pass 1107 to
        // 1111. All of them forward only ArgShort0 and ArgDouble.
        return bawk(b, 1112, ArgShort0(b), 0, 0, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axsi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1113, ArgShort0(b), 0, 0, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axsk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1114, ArgShort0(b), 0, 0, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axsm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1115, ArgShort0(b), 0, 0, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axso(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1116, ArgShort0(b), 0, 0, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axsr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // bawf with 87. axrh and axvu call the same routine with 86, and axrh sets the fifth
        // argument to 1.
        return bawf(b, 87, ArgShort0(b), 0, 0, 0, 0);
    }

    internal static unsafe uint axst(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1613, ArgShort0(b), 0, 0, 0, 0);
    }

    internal static unsafe uint axsu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1107, ArgShort0(b), 0, 0, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axsw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1108, ArgShort0(b), 0, 0, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axsy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1109, ArgShort0(b), 0, 0, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axta(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1110, ArgShort0(b), 0, 0, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axtc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1111, ArgShort0(b), 0, 0, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axte(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Here the constants go down from 1141 to 1140 across axte and axtg, the reverse of the
        // order in the surrounding runs.
        return bawk(b, 1141, ArgShort0(b), 0, 0, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axtg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1140, ArgShort0(b), 0, 0, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axtj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1392, ArgShort0(b), 0, 0, 0, 0);
    }

    internal static unsafe uint axtk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 824, ArgShort0(b), ArgShort1(b), 0, 0, 1, ArgDouble(b));
    }

    internal static unsafe uint axtm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 823, ArgShort0(b), ArgShort1(b), 0, 0, 1, ArgDouble(b));
    }

    internal static unsafe uint axtp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1396, ArgShort0(b), ArgShort1(b), 0, 0, 0);
    }

    internal static unsafe uint axtq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1900, ArgShort0(b), 0, 0, 0, 0, ArgInt(b));
    }

    internal static unsafe uint axtr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1902, ArgShort0(b), 0, 0, 0, 0, ArgInt(b));
    }

    internal static unsafe uint axts(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num = baxq(b, 1902, ArgShort0(b), 0, 0, 0, 0, ArgText(b), 2048);
        if (num == 0)
        {
            num = basd(b, ArgText(b));
        }
        return num;
    }

    internal static unsafe uint axtt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1901, ArgShort0(b), 0, 0, 0, 0, ArgInt(b));
    }

    internal static unsafe uint axtv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 821, ArgShort0(b), ArgShort1(b), 0, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axtx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 824, ArgShort0(b), ArgShort1(b), 0, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axtz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 820, ArgShort0(b), ArgShort1(b), 0, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axub(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 823, ArgShort0(b), ArgShort1(b), 0, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axud(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 822, ArgShort0(b), ArgShort1(b), 0, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axuf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 832, ArgShort0(b), ArgShort1(b), 0, ArgShort2(b), 0, ArgDouble(b));
    }

    internal static unsafe uint axuh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 833, ArgShort0(b), ArgShort1(b), 0, ArgShort2(b), 0, ArgDouble(b));
    }

    internal static unsafe uint axuj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 834, ArgShort0(b), ArgShort1(b), 0, ArgShort2(b), 0, ArgDouble(b));
    }

    internal static unsafe uint axul(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 835, ArgShort0(b), ArgShort1(b), 0, ArgShort2(b), 0, ArgDouble(b));
    }

    internal static unsafe uint axun(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 836, ArgShort0(b), ArgShort1(b), 0, ArgShort2(b), 0, ArgDouble(b));
    }

    internal static unsafe uint axup(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 837, ArgShort0(b), ArgShort1(b), 0, ArgShort2(b), 0, ArgDouble(b));
    }

    internal static unsafe uint axur(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 838, ArgShort0(b), ArgShort1(b), 0, ArgShort2(b), 0, ArgDouble(b));
    }

    internal static unsafe uint axut(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 839, ArgShort0(b), ArgShort1(b), 0, ArgShort2(b), 0, ArgDouble(b));
    }

    internal static unsafe uint axuv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 829, ArgShort0(b), ArgShort1(b), 0, ArgShort2(b), 0, ArgDouble(b));
    }

    internal static unsafe uint axux(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 830, ArgShort0(b), ArgShort1(b), 0, ArgShort2(b), 0, ArgDouble(b));
    }

    internal static unsafe uint axuz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 831, ArgShort0(b), ArgShort1(b), 0, ArgShort2(b), 0, ArgDouble(b));
    }

    internal static unsafe uint axvb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 828, ArgShort0(b), ArgShort1(b), 0, ArgShort2(b), 0, ArgDouble(b));
    }

    internal static unsafe uint axvd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 841, ArgShort0(b), ArgShort1(b), 0, ArgShort2(b), 0, ArgDouble(b));
    }

    internal static unsafe uint axvf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2142, ArgShort0(b), ArgShort1(b), 0, ArgShort2(b), 0, ArgInt(b));
    }

    internal static unsafe uint axvg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num = baxq(b, 2142, ArgShort0(b), ArgShort1(b), 0, ArgShort2(b), 0, ArgText(b), 2048);
        if (num == 0)
        {
            num = basd(b, ArgText(b));
        }
        return num;
    }

    internal static unsafe uint axvi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 396, ArgShort0(b), ArgShort1(b), 0, ArgShort2(b), 0);
    }

    internal static unsafe uint axvj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 840, ArgShort0(b), ArgShort1(b), 0, ArgShort2(b), 0, ArgDouble(b));
    }

    internal static unsafe uint axvm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1397, ArgShort0(b), ArgShort1(b), 0, 0, 0);
    }

    internal static unsafe uint axvn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 818, ArgShort0(b), 0, 0, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axvp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 819, ArgShort0(b), ArgShort1(b), 0, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axvr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 825, ArgShort0(b), 0, 0, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axvu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 86, ArgShort0(b), 0, 0, 0, 0);
    }

    internal static unsafe uint axvw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1398, ArgShort0(b), 0, 0, 0, 0);
    }

    internal static unsafe uint axvx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 826, ArgShort0(b), 0, 0, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axwa(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // baxl with 1319 and every flag slot 0. Only ArgShort0 varies between calls.
        return baxl(b, 1319, ArgShort0(b), 0, 0, 0, 0);
    }

    internal static unsafe uint axwb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1098, ArgShort0(b), 0, 0, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axwd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1095, ArgShort0(b), 0, 0, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axwg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1559, ArgShort0(b), 0, 0, 0, 0);
    }

    internal static unsafe uint axwi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // ArgShort2 goes to the sixth slot while the second, fourth and fifth stay 0, the only
        // baxl call in this set that reads ArgShort2.
        return baxl(b, 1560, ArgShort0(b), 0, 0, ArgShort2(b), 0);
    }

    internal static unsafe uint axwj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1099, ArgShort0(b), 0, 0, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axwl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1097, ArgShort0(b), 0, 0, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axwn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1096, ArgShort0(b), 0, 0, 0, 0, ArgDouble(b));
    }

    internal static unsafe uint axwp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // bawh is the only routine here given a float. ArgSingle reads 4 bytes at 152579, which is
        // just past the 8-byte double that ArgDouble reads at 152571.
        return bawh(b, 544, ArgShort0(b), 0, 0, 0, 0, ArgSingle(b));
    }

    internal static unsafe uint axwr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawh(b, 543, ArgShort0(b), 0, 0, 0, 0, ArgSingle(b));
    }

    internal static unsafe uint axwu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1682, ArgShort0(b), 0, 0, 0, 0);
    }

    internal static unsafe uint axww(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 324, ArgShort0(b), 0, 0, 0, 0);
    }

    internal static unsafe uint axwy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // ArgShort3 fills the fifth slot and ArgShort2 the sixth. This is the reverse of the
        // helper numbering, and the same layout is used by axwz and axxb.
        return baxl(b, 1805, ArgShort0(b), 0, ArgShort3(b), ArgShort2(b), 0);
    }

    internal static unsafe uint axwz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1243, ArgShort0(b), 0, ArgShort3(b), ArgShort2(b), 0, ArgDouble(b));
    }

    internal static unsafe uint axxb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1244, ArgShort0(b), 0, ArgShort3(b), ArgShort2(b), 0, ArgDouble(b));
    }

    /// <summary>
    /// The four short operands sit back to back at offsets 158526, 158528, 158530 and 158532, two
    /// bytes apart. ArgShort1 to ArgShort3 follow this one in that order.
    /// </summary>
    private static unsafe short ArgShort0(CEgParser* b)
    {
        return *(short*)((byte*)b + 158526);
    }

    private static unsafe short ArgShort1(CEgParser* b)
    {
        return *(short*)((byte*)b + 158528);
    }

    private static unsafe short ArgShort2(CEgParser* b)
    {
        return *(short*)((byte*)b + 158530);
    }

    private static unsafe short ArgShort3(CEgParser* b)
    {
        return *(short*)((byte*)b + 158532);
    }

    private static unsafe double ArgDouble(CEgParser* b)
    {
        // Reads 8 bytes starting at 152571, so the bytes 152571 to 152578 are taken as one double.
        // Nothing checks that they hold a meaningful value.
        return *(double*)((byte*)b + 152571);
    }

    private static unsafe float ArgSingle(CEgParser* b)
    {
        return *(float*)((byte*)b + 152579);
    }

    private static unsafe int ArgInt(CEgParser* b)
    {
        // The int operand sits 100 bytes past the float's offset, at 152679, and is read as 4
        // bytes.
        return *(int*)((byte*)b + 152679);
    }

    private static unsafe sbyte* ArgText(CEgParser* b)
    {
        // Returns an address inside b rather than a copy, so the text is valid only while b is. In
        // the text handlers, basd reads whatever the bytes at this address hold after baxq has
        // returned.
        return (sbyte*)b + 6411;
    }
}
