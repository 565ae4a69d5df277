/*
 * Handlers that share one signature, each turning one command into a single call on a shared
 * routine (bawf, baxv, baxl, baxk, baxo, baxq, bawk, baua, bbbi and others). Each call carries a
 * constant code and values read straight from fixed byte offsets inside the CEgParser block. That
 * block is the only state the handlers share: the short at 158526, the int at 152679 and the
 * double at 152571 are the fields passed most often. Handlers that read a reply call baxq to fill
 * the 2048-byte area at offset 6411, then pass that same area to basd only when baxq returned 0.
 * Only axmm and axnx pass the gpib_input_buffer argument on; every other handler ignores it.
 */
using CenterSpace.NMath.Core;
using sysvars;

internal unsafe partial class Module1
{
    /// <summary>
    /// Passes code 14 and the short at offset 158526 to bawf, with the remaining four integer
    /// arguments at 0. Whatever status bawf returns comes back unchanged as this handler's result.
    /// </summary>
    internal static uint axgy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 14, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }
    
    /// <summary>
    /// The same shape, but calling baxv with code 2238. axhb and axhc below also call baxv, but
    /// send 0 where this one sends the offset-158526 value.
    /// </summary>
    internal static uint axgz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2238, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }
    
    internal static uint axhb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2295, 0, 0, 0, 0, 0);
    }
    
    internal static uint axhc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2237, 0, 0, 0, 0, 0);
    }
    
    /// <summary>
    /// Hands bauh the int at offset 152679 plus the constant 3. axhf makes the same call with 1, so
    /// that constant is the only difference between the two handlers.
    /// </summary>
    internal static uint axhd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bauh(b, *(int*)((byte*)b + 152679), 3);
    }
    
    /// <summary>
    /// baum takes only a constant, here 3, which matches axhd. axhg is its counterpart with 1.
    /// </summary>
    internal static uint axhe(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baum(b, 3);
    }
    
    internal static uint axhf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bauh(b, *(int*)((byte*)b + 152679), 1);
    }
    
    internal static uint axhg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baum(b, 1);
    }
    
    /// <summary>
    /// Makes the same call as axii further down (bawf, code 246, all other arguments 0). A change
    /// made to one of them does not carry over to the other.
    /// </summary>
    internal static uint axhi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 246, 0, 0, 0, 0, 0);
    }
    
    /// <summary>
    /// baxl with code 1423 here and 1424 in axhm. Neither handler reads any field of the block;
    /// every argument after the code is 0.
    /// </summary>
    internal static uint axhk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1423, 0, 0, 0, 0, 0);
    }
    
    internal static uint axhm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1424, 0, 0, 0, 0, 0);
    }
    
    /// <summary>
    /// Calls baxo with code 2042, passing the int at offset 152679 as its last argument. axho uses
    /// the same code with baxq, which fills the reply area instead.
    /// </summary>
    internal static uint axhn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2042, 0, 0, 0, 0, 0, *(int*)((byte*)b + 152679));
    }
    
    internal static uint axho(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        CEgParser* reply;
        uint result;
        // The reply area is a region inside the CEgParser block itself, starting 6411 bytes in.
        // Every baxq call in this file uses the same region, so a later handler can overwrite what
        // an earlier one left there.
        reply = (CEgParser*)((byte*)b + 6411);
        // 2048 is the size given to baxq for that area, so it spans offsets 6411 through 8458 of
        // the block (6411 + 2048 = 8459, the first byte past it).
        result = baxq(b, 2042, 0, 0, 0, 0, 0, ((sbyte*)(reply)), 2048);
        // Any non-zero status from baxq is returned as it is, and basd is skipped. basd is
        // therefore only reached after baxq has returned 0.
        if ((result == 0U))
        {
            // basd receives the same area baxq just filled, and basd's status replaces baxq's 0 as
            // the handler's result.
            result = basd(b, ((sbyte*)(reply)));
        }
        return result;
    }
    
    /// <summary>
    /// bawf codes 240, 241, 242 and 243 (in axhq, axhw, axia and axie) are interleaved with the
    /// baxo/baxq pairs for codes 2042 to 2045. Each of these four is a plain call with every other
    /// argument set to 0.
    /// </summary>
    internal static uint axhq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 240, 0, 0, 0, 0, 0);
    }
    
    /// <summary>
    /// baxl with code 1634 and no field values.
    /// </summary>
    internal static uint axhs(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1634, 0, 0, 0, 0, 0);
    }
    
    /// <summary>
    /// baxo half of the pair for code 2043, with the int at 152679 in the last position. In axhu,
    /// baxq takes the reply area and its size in place of that int.
    /// </summary>
    internal static uint axht(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2043, 0, 0, 0, 0, 0, *(int*)((byte*)b + 152679));
    }
    
    /// <summary>
    /// The same baxq-then-basd pattern as axho, here with code 2043.
    /// </summary>
    internal static uint axhu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        CEgParser* reply;
        uint result;
        reply = (CEgParser*)((byte*)b + 6411);
        result = baxq(b, 2043, 0, 0, 0, 0, 0, ((sbyte*)(reply)), 2048);
        if ((result == 0U))
        {
            result = basd(b, ((sbyte*)(reply)));
        }
        return result;
    }
    
    internal static uint axhw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 241, 0, 0, 0, 0, 0);
    }
    
    /// <summary>
    /// baxo half of the pair for code 2044; axhy below is its baxq half.
    /// </summary>
    internal static uint axhx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2044, 0, 0, 0, 0, 0, *(int*)((byte*)b + 152679));
    }
    
    /// <summary>
    /// baxq with code 2044; basd runs only if baxq returned 0.
    /// </summary>
    internal static uint axhy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        CEgParser* reply;
        uint result;
        reply = (CEgParser*)((byte*)b + 6411);
        result = baxq(b, 2044, 0, 0, 0, 0, 0, ((sbyte*)(reply)), 2048);
        if ((result == 0U))
        {
            result = basd(b, ((sbyte*)(reply)));
        }
        return result;
    }
    
    internal static uint axia(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 242, 0, 0, 0, 0, 0);
    }
    
    /// <summary>
    /// baxo half of the pair for code 2045; axic below reads the same code through baxq.
    /// </summary>
    internal static uint axib(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2045, 0, 0, 0, 0, 0, *(int*)((byte*)b + 152679));
    }
    
    internal static uint axic(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        CEgParser* reply;
        uint result;
        reply = (CEgParser*)((byte*)b + 6411);
        result = baxq(b, 2045, 0, 0, 0, 0, 0, ((sbyte*)(reply)), 2048);
        if ((result == 0U))
        {
            result = basd(b, ((sbyte*)(reply)));
        }
        return result;
    }
    
    internal static uint axie(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 243, 0, 0, 0, 0, 0);
    }
    
    /// <summary>
    /// bawf with code 247 and all zeros.
    /// </summary>
    internal static uint axig(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 247, 0, 0, 0, 0, 0);
    }
    
    /// <summary>
    /// Identical to axhi: bawf with code 246 and every other argument 0.
    /// </summary>
    internal static uint axii(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 246, 0, 0, 0, 0, 0);
    }
    
    /// <summary>
    /// bawf with code 285.
    /// </summary>
    internal static uint axik(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 285, 0, 0, 0, 0, 0);
    }
    
    /// <summary>
    /// baxl codes 1656 here and 1655 in axio, neither with any field value.
    /// </summary>
    internal static uint axim(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1656, 0, 0, 0, 0, 0);
    }
    
    internal static uint axio(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1655, 0, 0, 0, 0, 0);
    }
    
    /// <summary>
    /// baxo/baxq pair for code 2075, continued by axiq below.
    /// </summary>
    internal static uint axip(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2075, 0, 0, 0, 0, 0, *(int*)((byte*)b + 152679));
    }
    
    internal static uint axiq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        CEgParser* reply;
        uint result;
        reply = (CEgParser*)((byte*)b + 6411);
        result = baxq(b, 2075, 0, 0, 0, 0, 0, ((sbyte*)(reply)), 2048);
        if ((result == 0U))
        {
            result = basd(b, ((sbyte*)(reply)));
        }
        return result;
    }
    
    /// <summary>
    /// baug receives only the CEgParser pointer, so anything it needs it has to read from the block
    /// itself.
    /// </summary>
    internal static uint axir(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baug(b);
    }
    
    /// <summary>
    /// bawf with code 12.
    /// </summary>
    internal static uint axit(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 12, 0, 0, 0, 0, 0);
    }
    
    /// <summary>
    /// bauf receives the int at 152679 followed by two constant 1s.
    /// </summary>
    internal static uint axiu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bauf(b, *(int*)((byte*)b + 152679), 1, 1);
    }
    
    /// <summary>
    /// batk takes only the int at offset 152679.
    /// </summary>
    internal static uint axiw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return batk(b, *(int*)((byte*)b + 152679));
    }
    
    /// <summary>
    /// baub with five zeros, the int at 152679 and false. axje sends true in that last position and
    /// is otherwise identical.
    /// </summary>
    internal static uint axix(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baub(b, 0, 0, 0, 0, 0, *(int*)((byte*)b + 152679), false);
    }
    
    /// <summary>
    /// bbbf takes the ushort at 152677 and the int at 152679. The ushort is two bytes long, so it
    /// ends exactly where the int begins (152677 + 2 = 152679).
    /// </summary>
    internal static uint axiy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbbf(b, *(ushort*)((byte*)b + 152677), *(int*)((byte*)b + 152679));
    }
    
    /// <summary>
    /// baxo with code 1908 and no 158526 value. axji uses code 1907 and adds the short at 158530 in
    /// the fifth position after the pointer.
    /// </summary>
    internal static uint axiz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1908, 0, 0, 0, 0, 0, *(int*)((byte*)b + 152679));
    }
    
    /// <summary>
    /// The bbbi handlers cover all four combinations of the two flags: axja (false, true), axjb
    /// (false, false), axjj (true, true) and axjl (true, false). Each also passes 0 and the int at
    /// 152679.
    /// </summary>
    internal static uint axja(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbbi(b, false, true, 0, *(int*)((byte*)b + 152679));
    }
    
    internal static uint axjb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbbi(b, false, false, 0, *(int*)((byte*)b + 152679));
    }
    
    /// <summary>
    /// bbbk with false here and true in axjm. Both pass two zeros and the int at 152679.
    /// </summary>
    internal static uint axjc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbbk(b, false, 0, 0, *(int*)((byte*)b + 152679));
    }
    
    /// <summary>
    /// baxo with code 1984 and the int at 152679.
    /// </summary>
    internal static uint axjd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1984, 0, 0, 0, 0, 0, *(int*)((byte*)b + 152679));
    }
    
    internal static uint axje(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baub(b, 0, 0, 0, 0, 0, *(int*)((byte*)b + 152679), true);
    }
    
    /// <summary>
    /// bats here and batt in axjg each take only the int at 152679.
    /// </summary>
    internal static uint axjf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bats(b, *(int*)((byte*)b + 152679));
    }
    
    internal static uint axjg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return batt(b, *(int*)((byte*)b + 152679));
    }
    
    /// <summary>
    /// baua with five zeros, the int at 152679 and false. axjk and axjq make exactly this call, and
    /// axjo and axjp make the same call with true.
    /// </summary>
    internal static uint axjh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baua(b, 0, 0, 0, 0, 0, *(int*)((byte*)b + 152679), false);
    }
    
    /// <summary>
    /// The short at 158530 goes into the fifth position after the pointer, matching where the baxv
    /// handlers further down place it.
    /// </summary>
    internal static uint axji(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1907, 0, 0, 0, *(short*)((byte*)b + 158530), 0, *(int*)((byte*)b + 152679));
    }
    
    internal static uint axjj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbbi(b, true, true, 0, *(int*)((byte*)b + 152679));
    }
    
    internal static uint axjk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baua(b, 0, 0, 0, 0, 0, *(int*)((byte*)b + 152679), false);
    }
    
    internal static uint axjl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbbi(b, true, false, 0, *(int*)((byte*)b + 152679));
    }
    
    internal static uint axjm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbbk(b, true, 0, 0, *(int*)((byte*)b + 152679));
    }
    
    /// <summary>
    /// baxo with code 1979, laid out like axji (the short at 158530 fifth, the int at 152679 last).
    /// </summary>
    internal static uint axjn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1979, 0, 0, 0, *(short*)((byte*)b + 158530), 0, *(int*)((byte*)b + 152679));
    }
    
    internal static uint axjo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baua(b, 0, 0, 0, 0, 0, *(int*)((byte*)b + 152679), true);
    }
    
    internal static uint axjp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baua(b, 0, 0, 0, 0, 0, *(int*)((byte*)b + 152679), true);
    }
    
    internal static uint axjq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baua(b, 0, 0, 0, 0, 0, *(int*)((byte*)b + 152679), false);
    }
    
    /// <summary>
    /// bbbg receives four ints, read from offsets 152679, 152685, 152691 and 152697. They are six
    /// bytes apart, so two bytes lie between each four-byte value and the next (152679 + 4 =
    /// 152683, next at 152685).
    /// </summary>
    internal static uint axjt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbbg(b, *(int*)((byte*)b + 152679), *(int*)((byte*)b + 152685), *(int*)((byte*)b + 152691), *(int*)((byte*)b + 152697));
    }
    
    /// <summary>
    /// bawf with code 175; axjx below calls baxl with code 1570.
    /// </summary>
    internal static uint axjv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 175, 0, 0, 0, 0, 0);
    }
    
    internal static uint axjx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1570, 0, 0, 0, 0, 0);
    }
    
    /// <summary>
    /// From here down, every handler passes the short at offset 158526 to its routine, right after
    /// the code when there is one.
    /// </summary>
    internal static uint axjy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2192, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }
    
    internal static uint axjz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2173, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }
    
    /// <summary>
    /// Codes 1270 and 1272 go to baxk (here and in axkc), while 1271 goes to baxl in axke.
    /// </summary>
    internal static uint axkb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1270, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }
    
    internal static uint axkc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1272, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }
    
    internal static uint axke(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1271, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }
    
    /// <summary>
    /// bawf with code 6 and the short at 158526.
    /// </summary>
    internal static uint axkg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 6, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }
    
    /// <summary>
    /// bawk with code 612, taking the double at 152571 as its last argument. axkj is an exact copy
    /// of this call.
    /// </summary>
    internal static uint axkh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 612, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));
    }
    
    internal static uint axkj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 612, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));
    }
    
    /// <summary>
    /// bayz takes the short at 158526, the int at 152679, and the ints at 152787 and 152791. The
    /// last two are four bytes apart, so they sit back to back.
    /// </summary>
    internal static uint axkl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bayz(b, *(short*)((byte*)b + 158526), *(int*)((byte*)b + 152679), *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }
    
    /// <summary>
    /// bayy takes just the first two of bayz's values: the short at 158526 and the int at 152679.
    /// </summary>
    internal static uint axkm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bayy(b, *(short*)((byte*)b + 158526), *(int*)((byte*)b + 152679));
    }
    
    /// <summary>
    /// The baxv code-2185 handlers differ only in the value after the 158526 short and in the sixth
    /// argument after the pointer. That sixth argument is the constant 12, the constant 1234 (axks
    /// only), or the short at 158530. For example, axkn sends (2185, short, 2, 0, 12, 0), while
    /// axkx sends (2185, short, 2, 0, short at 158530, 0).
    /// </summary>
    internal static uint axkn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2185, *(short*)((byte*)b + 158526), 2, 0, 12, 0);
    }
    
    internal static uint axko(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2185, *(short*)((byte*)b + 158526), 3, 0, 12, 0);
    }
    
    /// <summary>
    /// baxo with code 1828, the short at 158526 and the int at 152679.
    /// </summary>
    internal static uint axkp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1828, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(int*)((byte*)b + 152679));
    }
    
    /// <summary>
    /// baxv code 2184 appears with 7, 9, 10 and 12 after the short (axkq, axkt, axlf, axlg), each
    /// with a sixth argument of 0.
    /// </summary>
    internal static uint axkq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2184, *(short*)((byte*)b + 158526), 7, 0, 0, 0);
    }
    
    internal static uint axkr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2185, *(short*)((byte*)b + 158526), 1, 0, 12, 0);
    }
    
    /// <summary>
    /// This is the only 2185 call that uses 15 after the short and 1234 in the sixth position.
    /// </summary>
    internal static uint axks(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2185, *(short*)((byte*)b + 158526), 15, 0, 1234, 0);
    }
    
    internal static uint axkt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2184, *(short*)((byte*)b + 158526), 9, 0, 0, 0);
    }
    
    /// <summary>
    /// Code 2186 uses 7 after the short, like axkq, but sends the short at 158530 where axkq sends
    /// 0.
    /// </summary>
    internal static uint axku(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2186, *(short*)((byte*)b + 158526), 7, 0, *(short*)((byte*)b + 158530), 0);
    }
    
    /// <summary>
    /// Start of the 2185 group that sends the short at 158530. The values after the first short run
    /// 10, 13, 2, 3, 1, 9, 12, 6, 4 and 5 through axle. Values 1 to 6 also appear in the
    /// constant-12 group.
    /// </summary>
    internal static uint axkv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2185, *(short*)((byte*)b + 158526), 10, 0, *(short*)((byte*)b + 158530), 0);
    }
    
    internal static uint axkw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2185, *(short*)((byte*)b + 158526), 13, 0, *(short*)((byte*)b + 158530), 0);
    }
    
    internal static uint axkx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2185, *(short*)((byte*)b + 158526), 2, 0, *(short*)((byte*)b + 158530), 0);
    }
    
    internal static uint axky(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2185, *(short*)((byte*)b + 158526), 3, 0, *(short*)((byte*)b + 158530), 0);
    }
    
    internal static uint axkz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2185, *(short*)((byte*)b + 158526), 1, 0, *(short*)((byte*)b + 158530), 0);
    }
    
    internal static uint axla(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2185, *(short*)((byte*)b + 158526), 9, 0, *(short*)((byte*)b + 158530), 0);
    }
    
    internal static uint axlb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2185, *(short*)((byte*)b + 158526), 12, 0, *(short*)((byte*)b + 158530), 0);
    }
    
    internal static uint axlc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2185, *(short*)((byte*)b + 158526), 6, 0, *(short*)((byte*)b + 158530), 0);
    }
    
    internal static uint axld(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2185, *(short*)((byte*)b + 158526), 4, 0, *(short*)((byte*)b + 158530), 0);
    }
    
    internal static uint axle(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2185, *(short*)((byte*)b + 158526), 5, 0, *(short*)((byte*)b + 158530), 0);
    }
    
    internal static uint axlf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2184, *(short*)((byte*)b + 158526), 10, 0, 0, 0);
    }
    
    internal static uint axlg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2184, *(short*)((byte*)b + 158526), 12, 0, 0, 0);
    }
    
    /// <summary>
    /// Values 6, 4 and 5 in axlh, axli and axlj mirror axlc, axld and axle, but send the constant
    /// 12 instead of the short at 158530.
    /// </summary>
    internal static uint axlh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2185, *(short*)((byte*)b + 158526), 6, 0, 12, 0);
    }
    
    internal static uint axli(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2185, *(short*)((byte*)b + 158526), 4, 0, 12, 0);
    }
    
    internal static uint axlj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2185, *(short*)((byte*)b + 158526), 5, 0, 12, 0);
    }
    
    /// <summary>
    /// bawk with code 1106 carries the short at 158530 in the sixth position as well as the double
    /// at 152571 last.
    /// </summary>
    internal static uint axlm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1106, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0, *(double*)((byte*)b + 152571));
    }
    
    /// <summary>
    /// bawf codes 237 here and 37 in axlu, each with only the short at 158526.
    /// </summary>
    internal static uint axls(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 237, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }
    
    internal static uint axlu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 37, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }
    
    /// <summary>
    /// bazr takes a code and the short at 158526. The codes are 1389 here, 1391 in axma and 1390 in
    /// axmb.
    /// </summary>
    internal static uint axlv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazr(b, 1389, *(short*)((byte*)b + 158526));
    }
    
    /// <summary>
    /// baxl code 1331 with a 1 in place of the second zero after the short. axmh makes the same
    /// call with that value at 0.
    /// </summary>
    internal static uint axlx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1331, *(short*)((byte*)b + 158526), 0, 1, 0, 0);
    }
    
    /// <summary>
    /// baxq code 1829 with the same extra 1 as axlx. axmj reads code 1829 with 0 there, so
    /// axlz/axmj relate as axlx/axmh do.
    /// </summary>
    internal static uint axlz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        CEgParser* reply;
        uint result;
        reply = (CEgParser*)((byte*)b + 6411);
        result = baxq(b, 1829, *(short*)((byte*)b + 158526), 0, 1, 0, 0, ((sbyte*)(reply)), 2048);
        if ((result == 0U))
        {
            result = basd(b, ((sbyte*)(reply)));
        }
        return result;
    }
    
    internal static uint axma(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazr(b, 1391, *(short*)((byte*)b + 158526));
    }
    
    internal static uint axmb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazr(b, 1390, *(short*)((byte*)b + 158526));
    }
    
    /// <summary>
    /// bazu here and bazx in axme take only the short at 158526.
    /// </summary>
    internal static uint axmd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazu(b, *(short*)((byte*)b + 158526));
    }
    
    internal static uint axme(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazx(b, *(short*)((byte*)b + 158526));
    }
    
    /// <summary>
    /// baxv code 2317 with the short at 158530 in the sixth position.
    /// </summary>
    internal static uint axmf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2317, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0);
    }
    
    internal static uint axmh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1331, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }
    
    internal static uint axmj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        CEgParser* reply;
        uint result;
        reply = (CEgParser*)((byte*)b + 6411);
        result = baxq(b, 1829, *(short*)((byte*)b + 158526), 0, 0, 0, 0, ((sbyte*)(reply)), 2048);
        if ((result == 0U))
        {
            result = basd(b, ((sbyte*)(reply)));
        }
        return result;
    }
    
    /// <summary>
    /// The baxq-then-basd pattern with code 1826; axml uses 1825 the same way.
    /// </summary>
    internal static uint axmk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        CEgParser* reply;
        uint result;
        reply = (CEgParser*)((byte*)b + 6411);
        result = baxq(b, 1826, *(short*)((byte*)b + 158526), 0, 0, 0, 0, ((sbyte*)(reply)), 2048);
        if ((result == 0U))
        {
            result = basd(b, ((sbyte*)(reply)));
        }
        return result;
    }
    
    internal static uint axml(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        CEgParser* reply;
        uint result;
        reply = (CEgParser*)((byte*)b + 6411);
        result = baxq(b, 1825, *(short*)((byte*)b + 158526), 0, 0, 0, 0, ((sbyte*)(reply)), 2048);
        if ((result == 0U))
        {
            result = basd(b, ((sbyte*)(reply)));
        }
        return result;
    }
    
    /// <summary>
    /// One of only two handlers that forward gpib_in. bbht receives it along with the short at
    /// 158526.
    /// </summary>
    internal static uint axmm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbht(b, gpib_in, *(short*)((byte*)b + 158526));
    }
    
    /// <summary>
    /// Reads code 2040 through baxq into the reply area, then runs basd on success.
    /// </summary>
    internal static uint axmn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        CEgParser* reply;
        uint result;
        reply = (CEgParser*)((byte*)b + 6411);
        result = baxq(b, 2040, *(short*)((byte*)b + 158526), 0, 0, 0, 0, ((sbyte*)(reply)), 2048);
        if ((result == 0U))
        {
            result = basd(b, ((sbyte*)(reply)));
        }
        return result;
    }
    
    /// <summary>
    /// bawf with code 236 and the short at 158526.
    /// </summary>
    internal static uint axmp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 236, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }
    
    /// <summary>
    /// baxv with code 2315.
    /// </summary>
    internal static uint axms(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2315, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }
    
    /// <summary>
    /// Codes 2094, 2095 and 2096 each have a baxo handler and a baxq handler (axmu/axmv, axmw/axmx,
    /// axnd/axne). Every one of them passes the short at 158526.
    /// </summary>
    internal static uint axmu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2094, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(int*)((byte*)b + 152679));
    }
    
    internal static uint axmv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        CEgParser* reply;
        uint result;
        reply = (CEgParser*)((byte*)b + 6411);
        result = baxq(b, 2094, *(short*)((byte*)b + 158526), 0, 0, 0, 0, ((sbyte*)(reply)), 2048);
        if ((result == 0U))
        {
            result = basd(b, ((sbyte*)(reply)));
        }
        return result;
    }
    
    internal static uint axmw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2095, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(int*)((byte*)b + 152679));
    }
    
    internal static uint axmx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        CEgParser* reply;
        uint result;
        reply = (CEgParser*)((byte*)b + 6411);
        result = baxq(b, 2095, *(short*)((byte*)b + 158526), 0, 0, 0, 0, ((sbyte*)(reply)), 2048);
        if ((result == 0U))
        {
            result = basd(b, ((sbyte*)(reply)));
        }
        return result;
    }
    
    /// <summary>
    /// baxk code 1679 with the short at 158530. Nearby, axnc and axni call baxl with 1680 and 1681,
    /// and axna and axng call bawf with 323 and 325.
    /// </summary>
    internal static uint axmy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1679, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0);
    }
    
    internal static uint axna(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 323, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }
    
    internal static uint axnc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1680, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }
    
    internal static uint axnd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2096, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(int*)((byte*)b + 152679));
    }
    
    internal static uint axne(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        CEgParser* reply;
        uint result;
        reply = (CEgParser*)((byte*)b + 6411);
        result = baxq(b, 2096, *(short*)((byte*)b + 158526), 0, 0, 0, 0, ((sbyte*)(reply)), 2048);
        if ((result == 0U))
        {
            result = basd(b, ((sbyte*)(reply)));
        }
        return result;
    }
    
    internal static uint axng(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 325, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }
    
    internal static uint axni(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1681, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }
    
    /// <summary>
    /// bawk codes 1170, 1171, 1172, 1173 and 1168 (axnk, axnm, axno, axnq, axns). Each reads the
    /// double at 152571 at call time, so whatever value was stored there last is what bawk
    /// receives.
    /// </summary>
    internal static uint axnk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1170, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));
    }
    
    internal static uint axnm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1171, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));
    }
    
    internal static uint axno(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1172, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));
    }
    
    internal static uint axnq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1173, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));
    }
    
    internal static uint axns(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1168, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));
    }
    
    /// <summary>
    /// Code 2058 passes both the 158526 and 158528 shorts as consecutive arguments. axnv sends the
    /// same pair to baxq.
    /// </summary>
    internal static uint axnu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2058, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0, *(int*)((byte*)b + 152679));
    }
    
    internal static uint axnv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        CEgParser* reply;
        uint result;
        reply = (CEgParser*)((byte*)b + 6411);
        result = baxq(b, 2058, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0, ((sbyte*)(reply)), 2048);
        if ((result == 0U))
        {
            result = basd(b, ((sbyte*)(reply)));
        }
        return result;
    }
    
    /// <summary>
    /// baxv with code 2348 and the short at 158526.
    /// </summary>
    internal static uint axnw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2348, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }
    
    /// <summary>
    /// The other handler that forwards gpib_in; bbhw receives it along with the short and a
    /// constant 1.
    /// </summary>
    internal static uint axnx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbhw(b, gpib_in, *(short*)((byte*)b + 158526), 1);
    }
    
    /// <summary>
    /// The baxq-then-basd pattern with code 2060.
    /// </summary>
    internal static uint axny(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        CEgParser* reply;
        uint result;
        reply = (CEgParser*)((byte*)b + 6411);
        result = baxq(b, 2060, *(short*)((byte*)b + 158526), 0, 0, 0, 0, ((sbyte*)(reply)), 2048);
        if ((result == 0U))
        {
            result = basd(b, ((sbyte*)(reply)));
        }
        return result;
    }
    
    /// <summary>
    /// baxv codes 2347, 2346, 2349 and 2351 (axnz, axoa, axob, axog) each send the short at 158530
    /// in the sixth position.
    /// </summary>
    internal static uint axnz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2347, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0);
    }
    
    internal static uint axoa(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2346, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0);
    }
    
    internal static uint axob(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2349, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0);
    }
    
    /// <summary>
    /// baxl with code 1621, carrying the short at 158530 in the same position as the baxv calls.
    /// </summary>
    internal static uint axod(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1621, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0);
    }
    
    /// <summary>
    /// baxo/baxq pair for code 2059. axof passes the same two shorts to baxq, with the reply area
    /// replacing the int at 152679.
    /// </summary>
    internal static uint axoe(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2059, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0, *(int*)((byte*)b + 152679));
    }
    
    internal static uint axof(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        CEgParser* reply;
        uint result;
        reply = (CEgParser*)((byte*)b + 6411);
        result = baxq(b, 2059, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0, ((sbyte*)(reply)), 2048);
        if ((result == 0U))
        {
            result = basd(b, ((sbyte*)(reply)));
        }
        return result;
    }
    
    internal static uint axog(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2351, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0);
    }
    
    /// <summary>
    /// bawf with code 267. It is the only bawf call that passes the short at 158530.
    /// </summary>
    internal static uint axoi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 267, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0);
    }
    
    /// <summary>
    /// baxl codes 1321 here and 1337 in axom, each with only the short at 158526.
    /// </summary>
    internal static uint axok(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1321, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }
    
    internal static uint axom(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1337, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }
}
