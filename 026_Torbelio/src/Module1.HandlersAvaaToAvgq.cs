internal partial class Module1
{
    /// <summary>
    /// Reads the 16-bit value at byte offset 158526 of the block b points to. Most handlers below
    /// pass it as the third argument of their call. At those call sites the short widens to int
    /// with sign extension, so a stored 0xFFFF arrives as -1. b must be non-null, and the block
    /// must extend at least two bytes past that offset.
    /// </summary>
    private static unsafe short PrimaryAddress(CEgParser* b)
    {
        return *(short*)((byte*)b + 158526);
    }

    /// <summary>
    /// Reads the short at offset 158528, which is two bytes after PrimaryAddress's field. It is
    /// used only by avaa, avac, avae, avaf, avah and avaj, each time as the fourth argument.
    /// </summary>
    private static unsafe short SecondaryAddress(CEgParser* b)
    {
        return *(short*)((byte*)b + 158528);
    }

    /// <summary>
    /// Reads the short at offset 158530, directly after SecondaryAddress's field. Every handler
    /// that uses it puts it in the sixth argument position and passes 0 as the fourth, so it never
    /// appears in the same call as SecondaryAddress.
    /// </summary>
    private static unsafe short ChannelArgument(CEgParser* b)
    {
        return *(short*)((byte*)b + 158530);
    }

    /// <summary>
    /// Reads an 8-byte double at offset 152571. It is used only as the last argument of the bawk
    /// calls in avaf through avav.
    /// </summary>
    private static unsafe double NumericArgument(CEgParser* b)
    {
        return *(double*)((byte*)b + 152571);
    }

    /// <summary>
    /// Reads a 4-byte int from a table that starts at offset 152679, with entries 6 bytes apart.
    /// Index 0 reads offset 152679, index 1 reads 152685, and index 2 reads 152679 + 2 * 6 =
    /// 152691. No range check is made, and the handlers here pass only indexes 0 to 2.
    /// </summary>
    private static unsafe int IntegerArgument(CEgParser* b, int index)
    {
        return *(int*)((byte*)b + 152679 + index * 6);
    }

    /// <summary>
    /// Returns a pointer into the parser block itself at offset 6411; nothing is allocated or
    /// copied. Every read handler below passes this same pointer to baxq with a capacity of 2048,
    /// so each read reuses the bytes the previous read wrote.
    /// </summary>
    private static unsafe sbyte* ResponseBuffer(CEgParser* b)
    {
        return (sbyte*)((byte*)b + 6411);
    }

    /// <summary>
    /// Runs a read and then hands the result on. baxq is called with code 2057, both stored
    /// addresses and the shared response buffer. Only when that status is zero is the same buffer
    /// passed to basd. This is the only read handler that also passes SecondaryAddress. Like every
    /// handler here, it takes gpib_in but does not use it; only avbf, avbh and avbj forward it.
    /// </summary>
    internal static unsafe uint avaa(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint t;
        int address;
        sbyte* response;
        int num;
        // The two address fields are plain reads with no side effects, so reading the secondary
        // before the primary does not change the arguments baxq receives.
        num = SecondaryAddress(b);
        address = PrimaryAddress(b);
        response = ResponseBuffer(b);
        t = baxq(b, 2057, address, num, 0, 0, 0, response, 2048);
        // A nonzero status from baxq is returned unchanged and basd is skipped. On zero, basd's
        // own status becomes the result, so a failure in either step reaches the caller.
        if (t == 0)
        {
            t = basd(b, response);
        }
        return t;
    }

    /// <summary>
    /// Passes code 193 and both stored addresses to bawf, with zeros in the remaining three
    /// positions, and returns bawf's status directly.
    /// </summary>
    internal static unsafe uint avac(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 193, PrimaryAddress(b), SecondaryAddress(b), 0, 0, 0);
    }

    /// <summary>
    /// Same argument shape as avac, but sends code 1521 through baxl instead of bawf.
    /// </summary>
    internal static unsafe uint avae(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1521, PrimaryAddress(b), SecondaryAddress(b), 0, 0, 0);
    }

    /// <summary>
    /// avaf, avah and avaj share one shape: both addresses, three zeros and the double from
    /// NumericArgument, sent through bawk. They differ only in code: 1034 here, 1122 in avah and
    /// 1124 in avaj.
    /// </summary>
    internal static unsafe uint avaf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1034, PrimaryAddress(b), SecondaryAddress(b), 0, 0, 0, NumericArgument(b));
    }

    internal static unsafe uint avah(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1122, PrimaryAddress(b), SecondaryAddress(b), 0, 0, 0, NumericArgument(b));
    }

    internal static unsafe uint avaj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1124, PrimaryAddress(b), SecondaryAddress(b), 0, 0, 0, NumericArgument(b));
    }

    /// <summary>
    /// aval, avan, avap, avar, avat and avav pass the channel field instead of the secondary
    /// address, along with the double, to bawk. Their codes are 1125, 1126, 1128, 1130, 1127 and
    /// 1129 respectively, so the code order does not follow the order of the method names.
    /// </summary>
    internal static unsafe uint aval(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1125, PrimaryAddress(b), 0, 0, ChannelArgument(b), 0, NumericArgument(b));
    }

    internal static unsafe uint avan(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1126, PrimaryAddress(b), 0, 0, ChannelArgument(b), 0, NumericArgument(b));
    }

    internal static unsafe uint avap(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1128, PrimaryAddress(b), 0, 0, ChannelArgument(b), 0, NumericArgument(b));
    }

    internal static unsafe uint avar(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1130, PrimaryAddress(b), 0, 0, ChannelArgument(b), 0, NumericArgument(b));
    }

    internal static unsafe uint avat(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1127, PrimaryAddress(b), 0, 0, ChannelArgument(b), 0, NumericArgument(b));
    }

    internal static unsafe uint avav(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1129, PrimaryAddress(b), 0, 0, ChannelArgument(b), 0, NumericArgument(b));
    }

    /// <summary>
    /// Sends code 1622 through baxl with only the primary address; the other four positions are
    /// zero.
    /// </summary>
    internal static unsafe uint avay(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1622, PrimaryAddress(b), 0, 0, 0, 0);
    }

    /// <summary>
    /// avba and avbc differ only in the code passed to bawf, 268 and 100. Each sends the primary
    /// address and zeros.
    /// </summary>
    internal static unsafe uint avba(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 268, PrimaryAddress(b), 0, 0, 0, 0);
    }

    internal static unsafe uint avbc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 100, PrimaryAddress(b), 0, 0, 0, 0);
    }

    /// <summary>
    /// avbe, avbg, avbi and avbk all call bbhq with code 1597 and the primary address, varying two
    /// trailing values. These are (3,0) here, (1,1) in avbg, (2,1) in avbi and (0,4) in avbk. The
    /// first of each pair matches the mode given to bbhp by avbf (1), avbh (2) and avbj (0).
    /// </summary>
    internal static unsafe uint avbe(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbhq(b, PrimaryAddress(b), 0, 1597, 3, 0);
    }

    /// <summary>
    /// One of three handlers that forward gpib_in. It calls bbhp with code 1597 and mode 1, plus
    /// the three integer arguments at offsets 152679, 152685 and 152691. avbh and avbj differ only
    /// in mode, 2 and 0.
    /// </summary>
    internal static unsafe uint avbf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbhp(b, gpib_in, PrimaryAddress(b), 0, 1597, 1, IntegerArgument(b, 0), IntegerArgument(b, 1), IntegerArgument(b, 2));
    }

    internal static unsafe uint avbg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbhq(b, PrimaryAddress(b), 0, 1597, 1, 1);
    }

    internal static unsafe uint avbh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbhp(b, gpib_in, PrimaryAddress(b), 0, 1597, 2, IntegerArgument(b, 0), IntegerArgument(b, 1), IntegerArgument(b, 2));
    }

    internal static unsafe uint avbi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbhq(b, PrimaryAddress(b), 0, 1597, 2, 1);
    }

    internal static unsafe uint avbj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbhp(b, gpib_in, PrimaryAddress(b), 0, 1597, 0, IntegerArgument(b, 0), IntegerArgument(b, 1), IntegerArgument(b, 2));
    }

    internal static unsafe uint avbk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbhq(b, PrimaryAddress(b), 0, 1597, 0, 4);
    }

    /// <summary>
    /// avbl and avbm pass the first integer argument to baxo with codes 2087 and 2088. Neither has
    /// a matching read handler here.
    /// </summary>
    internal static unsafe uint avbl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2087, PrimaryAddress(b), 0, 0, 0, 0, IntegerArgument(b, 0));
    }

    internal static unsafe uint avbm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2088, PrimaryAddress(b), 0, 0, 0, 0, IntegerArgument(b, 0));
    }

    /// <summary>
    /// Code 2124 is shared with avbo. This handler sends the first integer argument through baxo,
    /// while avbo reads into the response buffer through baxq using the same code.
    /// </summary>
    internal static unsafe uint avbn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2124, PrimaryAddress(b), 0, 0, 0, 0, IntegerArgument(b, 0));
    }

    /// <summary>
    /// Follows the same read-then-basd steps as avaa, but passes 0 instead of the secondary
    /// address. The result is baxq's nonzero status or basd's status.
    /// </summary>
    internal static unsafe uint avbo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint t;
        int address;
        sbyte* response;
        address = PrimaryAddress(b);
        response = ResponseBuffer(b);
        t = baxq(b, 2124, address, 0, 0, 0, 0, response, 2048);
        if (t == 0)
        {
            t = basd(b, response);
        }
        return t;
    }

    /// <summary>
    /// avbp and avbu differ only in the code passed to bawe, 338 and 339.
    /// </summary>
    internal static unsafe uint avbp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawe(b, 338, PrimaryAddress(b), 0, 0, 0, 0);
    }

    /// <summary>
    /// avbr and avbw send codes 340 and 341 through bawf with the primary address, returning bawf's
    /// status unchanged.
    /// </summary>
    internal static unsafe uint avbr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 340, PrimaryAddress(b), 0, 0, 0, 0);
    }

    internal static unsafe uint avbs(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2125, PrimaryAddress(b), 0, 0, 0, 0, IntegerArgument(b, 0));
    }

    /// <summary>
    /// Read counterpart of avbs, sharing code 2125 and the same 2048-byte response buffer.
    /// </summary>
    internal static unsafe uint avbt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint t;
        int address;
        sbyte* response;
        address = PrimaryAddress(b);
        response = ResponseBuffer(b);
        t = baxq(b, 2125, address, 0, 0, 0, 0, response, 2048);
        if (t == 0)
        {
            t = basd(b, response);
        }
        return t;
    }

    internal static unsafe uint avbu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawe(b, 339, PrimaryAddress(b), 0, 0, 0, 0);
    }

    internal static unsafe uint avbw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 341, PrimaryAddress(b), 0, 0, 0, 0);
    }

    /// <summary>
    /// This is the only baxk call here with nonzero extra values: 32 in the fourth position and 1
    /// in the sixth, alongside code 1418 and the primary address.
    /// </summary>
    internal static unsafe uint avbx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1418, PrimaryAddress(b), 32, 0, 1, 0);
    }

    internal static unsafe uint avbz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 289, PrimaryAddress(b), 0, 0, 0, 0);
    }

    internal static unsafe uint avcb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1658, PrimaryAddress(b), 0, 0, 0, 0);
    }

    /// <summary>
    /// Code 1973 also appears in avcj, avck, avcl and avcm. Here it goes through baxn with the
    /// first integer argument in the last position and zeros in place of the values 6 or 10 that
    /// those handlers pass.
    /// </summary>
    internal static unsafe uint avce(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxn(b, 1973, PrimaryAddress(b), 0, 0, 0, IntegerArgument(b, 0));
    }

    /// <summary>
    /// Reads no field from the parser block at all. Both the address and every extra value passed
    /// to bawf alongside code 174 are zero.
    /// </summary>
    internal static unsafe uint avcg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 174, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint avci(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1496, PrimaryAddress(b), 0, 0, 0, 0);
    }

    /// <summary>
    /// Sends code 1973 with 6 in the sixth position and the first integer argument through baxo.
    /// avck reads back with the same code and the same 6.
    /// </summary>
    internal static unsafe uint avcj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1973, PrimaryAddress(b), 0, 0, 6, 0, IntegerArgument(b, 0));
    }

    /// <summary>
    /// Read counterpart of avcj. The value 6 must match avcj's sixth argument for the two handlers
    /// to use the same parameters.
    /// </summary>
    internal static unsafe uint avck(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint t;
        int address;
        sbyte* response;
        address = PrimaryAddress(b);
        response = ResponseBuffer(b);
        t = baxq(b, 1973, address, 0, 0, 6, 0, response, 2048);
        if (t == 0)
        {
            t = basd(b, response);
        }
        return t;
    }

    /// <summary>
    /// Like avcj, but with 10 in the sixth position. avcm and avcn also pass 10 with their calls.
    /// </summary>
    internal static unsafe uint avcl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1973, PrimaryAddress(b), 0, 0, 10, 0, IntegerArgument(b, 0));
    }

    /// <summary>
    /// Read counterpart of avcl, using code 1973 and 10. A zero status from baxq leads to basd on
    /// the response buffer.
    /// </summary>
    internal static unsafe uint avcm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint t;
        int address;
        sbyte* response;
        address = PrimaryAddress(b);
        response = ResponseBuffer(b);
        t = baxq(b, 1973, address, 0, 0, 10, 0, response, 2048);
        if (t == 0)
        {
            t = basd(b, response);
        }
        return t;
    }

    /// <summary>
    /// Calls baxv with code 2284 and the same 10 in the sixth position that avcl and avcm use. It
    /// takes no integer argument and no response buffer.
    /// </summary>
    internal static unsafe uint avcn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2284, PrimaryAddress(b), 0, 0, 10, 0);
    }

    /// <summary>
    /// Sends code 991 through bawj, with the first integer argument as the last parameter.
    /// </summary>
    internal static unsafe uint avcp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawj(b, 991, PrimaryAddress(b), 0, 0, 0, IntegerArgument(b, 0));
    }

    /// <summary>
    /// bbfg receives no code number, only the primary address and the first integer argument, so
    /// its behaviour is chosen by bbfg itself.
    /// </summary>
    internal static unsafe uint avcq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbfg(b, PrimaryAddress(b), IntegerArgument(b, 0));
    }

    internal static unsafe uint avcr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1703, PrimaryAddress(b), 0, 0, 0, 0);
    }

    /// <summary>
    /// avcs and avct share code 2123, and avcu and avcv share 2107. Each first handler sends the
    /// integer argument; each second one reads into the response buffer.
    /// </summary>
    internal static unsafe uint avcs(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2123, PrimaryAddress(b), 0, 0, 0, 0, IntegerArgument(b, 0));
    }

    internal static unsafe uint avct(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint t;
        int address;
        sbyte* response;
        address = PrimaryAddress(b);
        response = ResponseBuffer(b);
        t = baxq(b, 2123, address, 0, 0, 0, 0, response, 2048);
        if (t == 0)
        {
            t = basd(b, response);
        }
        return t;
    }

    internal static unsafe uint avcu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2107, PrimaryAddress(b), 0, 0, 0, 0, IntegerArgument(b, 0));
    }

    internal static unsafe uint avcv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint t;
        int address;
        sbyte* response;
        address = PrimaryAddress(b);
        response = ResponseBuffer(b);
        t = baxq(b, 2107, address, 0, 0, 0, 0, response, 2048);
        if (t == 0)
        {
            t = basd(b, response);
        }
        return t;
    }

    /// <summary>
    /// avcx, avef, avfp and avfy call baxl with the channel field in the sixth position, using
    /// codes 1718, 1719, 1716 and 1717.
    /// </summary>
    internal static unsafe uint avcx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1718, PrimaryAddress(b), 0, 0, ChannelArgument(b), 0);
    }

    internal static unsafe uint avcz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 332, PrimaryAddress(b), 0, 0, 0, 0);
    }

    /// <summary>
    /// Sends code 1723 through baxl with only the primary address. avdd, avdf and avdh follow the
    /// same form with 1695, 1696 and 1726.
    /// </summary>
    internal static unsafe uint avdb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1723, PrimaryAddress(b), 0, 0, 0, 0);
    }

    internal static unsafe uint avdd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1695, PrimaryAddress(b), 0, 0, 0, 0);
    }

    internal static unsafe uint avdf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1696, PrimaryAddress(b), 0, 0, 0, 0);
    }

    internal static unsafe uint avdh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1726, PrimaryAddress(b), 0, 0, 0, 0);
    }

    internal static unsafe uint avdi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1691, PrimaryAddress(b), 0, 0, 0, 0);
    }

    /// <summary>
    /// avdj and avdk share code 2100. avdj passes the first integer argument to baxo, and avdk
    /// reads into the response buffer through baxq with that same code.
    /// </summary>
    internal static unsafe uint avdj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2100, PrimaryAddress(b), 0, 0, 0, 0, IntegerArgument(b, 0));
    }

    internal static unsafe uint avdk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint t;
        int address;
        sbyte* response;
        address = PrimaryAddress(b);
        response = ResponseBuffer(b);
        t = baxq(b, 2100, address, 0, 0, 0, 0, response, 2048);
        if (t == 0)
        {
            t = basd(b, response);
        }
        return t;
    }

    /// <summary>
    /// avdl and avdm follow the avdj/avdk pairing with code 2103.
    /// </summary>
    internal static unsafe uint avdl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2103, PrimaryAddress(b), 0, 0, 0, 0, IntegerArgument(b, 0));
    }

    internal static unsafe uint avdm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint t;
        int address;
        sbyte* response;
        address = PrimaryAddress(b);
        response = ResponseBuffer(b);
        t = baxq(b, 2103, address, 0, 0, 0, 0, response, 2048);
        if (t == 0)
        {
            t = basd(b, response);
        }
        return t;
    }

    internal static unsafe uint avdo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 330, PrimaryAddress(b), 0, 0, 0, 0);
    }

    internal static unsafe uint avdq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1688, PrimaryAddress(b), 0, 0, 0, 0);
    }

    internal static unsafe uint avds(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1725, PrimaryAddress(b), 0, 0, 0, 0);
    }

    internal static unsafe uint avdu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 329, PrimaryAddress(b), 0, 0, 0, 0);
    }

    /// <summary>
    /// The only read handler that passes 0 as the address and never calls PrimaryAddress. Its
    /// result therefore does not depend on the stored address field, only on code 2098 and basd's
    /// handling of the buffer.
    /// </summary>
    internal static unsafe uint avdv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint t;
        sbyte* response;
        response = ResponseBuffer(b);
        t = baxq(b, 2098, 0, 0, 0, 0, 0, response, 2048);
        if (t == 0)
        {
            t = basd(b, response);
        }
        return t;
    }

    internal static unsafe uint avdw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1704, PrimaryAddress(b), 0, 0, 0, 0);
    }

    /// <summary>
    /// avdx/avdy (2108) and avdz/avea (2109) are further send-and-read pairs built the same way as
    /// avdj/avdk.
    /// </summary>
    internal static unsafe uint avdx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2108, PrimaryAddress(b), 0, 0, 0, 0, IntegerArgument(b, 0));
    }

    internal static unsafe uint avdy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint t;
        int address;
        sbyte* response;
        address = PrimaryAddress(b);
        response = ResponseBuffer(b);
        t = baxq(b, 2108, address, 0, 0, 0, 0, response, 2048);
        if (t == 0)
        {
            t = basd(b, response);
        }
        return t;
    }

    internal static unsafe uint avdz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2109, PrimaryAddress(b), 0, 0, 0, 0, IntegerArgument(b, 0));
    }

    internal static unsafe uint avea(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint t;
        int address;
        sbyte* response;
        address = PrimaryAddress(b);
        response = ResponseBuffer(b);
        t = baxq(b, 2109, address, 0, 0, 0, 0, response, 2048);
        if (t == 0)
        {
            t = basd(b, response);
        }
        return t;
    }

    /// <summary>
    /// baxk is called with only a code and the primary address here and in aves, avex, avfi, avfn,
    /// avfw and avgn. avbx is the one baxk call that adds other values.
    /// </summary>
    internal static unsafe uint aveb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1721, PrimaryAddress(b), 0, 0, 0, 0);
    }

    /// <summary>
    /// avec and aved share code 2112, and avei and avej share 2111, in the same send-then-read
    /// pairing.
    /// </summary>
    internal static unsafe uint avec(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2112, PrimaryAddress(b), 0, 0, 0, 0, IntegerArgument(b, 0));
    }

    internal static unsafe uint aved(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint t;
        int address;
        sbyte* response;
        address = PrimaryAddress(b);
        response = ResponseBuffer(b);
        t = baxq(b, 2112, address, 0, 0, 0, 0, response, 2048);
        if (t == 0)
        {
            t = basd(b, response);
        }
        return t;
    }

    internal static unsafe uint avef(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1719, PrimaryAddress(b), 0, 0, ChannelArgument(b), 0);
    }

    /// <summary>
    /// aveh, avfb, avfr and avga send codes 333, 331, 336 and 337 through bawf in the same form as
    /// avcz, avdo and avdu.
    /// </summary>
    internal static unsafe uint aveh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 333, PrimaryAddress(b), 0, 0, 0, 0);
    }

    internal static unsafe uint avei(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2111, PrimaryAddress(b), 0, 0, 0, 0, IntegerArgument(b, 0));
    }

    internal static unsafe uint avej(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint t;
        int address;
        sbyte* response;
        address = PrimaryAddress(b);
        response = ResponseBuffer(b);
        t = baxq(b, 2111, address, 0, 0, 0, 0, response, 2048);
        if (t == 0)
        {
            t = basd(b, response);
        }
        return t;
    }

    /// <summary>
    /// avel, aven, avep and aver call baxl with codes 1724, 1698, 1699 and 1728 and the primary
    /// address only.
    /// </summary>
    internal static unsafe uint avel(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1724, PrimaryAddress(b), 0, 0, 0, 0);
    }

    internal static unsafe uint aven(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1698, PrimaryAddress(b), 0, 0, 0, 0);
    }

    internal static unsafe uint avep(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1699, PrimaryAddress(b), 0, 0, 0, 0);
    }

    internal static unsafe uint aver(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1728, PrimaryAddress(b), 0, 0, 0, 0);
    }

    internal static unsafe uint aves(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1692, PrimaryAddress(b), 0, 0, 0, 0);
    }

    /// <summary>
    /// avet/aveu use code 2102, and avev/avew use 2106. In each pair the read handler passes the
    /// same code as the sending handler.
    /// </summary>
    internal static unsafe uint avet(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2102, PrimaryAddress(b), 0, 0, 0, 0, IntegerArgument(b, 0));
    }

    internal static unsafe uint aveu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint t;
        int address;
        sbyte* response;
        address = PrimaryAddress(b);
        response = ResponseBuffer(b);
        t = baxq(b, 2102, address, 0, 0, 0, 0, response, 2048);
        if (t == 0)
        {
            t = basd(b, response);
        }
        return t;
    }

    internal static unsafe uint avev(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2106, PrimaryAddress(b), 0, 0, 0, 0, IntegerArgument(b, 0));
    }

    internal static unsafe uint avew(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint t;
        int address;
        sbyte* response;
        address = PrimaryAddress(b);
        response = ResponseBuffer(b);
        t = baxq(b, 2106, address, 0, 0, 0, 0, response, 2048);
        if (t == 0)
        {
            t = basd(b, response);
        }
        return t;
    }

    internal static unsafe uint avex(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1720, PrimaryAddress(b), 0, 0, 0, 0);
    }

    /// <summary>
    /// avey/avez use code 2104, and avfc/avfd use 2105. Each read returns either baxq's nonzero
    /// status or basd's status.
    /// </summary>
    internal static unsafe uint avey(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2104, PrimaryAddress(b), 0, 0, 0, 0, IntegerArgument(b, 0));
    }

    internal static unsafe uint avez(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint t;
        int address;
        sbyte* response;
        address = PrimaryAddress(b);
        response = ResponseBuffer(b);
        t = baxq(b, 2104, address, 0, 0, 0, 0, response, 2048);
        if (t == 0)
        {
            t = basd(b, response);
        }
        return t;
    }

    internal static unsafe uint avfb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 331, PrimaryAddress(b), 0, 0, 0, 0);
    }

    internal static unsafe uint avfc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2105, PrimaryAddress(b), 0, 0, 0, 0, IntegerArgument(b, 0));
    }

    internal static unsafe uint avfd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint t;
        int address;
        sbyte* response;
        address = PrimaryAddress(b);
        response = ResponseBuffer(b);
        t = baxq(b, 2105, address, 0, 0, 0, 0, response, 2048);
        if (t == 0)
        {
            t = basd(b, response);
        }
        return t;
    }

    /// <summary>
    /// avff and avfh send codes 1689 and 1727 through baxl with the primary address only.
    /// </summary>
    internal static unsafe uint avff(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1689, PrimaryAddress(b), 0, 0, 0, 0);
    }

    internal static unsafe uint avfh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1727, PrimaryAddress(b), 0, 0, 0, 0);
    }

    internal static unsafe uint avfi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1713, PrimaryAddress(b), 0, 0, 0, 0);
    }

    /// <summary>
    /// avfj/avfk share code 2118, and avfl/avfm share 2119. The send side reads the integer
    /// argument at offset 152679.
    /// </summary>
    internal static unsafe uint avfj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2118, PrimaryAddress(b), 0, 0, 0, 0, IntegerArgument(b, 0));
    }

    internal static unsafe uint avfk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint t;
        int address;
        sbyte* response;
        address = PrimaryAddress(b);
        response = ResponseBuffer(b);
        t = baxq(b, 2118, address, 0, 0, 0, 0, response, 2048);
        if (t == 0)
        {
            t = basd(b, response);
        }
        return t;
    }

    internal static unsafe uint avfl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2119, PrimaryAddress(b), 0, 0, 0, 0, IntegerArgument(b, 0));
    }

    internal static unsafe uint avfm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint t;
        int address;
        sbyte* response;
        address = PrimaryAddress(b);
        response = ResponseBuffer(b);
        t = baxq(b, 2119, address, 0, 0, 0, 0, response, 2048);
        if (t == 0)
        {
            t = basd(b, response);
        }
        return t;
    }

    internal static unsafe uint avfn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1714, PrimaryAddress(b), 0, 0, 0, 0);
    }

    internal static unsafe uint avfp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1716, PrimaryAddress(b), 0, 0, ChannelArgument(b), 0);
    }

    internal static unsafe uint avfr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 336, PrimaryAddress(b), 0, 0, 0, 0);
    }

    /// <summary>
    /// avfs/avft use code 2121 and avfu/avfv use 2120. The lower code belongs to the pair whose
    /// names come later.
    /// </summary>
    internal static unsafe uint avfs(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2121, PrimaryAddress(b), 0, 0, 0, 0, IntegerArgument(b, 0));
    }

    internal static unsafe uint avft(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint t;
        int address;
        sbyte* response;
        address = PrimaryAddress(b);
        response = ResponseBuffer(b);
        t = baxq(b, 2121, address, 0, 0, 0, 0, response, 2048);
        if (t == 0)
        {
            t = basd(b, response);
        }
        return t;
    }

    internal static unsafe uint avfu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2120, PrimaryAddress(b), 0, 0, 0, 0, IntegerArgument(b, 0));
    }

    internal static unsafe uint avfv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint t;
        int address;
        sbyte* response;
        address = PrimaryAddress(b);
        response = ResponseBuffer(b);
        t = baxq(b, 2120, address, 0, 0, 0, 0, response, 2048);
        if (t == 0)
        {
            t = basd(b, response);
        }
        return t;
    }

    internal static unsafe uint avfw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1715, PrimaryAddress(b), 0, 0, 0, 0);
    }

    internal static unsafe uint avfy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1717, PrimaryAddress(b), 0, 0, ChannelArgument(b), 0);
    }

    internal static unsafe uint avga(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 337, PrimaryAddress(b), 0, 0, 0, 0);
    }

    /// <summary>
    /// avgb sends the first integer argument with code 2122. avgc reads into the response buffer
    /// with that same code.
    /// </summary>
    internal static unsafe uint avgb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2122, PrimaryAddress(b), 0, 0, 0, 0, IntegerArgument(b, 0));
    }

    internal static unsafe uint avgc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint t;
        int address;
        sbyte* response;
        address = PrimaryAddress(b);
        response = ResponseBuffer(b);
        t = baxq(b, 2122, address, 0, 0, 0, 0, response, 2048);
        if (t == 0)
        {
            t = basd(b, response);
        }
        return t;
    }

    /// <summary>
    /// avge, avgg, avgi, avgk and avgm call baxl with codes 1722, 1711, 1712, 1730 and 1706, each
    /// with the primary address and zeros.
    /// </summary>
    internal static unsafe uint avge(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1722, PrimaryAddress(b), 0, 0, 0, 0);
    }

    internal static unsafe uint avgg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1711, PrimaryAddress(b), 0, 0, 0, 0);
    }

    internal static unsafe uint avgi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1712, PrimaryAddress(b), 0, 0, 0, 0);
    }

    internal static unsafe uint avgk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1730, PrimaryAddress(b), 0, 0, 0, 0);
    }

    internal static unsafe uint avgm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1706, PrimaryAddress(b), 0, 0, 0, 0);
    }

    internal static unsafe uint avgn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1708, PrimaryAddress(b), 0, 0, 0, 0);
    }

    /// <summary>
    /// avgo and avgp share code 2113 in the same send-then-read pairing as the other baxo/baxq
    /// handlers.
    /// </summary>
    internal static unsafe uint avgo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2113, PrimaryAddress(b), 0, 0, 0, 0, IntegerArgument(b, 0));
    }

    internal static unsafe uint avgp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint t;
        int address;
        sbyte* response;
        address = PrimaryAddress(b);
        response = ResponseBuffer(b);
        t = baxq(b, 2113, address, 0, 0, 0, 0, response, 2048);
        if (t == 0)
        {
            t = basd(b, response);
        }
        return t;
    }

    /// <summary>
    /// Sends code 2116 with the first integer argument through baxo, using the same argument shape
    /// as the other baxo handlers.
    /// </summary>
    internal static unsafe uint avgq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2116, PrimaryAddress(b), 0, 0, 0, 0, IntegerArgument(b, 0));
    }
}
