/*
 * Dispatch handlers that each forward one operation to a shared helper and return that helper's
 * uint status. Every handler reads the 16-bit value at offset 158526 of the parser block and
 * passes it on. Depending on the form, a handler also passes a fixed code number and one or more
 * further inputs from the block: the 16-bit values at 158528 and 158530, a double at 152571, an
 * int at 152679, two ints at 152787 and 152791, or the byte area at 6411. Many handlers come in
 * pairs that differ in one constant, such as a fifth argument of 1 versus 0, or a value-carrying
 * helper versus a value-less partner. The handlers keep no state of their own and read whatever
 * the block holds when they are called, so those fields must be filled before dispatch.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Calls baxl with code 1797, the 16-bit fields at offsets 158526 and 158528, and 1 in the
    /// fifth position; aysp sends the same call with 0 there.
    /// </summary>
    internal static unsafe uint aype(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1797, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 1, 0, 0);
    }

    /// <summary>
    /// Same shape as aype but with code 1799; its counterpart with the fifth argument 0 is aysr.
    /// </summary>
    internal static unsafe uint aypg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1799, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 1, 0, 0);
    }

    /// <summary>
    /// Passes code 2148 with the int at offset 152679 as the trailing value; the second field slot
    /// is fixed at 0, so offset 158528 is not forwarded. ayss is the same call with 0 in the fifth
    /// position.
    /// </summary>
    internal static unsafe uint ayph(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2148, *(short*)((nint)b + 158526), 0, 1, 0, 0, *(int*)((nint)b + 152679));
    }

    /// <summary>
    /// Int-valued form of code 2150 with fifth argument 1; aypj sends the same code through the
    /// buffer-based helper instead.
    /// </summary>
    internal static unsafe uint aypi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2150, *(short*)((nint)b + 158526), 0, 1, 0, 0, *(int*)((nint)b + 152679));
    }

    /// <summary>
    /// Buffer form of code 2150: baxq gets the byte area at offset 6411 with a length of 2048, and
    /// basd runs on that same area only when baxq returns 0.
    /// </summary>
    internal static unsafe uint aypj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint t;
        // The short is widened to int with sign extension, so a stored 0xFFFF arrives as -1.
        int by = *(short*)((nint)b + 158526);
        // The area lies inside the parser block itself, so it is shared with every other handler
        // in this file that uses offset 6411.
        sbyte* @as = (sbyte*)((nint)b + 6411);
        t = baxq(b, 2150, by, 0, 1, 0, 0, @as, 2048);
        // A nonzero status from baxq is returned as is and basd is skipped; for example, a status
        // of 5 from baxq makes this handler return 5.
        if (t == 0)
        {
            // In this branch basd's result replaces the zero status, so the caller sees basd's
            // code.
            t = basd(b, @as);
        }
        return t;
    }

    /// <summary>
    /// Code 2149 in the same int-valued layout as ayph; aysv is the fifth-argument-0 twin.
    /// </summary>
    internal static unsafe uint aypk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2149, *(short*)((nint)b + 158526), 0, 1, 0, 0, *(int*)((nint)b + 152679));
    }

    /// <summary>
    /// Forwards code 1207 with the double at offset 152571 as the trailing value; aysw repeats it
    /// with 0 in the fifth position.
    /// </summary>
    internal static unsafe uint aypl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1207, *(short*)((nint)b + 158526), 0, 1, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// bawf takes no trailing value, only code 422, the first field and the flag 1; aysz is the
    /// flag-0 version.
    /// </summary>
    internal static unsafe uint aypo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 422, *(short*)((nint)b + 158526), 0, 1, 0, 0);
    }

    internal static unsafe uint aypp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // This handler uses the same command 1208 as `ayta`, with the fifth argument 1 here and
        // 0 there.
        return bawk(b, 1208, *(short*)((nint)b + 158526), 0, 1, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Code 2376 goes through bbhk with flag 1 and no second field; aytc passes 0 instead, and ayra
    /// adds the field at 158528.
    /// </summary>
    internal static unsafe uint aypr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbhk(b, 2376, *(short*)((nint)b + 158526), 0, 1, 0, 0);
    }

    /// <summary>
    /// Code 1803 puts the field at offset 158530 in the sixth position and leaves the second field
    /// and the flag at 0; ayqf uses the same layout for 1802.
    /// </summary>
    internal static unsafe uint aypt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1803, *(short*)((nint)b + 158526), 0, 0, *(short*)((nint)b + 158530), 0);
    }

    /// <summary>
    /// Starts a run of bawk handlers for codes 1231 to 1235 that pass only the first field and the
    /// double; each differs from its neighbours only in the code.
    /// </summary>
    internal static unsafe uint aypu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1231, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint aypw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1232, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint aypy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1233, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayqa(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1234, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayqc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1235, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayqf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1802, *(short*)((nint)b + 158526), 0, 0, *(short*)((nint)b + 158530), 0);
    }

    /// <summary>
    /// Same baxl shape as ayqf but without the field at 158530, so only the first field reaches
    /// code 1801.
    /// </summary>
    internal static unsafe uint ayqh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1801, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Codes 1226 to 1230 follow the same single-field, double-valued pattern as the 1231 run
    /// above.
    /// </summary>
    internal static unsafe uint ayqi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1226, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayqk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1227, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayqm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1228, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayqo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1229, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayqq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1230, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Codes 1236 and 1237 continue that pattern.
    /// </summary>
    internal static unsafe uint ayqs(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1236, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayqu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1237, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// baxk is called with code 1798 and only the first field; this code sits between the 1797 and
    /// 1799 used by aype and aypg.
    /// </summary>
    internal static unsafe uint ayqx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1798, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// From here on, handlers also forward the second field at 158528: code 1206 gets both 16-bit
    /// fields and the double, with the flag at 0.
    /// </summary>
    internal static unsafe uint ayqy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1206, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Same code 2376 as aypr and aytc, but with the second field forwarded and the flag at 0.
    /// </summary>
    internal static unsafe uint ayra(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbhk(b, 2376, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
    }

    /// <summary>
    /// Codes 1210, 1211 and 1209 share this two-field, double-valued layout; the handler order here
    /// does not follow the code order.
    /// </summary>
    internal static unsafe uint ayrb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1210, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayrd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1211, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayrf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1209, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// bbhk with code 2377 gets all three 16-bit fields, with the third one in the sixth position.
    /// </summary>
    internal static unsafe uint ayrh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbhk(b, 2377, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, *(short*)((nint)b + 158530), 0);
    }

    /// <summary>
    /// Starts the three-field run for codes 1212 to 1225: each handler forwards the fields at
    /// 158526, 158528 and 158530 plus the double and changes only the code. aysi, aysj and aysl
    /// interrupt the run, and aysm ends it with 1224.
    /// </summary>
    internal static unsafe uint ayri(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1212, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, *(short*)((nint)b + 158530), 0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayrk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1213, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, *(short*)((nint)b + 158530), 0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayrm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1214, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, *(short*)((nint)b + 158530), 0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayro(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1215, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, *(short*)((nint)b + 158530), 0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayrq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1216, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, *(short*)((nint)b + 158530), 0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayrs(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1217, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, *(short*)((nint)b + 158530), 0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayru(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1218, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, *(short*)((nint)b + 158530), 0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayrw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1219, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, *(short*)((nint)b + 158530), 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Code 1221 comes before 1220 in the file; ayse handles 1220 further down.
    /// </summary>
    internal static unsafe uint ayry(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1221, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, *(short*)((nint)b + 158530), 0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint aysa(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1222, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, *(short*)((nint)b + 158530), 0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint aysc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1223, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, *(short*)((nint)b + 158530), 0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayse(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1220, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, *(short*)((nint)b + 158530), 0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint aysg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1225, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, *(short*)((nint)b + 158530), 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Code 2151 with all three fields and the int at offset 152679; aysj sends the same code and
    /// fields through the buffer helper.
    /// </summary>
    internal static unsafe uint aysi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2151, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, *(short*)((nint)b + 158530), 0, *(int*)((nint)b + 152679));
    }

    /// <summary>
    /// Three-field variant of the baxq-then-basd sequence used by aypj, with code 2151 and the
    /// fifth argument 0.
    /// </summary>
    internal static unsafe uint aysj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint t;
        int by = *(short*)((nint)b + 158526);
        // Both of these values are sign-extended like the first one, so negative stored shorts
        // stay negative.
        int @do = *(short*)((nint)b + 158528);
        int em = *(short*)((nint)b + 158530);
        sbyte* @as = (sbyte*)((nint)b + 6411);
        // The area at offset 6411 is passed with a length of 2048, the same length every buffer
        // handler in this file uses.
        t = baxq(b, 2151, by, @do, 0, em, 0, @as, 2048);
        // Only a zero status lets basd process the area; any other status is returned directly.
        if (t == 0)
        {
            t = basd(b, @as);
        }
        return t;
    }

    /// <summary>
    /// bawf with code 423 carries all three fields but no trailing value.
    /// </summary>
    internal static unsafe uint aysl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 423, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, *(short*)((nint)b + 158530), 0);
    }

    /// <summary>
    /// Closes the three-field run with code 1224.
    /// </summary>
    internal static unsafe uint aysm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1224, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, *(short*)((nint)b + 158530), 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Flag-0 twin of aype: the same baxl call with code 1797, differing only in the fifth
    /// argument.
    /// </summary>
    internal static unsafe uint aysp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1797, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
    }

    internal static unsafe uint aysr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1799, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
    }

    /// <summary>
    /// Flag-0 twin of ayph for code 2148.
    /// </summary>
    internal static unsafe uint ayss(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2148, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(int*)((nint)b + 152679));
    }

    internal static unsafe uint ayst(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2150, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(int*)((nint)b + 152679));
    }

    /// <summary>
    /// Flag-0 twin of aypj: the same baxq call with code 2150, the area at 6411 and length 2048,
    /// then basd only on a zero status.
    /// </summary>
    internal static unsafe uint aysu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint t;
        int by = *(short*)((nint)b + 158526);
        sbyte* @as = (sbyte*)((nint)b + 6411);
        t = baxq(b, 2150, by, 0, 0, 0, 0, @as, 2048);
        if (t == 0)
        {
            t = basd(b, @as);
        }
        return t;
    }

    internal static unsafe uint aysv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2149, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(int*)((nint)b + 152679));
    }

    internal static unsafe uint aysw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1207, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Flag-0 twin of aypo for code 422.
    /// </summary>
    internal static unsafe uint aysz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 422, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint ayta(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1208, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Flag-0 twin of aypr for code 2376.
    /// </summary>
    internal static unsafe uint aytc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbhk(b, 2376, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Buffer handler for code 1824 with no flag and only the first field; basd runs on the area
    /// only when baxq returns 0.
    /// </summary>
    internal static unsafe uint aytd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint t;
        int by = *(short*)((nint)b + 158526);
        sbyte* @as = (sbyte*)((nint)b + 6411);
        t = baxq(b, 1824, by, 0, 0, 0, 0, @as, 2048);
        if (t == 0)
        {
            t = basd(b, @as);
        }
        return t;
    }

    /// <summary>
    /// bbay and bbaz take the first field and a small selector in place of a command code, and bbay
    /// also receives the double at offset 152571. Most handlers from here to ayvf come in pairs
    /// that share a selector: one calls bbay with the double and the other calls bbaz without it,
    /// as with selector 13 here and in aytf.
    /// </summary>
    internal static unsafe uint ayte(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbay(b, *(short*)((nint)b + 158526), 13, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint aytf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbaz(b, *(short*)((nint)b + 158526), 13);
    }

    /// <summary>
    /// Selector 12 pair, with ayth as the value-less partner.
    /// </summary>
    internal static unsafe uint aytg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbay(b, *(short*)((nint)b + 158526), 12, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayth(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbaz(b, *(short*)((nint)b + 158526), 12);
    }

    /// <summary>
    /// Breaks the selector pairs with a baxl call for code 1561 that passes only the first field.
    /// </summary>
    internal static unsafe uint aytj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1561, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Int-valued pair for selector 14: bbba gets the int at offset 152679, while bbbb in aytl gets
    /// only the selector.
    /// </summary>
    internal static unsafe uint aytk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbba(b, *(short*)((nint)b + 158526), 14, *(int*)((nint)b + 152679));
    }

    internal static unsafe uint aytl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbbb(b, *(short*)((nint)b + 158526), 14);
    }

    /// <summary>
    /// Selectors 15, 17, 18, 21, 22, 23 and 24 follow as bbay/bbaz pairs.
    /// </summary>
    internal static unsafe uint aytm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbay(b, *(short*)((nint)b + 158526), 15, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint aytn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbaz(b, *(short*)((nint)b + 158526), 15);
    }

    internal static unsafe uint ayto(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbay(b, *(short*)((nint)b + 158526), 17, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint aytp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbaz(b, *(short*)((nint)b + 158526), 17);
    }

    internal static unsafe uint aytq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbay(b, *(short*)((nint)b + 158526), 18, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint aytr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbaz(b, *(short*)((nint)b + 158526), 18);
    }

    internal static unsafe uint ayts(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbay(b, *(short*)((nint)b + 158526), 21, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint aytt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbaz(b, *(short*)((nint)b + 158526), 21);
    }

    internal static unsafe uint aytu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbay(b, *(short*)((nint)b + 158526), 22, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint aytv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbaz(b, *(short*)((nint)b + 158526), 22);
    }

    internal static unsafe uint aytw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbay(b, *(short*)((nint)b + 158526), 23, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint aytx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbaz(b, *(short*)((nint)b + 158526), 23);
    }

    internal static unsafe uint ayty(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbay(b, *(short*)((nint)b + 158526), 24, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint aytz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbaz(b, *(short*)((nint)b + 158526), 24);
    }

    /// <summary>
    /// The selector pairs continue out of numeric order with 36, 35 and 26, then int pairs for 28
    /// and 30 and a bbbc/bbbd pair for 27.
    /// </summary>
    internal static unsafe uint ayua(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbay(b, *(short*)((nint)b + 158526), 36, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayub(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbaz(b, *(short*)((nint)b + 158526), 36);
    }

    internal static unsafe uint ayuc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbay(b, *(short*)((nint)b + 158526), 35, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayud(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbaz(b, *(short*)((nint)b + 158526), 35);
    }

    internal static unsafe uint ayue(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbay(b, *(short*)((nint)b + 158526), 26, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayuf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbaz(b, *(short*)((nint)b + 158526), 26);
    }

    /// <summary>
    /// Selector 28 uses bbba with the int at 152679, like selector 14, rather than the double.
    /// </summary>
    internal static unsafe uint ayug(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbba(b, *(short*)((nint)b + 158526), 28, *(int*)((nint)b + 152679));
    }

    internal static unsafe uint ayuh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbbb(b, *(short*)((nint)b + 158526), 28);
    }

    /// <summary>
    /// Selector 27 is the only one here routed through bbbc and bbbd; bbbc still takes the int at
    /// offset 152679.
    /// </summary>
    internal static unsafe uint ayui(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbbc(b, *(short*)((nint)b + 158526), 27, *(int*)((nint)b + 152679));
    }

    internal static unsafe uint ayuj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbbd(b, *(short*)((nint)b + 158526), 27);
    }

    internal static unsafe uint ayuk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbba(b, *(short*)((nint)b + 158526), 30, *(int*)((nint)b + 152679));
    }

    internal static unsafe uint ayul(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbbb(b, *(short*)((nint)b + 158526), 30);
    }

    /// <summary>
    /// The remaining double-valued pairs cover selectors 38, 37, 31, 40, 39, 32, 42, 41, 33 and 34,
    /// each with one bbay and one bbaz handler.
    /// </summary>
    internal static unsafe uint ayum(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbay(b, *(short*)((nint)b + 158526), 38, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayun(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbaz(b, *(short*)((nint)b + 158526), 38);
    }

    internal static unsafe uint ayuo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbay(b, *(short*)((nint)b + 158526), 37, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayup(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbaz(b, *(short*)((nint)b + 158526), 37);
    }

    internal static unsafe uint ayuq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbay(b, *(short*)((nint)b + 158526), 31, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayur(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbaz(b, *(short*)((nint)b + 158526), 31);
    }

    internal static unsafe uint ayus(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbay(b, *(short*)((nint)b + 158526), 40, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayut(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbaz(b, *(short*)((nint)b + 158526), 40);
    }

    internal static unsafe uint ayuu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbay(b, *(short*)((nint)b + 158526), 39, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayuv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbaz(b, *(short*)((nint)b + 158526), 39);
    }

    internal static unsafe uint ayuw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbay(b, *(short*)((nint)b + 158526), 32, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayux(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbaz(b, *(short*)((nint)b + 158526), 32);
    }

    internal static unsafe uint ayuy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbay(b, *(short*)((nint)b + 158526), 42, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayuz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbaz(b, *(short*)((nint)b + 158526), 42);
    }

    internal static unsafe uint ayva(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbay(b, *(short*)((nint)b + 158526), 41, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayvb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbaz(b, *(short*)((nint)b + 158526), 41);
    }

    internal static unsafe uint ayvc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbay(b, *(short*)((nint)b + 158526), 33, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayvd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbaz(b, *(short*)((nint)b + 158526), 33);
    }

    /// <summary>
    /// Last selector pair, 34, which ends with ayvf.
    /// </summary>
    internal static unsafe uint ayve(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbay(b, *(short*)((nint)b + 158526), 34, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayvf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbaz(b, *(short*)((nint)b + 158526), 34);
    }

    /// <summary>
    /// Back to command codes: bawf with code 238 and only the first field.
    /// </summary>
    internal static unsafe uint ayvk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 238, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Code 860 forwards the first and third 16-bit fields and the double, with 0 in the second
    /// field slot.
    /// </summary>
    internal static unsafe uint ayvl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 860, *(short*)((nint)b + 158526), 0, 0, *(short*)((nint)b + 158530), 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Codes 28, 36 and 27 use the same bare bawf layout as ayvk.
    /// </summary>
    internal static unsafe uint ayvo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 28, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint ayvq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 36, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint ayvs(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 27, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Codes 1784, 1780 and 1781 pass the first and second fields to baxk, with a constant 1 in the
    /// sixth position where other handlers place the field at 158530.
    /// </summary>
    internal static unsafe uint ayvt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1784, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 1, 0);
    }

    /// <summary>
    /// bawf with code 393 and the first two fields; ayvx and ayvz repeat this for 391 and 392.
    /// </summary>
    internal static unsafe uint ayvu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 393, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
    }

    /// <summary>
    /// Code 2140 with the first two fields and the int at offset 152679.
    /// </summary>
    internal static unsafe uint ayvv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 2140, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(int*)((nint)b + 152679));
    }

    internal static unsafe uint ayvw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1780, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 1, 0);
    }

    internal static unsafe uint ayvx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 391, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
    }

    internal static unsafe uint ayvy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1781, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 1, 0);
    }

    internal static unsafe uint ayvz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 392, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
    }

    /// <summary>
    /// baxl with code 1249 and only the first field.
    /// </summary>
    internal static unsafe uint aywb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1249, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Codes 606 to 609, here and in aywj, aywl and aywn, send the first field and the double to
    /// bawk.
    /// </summary>
    internal static unsafe uint aywc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 606, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// bawp takes no code, only the first field and the double at offset 152571.
    /// </summary>
    internal static unsafe uint aywe(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawp(b, *(short*)((nint)b + 158526), *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// baur receives the first field and the two adjacent ints at offsets 152787 and 152791; aywi
    /// sends the same three values to baut.
    /// </summary>
    internal static unsafe uint aywg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baur(b, *(short*)((nint)b + 158526), *(int*)((nint)b + 152787), *(int*)((nint)b + 152791));
    }

    /// <summary>
    /// bayp with code 2390 and only the first field.
    /// </summary>
    internal static unsafe uint aywh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bayp(b, 2390, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint aywi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baut(b, *(short*)((nint)b + 158526), *(int*)((nint)b + 152787), *(int*)((nint)b + 152791));
    }

    internal static unsafe uint aywj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 607, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint aywl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 608, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint aywn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 609, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// baxv with code 2219 and the first field; aywu does the same for 2225.
    /// </summary>
    internal static unsafe uint aywp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2219, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// baxk with code 1346; aywv follows with 1360.
    /// </summary>
    internal static unsafe uint aywr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1346, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Code 798 in the single-field, double-valued bawk layout.
    /// </summary>
    internal static unsafe uint ayws(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 798, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint aywu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2225, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint aywv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1360, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Last handler in the file: bawf with code 69 and only the first field.
    /// </summary>
    internal static unsafe uint aywx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 69, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }
}
