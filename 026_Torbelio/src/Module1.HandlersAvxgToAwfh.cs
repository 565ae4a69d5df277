internal partial class Module1
{
    internal static unsafe uint avxg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 163, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Passes the constant 1971 to baxo together with the two adjacent shorts at offsets 158526 and
    /// 158528 and the int at offset 152679. Every value is read from b at call time, so whatever
    /// fills those offsets must do so before this handler runs.
    /// </summary>
    internal static unsafe uint avxh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Both shorts are sign-extended, so a stored 0x8000 arrives as -32768 and never as 32768;
        // the int at 152679 is passed as stored.
        return baxo(b, 1971, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(int*)((nint)b + 152679));
    }

    /// <summary>
    /// Uses the same constant (1971) and the same two shorts as avxh just above it, but calls baxq
    /// with a reply area instead of the int at 152679. It then hands that area to basd, so the
    /// result is either baxq's failure status or basd's status.
    /// </summary>
    internal static unsafe uint avxi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status;
        CEgParser* reply;
        int first;
        // The second short is read before the first. The order makes no difference, since both are
        // plain reads of b with no write between them.
        int second = *(short*)((nint)b + 158528);
        first = *(short*)((nint)b + 158526);
        // The reply area is not a separate buffer: it starts 6411 bytes into b itself. Anything
        // baxq stores there overwrites those bytes of b.
        reply = (CEgParser*)((nint)b + 6411);
        // The size passed with the area is 2048, so from offset 6411 it spans b's bytes 6411
        // through 8458 (6411 + 2048 - 1).
        status = baxq(b, 1971, first, second, 0, 0, 0, (sbyte*)reply, 2048);
        // basd is reached only when baxq returned 0. Any other status goes straight back to the
        // caller, and basd never sees the area after a failed call.
        if (status == 0u)
        {
            status = basd(b, (sbyte*)reply);
        }
        return status;
    }

    /// <summary>
    /// Like avxg, but with the constant 153. Only the short at 158526 varies; the other four
    /// trailing arguments are fixed at 0.
    /// </summary>
    internal static unsafe uint avxk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 153, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Calls baxl with 1489 and the sign-extended short at 158526. The zeros fill the parameter
    /// slots that a second short occupies in two-value handlers such as avya.
    /// </summary>
    internal static unsafe uint avxm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1489, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Same call shape as avxm, differing only in the constant 1487.
    /// </summary>
    internal static unsafe uint avxo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1487, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// baxv receives both shorts, with 0 in the last three slots. Its single-value counterpart is
    /// avyf, which passes 0 where the second short goes here.
    /// </summary>
    internal static unsafe uint avxp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2276, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
    }

    /// <summary>
    /// bawk takes the double stored at offset 152571 as its last argument. The two shorts fill the
    /// third and fourth slots, and the three zeros between them and the double are fixed.
    /// </summary>
    internal static unsafe uint avxq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 943, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Identical to avxq apart from the constant 937. The double at 152571 is read fresh on each
    /// call, so it picks up any value written there since the previous call.
    /// </summary>
    internal static unsafe uint avxs(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 937, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Same shape as avxq and avxs, with 940.
    /// </summary>
    internal static unsafe uint avxu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 940, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// bawe receives both shorts and three zeros; no double or int field of b is involved.
    /// </summary>
    internal static unsafe uint avxw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawe(b, 161, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
    }

    /// <summary>
    /// Pairs with avxy below: both use 1969 and the same two shorts. This one passes the int at
    /// 152679 where avxy passes a reply area.
    /// </summary>
    internal static unsafe uint avxx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1969, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(int*)((nint)b + 152679));
    }

    /// <summary>
    /// The reply-area variant for 1969. It follows the same sequence as avxi: read both shorts,
    /// call baxq with offset 6411 of b and size 2048, then call basd on success.
    /// </summary>
    internal static unsafe uint avxy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status;
        CEgParser* reply;
        int first;
        int second = *(short*)((nint)b + 158528);
        first = *(short*)((nint)b + 158526);
        reply = (CEgParser*)((nint)b + 6411);
        status = baxq(b, 1969, first, second, 0, 0, 0, (sbyte*)reply, 2048);
        // Status 0 is the only value that lets basd run. For example, a baxq result of 5 is
        // returned as 5 without touching basd.
        if (status == 0u)
        {
            status = basd(b, (sbyte*)reply);
        }
        return status;
    }

    /// <summary>
    /// baxl with 1483 here takes both shorts. Most other baxl handlers in this group pass only the
    /// first short and 0.
    /// </summary>
    internal static unsafe uint avya(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1483, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
    }

    /// <summary>
    /// Unlike the other bawf handlers, this one passes the second short at 158528 rather than 0 in
    /// the fourth slot.
    /// </summary>
    internal static unsafe uint avyc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 158, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
    }

    /// <summary>
    /// Single-short baxl call with 1484.
    /// </summary>
    internal static unsafe uint avye(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1484, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Single-short form of baxv, with 0 in the slot where awaj-style handlers pass the short at
    /// 158528.
    /// </summary>
    internal static unsafe uint avyf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2279, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// bawk with 970, the first short, four zeros and the double at 152571. The double goes in the
    /// last slot whether one or two shorts are passed.
    /// </summary>
    internal static unsafe uint avyg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 970, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Same single-short bawk shape, constant 964.
    /// </summary>
    internal static unsafe uint avyi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 964, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Same single-short bawk shape, constant 967.
    /// </summary>
    internal static unsafe uint avyk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 967, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// bawe with only the first short. Compare avxw, which passes both shorts to bawe.
    /// </summary>
    internal static unsafe uint avym(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawe(b, 167, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Single-short bawk call with 961.
    /// </summary>
    internal static unsafe uint avyn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 961, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Single-short bawk call with 958.
    /// </summary>
    internal static unsafe uint avyp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 958, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Single-short bawk call with 955.
    /// </summary>
    internal static unsafe uint avyr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 955, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Single-short form of the baxo call: 0 takes the place of the second short, and the int at
    /// 152679 is still passed last.
    /// </summary>
    internal static unsafe uint avyt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1966, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(int*)((nint)b + 152679));
    }

    /// <summary>
    /// Reply-area counterpart of avyt for 1966. Only the first short is read, and 0 fills the
    /// second slot of baxq.
    /// </summary>
    internal static unsafe uint avyu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status;
        CEgParser* reply;
        int first = *(short*)((nint)b + 158526);
        reply = (CEgParser*)((nint)b + 6411);
        // The buffer size is fixed at 2048 here and in every other baxq handler in this group.
        // Enlarging one without the others would let handlers write different extents of b
        // starting at 6411.
        status = baxq(b, 1966, first, 0, 0, 0, 0, (sbyte*)reply, 2048);
        if (status == 0u)
        {
            // The same reply area is passed on to basd. If baxq returns 0 without storing
            // anything, basd receives whatever bytes were already at offset 6411.
            status = basd(b, (sbyte*)reply);
        }
        return status;
    }

    /// <summary>
    /// Single-short bawk call with 952.
    /// </summary>
    internal static unsafe uint avyv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 952, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Single-short bawk call with 949.
    /// </summary>
    internal static unsafe uint avyx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 949, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Single-short bawk call with 946.
    /// </summary>
    internal static unsafe uint avyz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 946, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Single-short baxl call with 1480.
    /// </summary>
    internal static unsafe uint avzc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1480, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Single-short bawf call with 164.
    /// </summary>
    internal static unsafe uint avze(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 164, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Two-short baxo call with 1972, paired with avzg below.
    /// </summary>
    internal static unsafe uint avzf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1972, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(int*)((nint)b + 152679));
    }

    /// <summary>
    /// Reply-area counterpart of avzf for 1972. It reads both shorts and chains baxq into basd only
    /// on a zero status.
    /// </summary>
    internal static unsafe uint avzg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status;
        CEgParser* reply;
        int first;
        int second = *(short*)((nint)b + 158528);
        first = *(short*)((nint)b + 158526);
        reply = (CEgParser*)((nint)b + 6411);
        status = baxq(b, 1972, first, second, 0, 0, 0, (sbyte*)reply, 2048);
        if (status == 0u)
        {
            status = basd(b, (sbyte*)reply);
        }
        return status;
    }

    /// <summary>
    /// Single-short bawf call with 155.
    /// </summary>
    internal static unsafe uint avzi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 155, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Single-short bawf call with 154.
    /// </summary>
    internal static unsafe uint avzk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 154, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Single-short bawk call with 874.
    /// </summary>
    internal static unsafe uint avzl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 874, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Single-short baxl call with 1452.
    /// </summary>
    internal static unsafe uint avzo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1452, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Single-short bawf call with 138.
    /// </summary>
    internal static unsafe uint avzq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 138, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Two-short bawk call with 913, taking the double at 152571 last.
    /// </summary>
    internal static unsafe uint avzr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 913, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Single-short bawk call with 884. Its two-short relative awak uses 885.
    /// </summary>
    internal static unsafe uint avzt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 884, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Single-short bawk call with 882.
    /// </summary>
    internal static unsafe uint avzv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 882, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Single-short bawk call with 886.
    /// </summary>
    internal static unsafe uint avzx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 886, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Single-short bawk call with 880.
    /// </summary>
    internal static unsafe uint avzz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 880, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Single-short baxl call with 1468.
    /// </summary>
    internal static unsafe uint awac(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1468, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Single-short baxo call with 1947. It passes the int at 152679 last and is paired with awae.
    /// </summary>
    internal static unsafe uint awad(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1947, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(int*)((nint)b + 152679));
    }

    /// <summary>
    /// Reply-area variant for 1947. It uses only the first short and leaves the second baxq slot at
    /// 0.
    /// </summary>
    internal static unsafe uint awae(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status;
        CEgParser* reply;
        int first = *(short*)((nint)b + 158526);
        reply = (CEgParser*)((nint)b + 6411);
        status = baxq(b, 1947, first, 0, 0, 0, 0, (sbyte*)reply, 2048);
        if (status == 0u)
        {
            status = basd(b, (sbyte*)reply);
        }
        return status;
    }

    /// <summary>
    /// Single-short baxl call with 1459.
    /// </summary>
    internal static unsafe uint awag(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1459, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Single-short baxl call with 1465.
    /// </summary>
    internal static unsafe uint awai(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1465, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Two-short baxv call with 2257.
    /// </summary>
    internal static unsafe uint awaj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2257, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
    }

    /// <summary>
    /// Two-short bawk call with 885.
    /// </summary>
    internal static unsafe uint awak(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 885, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Two-short bawk call with 883.
    /// </summary>
    internal static unsafe uint awam(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 883, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Two-short bawk call with 887.
    /// </summary>
    internal static unsafe uint awao(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 887, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Two-short bawe call with 141.
    /// </summary>
    internal static unsafe uint awaq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawe(b, 141, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
    }

    /// <summary>
    /// Two-short bawk call with 881.
    /// </summary>
    internal static unsafe uint awar(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 881, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Two-short baxo call with 1948, paired with awau.
    /// </summary>
    internal static unsafe uint awat(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1948, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(int*)((nint)b + 152679));
    }

    /// <summary>
    /// Reply-area variant for 1948. A nonzero baxq status is returned without basd running.
    /// </summary>
    internal static unsafe uint awau(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status;
        CEgParser* reply;
        int first;
        int second = *(short*)((nint)b + 158528);
        first = *(short*)((nint)b + 158526);
        reply = (CEgParser*)((nint)b + 6411);
        status = baxq(b, 1948, first, second, 0, 0, 0, (sbyte*)reply, 2048);
        if (status == 0u)
        {
            status = basd(b, (sbyte*)reply);
        }
        return status;
    }

    /// <summary>
    /// Two-short baxo call with 1956, paired with awaw.
    /// </summary>
    internal static unsafe uint awav(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1956, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(int*)((nint)b + 152679));
    }

    /// <summary>
    /// Reply-area variant for 1956, with the same 6411 offset and 2048 size as the other reply
    /// handlers.
    /// </summary>
    internal static unsafe uint awaw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status;
        CEgParser* reply;
        int first;
        int second = *(short*)((nint)b + 158528);
        first = *(short*)((nint)b + 158526);
        reply = (CEgParser*)((nint)b + 6411);
        status = baxq(b, 1956, first, second, 0, 0, 0, (sbyte*)reply, 2048);
        if (status == 0u)
        {
            status = basd(b, (sbyte*)reply);
        }
        return status;
    }

    /// <summary>
    /// Single-short baxl call with 1456.
    /// </summary>
    internal static unsafe uint away(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1456, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Two-short baxv call with 2260.
    /// </summary>
    internal static unsafe uint awaz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2260, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
    }

    /// <summary>
    /// Single-short bawk call with 904.
    /// </summary>
    internal static unsafe uint awba(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 904, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Single-short bawk call with 905.
    /// </summary>
    internal static unsafe uint awbc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 905, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Single-short bawe call with 144.
    /// </summary>
    internal static unsafe uint awbe(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawe(b, 144, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Single-short baxo call with 1953, paired with awbg.
    /// </summary>
    internal static unsafe uint awbf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1953, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(int*)((nint)b + 152679));
    }

    /// <summary>
    /// Reply-area variant for 1953, built on the first short only.
    /// </summary>
    internal static unsafe uint awbg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status;
        CEgParser* reply;
        int first = *(short*)((nint)b + 158526);
        reply = (CEgParser*)((nint)b + 6411);
        status = baxq(b, 1953, first, 0, 0, 0, 0, (sbyte*)reply, 2048);
        if (status == 0u)
        {
            status = basd(b, (sbyte*)reply);
        }
        return status;
    }

    /// <summary>
    /// Single-short baxl call with 1462.
    /// </summary>
    internal static unsafe uint awbi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1462, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Single-short bawk call with 906.
    /// </summary>
    internal static unsafe uint awbj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 906, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Single-short bawk call with 877.
    /// </summary>
    internal static unsafe uint awbl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 877, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Single-short bawf call with 135.
    /// </summary>
    internal static unsafe uint awbo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 135, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Single-short bawf call with 130.
    /// </summary>
    internal static unsafe uint awbq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 130, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Two-short bawk call with 876.
    /// </summary>
    internal static unsafe uint awbr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 876, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Single-short baxl call with 1453.
    /// </summary>
    internal static unsafe uint awbu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1453, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Single-short bawf call with 139.
    /// </summary>
    internal static unsafe uint awbw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 139, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Two-short bawk call with 914.
    /// </summary>
    internal static unsafe uint awbx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 914, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Single-short bawk call with 892.
    /// </summary>
    internal static unsafe uint awbz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 892, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Single-short bawk call with 890.
    /// </summary>
    internal static unsafe uint awcb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 890, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Single-short bawk call with 894.
    /// </summary>
    internal static unsafe uint awcd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 894, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Single-short bawk call with 888.
    /// </summary>
    internal static unsafe uint awcf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 888, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Single-short baxo call with 1949, paired with awci.
    /// </summary>
    internal static unsafe uint awch(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1949, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(int*)((nint)b + 152679));
    }

    /// <summary>
    /// Reply-area variant for 1949. basd runs only after a zero status from baxq.
    /// </summary>
    internal static unsafe uint awci(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status;
        CEgParser* reply;
        int first = *(short*)((nint)b + 158526);
        reply = (CEgParser*)((nint)b + 6411);
        status = baxq(b, 1949, first, 0, 0, 0, 0, (sbyte*)reply, 2048);
        if (status == 0u)
        {
            status = basd(b, (sbyte*)reply);
        }
        return status;
    }

    /// <summary>
    /// Single-short baxl call with 1460.
    /// </summary>
    internal static unsafe uint awck(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1460, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Single-short baxl call with 1466.
    /// </summary>
    internal static unsafe uint awcm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1466, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Two-short baxv call with 2258.
    /// </summary>
    internal static unsafe uint awcn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2258, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
    }

    /// <summary>
    /// Two-short bawk call with 893.
    /// </summary>
    internal static unsafe uint awco(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 893, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Two-short bawk call with 891.
    /// </summary>
    internal static unsafe uint awcq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 891, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Two-short bawk call with 895.
    /// </summary>
    internal static unsafe uint awcs(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 895, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Two-short bawe call with 142.
    /// </summary>
    internal static unsafe uint awcu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawe(b, 142, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
    }

    /// <summary>
    /// Two-short bawk call with 889.
    /// </summary>
    internal static unsafe uint awcv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 889, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Two-short baxo call with 1950, paired with awcy.
    /// </summary>
    internal static unsafe uint awcx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1950, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(int*)((nint)b + 152679));
    }

    /// <summary>
    /// Reply-area variant for 1950, reading both shorts before the call.
    /// </summary>
    internal static unsafe uint awcy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status;
        CEgParser* reply;
        int first;
        int second = *(short*)((nint)b + 158528);
        first = *(short*)((nint)b + 158526);
        reply = (CEgParser*)((nint)b + 6411);
        status = baxq(b, 1950, first, second, 0, 0, 0, (sbyte*)reply, 2048);
        if (status == 0u)
        {
            status = basd(b, (sbyte*)reply);
        }
        return status;
    }

    /// <summary>
    /// Two-short baxo call with 1957, paired with awda.
    /// </summary>
    internal static unsafe uint awcz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1957, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(int*)((nint)b + 152679));
    }

    /// <summary>
    /// Reply-area variant for 1957. It shares b's bytes 6411 through 8458 with every other reply
    /// handler, so results from consecutive calls overwrite one another.
    /// </summary>
    internal static unsafe uint awda(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status;
        CEgParser* reply;
        int first;
        int second = *(short*)((nint)b + 158528);
        first = *(short*)((nint)b + 158526);
        reply = (CEgParser*)((nint)b + 6411);
        status = baxq(b, 1957, first, second, 0, 0, 0, (sbyte*)reply, 2048);
        if (status == 0u)
        {
            status = basd(b, (sbyte*)reply);
        }
        return status;
    }

    /// <summary>
    /// Single-short baxl call with 1457.
    /// </summary>
    internal static unsafe uint awdc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1457, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Two-short baxv call with 2261.
    /// </summary>
    internal static unsafe uint awdd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2261, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
    }

    /// <summary>
    /// Single-short bawk call with 907.
    /// </summary>
    internal static unsafe uint awde(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 907, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Single-short bawk call with 908.
    /// </summary>
    internal static unsafe uint awdg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 908, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Single-short bawe call with 145.
    /// </summary>
    internal static unsafe uint awdi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawe(b, 145, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Single-short baxo call with 1954, paired with awdk.
    /// </summary>
    internal static unsafe uint awdj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1954, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(int*)((nint)b + 152679));
    }

    /// <summary>
    /// Reply-area variant for 1954, using the first short only.
    /// </summary>
    internal static unsafe uint awdk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status;
        CEgParser* reply;
        int first = *(short*)((nint)b + 158526);
        reply = (CEgParser*)((nint)b + 6411);
        status = baxq(b, 1954, first, 0, 0, 0, 0, (sbyte*)reply, 2048);
        if (status == 0u)
        {
            status = basd(b, (sbyte*)reply);
        }
        return status;
    }

    /// <summary>
    /// Single-short baxl call with 1463.
    /// </summary>
    internal static unsafe uint awdm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1463, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Single-short bawk call with 909.
    /// </summary>
    internal static unsafe uint awdn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 909, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Single-short bawk call with 878.
    /// </summary>
    internal static unsafe uint awdp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 878, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Single-short bawf call with 136.
    /// </summary>
    internal static unsafe uint awds(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 136, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Single-short bawf call with 131.
    /// </summary>
    internal static unsafe uint awdu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 131, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Single-short bawk call with 875.
    /// </summary>
    internal static unsafe uint awdv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 875, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Single-short baxl call with 1454.
    /// </summary>
    internal static unsafe uint awdy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1454, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Single-short bawf call with 134.
    /// </summary>
    internal static unsafe uint awea(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 134, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Single-short baxl call with 1455.
    /// </summary>
    internal static unsafe uint awec(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1455, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Single-short baxl call with 1474.
    /// </summary>
    internal static unsafe uint awee(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1474, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Single-short bawf call with 140.
    /// </summary>
    internal static unsafe uint aweg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 140, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Two-short bawk call with 915.
    /// </summary>
    internal static unsafe uint aweh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 915, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Single-short bawk call with 900.
    /// </summary>
    internal static unsafe uint awej(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 900, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Single-short bawk call with 898.
    /// </summary>
    internal static unsafe uint awel(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 898, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Single-short bawk call with 902.
    /// </summary>
    internal static unsafe uint awen(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 902, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Single-short bawk call with 896.
    /// </summary>
    internal static unsafe uint awep(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 896, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Single-short baxl call with 1469.
    /// </summary>
    internal static unsafe uint awes(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1469, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Single-short baxo call with 1951, paired with aweu.
    /// </summary>
    internal static unsafe uint awet(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1951, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(int*)((nint)b + 152679));
    }

    /// <summary>
    /// Reply-area variant for 1951. On a zero baxq status, basd's status becomes the handler's
    /// result.
    /// </summary>
    internal static unsafe uint aweu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status;
        CEgParser* reply;
        int first = *(short*)((nint)b + 158526);
        reply = (CEgParser*)((nint)b + 6411);
        status = baxq(b, 1951, first, 0, 0, 0, 0, (sbyte*)reply, 2048);
        if (status == 0u)
        {
            status = basd(b, (sbyte*)reply);
        }
        return status;
    }

    /// <summary>
    /// Single-short baxl call with 1461.
    /// </summary>
    internal static unsafe uint awew(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1461, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Single-short baxl call with 1467.
    /// </summary>
    internal static unsafe uint awey(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1467, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Two-short baxv call with 2259.
    /// </summary>
    internal static unsafe uint awez(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2259, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
    }

    /// <summary>
    /// Two-short bawk call with 901.
    /// </summary>
    internal static unsafe uint awfa(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 901, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Two-short bawk call with 899.
    /// </summary>
    internal static unsafe uint awfc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 899, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Two-short bawk call with 903.
    /// </summary>
    internal static unsafe uint awfe(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 903, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Two-short bawe call with 143.
    /// </summary>
    internal static unsafe uint awfg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawe(b, 143, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
    }

    /// <summary>
    /// Two-short bawk call with 897. As in every handler here, the status from the single call is
    /// returned unchanged.
    /// </summary>
    internal static unsafe uint awfh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 897, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }
}
