internal partial class Module1
{
    /// <summary>
    /// Each handler here has the same shape. It takes the parser block b and the input buffer,
    /// reads its operands from fixed byte offsets inside b, and returns the uint from one helper
    /// call, or a constant. This one passes b alone to bbdr and returns its result unchanged.
    /// </summary>
    internal static unsafe uint atwo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbdr(b);
    }

    /// <summary>
    /// Calls baxv with code 2193 and every other integer argument zero. The body is identical to
    /// atwq, so a change meant for both has to be made in each.
    /// </summary>
    internal static unsafe uint atwp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2193, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// Same call as atwp, with the same code 2193 and the same zero arguments.
    /// </summary>
    internal static unsafe uint atwq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2193, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// Reads a float at offset 152579 of b and passes it as the trailing argument to bawh with code
    /// 433. Its four bytes begin right after the eight-byte double at 152571 that many later
    /// handlers read, so widening either read would make the two overlap.
    /// </summary>
    internal static unsafe uint atwz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawh(b, 433, 0, 0, 0, 0, 0, *(float*)((byte*)b + 152579));
    }

    /// <summary>
    /// Chooses a channel value and runs bbdn on it. Only when bbdn returns zero does it clear the
    /// remembered value at 162796 and call baxv with code 2221 for that channel.
    /// </summary>
    internal static unsafe uint atxa(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // The default channel is the int at 152583. It is replaced by the remembered int at 162796
        // only when the ushort at 152569 is zero. Example: with 152569 = 0, 152583 = 5 and 162796
        // = 3, chan becomes 3; with 152569 = 1 it stays 5.
        int chan = *(int*)((byte*)b + 152583);
        if (*(ushort*)((byte*)b + 152569) == 0)
            chan = *(int*)((byte*)b + 162796);

        // A nonzero result from bbdn is returned at once and leaves 162796 as it was, so the
        // remembered value is still there for the next call.
        uint t = bbdn(b, chan);
        // Zero is the only result that leads on to the reset and the baxv call.
        if (t == 0)
        {
            *(int*)((byte*)b + 162796) = 0;
            // The local chan was read before 162796 was set to 0, so baxv receives the earlier
            // channel, not zero. The result of baxv then replaces the zero from bbdn as the
            // handler's result.
            t = baxv(b, 2221, 0, chan, 0, 0, 0);
        }
        return t;
    }

    /// <summary>
    /// Clears the one-byte flag at 162800 that atxc sets to 1. Always returns 0 and calls no
    /// helper.
    /// </summary>
    internal static unsafe uint atxb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        *((sbyte*)b + 162800) = 0;
        return 0;
    }

    /// <summary>
    /// Uses the same channel choice as atxa. On a zero result from bbdn it only sets the flag at
    /// 162800 to 1, without clearing 162796 or calling baxv.
    /// </summary>
    internal static unsafe uint atxc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Same fallback as in atxa: the int at 152583, unless the ushort at 152569 is zero, in
        // which case the int at 162796.
        int chan = *(int*)((byte*)b + 152583);
        if (*(ushort*)((byte*)b + 152569) == 0)
            chan = *(int*)((byte*)b + 162796);

        uint t = bbdn(b, chan);
        // When bbdn returns nonzero the flag keeps whatever value it had, so this handler can only
        // move it to 1.
        if (t == 0)
            *((sbyte*)b + 162800) = 1;
        return t;
    }

    /// <summary>
    /// Unlike atxa and atxc, this ignores 152569 and 162796 and always passes the int at 152583
    /// straight to bbdn.
    /// </summary>
    internal static unsafe uint atxd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        int chan = *(int*)((byte*)b + 152583);
        return bbdn(b, chan);
    }

    internal static unsafe uint atxe(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // bazc is called with all three extra arguments zero, so no field of b is chosen here.
        return bazc(b, 0, 0, 0);
    }

    /// <summary>
    /// Returns 0 without reading or writing the parser block.
    /// </summary>
    internal static unsafe uint atxf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 0u;
    }

    /// <summary>
    /// bbej receives 0 as its only extra argument.
    /// </summary>
    internal static unsafe uint atxg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbej(b, 0);
    }

    /// <summary>
    /// Calls bawe with 8 and five zeros; atyl below makes exactly this call.
    /// </summary>
    internal static unsafe uint atxi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawe(b, 8, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// bawc receives 8 followed by six zero arguments.
    /// </summary>
    internal static unsafe uint atxj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawc(b, 8, 0, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// bawr gets two zero arguments and no field read from b.
    /// </summary>
    internal static unsafe uint atxk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawr(b, 0, 0);
    }

    /// <summary>
    /// Passes the double at 152571 as the trailing argument to bbcp with code 607. atxt, atxw and
    /// atxx read the same double for code 608, for bbdt and for code 609.
    /// </summary>
    internal static unsafe uint atxm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbcp(b, 607, 0, 0, 0, 0, 0, *(double*)((byte*)b + 152571));
    }

    /// <summary>
    /// Makes two byte stores into b and returns 0 without calling a helper. First it stores the low
    /// byte of the int at 152601 into the byte at 150739. Then it takes the int at 152583, clears
    /// bit 6 (mask 0xBF), and stores the low byte into a table based at 150723, indexed by the
    /// short at 12560. Example: 0x1C3 &amp; 0xBF = 0x183, stored as 0x83. The index is used as read
    /// with no range check here. An index of 16 lands on 150739 itself, so the second store would
    /// overwrite the first.
    /// </summary>
    internal static unsafe uint atxo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        *((byte*)b + 150739) = (byte)(*(int*)((byte*)b + 152601));
        *((byte*)b + *(short*)((byte*)b + 12560) + 150723) = (byte)(*(int*)((byte*)b + 152583) & 0xBF);

        // The result is always 0; nothing from the stores is reported back.
        return 0;
    }

    internal static unsafe uint atxp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // This ushort is the same field atxa and atxc test to decide whether to fall back to
        // 162796.
        ushort ch = *(ushort*)((byte*)b + 152569);
        int v = *(int*)((byte*)b + 152583);

        // Both values go to bbdw as they are, with no fallback and no check of either one.
        return bbdw(b, ch, v);
    }

    internal static unsafe uint atxq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // bbeb, bbec and bbed in this and the next two handlers are each called with 0 as their
        // only extra argument.
        return bbeb(b, 0);
    }

    internal static unsafe uint atxr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbec(b, 0);
    }

    internal static unsafe uint atxs(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbed(b, 0);
    }

    internal static unsafe uint atxt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Same double at 152571 as atxm, here for bbcm with code 608.
        return bbcm(b, 608, 0, 0, 0, 0, 0, *(double*)((byte*)b + 152571));
    }

    internal static unsafe uint atxw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // bbdt receives only the double at 152571, with no code number.
        return bbdt(b, *(double*)((byte*)b + 152571));
    }

    internal static unsafe uint atxx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Same double again, for bbcn with code 609.
        return bbcn(b, 609, 0, 0, 0, 0, 0, *(double*)((byte*)b + 152571));
    }

    internal static unsafe uint atya(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // baxk with code 1303 and no operand taken from the parser block.
        return baxk(b, 1303, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint atyb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // atyb, atyc, atyd and atyi all return 0 without touching b, as atxf does.
        return 0u;
    }

    internal static unsafe uint atyc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 0u;
    }

    internal static unsafe uint atyd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 0u;
    }

    internal static unsafe uint atye(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // atye, atyf and atyh call bavl with the same 1024 and trailing 1. They differ only in the
        // third and fourth arguments: 40 and 1, 41 and 32, 43 and 16.
        return bavl(b, 0, 0, 40, 1, 1024, 1);
    }

    internal static unsafe uint atyf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bavl(b, 0, 0, 41, 32, 1024, 1);
    }

    internal static unsafe uint atyh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bavl(b, 0, 0, 43, 16, 1024, 1);
    }

    internal static unsafe uint atyi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Returns 0 and leaves b unchanged.
        return 0u;
    }

    internal static unsafe uint atyj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // bawe with code 6 here, 27 in atyk and 8 in atyl; the argument pattern is otherwise the
        // same.
        return bawe(b, 6, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint atyk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawe(b, 27, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint atyl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawe(b, 8, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint aunq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // bawf with code 106 and a zero operand. The handlers after this one take their first
        // operand from b.
        return bawf(b, 106, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint aunr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // From here on, every handler except autd passes the short at 158526 as the first operand
        // after the code. Here the double at 152571 is also passed last. aunr, aunx, aunz and aupa
        // use this one-operand form of bawk; aunt, auod and auop add the short at 158528 as a
        // second operand.
        return bawk(b, 1181, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));
    }

    internal static unsafe uint aunt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Second operand from the short at 158528, placed right after the 158526 operand.
        return bawk(b, 1180, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0, *(double*)((byte*)b + 152571));
    }

    internal static unsafe uint aunw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // baxl with code 1769 and only the 158526 operand. Every other baxl handler in this file
        // has this form except auqa and auqy, which also pass the short at 158530.
        return baxl(b, 1769, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint aunx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1177, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));
    }

    internal static unsafe uint aunz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1176, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));
    }

    internal static unsafe uint auoc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1768, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint auod(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1178, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0, *(double*)((byte*)b + 152571));
    }

    internal static unsafe uint auog(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // baxk with code 1767 and the 158526 operand only.
        return baxk(b, 1767, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint auoh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // baxo passes the int at 152679 as its trailing value. auoi makes the matching baxq call
        // with the same code 2131 and the same operand.
        return baxo(b, 2131, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(int*)((byte*)b + 152679));
    }

    internal static unsafe uint auoi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Passes the area at offset 6411 of b, with the count 2048, to baxq for code 2131. Only if
        // baxq returns 0 does it run basd over that same area and return basd's result; otherwise
        // the baxq value is returned and basd is skipped. The same two steps recur for codes 1934,
        // 1936, 1938, 2133, 2134, 2135, 2136, 2107, 2100, 2103, 2110, 2112, 2111, 2101, 2104, 2105
        // and 2098. All of them share this one area in b.
        uint t = baxq(b, 2131, *(short*)((byte*)b + 158526), 0, 0, 0, 0, (sbyte*)b + 6411, 2048);
        // basd sees the area at 6411 only after baxq has returned 0 for this call.
        if (t == 0)
            return basd(b, (sbyte*)b + 6411);

        return t;
    }

    internal static unsafe uint auok(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1771, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint auom(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // bawf with code 378 and the single 158526 operand.
        return bawf(b, 378, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint auoo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1770, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint auop(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1179, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0, *(double*)((byte*)b + 152571));
    }

    internal static unsafe uint auor(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // baxv codes 2360 and 2361 in this and the next handler take only the 158526 operand.
        return baxv(b, 2360, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint auos(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2361, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint auou(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1650, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint auov(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2248, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint auow(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Same baxo form as auoh, for code 1934; auox is its baxq partner.
        return baxo(b, 1934, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(int*)((byte*)b + 152679));
    }

    internal static unsafe uint auox(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Same two-step handling of the area at 6411 as auoi, for code 1934.
        uint t = baxq(b, 1934, *(short*)((byte*)b + 158526), 0, 0, 0, 0, (sbyte*)b + 6411, 2048);
        if (t == 0)
            return basd(b, (sbyte*)b + 6411);

        return t;
    }

    internal static unsafe uint auoy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1936, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(int*)((byte*)b + 152679));
    }

    internal static unsafe uint auoz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Two-step as in auoi, for code 1936, partner of auoy.
        uint t = baxq(b, 1936, *(short*)((byte*)b + 158526), 0, 0, 0, 0, (sbyte*)b + 6411, 2048);
        if (t == 0)
            return basd(b, (sbyte*)b + 6411);

        return t;
    }

    internal static unsafe uint aupa(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 865, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(double*)((byte*)b + 152571));
    }

    internal static unsafe uint aupc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2249, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint aupd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Code 1938 passes both operands, 158526 and 158528, ahead of the trailing int at 152679.
        return baxo(b, 1938, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0, *(int*)((byte*)b + 152679));
    }

    internal static unsafe uint aupe(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Same two-step as auoi, except that baxq also gets the second operand from 158528.
        uint t = baxq(b, 1938, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0, (sbyte*)b + 6411, 2048);
        if (t == 0)
            return basd(b, (sbyte*)b + 6411);

        return t;
    }

    internal static unsafe uint aupg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // bawf codes 11 and 101 in this and the next handler use the one-operand form.
        return bawf(b, 11, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint aupi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 101, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint aupj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2133, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(int*)((byte*)b + 152679));
    }

    internal static unsafe uint aupk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Two-step as in auoi, for code 2133.
        uint t = baxq(b, 2133, *(short*)((byte*)b + 158526), 0, 0, 0, 0, (sbyte*)b + 6411, 2048);
        if (t == 0)
            return basd(b, (sbyte*)b + 6411);

        return t;
    }

    internal static unsafe uint aupm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1774, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint aupo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 387, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint aupp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2134, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(int*)((byte*)b + 152679));
    }

    internal static unsafe uint aupq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Two-step as in auoi, for code 2134.
        uint t = baxq(b, 2134, *(short*)((byte*)b + 158526), 0, 0, 0, 0, (sbyte*)b + 6411, 2048);
        if (t == 0)
            return basd(b, (sbyte*)b + 6411);

        return t;
    }

    internal static unsafe uint aups(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1775, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint aupu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 388, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint aupw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1772, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint aupy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1785, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint auqa(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Passes the short at 158530 in the fourth slot after the code, where the other baxl calls
        // pass zero. auqy does the same for code 1779.
        return baxl(b, 1786, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0);
    }

    internal static unsafe uint auqb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Passes a constant 1 where auqp passes the short at 158528; both handlers call baxk.
        return baxk(b, 1788, *(short*)((byte*)b + 158526), 1, 0, 0, 0);
    }

    internal static unsafe uint auqc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // bawf with two operands. The same form is used for code 394 in auqq and code 386 in aurj.
        return bawf(b, 395, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0);
    }

    internal static unsafe uint auqe(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1789, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint auqg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1776, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint auqi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 389, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint auqk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1777, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint auqm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 390, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint auqo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1783, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint auqp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // baxk with both operands, 158526 and 158528.
        return baxk(b, 1787, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0);
    }

    internal static unsafe uint auqq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 394, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0);
    }

    internal static unsafe uint auqr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Both operands plus the trailing int at 152679, paired with auqs for code 2135.
        return baxo(b, 2135, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0, *(int*)((byte*)b + 152679));
    }

    internal static unsafe uint auqs(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Two-step as in aupe with both operands, for code 2135.
        uint t = baxq(b, 2135, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0, (sbyte*)b + 6411, 2048);
        if (t == 0)
            return basd(b, (sbyte*)b + 6411);

        return t;
    }

    internal static unsafe uint auqt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2136, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0, *(int*)((byte*)b + 152679));
    }

    internal static unsafe uint auqu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Two-step with both operands, for code 2136, partner of auqt.
        uint t = baxq(b, 2136, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0, (sbyte*)b + 6411, 2048);
        if (t == 0)
            return basd(b, (sbyte*)b + 6411);

        return t;
    }

    internal static unsafe uint auqw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1782, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint auqy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Same extra 158530 operand as auqa, for code 1779.
        return baxl(b, 1779, *(short*)((byte*)b + 158526), 0, 0, *(short*)((byte*)b + 158530), 0);
    }

    internal static unsafe uint aura(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1773, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint aurc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1778, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint aurd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // aurd, aure, aurg and aurh pass both operands to baxo; aurf passes only 158526.
        return baxo(b, 2137, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0, *(int*)((byte*)b + 152679));
    }

    internal static unsafe uint aure(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2141, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0, *(int*)((byte*)b + 152679));
    }

    internal static unsafe uint aurf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2138, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(int*)((byte*)b + 152679));
    }

    internal static unsafe uint aurg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2139, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0, *(int*)((byte*)b + 152679));
    }

    internal static unsafe uint aurh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2132, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0, *(int*)((byte*)b + 152679));
    }

    internal static unsafe uint aurj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 386, *(short*)((byte*)b + 158526), *(short*)((byte*)b + 158528), 0, 0, 0);
    }

    internal static unsafe uint aurl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // baxk with code 1658 and the single 158526 operand.
        return baxk(b, 1658, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint aurn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1703, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint auro(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2107, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(int*)((byte*)b + 152679));
    }

    internal static unsafe uint aurp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Two-step as in auoi, for code 2107, partner of auro.
        uint t = baxq(b, 2107, *(short*)((byte*)b + 158526), 0, 0, 0, 0, (sbyte*)b + 6411, 2048);
        if (t == 0)
            return basd(b, (sbyte*)b + 6411);

        return t;
    }

    internal static unsafe uint aurr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // bawf with code 332; ause below uses code 330 in the same form.
        return bawf(b, 332, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint aurt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1694, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint aurv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1695, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint aurx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1696, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint aury(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // baxk with code 1691, in the same one-operand form as ausu (1693).
        return baxk(b, 1691, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint aurz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2100, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(int*)((byte*)b + 152679));
    }

    internal static unsafe uint ausa(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Two-step as in auoi, for code 2100.
        uint t = baxq(b, 2100, *(short*)((byte*)b + 158526), 0, 0, 0, 0, (sbyte*)b + 6411, 2048);
        if (t == 0)
            return basd(b, (sbyte*)b + 6411);

        return t;
    }

    internal static unsafe uint ausb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2103, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(int*)((byte*)b + 152679));
    }

    internal static unsafe uint ausc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Two-step as in auoi, for code 2103.
        uint t = baxq(b, 2103, *(short*)((byte*)b + 158526), 0, 0, 0, 0, (sbyte*)b + 6411, 2048);
        if (t == 0)
            return basd(b, (sbyte*)b + 6411);

        return t;
    }

    internal static unsafe uint ause(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 330, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint ausg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1688, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint aush(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1705, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint ausi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2110, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(int*)((byte*)b + 152679));
    }

    internal static unsafe uint ausj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Two-step as in auoi, for code 2110.
        uint t = baxq(b, 2110, *(short*)((byte*)b + 158526), 0, 0, 0, 0, (sbyte*)b + 6411, 2048);
        if (t == 0)
            return basd(b, (sbyte*)b + 6411);

        return t;
    }

    internal static unsafe uint ausk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2112, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(int*)((byte*)b + 152679));
    }

    internal static unsafe uint ausl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Two-step as in auoi, for code 2112.
        uint t = baxq(b, 2112, *(short*)((byte*)b + 158526), 0, 0, 0, 0, (sbyte*)b + 6411, 2048);
        if (t == 0)
            return basd(b, (sbyte*)b + 6411);

        return t;
    }

    internal static unsafe uint ausn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1700, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint ausp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1701, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint ausr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1702, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint auss(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2111, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(int*)((byte*)b + 152679));
    }

    internal static unsafe uint aust(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Two-step as in auoi, for code 2111, partner of auss.
        uint t = baxq(b, 2111, *(short*)((byte*)b + 158526), 0, 0, 0, 0, (sbyte*)b + 6411, 2048);
        if (t == 0) 
            return basd(b, (sbyte*)b + 6411);

        return t;
    }

    internal static unsafe uint ausu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1693, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint ausv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2101, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(int*)((byte*)b + 152679));
    }

    internal static unsafe uint ausw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Two-step as in auoi, for code 2101.
        uint t = baxq(b, 2101, *(short*)((byte*)b + 158526), 0, 0, 0, 0, (sbyte*)b + 6411, 2048);
        if (t == 0)
            return basd(b, (sbyte*)b + 6411);

        return t;
    }

    internal static unsafe uint ausx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2104, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(int*)((byte*)b + 152679));
    }

    internal static unsafe uint ausy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Two-step as in auoi, for code 2104.
        uint t = baxq(b, 2104, *(short*)((byte*)b + 158526), 0, 0, 0, 0, (sbyte*)b + 6411, 2048);
        if (t == 0)
            return basd(b, (sbyte*)b + 6411);

        return t;
    }

    internal static unsafe uint auta(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1690, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint autb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2105, *(short*)((byte*)b + 158526), 0, 0, 0, 0, *(int*)((byte*)b + 152679));
    }

    internal static unsafe uint autc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Two-step as in auoi, for code 2105, partner of autb.
        uint t = baxq(b, 2105, *(short*)((byte*)b + 158526), 0, 0, 0, 0, (sbyte*)b + 6411, 2048);
        if (t == 0) 
            return basd(b, (sbyte*)b + 6411);

        return t;
    }

    internal static unsafe uint autd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // This is the only two-step handler that passes 0 instead of the short at 158526, so it
        // does not read that operand at all. It has no baxo call with code 2098 beside it.
        uint t = baxq(b, 2098, 0, 0, 0, 0, 0, (sbyte*)b + 6411, 2048);
        if (t == 0)
            return basd(b, (sbyte*)b + 6411);

        return t;
    }

    internal static unsafe uint aute(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // baxk with code 1704, in the same one-operand form as aurn (1703) and aush (1705).
        return baxk(b, 1704, *(short*)((byte*)b + 158526), 0, 0, 0, 0);
    }
}
