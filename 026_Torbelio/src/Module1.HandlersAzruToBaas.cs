/*
 * Handlers that each take a pointer to a CEgParser, read a few values stored at fixed byte offsets
 * inside it, and forward them with a fixed numeric code to one of a small set of routines such as
 * bawf, baxk, baxl, baxo, baxq, baxv, bawh, bazs or baqh. Each handler returns that routine's uint
 * result unchanged. Every handler has the same signature and takes what it forwards from b, not
 * from gpib_in. The same offsets recur throughout: shorts at 158526, 158528, 158530 and 158532, an
 * int at 152679, a float at 152579, a uint at 152583 and a double at 152571. Whatever is stored
 * there when a handler runs is what gets sent. Handlers that call baxq pass the region at offset
 * 6411 with the count 2048, and call basd on that region only when baxq returns 0.
 */
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Xml.Schema;

using AccuCal;
using sysvars;

internal partial class Module1
{
    /// <summary>
    /// Reads the shorts at 158530 and 158526 and calls baxq with code 1982, those two shorts and
    /// the region at offset 6411 of b. Only when baxq returns 0 is the same region passed to basd,
    /// whose result then becomes the return value; any non-zero baxq result is returned as is and
    /// basd is skipped.
    /// </summary>
    internal unsafe static uint azru(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num;
        CEgParser* address;
        int constant;
        // Reading through a short pointer into an int sign-extends the value, so a stored 0xFFFF
        // arrives as -1 while 0x7FFF arrives as 32767.
        int constant2 = *(short*)((byte*)b + 158530);
        constant = *(short*)((byte*)b + 158526);
        // This is a plain byte offset into b typed as CEgParser*; only the raw address matters,
        // because it is cast to sbyte* before both calls.
        address = (CEgParser*)((byte*)b + 6411);
        // The argument order is code, the 158526 short, zero, zero, the 158530 short, zero, the
        // region and 2048; both shorts are ints here, so swapping them would still compile.
        num = baxq(b, 1982, constant, 0, 0, constant2, 0, (sbyte*)address, 2048);
        // A zero result is treated as the condition for continuing, so basd never sees the region
        // after a non-zero baxq result.
        if (num == 0)
        {
            num = basd(b, (sbyte*)address);
        }
        return num;
    }

    /// <summary>
    /// Sends code 213 to bawf in the same six-slot layout as baxq above: the 158526 short, two
    /// zeros, the 158530 short and a final zero.
    /// </summary>
    internal unsafe static uint azrw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 213, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0);
    }

    /// <summary>
    /// Uses the same two shorts as azrw but calls baxo with code 1983 and appends the int read from
    /// offset 152679; azry sends the same code through baxq.
    /// </summary>
    internal unsafe static uint azrx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1983, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0, *(int*)((byte*)b + 152679));
    }

    /// <summary>
    /// Same sequence as azru with code 1983, so azrx and azry differ only in calling baxo with the
    /// int at 152679 versus baxq followed by basd.
    /// </summary>
    internal unsafe static uint azry(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num;
        CEgParser* address;
        int constant;
        int constant2 = *(short*)((byte*)b + 158530);
        constant = *(short*)((byte*)b + 158526);
        address = (CEgParser*)((byte*)b + 6411);
        num = baxq(b, 1983, constant, 0, 0, constant2, 0, (sbyte*)address, 2048);
        if (num == 0)
        {
            num = basd(b, (sbyte*)address);
        }
        return num;
    }

    /// <summary>
    /// azrw, azsa, azse and azsi differ only in their bawf codes 213, 214, 211 and 212.
    /// </summary>
    internal unsafe static uint azsa(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 214, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0);
    }

    /// <summary>
    /// azsb and azsc form the baxo/baxq pair for code 1980, laid out exactly like the 1983 pair.
    /// </summary>
    internal unsafe static uint azsb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1980, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0, *(int*)((byte*)b + 152679));
    }

    /// <summary>
    /// baxq then basd with code 1980; on a non-zero baxq result that value is returned and basd is
    /// not called.
    /// </summary>
    internal unsafe static uint azsc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num;
        CEgParser* address;
        int constant;
        int constant2 = *(short*)((byte*)b + 158530);
        constant = *(short*)((byte*)b + 158526);
        address = (CEgParser*)((byte*)b + 6411);
        num = baxq(b, 1980, constant, 0, 0, constant2, 0, (sbyte*)address, 2048);
        if (num == 0)
        {
            num = basd(b, (sbyte*)address);
        }
        return num;
    }

    internal unsafe static uint azse(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 211, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0);
    }

    /// <summary>
    /// azsf and azsg form the baxo/baxq pair for code 1981.
    /// </summary>
    internal unsafe static uint azsf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1981, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0, *(int*)((byte*)b + 152679));
    }

    /// <summary>
    /// Same baxq-then-basd sequence with code 1981 and the same two shorts.
    /// </summary>
    internal unsafe static uint azsg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num;
        CEgParser* address;
        int constant;
        int constant2 = *(short*)((byte*)b + 158530);
        constant = *(short*)((byte*)b + 158526);
        address = (CEgParser*)((byte*)b + 6411);
        num = baxq(b, 1981, constant, 0, 0, constant2, 0, (sbyte*)address, 2048);
        if (num == 0)
        {
            num = basd(b, (sbyte*)address);
        }
        return num;
    }

    internal unsafe static uint azsi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 212, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0);
    }

    /// <summary>
    /// Calls baxk with code 1280; azsm sends 1281 with identical arguments, so the two differ only
    /// in that code.
    /// </summary>
    internal unsafe static uint azsk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1280, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0);
    }

    internal unsafe static uint azsm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1281, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0);
    }

    /// <summary>
    /// bazs receives the same layout as bawf: code, the 158526 short, two zeros, the 158530 short,
    /// zero.
    /// </summary>
    internal unsafe static uint azsn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazs(b, 1544, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0);
    }

    /// <summary>
    /// bbcf takes a shorter list: code 1984, both shorts back to back with no zeros between, then
    /// the ints at 152787 and 152791 in that order.
    /// </summary>
    internal unsafe static uint azso(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbcf(b, 1984, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158530), *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    /// <summary>
    /// bbcg gets only code 1979 and the two shorts, with no padding slots.
    /// </summary>
    internal unsafe static uint azsp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbcg(b, 1979, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158530));
    }

    /// <summary>
    /// bawh takes the float at offset 152579 as its last argument; azss and azsy send the same
    /// values with codes 509 and 507.
    /// </summary>
    internal unsafe static uint azsq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawh(b, 508, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0, *(float*)((byte*)b + 152579));
    }

    internal unsafe static uint azss(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawh(b, 509, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0, *(float*)((byte*)b + 152579));
    }

    /// <summary>
    /// bawf with code 254 and the usual pair of shorts.
    /// </summary>
    internal unsafe static uint azsv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 254, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0);
    }

    internal unsafe static uint azsy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawh(b, 507, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0, *(float*)((byte*)b + 152579));
    }

    /// <summary>
    /// bazs again, here with code 1415.
    /// </summary>
    internal unsafe static uint azta(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazs(b, 1415, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0);
    }

    /// <summary>
    /// Same call shape as azso with code 1908; aztc sends the neighbouring code 1907 to bbcg.
    /// </summary>
    internal unsafe static uint aztb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbcf(b, 1908, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158530), *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    internal unsafe static uint aztc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbcg(b, 1907, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158530));
    }

    /// <summary>
    /// aztd, azth and aztj all call bawh with the two shorts and the float at 152579, using codes
    /// 461, 462 and 428.
    /// </summary>
    internal unsafe static uint aztd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawh(b, 461, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0, *(float*)((byte*)b + 152579));
    }

    /// <summary>
    /// bawf with code 96 and both shorts.
    /// </summary>
    internal unsafe static uint aztg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 96, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0);
    }

    internal unsafe static uint azth(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawh(b, 462, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0, *(float*)((byte*)b + 152579));
    }

    internal unsafe static uint aztj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawh(b, 428, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0, *(float*)((byte*)b + 152579));
    }

    /// <summary>
    /// From here several handlers forward only the 158526 short, with every other slot zero, so the
    /// value at 158530 is not sent.
    /// </summary>
    internal unsafe static uint aztm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1279, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// The double at 152571 is narrowed to float before bawh is called, so digits beyond float
    /// precision are lost, e.g. 0.1 becomes about 0.100000001, and magnitudes beyond float range
    /// become infinity.
    /// </summary>
    internal unsafe static uint aztn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawh(b, 438, *(short*)((byte*)b + 158526), 0, 0, 0, 0, (float)(*(double*)((byte*)b + 152571)));
    }

    /// <summary>
    /// baxv with code 2167 and only the 158526 short.
    /// </summary>
    internal unsafe static uint aztp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2167, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal unsafe static uint aztr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 109, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// baxo with code 1906, only the 158526 short and the int at 152679; aztt sends the same code
    /// through baxq.
    /// </summary>
    internal unsafe static uint azts(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1906, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(int*)((byte*)b + 152679));
    }

    /// <summary>
    /// baxq-then-basd variant that reads only the 158526 short, leaving the slot used elsewhere for
    /// the 158530 short at zero.
    /// </summary>
    internal unsafe static uint aztt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num;
        CEgParser* address;
        int constant = *(short*)((byte*)b + 158526);
        address = (CEgParser*)((byte*)b + 6411);
        num = baxq(b, 1906, constant, 0, 0, 0, 0, (sbyte*)address, 2048);
        if (num == 0)
        {
            num = basd(b, (sbyte*)address);
        }
        return num;
    }

    /// <summary>
    /// aztv and aztx differ only in their bawf codes 95 and 94.
    /// </summary>
    internal unsafe static uint aztv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 95, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal unsafe static uint aztx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 94, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal unsafe static uint aztz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 111, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// bbip is called without a code: the 158526 short, the 158532 short, then doubles from 152571
    /// and 152589, both passed at full precision.
    /// </summary>
    internal unsafe static uint azua(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbip(b, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158532), *(double*)((byte*)b + 152571), *(double*)((byte*)b + 152589));
    }

    /// <summary>
    /// Puts the 158532 short right after a single zero, one slot earlier than the earlier baxq
    /// handlers place the 158530 short, so the slot matters as well as the offset.
    /// </summary>
    internal unsafe static uint azub(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num;
        CEgParser* address;
        int constant;
        int constant2 = *(short*)((byte*)b + 158532);
        constant = *(short*)((byte*)b + 158526);
        address = (CEgParser*)((byte*)b + 6411);
        num = baxq(b, 2076, constant, 0, constant2, 0, 0, (sbyte*)address, 2048);
        if (num == 0)
        {
            num = basd(b, (sbyte*)address);
        }
        return num;
    }

    /// <summary>
    /// azud and azuf differ only in their baxl codes 1651 and 1652.
    /// </summary>
    internal unsafe static uint azud(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1651, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal unsafe static uint azuf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1652, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal unsafe static uint azug(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1653, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// bazs with code 1654 and the 158526 and 158530 shorts in their usual slots.
    /// </summary>
    internal unsafe static uint azuh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazs(b, 1654, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0);
    }

    /// <summary>
    /// Leaves the slot used elsewhere for the 158526 short at zero and puts the short read from
    /// 158528 in the slot right after it.
    /// </summary>
    internal unsafe static uint azuj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1380, 0, *(short*)((byte*)b + 158528), 0, 0, 0);
    }

    /// <summary>
    /// bawh with the 158528 short in that same second slot and the float from 152579.
    /// </summary>
    internal unsafe static uint azuo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawh(b, 456, 0, *(short*)((byte*)b + 158528), 0, 0, 0, *(float*)((byte*)b + 152579));
    }

    /// <summary>
    /// baqh takes two small numbers and the uint at 152583; the nine handlers from azur to azvl
    /// cover each pair of a first value 17, 18 or 19 with a second value 5, 3 or 2 exactly once.
    /// </summary>
    internal unsafe static uint azur(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Reading through a uint pointer does not sign-extend, so a stored 0xFFFFFFFF arrives as
        // 4294967295.
        return baqh(b, 17, 5, *(uint*)((byte*)b + 152583));
    }

    internal unsafe static uint azut(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baqh(b, 17, 3, *(uint*)((byte*)b + 152583));
    }

    internal unsafe static uint azuv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baqh(b, 17, 2, *(uint*)((byte*)b + 152583));
    }

    internal unsafe static uint azuz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baqh(b, 18, 5, *(uint*)((byte*)b + 152583));
    }

    internal unsafe static uint azvc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baqh(b, 19, 5, *(uint*)((byte*)b + 152583));
    }

    internal unsafe static uint azve(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baqh(b, 19, 3, *(uint*)((byte*)b + 152583));
    }

    internal unsafe static uint azvg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baqh(b, 19, 2, *(uint*)((byte*)b + 152583));
    }

    internal unsafe static uint azvj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baqh(b, 18, 3, *(uint*)((byte*)b + 152583));
    }

    internal unsafe static uint azvl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baqh(b, 18, 2, *(uint*)((byte*)b + 152583));
    }

    /// <summary>
    /// azvp and the handlers below it whose arguments are all zeros forward only a code, so nothing
    /// stored in b's fields affects what they send.
    /// </summary>
    internal unsafe static uint azvp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1625, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// baxk with code 1283 and nothing taken from b.
    /// </summary>
    internal unsafe static uint azvr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1283, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint azvt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1288, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint azvv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1287, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint azvx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1576, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint azvz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1282, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint azwb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1285, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint azwd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1288, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint azwf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1287, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint azwh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1286, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint azwj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1286, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// baxq with code 1813 and no fields from b, only the region at 6411 and the count 2048; basd
    /// runs on that region only after a 0 result.
    /// </summary>
    internal unsafe static uint azwk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num;
        CEgParser* address = (CEgParser*)((byte*)b + 6411);
        num = baxq(b, 1813, 0, 0, 0, 0, 0, (sbyte*)address, 2048);
        if (num == 0)
        {
            num = basd(b, (sbyte*)address);
        }
        return num;
    }

    /// <summary>
    /// Same as azwk with code 1814; azwm and azwn follow with 1815 and 1816.
    /// </summary>
    internal unsafe static uint azwl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num;
        CEgParser* address = (CEgParser*)((byte*)b + 6411);
        num = baxq(b, 1814, 0, 0, 0, 0, 0, (sbyte*)address, 2048);
        if (num == 0)
        {
            num = basd(b, (sbyte*)address);
        }
        return num;
    }

    internal unsafe static uint azwm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num;
        CEgParser* address = (CEgParser*)((byte*)b + 6411);
        num = baxq(b, 1815, 0, 0, 0, 0, 0, (sbyte*)address, 2048);
        if (num == 0)
        {
            num = basd(b, (sbyte*)address);
        }
        return num;
    }

    internal unsafe static uint azwn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num;
        CEgParser* address = (CEgParser*)((byte*)b + 6411);
        num = baxq(b, 1816, 0, 0, 0, 0, 0, (sbyte*)address, 2048);
        if (num == 0)
        {
            num = basd(b, (sbyte*)address);
        }
        return num;
    }

    internal unsafe static uint azwp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1419, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// baxq-then-basd with code 1820 and no fields read from b.
    /// </summary>
    internal unsafe static uint azwq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num;
        CEgParser* address = (CEgParser*)((byte*)b + 6411);
        num = baxq(b, 1820, 0, 0, 0, 0, 0, (sbyte*)address, 2048);
        if (num == 0)
        {
            num = basd(b, (sbyte*)address);
        }
        return num;
    }

    internal unsafe static uint azws(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 275, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint azwu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 23, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// barf is given only b, with no code and no other arguments.
    /// </summary>
    internal unsafe static uint azwv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return barf(b);
    }

    internal unsafe static uint azww(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1429, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// bare and bapr, like barf, receive only b.
    /// </summary>
    internal unsafe static uint azwx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bare(b);
    }

    internal unsafe static uint azwy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bapr(b);
    }

    internal unsafe static uint azwz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 228, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint azxa(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 227, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// azxd, azxe and azxf run the baxq-then-basd sequence with consecutive codes 2032, 2033 and
    /// 2034.
    /// </summary>
    internal unsafe static uint azxd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num;
        CEgParser* address = (CEgParser*)((byte*)b + 6411);
        num = baxq(b, 2032, 0, 0, 0, 0, 0, (sbyte*)address, 2048);
        if (num == 0)
        {
            num = basd(b, (sbyte*)address);
        }
        return num;
    }

    internal unsafe static uint azxe(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num;
        CEgParser* address = (CEgParser*)((byte*)b + 6411);
        num = baxq(b, 2033, 0, 0, 0, 0, 0, (sbyte*)address, 2048);
        if (num == 0)
        {
            num = basd(b, (sbyte*)address);
        }
        return num;
    }

    internal unsafe static uint azxf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num;
        CEgParser* address = (CEgParser*)((byte*)b + 6411);
        num = baxq(b, 2034, 0, 0, 0, 0, 0, (sbyte*)address, 2048);
        if (num == 0)
        {
            num = basd(b, (sbyte*)address);
        }
        return num;
    }

    internal unsafe static uint azxh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 21, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// bawh with code 439, the 158528 short in the second slot and the float at 152579.
    /// </summary>
    internal unsafe static uint azxi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawh(b, 439, 0, *(short*)((byte*)b + 158528), 0, 0, 0, *(float*)((byte*)b + 152579));
    }

    internal unsafe static uint azxl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 22, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint azxn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 26, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// azxo and azxp differ only in their baxv codes 2182 and 2183.
    /// </summary>
    internal unsafe static uint azxo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2182, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint azxp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2183, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// baxo with code 1920, the 158528 short after one zero, and the int at 152679; azxr sends the
    /// same code through baxq.
    /// </summary>
    internal unsafe static uint azxq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1920, 0, *(short*)((byte*)b + 158528), 0, 0, 0, *(int*)((byte*)b + 152679));
    }

    /// <summary>
    /// baxq-then-basd with code 1920 and the 158528 short in the same slot that azxq uses.
    /// </summary>
    internal unsafe static uint azxr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num;
        CEgParser* address;
        int constant = *(short*)((byte*)b + 158528);
        address = (CEgParser*)((byte*)b + 6411);
        num = baxq(b, 1920, 0, constant, 0, 0, 0, (sbyte*)address, 2048);
        if (num == 0)
        {
            num = basd(b, (sbyte*)address);
        }
        return num;
    }

    internal unsafe static uint azxt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 379, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint azxu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2324, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// bbep receives only b.
    /// </summary>
    internal unsafe static uint azxw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbep(b);
    }

    internal unsafe static uint azxx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1574, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// The 158530 short goes in the slot it occupies in the earlier handlers, with the 158526 slot
    /// left at zero; azyb differs only in code 1274.
    /// </summary>
    internal unsafe static uint azxz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1273, 0, 0, 0, *(short*)((byte*)b + 158530), 0);
    }

    internal unsafe static uint azyb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1274, 0, 0, 0, *(short*)((byte*)b + 158530), 0);
    }

    /// <summary>
    /// baxq-then-basd with code 1916 and no fields from b; azyi repeats it with 1915.
    /// </summary>
    internal unsafe static uint azyd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num;
        CEgParser* address = (CEgParser*)((byte*)b + 6411);
        num = baxq(b, 1916, 0, 0, 0, 0, 0, (sbyte*)address, 2048);
        if (num == 0)
        {
            num = basd(b, (sbyte*)address);
        }
        return num;
    }

    internal unsafe static uint azyf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1426, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// basg is passed two values directly; azyl passes 2 and 1 where this passes 0 and 1.
    /// </summary>
    internal unsafe static uint azyg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return basg(b, 0, 1);
    }

    internal unsafe static uint azyi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num;
        CEgParser* address = (CEgParser*)((byte*)b + 6411);
        num = baxq(b, 1915, 0, 0, 0, 0, 0, (sbyte*)address, 2048);
        if (num == 0)
        {
            num = basd(b, (sbyte*)address);
        }
        return num;
    }

    internal unsafe static uint azyk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1425, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint azyl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return basg(b, 2, 1);
    }

    /// <summary>
    /// baxq-then-basd with code 1812 and no fields from b.
    /// </summary>
    internal unsafe static uint azym(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num;
        CEgParser* address = (CEgParser*)((byte*)b + 6411);
        num = baxq(b, 1812, 0, 0, 0, 0, 0, (sbyte*)address, 2048);
        if (num == 0)
        {
            num = basd(b, (sbyte*)address);
        }
        return num;
    }

    /// <summary>
    /// azyo and azyq differ only in their baxl codes 1614 and 1615.
    /// </summary>
    internal unsafe static uint azyo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1614, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint azyq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1615, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint azyu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 16, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint azyv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1661, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint azyw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1662, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// azyx and azyy run the baxq-then-basd sequence with codes 2090 and 2089.
    /// </summary>
    internal unsafe static uint azyx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num;
        CEgParser* address = (CEgParser*)((byte*)b + 6411);
        num = baxq(b, 2090, 0, 0, 0, 0, 0, (sbyte*)address, 2048);
        if (num == 0)
        {
            num = basd(b, (sbyte*)address);
        }
        return num;
    }

    internal unsafe static uint azyy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num;
        CEgParser* address = (CEgParser*)((byte*)b + 6411);
        num = baxq(b, 2089, 0, 0, 0, 0, 0, (sbyte*)address, 2048);
        if (num == 0)
        {
            num = basd(b, (sbyte*)address);
        }
        return num;
    }

    /// <summary>
    /// baxo with code 2130, all slots zero, and only the int at 152679 taken from b.
    /// </summary>
    internal unsafe static uint azyz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2130, 0, 0, 0, 0, 0, *(int*)((byte*)b + 152679));
    }

    internal unsafe static uint azzb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 399, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint azzd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1766, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint azze(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2373, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// azzf and azzg form the baxo/baxq pair for code 2129 with no shorts read.
    /// </summary>
    internal unsafe static uint azzf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2129, 0, 0, 0, 0, 0, *(int*)((byte*)b + 152679));
    }

    internal unsafe static uint azzg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num;
        CEgParser* address = (CEgParser*)((byte*)b + 6411);
        num = baxq(b, 2129, 0, 0, 0, 0, 0, (sbyte*)address, 2048);
        if (num == 0)
        {
            num = basd(b, (sbyte*)address);
        }
        return num;
    }

    internal unsafe static uint azzi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 377, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// baxq-then-basd with code 1905 and no fields read.
    /// </summary>
    internal unsafe static uint azzj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num;
        CEgParser* address = (CEgParser*)((byte*)b + 6411);
        num = baxq(b, 1905, 0, 0, 0, 0, 0, (sbyte*)address, 2048);
        if (num == 0)
        {
            num = basd(b, (sbyte*)address);
        }
        return num;
    }

    /// <summary>
    /// bawh with code 491, all slots zero, and only the float at 152579 taken from b.
    /// </summary>
    internal unsafe static uint azzk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawh(b, 491, 0, 0, 0, 0, 0, *(float*)((byte*)b + 152579));
    }

    internal unsafe static uint azzn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 189, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint azzp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 190, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// azzr, azzt, azzx and baab call baxl with codes 1511, 1513, 1512 and 1514 and nothing else.
    /// </summary>
    internal unsafe static uint azzr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1511, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint azzt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1513, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint azzv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 327, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint azzx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1512, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint azzz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 328, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint baab(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1514, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// bbfk takes one value directly: baac passes 0 and baad passes 1.
    /// </summary>
    internal unsafe static uint baac(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbfk(b, 0);
    }

    internal unsafe static uint baad(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbfk(b, 1);
    }

    internal unsafe static uint baaf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 106, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// bawk takes the double at 152571 at full precision, unlike aztn, which narrows the same field
    /// to float for bawh.
    /// </summary>
    internal unsafe static uint baag(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 865, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));
    }

    internal unsafe static uint baai(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2249, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// baxo with the 158526 and 158528 shorts in adjacent slots and the int at 152679.
    /// </summary>
    internal unsafe static uint baaj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1938, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0, *(int*)((byte*)b + 152679));
    }

    /// <summary>
    /// Passes both shorts to baxq with code 1934 while baaj passes 1938 to baxo, so unlike the
    /// other baxo/baxq pairs these two do not share a code.
    /// </summary>
    internal unsafe static uint baak(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num;
        CEgParser* address;
        int constant;
        int constant2 = *(short*)((byte*)b + 158528);
        constant = *(short*)((byte*)b + 158526);
        address = (CEgParser*)((byte*)b + 6411);
        num = baxq(b, 1934, constant, constant2, 0, 0, 0, (sbyte*)address, 2048);
        if (num == 0)
        {
            num = basd(b, (sbyte*)address);
        }
        return num;
    }

    /// <summary>
    /// baam and baao differ only in their baxl codes 1592 and 1593.
    /// </summary>
    internal unsafe static uint baam(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1592, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal unsafe static uint baao(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1593, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// bawk with code 1019, the 158526 short and the full-precision double at 152571.
    /// </summary>
    internal unsafe static uint baap(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1019, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));
    }

    /// <summary>
    /// bawf with code 192 and only the 158526 short.
    /// </summary>
    internal unsafe static uint baas(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 192, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

}
