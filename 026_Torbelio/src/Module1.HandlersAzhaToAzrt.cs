internal unsafe partial class Module1
{
    internal static uint azha(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        // Short slot 79263 lies at byte offset 158526 of the parser block (79263 × 2). Every
        // handler in this class takes its first gpib value from here. The cast to int
        // sign-extends, so a stored -1 reaches the callee as -1.
        int gpib = (int)*((short*)b + 79263);
        // The float at byte 152579 begins directly after the eight-byte double at byte 152571 that
        // many other handlers read, so the two values sit in adjacent bytes without overlapping.
        // The float is widened to double because bawk takes a double, and that widening is exact.
        double value = (double)(*(float*)((byte*)b + 152579));
        // Sends code 1149 to bawk with -1 as the second gpib value and zeros after it. azju makes
        // the same call but passes a real second gpib value.
        status = Module1.bawk(b, 1149, gpib, -1, 0, 0, 0, value);
        return status;
    }

    /// <summary>
    /// Calls bawf with code 3 and the gpib value, with every other integer argument zero. azmf
    /// makes exactly the same call.
    /// </summary>
    internal static uint azhd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        // The result of bawf is returned unchanged; nothing here interprets it.
        status = Module1.bawf(b, 3, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// Same shape as azhd, but with code 194.
    /// </summary>
    internal static uint azhf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.bawf(b, 194, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// Same shape as azhd, but routed through baxl with code 1536.
    /// </summary>
    internal static uint azhh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxl(b, 1536, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// Opens a set of four handlers that pass -1 as the second gpib value and 3 as the fifth
    /// argument: bawf 201 here, then baxk 1534, baxk 1535, and bawk 1045 with a double. The same
    /// four code/callee pairs recur further down with other fifth arguments, with a real second
    /// gpib value, or with an index.
    /// </summary>
    internal static uint azhj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.bawf(b, 201, gpib, -1, 3, 0, 0);
        return status;
    }

    /// <summary>
    /// Second of the fifth-argument-3 set: baxk with code 1534.
    /// </summary>
    internal static uint azhl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxk(b, 1534, gpib, -1, 3, 0, 0);
        return status;
    }

    /// <summary>
    /// Third of the fifth-argument-3 set: baxk with code 1535.
    /// </summary>
    internal static uint azhn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxk(b, 1535, gpib, -1, 3, 0, 0);
        return status;
    }

    /// <summary>
    /// Last of the fifth-argument-3 set: bawk 1045 with the double at byte 152571.
    /// </summary>
    internal static uint azho(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        // The value is read as a double already, so the (double) cast leaves it unchanged.
        double value = (double)(*(double*)((byte*)b + 152571));
        status = Module1.bawk(b, 1045, gpib, -1, 3, 0, 0, value);
        return status;
    }

    /// <summary>
    /// Repeats azhj with 2 in place of 3 as the fifth argument. azht, azhv and azhw complete this
    /// fifth-argument-2 set in the same order.
    /// </summary>
    internal static uint azhr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.bawf(b, 201, gpib, -1, 2, 0, 0);
        return status;
    }

    /// <summary>
    /// baxk 1534 in the fifth-argument-2 set.
    /// </summary>
    internal static uint azht(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxk(b, 1534, gpib, -1, 2, 0, 0);
        return status;
    }

    /// <summary>
    /// baxk 1535 in the fifth-argument-2 set.
    /// </summary>
    internal static uint azhv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxk(b, 1535, gpib, -1, 2, 0, 0);
        return status;
    }

    /// <summary>
    /// bawk 1045 in the fifth-argument-2 set, carrying the double at byte 152571.
    /// </summary>
    internal static uint azhw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        double value = (double)(*(double*)((byte*)b + 152571));
        status = Module1.bawk(b, 1045, gpib, -1, 2, 0, 0, value);
        return status;
    }

    /// <summary>
    /// Calls bawf with code 1 and the gpib value only. azmh makes the identical call.
    /// </summary>
    internal static uint azhz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.bawf(b, 1, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// bawk 1042 with the double at byte 152571 and -1 as the second gpib value. azkm sends the
    /// same code with the second gpib value read from slot 79264.
    /// </summary>
    internal static uint azia(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        double value = (double)(*(double*)((byte*)b + 152571));
        status = Module1.bawk(b, 1042, gpib, -1, 0, 0, 0, value);
        return status;
    }

    /// <summary>
    /// Same as azia but with code 1043. azko is its two-gpib counterpart.
    /// </summary>
    internal static uint azic(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        double value = (double)(*(double*)((byte*)b + 152571));
        status = Module1.bawk(b, 1043, gpib, -1, 0, 0, 0, value);
        return status;
    }

    internal static uint azie(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        // An int read at byte 152679. Several handlers take their integer argument from this same
        // offset.
        int value = *(int*)((byte*)b + 152679);
        // bbhn takes no code. The gpib value comes first and the int from byte 152679 goes in the
        // last position, with four zeros between them.
        status = Module1.bbhn(b, gpib, 0, 0, 0, 0, value);
        return status;
    }

    internal static uint azif(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        // Calls bbho with the gpib value and false. This handler reads nothing else from the
        // block.
        status = Module1.bbho(b, gpib, false);
        return status;
    }

    /// <summary>
    /// First handler that reads two gpib values. It passes both, plus the float at byte 152579, to
    /// bawh under code 492. The float stays a float, because bawh takes one.
    /// </summary>
    internal static uint azig(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        // Slot 79264 is the short directly after the first gpib slot, at byte 158528. It is
        // sign-extended in the same way.
        int gpib2 = (int)*((short*)b + 79264);
        float result = (float)(*(float*)((byte*)b + 152579));
        status = Module1.bawh(b, 492, gpib, gpib2, 0, 0, 0, result);
        return status;
    }

    /// <summary>
    /// bawf 195 with both gpib values and zeros in the remaining positions.
    /// </summary>
    internal static uint azij(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79264);
        status = Module1.bawf(b, 195, gpib, gpib2, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// baxl 1525 with both gpib values.
    /// </summary>
    internal static uint azil(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79264);
        status = Module1.baxl(b, 1525, gpib, gpib2, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// bawf 196 with both gpib values. azip and azir follow with 197 and 198.
    /// </summary>
    internal static uint azin(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79264);
        status = Module1.bawf(b, 196, gpib, gpib2, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// bawf 197 with both gpib values.
    /// </summary>
    internal static uint azip(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79264);
        status = Module1.bawf(b, 197, gpib, gpib2, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// bawf 198 with both gpib values.
    /// </summary>
    internal static uint azir(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79264);
        status = Module1.bawf(b, 198, gpib, gpib2, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// Opens a set that also reads short slot 79265 (byte 158530) as an index. With aziv, azix and
    /// aziy it repeats the bawf 201 / baxk 1534 / baxk 1535 / bawk 1045 sequence, using both gpib
    /// values and 0 as the fifth argument.
    /// </summary>
    internal static uint azit(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79264);
        int index = (int)*((short*)b + 79265);
        // The index is passed one lower, so a stored 1 arrives as 0 and a stored 0 as -1. The
        // (short) cast binds to index before the subtraction, so the arithmetic runs in int: a
        // stored -32768 gives -32769 rather than wrapping.
        status = Module1.bawf(b, 201, gpib, gpib2, 0, (short)index - 1, 0);
        return status;
    }

    /// <summary>
    /// baxk 1534 with both gpib values, fifth argument 0, and the lowered index.
    /// </summary>
    internal static uint aziv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79264);
        int index = (int)*((short*)b + 79265);
        status = Module1.baxk(b, 1534, gpib, gpib2, 0, (short)index - 1, 0);
        return status;
    }

    /// <summary>
    /// baxk 1535 with both gpib values, fifth argument 0, and the lowered index.
    /// </summary>
    internal static uint azix(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79264);
        int index = (int)*((short*)b + 79265);
        status = Module1.baxk(b, 1535, gpib, gpib2, 0, (short)index - 1, 0);
        return status;
    }

    /// <summary>
    /// bawk 1045 with both gpib values, the lowered index, and the double at byte 152571.
    /// </summary>
    internal static uint aziy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79264);
        int index = (int)*((short*)b + 79265);
        double value = (double)(*(double*)((byte*)b + 152571));
        status = Module1.bawk(b, 1045, gpib, gpib2, 0, (short)index - 1, 0, value);
        return status;
    }

    /// <summary>
    /// Same as azit, but with 1 as the fifth argument. azjd, azjf and azjg complete this set with
    /// the same index lowering.
    /// </summary>
    internal static uint azjb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79264);
        int index = (int)*((short*)b + 79265);
        status = Module1.bawf(b, 201, gpib, gpib2, 1, (short)index - 1, 0);
        return status;
    }

    /// <summary>
    /// baxk 1534, fifth argument 1, lowered index.
    /// </summary>
    internal static uint azjd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79264);
        int index = (int)*((short*)b + 79265);
        status = Module1.baxk(b, 1534, gpib, gpib2, 1, (short)index - 1, 0);
        return status;
    }

    /// <summary>
    /// baxk 1535, fifth argument 1, lowered index.
    /// </summary>
    internal static uint azjf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79264);
        int index = (int)*((short*)b + 79265);
        status = Module1.baxk(b, 1535, gpib, gpib2, 1, (short)index - 1, 0);
        return status;
    }

    /// <summary>
    /// bawk 1045, fifth argument 1, lowered index, with the double at byte 152571.
    /// </summary>
    internal static uint azjg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79264);
        int index = (int)*((short*)b + 79265);
        double value = (double)(*(double*)((byte*)b + 152571));
        status = Module1.bawk(b, 1045, gpib, gpib2, 1, (short)index - 1, 0, value);
        return status;
    }

    /// <summary>
    /// bawf 284 with both gpib values.
    /// </summary>
    internal static uint azjj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79264);
        status = Module1.bawf(b, 284, gpib, gpib2, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// bawh 541 with both gpib values and the float at byte 152579, passed as a float.
    /// </summary>
    internal static uint azjk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79264);
        float result = (float)(*(float*)((byte*)b + 152579));
        status = Module1.bawh(b, 541, gpib, gpib2, 0, 0, 0, result);
        return status;
    }

    /// <summary>
    /// bawf 281 with both gpib values. azjr and azjt follow with 282 and 283.
    /// </summary>
    internal static uint azjn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79264);
        status = Module1.bawf(b, 281, gpib, gpib2, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// baxl 1649 with both gpib values. azlf sends the same code with -1 as the second gpib value.
    /// </summary>
    internal static uint azjp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79264);
        status = Module1.baxl(b, 1649, gpib, gpib2, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// bawf 282 with both gpib values.
    /// </summary>
    internal static uint azjr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79264);
        status = Module1.bawf(b, 282, gpib, gpib2, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// bawf 283 with both gpib values.
    /// </summary>
    internal static uint azjt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79264);
        status = Module1.bawf(b, 283, gpib, gpib2, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// Two-gpib form of azha: bawk 1149 with the float at byte 152579. The float is widened to
    /// double when it is passed.
    /// </summary>
    internal static uint azju(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79264);
        float result = (float)(*(float*)((byte*)b + 152579));
        status = Module1.bawk(b, 1149, gpib, gpib2, 0, 0, 0, result);
        return status;
    }

    /// <summary>
    /// Fifth-argument-3 set again, now with a real second gpib value and no index. bawf 201 is
    /// here; azjz, azkb and azkc follow.
    /// </summary>
    internal static uint azjx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79264);
        status = Module1.bawf(b, 201, gpib, gpib2, 3, 0, 0);
        return status;
    }

    /// <summary>
    /// baxk 1534 with both gpib values and fifth argument 3.
    /// </summary>
    internal static uint azjz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79264);
        status = Module1.baxk(b, 1534, gpib, gpib2, 3, 0, 0);
        return status;
    }

    /// <summary>
    /// baxk 1535 with both gpib values and fifth argument 3.
    /// </summary>
    internal static uint azkb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79264);
        status = Module1.baxk(b, 1535, gpib, gpib2, 3, 0, 0);
        return status;
    }

    /// <summary>
    /// bawk 1045 with both gpib values, fifth argument 3, and the double at byte 152571.
    /// </summary>
    internal static uint azkc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79264);
        double value = (double)(*(double*)((byte*)b + 152571));
        status = Module1.bawk(b, 1045, gpib, gpib2, 3, 0, 0, value);
        return status;
    }

    /// <summary>
    /// Fifth-argument-2 set with both gpib values. bawf 201 is here; azkh, azkj and azkk follow.
    /// </summary>
    internal static uint azkf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79264);
        status = Module1.bawf(b, 201, gpib, gpib2, 2, 0, 0);
        return status;
    }

    /// <summary>
    /// baxk 1534 with both gpib values and fifth argument 2.
    /// </summary>
    internal static uint azkh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79264);
        status = Module1.baxk(b, 1534, gpib, gpib2, 2, 0, 0);
        return status;
    }

    /// <summary>
    /// baxk 1535 with both gpib values and fifth argument 2.
    /// </summary>
    internal static uint azkj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79264);
        status = Module1.baxk(b, 1535, gpib, gpib2, 2, 0, 0);
        return status;
    }

    /// <summary>
    /// bawk 1045 with both gpib values, fifth argument 2, and the double.
    /// </summary>
    internal static uint azkk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79264);
        double value = (double)(*(double*)((byte*)b + 152571));
        status = Module1.bawk(b, 1045, gpib, gpib2, 2, 0, 0, value);
        return status;
    }

    /// <summary>
    /// Two-gpib form of azia: bawk 1042 with the double at byte 152571.
    /// </summary>
    internal static uint azkm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79264);
        double value = (double)(*(double*)((byte*)b + 152571));
        status = Module1.bawk(b, 1042, gpib, gpib2, 0, 0, 0, value);
        return status;
    }

    /// <summary>
    /// Two-gpib form of azic: bawk 1043 with the double at byte 152571.
    /// </summary>
    internal static uint azko(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79264);
        double value = (double)(*(double*)((byte*)b + 152571));
        status = Module1.bawk(b, 1043, gpib, gpib2, 0, 0, 0, value);
        return status;
    }

    /// <summary>
    /// Passes code 98, the gpib value and the int at byte 152679 to bbcx. azks differs only in
    /// using code 97.
    /// </summary>
    internal static uint azkq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int value = *(int*)((byte*)b + 152679);
        status = Module1.bbcx(b, 98, gpib, value);
        return status;
    }

    internal static uint azkr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int value = *(int*)((byte*)b + 152679);
        // A second int is read at byte 152685, six bytes after the first.
        int secondValue = *(int*)((byte*)b + 152685);
        // bbcw takes no code, just the gpib value and the two ints in stored order.
        status = Module1.bbcw(b, gpib, value, secondValue);
        return status;
    }

    /// <summary>
    /// bbcx with code 97 and the int at byte 152679.
    /// </summary>
    internal static uint azks(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int value = *(int*)((byte*)b + 152679);
        status = Module1.bbcx(b, 97, gpib, value);
        return status;
    }

    /// <summary>
    /// Reads the same two ints as azkr but sends them to bazp under code 1417.
    /// </summary>
    internal static uint azkt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int value = *(int*)((byte*)b + 152679);
        int secondValue = *(int*)((byte*)b + 152685);
        status = Module1.bazp(b, 1417, gpib, value, secondValue);
        return status;
    }

    /// <summary>
    /// baxl 1524 with the gpib value only.
    /// </summary>
    internal static uint azkv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxl(b, 1524, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// bawk 1044 with the double at byte 152571. Unlike azia and azic, this passes 0 as the second
    /// gpib value rather than -1.
    /// </summary>
    internal static uint azkw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        double value = (double)(*(double*)((byte*)b + 152571));
        status = Module1.bawk(b, 1044, gpib, 0, 0, 0, 0, value);
        return status;
    }

    /// <summary>
    /// bawf 200 with the gpib value only.
    /// </summary>
    internal static uint azkz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.bawf(b, 200, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// baxl 1531 with the gpib value only.
    /// </summary>
    internal static uint azlb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxl(b, 1531, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// baxl 1249 with the gpib value only.
    /// </summary>
    internal static uint azld(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxl(b, 1249, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// baxl 1649 with -1 as the second gpib value.
    /// </summary>
    internal static uint azlf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxl(b, 1649, gpib, -1, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// baxl 1526 with -1 as the second gpib value.
    /// </summary>
    internal static uint azlh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxl(b, 1526, gpib, -1, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// bawk 606 with the double at byte 152571. azlk, azlo, azlq and azmc send codes 607, 608, 609
    /// and 611 the same way.
    /// </summary>
    internal static uint azli(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        double value = (double)(*(double*)((byte*)b + 152571));
        status = Module1.bawk(b, 606, gpib, 0, 0, 0, 0, value);
        return status;
    }

    /// <summary>
    /// bawk 607 with the double at byte 152571.
    /// </summary>
    internal static uint azlk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        double value = (double)(*(double*)((byte*)b + 152571));
        status = Module1.bawk(b, 607, gpib, 0, 0, 0, 0, value);
        return status;
    }

    /// <summary>
    /// baxk 1532 with the gpib value only.
    /// </summary>
    internal static uint azln(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxk(b, 1532, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// bawk 608 with the double at byte 152571.
    /// </summary>
    internal static uint azlo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        double value = (double)(*(double*)((byte*)b + 152571));
        status = Module1.bawk(b, 608, gpib, 0, 0, 0, 0, value);
        return status;
    }

    /// <summary>
    /// bawk 609 with the double at byte 152571.
    /// </summary>
    internal static uint azlq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        double value = (double)(*(double*)((byte*)b + 152571));
        status = Module1.bawk(b, 609, gpib, 0, 0, 0, 0, value);
        return status;
    }

    /// <summary>
    /// Sends the gpib value and the double at byte 152571 to bawp, which takes no code.
    /// </summary>
    internal static uint azls(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        // Despite its name, this index is the double at byte 152571, not the short index slot
        // 79265 used elsewhere.
        double index = (double)(*(double*)((byte*)b + 152571));
        status = Module1.bawp(b, gpib, index);
        return status;
    }

    /// <summary>
    /// bawf 326 with the gpib value only.
    /// </summary>
    internal static uint azlv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.bawf(b, 326, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// bawf 199 with the gpib value only.
    /// </summary>
    internal static uint azlx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.bawf(b, 199, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// baxl 1530 with the gpib value only.
    /// </summary>
    internal static uint azlz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxl(b, 1530, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// bawf 2 with the gpib value only.
    /// </summary>
    internal static uint azmb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.bawf(b, 2, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// bawk 611 with the double at byte 152571.
    /// </summary>
    internal static uint azmc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        double value = (double)(*(double*)((byte*)b + 152571));
        status = Module1.bawk(b, 611, gpib, 0, 0, 0, 0, value);
        return status;
    }

    /// <summary>
    /// Makes the same call as azhd: bawf with code 3.
    /// </summary>
    internal static uint azmf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.bawf(b, 3, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// Makes the same call as azhz: bawf with code 1.
    /// </summary>
    internal static uint azmh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.bawf(b, 1, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// bawf 201 with -1 as the second gpib value and 1 as the fifth argument. The index is read and
    /// lowered inline, and the short is promoted to int before 1 is subtracted.
    /// </summary>
    internal static uint azmj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.bawf(b, 201, gpib, -1, 1, *((short*)b + 79265) - 1, 0);
        return status;
    }

    /// <summary>
    /// Pairs with azmj: bawk 1045 with fifth argument 1, -1 as the second gpib value, the lowered
    /// index, and the double.
    /// </summary>
    internal static uint azmk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int index = *((short*)b + 79265) - 1;
        double value = (double)(*(double*)((byte*)b + 152571));
        status = Module1.bawk(b, 1045, gpib, -1, 1, index, 0, value);
        return status;
    }

    /// <summary>
    /// baxl 1529 with the lowered index, and 0 as both the second gpib value and the fifth
    /// argument.
    /// </summary>
    internal static uint azmn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int index = *((short*)b + 79265) - 1;
        status = Module1.baxl(b, 1529, gpib, 0, 0, index, 0);
        return status;
    }

    /// <summary>
    /// baxk 1263 with the gpib value only. aznk makes the identical call.
    /// </summary>
    internal static uint azmp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxk(b, 1263, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// bawf 5 with the gpib value only. azne makes the identical call.
    /// </summary>
    internal static uint azmr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.bawf(b, 5, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// baxl 1358 with the gpib value only.
    /// </summary>
    internal static uint azms(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxl(b, 1358, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// bawf 7 with the gpib value only.
    /// </summary>
    internal static uint azmu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.bawf(b, 7, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// bawf 204 with both gpib values. azmy sends 203 the same way.
    /// </summary>
    internal static uint azmw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79264);
        status = Module1.bawf(b, 204, gpib, gpib2, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// bawf 203 with both gpib values.
    /// </summary>
    internal static uint azmy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79264);
        status = Module1.bawf(b, 203, gpib, gpib2, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// bawf 170 with the gpib value only.
    /// </summary>
    internal static uint azna(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.bawf(b, 170, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// baxk 1261 with the gpib value only.
    /// </summary>
    internal static uint aznc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxk(b, 1261, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// Makes the same call as azmr: bawf with code 5.
    /// </summary>
    internal static uint azne(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.bawf(b, 5, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// bawk 625 with the double at byte 152571.
    /// </summary>
    internal static uint aznf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        double value = (double)(*(double*)((byte*)b + 152571));
        status = Module1.bawk(b, 625, gpib, 0, 0, 0, 0, value);
        return status;
    }

    /// <summary>
    /// baxl 1339 with the gpib value only.
    /// </summary>
    internal static uint azni(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxl(b, 1339, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// Makes the same call as azmp: baxk with code 1263.
    /// </summary>
    internal static uint aznk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxk(b, 1263, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// bawk 626 with the double at byte 152571.
    /// </summary>
    internal static uint aznl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        double value = (double)(*(double*)((byte*)b + 152571));
        status = Module1.bawk(b, 626, gpib, 0, 0, 0, 0, value);
        return status;
    }

    /// <summary>
    /// bawf 47 with the gpib value only. aznq sends 48.
    /// </summary>
    internal static uint azno(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.bawf(b, 47, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// bawf 48 with the gpib value only.
    /// </summary>
    internal static uint aznq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.bawf(b, 48, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// baxl 1340 with the gpib value only.
    /// </summary>
    internal static uint azns(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxl(b, 1340, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// baxl 1343 with the gpib value only.
    /// </summary>
    internal static uint aznu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxl(b, 1343, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// bawk 1046 with the double at byte 152571. aznx sends 1047.
    /// </summary>
    internal static uint aznv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        double value = (double)(*(double*)((byte*)b + 152571));
        status = Module1.bawk(b, 1046, gpib, 0, 0, 0, 0, value);
        return status;
    }

    /// <summary>
    /// bawk 1047 with the double at byte 152571.
    /// </summary>
    internal static uint aznx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        double value = (double)(*(double*)((byte*)b + 152571));
        status = Module1.bawk(b, 1047, gpib, 0, 0, 0, 0, value);
        return status;
    }

    /// <summary>
    /// baxk 1540 with the gpib value only. azoc, azoi and azok send 1539, 1538 and 1537 through
    /// baxk the same way.
    /// </summary>
    internal static uint azoa(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxk(b, 1540, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// baxk 1539 with the gpib value only.
    /// </summary>
    internal static uint azoc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxk(b, 1539, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// baxl 1542 with the gpib value only. azog, azom and azoo send 1648, 1647 and 1543 through
    /// baxl.
    /// </summary>
    internal static uint azoe(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxl(b, 1542, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// baxl 1648 with the gpib value only.
    /// </summary>
    internal static uint azog(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxl(b, 1648, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// baxk 1538 with the gpib value only.
    /// </summary>
    internal static uint azoi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxk(b, 1538, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// baxk 1537 with the gpib value only.
    /// </summary>
    internal static uint azok(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxk(b, 1537, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// baxl 1647 with the gpib value only.
    /// </summary>
    internal static uint azom(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxl(b, 1647, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// baxl 1543 with the gpib value only.
    /// </summary>
    internal static uint azoo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxl(b, 1543, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// bawf 206 with the gpib value only.
    /// </summary>
    internal static uint azoq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.bawf(b, 206, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// bawk 1147 with the double at byte 152571. azot sends 1148.
    /// </summary>
    internal static uint azor(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        double value = (double)(*(double*)((byte*)b + 152571));
        status = Module1.bawk(b, 1147, gpib, 0, 0, 0, 0, value);
        return status;
    }

    /// <summary>
    /// bawk 1148 with the double at byte 152571.
    /// </summary>
    internal static uint azot(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        double value = (double)(*(double*)((byte*)b + 152571));
        status = Module1.bawk(b, 1148, gpib, 0, 0, 0, 0, value);
        return status;
    }

    /// <summary>
    /// baxk 1642 with the gpib value only. azoy, azpg and azpi send 1641, 1640 and 1639 the same
    /// way.
    /// </summary>
    internal static uint azow(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxk(b, 1642, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// baxk 1641 with the gpib value only.
    /// </summary>
    internal static uint azoy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxk(b, 1641, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// bawf 279 with the gpib value only. azpo sends 280.
    /// </summary>
    internal static uint azpa(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.bawf(b, 279, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// baxl 1643 with the gpib value only. azpe, azpk and azpm send 1646, 1645 and 1644.
    /// </summary>
    internal static uint azpc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxl(b, 1643, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// baxl 1646 with the gpib value only.
    /// </summary>
    internal static uint azpe(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxl(b, 1646, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// baxk 1640 with the gpib value only.
    /// </summary>
    internal static uint azpg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxk(b, 1640, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// baxk 1639 with the gpib value only.
    /// </summary>
    internal static uint azpi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxk(b, 1639, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// baxl 1645 with the gpib value only.
    /// </summary>
    internal static uint azpk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxl(b, 1645, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// baxl 1644 with the gpib value only.
    /// </summary>
    internal static uint azpm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.baxl(b, 1644, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// bawf 280 with the gpib value only.
    /// </summary>
    internal static uint azpo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.bawf(b, 280, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// bawf 202 with the gpib value only.
    /// </summary>
    internal static uint azpq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.bawf(b, 202, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// Passes the index from slot 79265 as stored, not lowered, together with the float at byte
    /// 152579, to bawh under code 429.
    /// </summary>
    internal static uint azpt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int index = (int)*((short*)b + 79265);
        float result = (float)(*(float*)((byte*)b + 152579));
        status = Module1.bawh(b, 429, gpib, 0, 0, index, 0, result);
        return status;
    }

    /// <summary>
    /// Sends the int at byte 152679 to baxo under code 1917. azpw uses the same code with baxq and
    /// a buffer.
    /// </summary>
    internal static uint azpv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int value = *(int*)((byte*)b + 152679);
        status = Module1.baxo(b, 1917, gpib, 0, 0, 0, 0, value);
        return status;
    }

    /// <summary>
    /// Calls baxq under code 1917 with a buffer. Only if baxq returns 0 is the same buffer handed
    /// to basd, and basd's status becomes the result. A nonzero baxq status is returned as is, and
    /// basd is not called.
    /// </summary>
    internal static uint azpw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        int gpib = (int)*((short*)b + 79263);
        // The buffer lives inside the parser block, starting at byte 6411. Since 2048 is passed as
        // its length, it covers bytes 6411 through 8458. azqk uses the same region, so each call
        // reuses whatever an earlier one left there.
        sbyte* buffer = (sbyte*)b + 6411;
        uint status = Module1.baxq(b, 1917, gpib, 0, 0, 0, 0, buffer, 2048);
        // Only a zero status counts as success here; any other value skips basd.
        if (status == 0U)
        {
            status = Module1.basd(b, buffer);
        }
        return status;
    }

    /// <summary>
    /// bawk 863 with the double at byte 152571. azpz sends 864.
    /// </summary>
    internal static uint azpx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        double value = (double)(*(double*)((byte*)b + 152571));
        status = Module1.bawk(b, 863, gpib, 0, 0, 0, 0, value);
        return status;
    }

    /// <summary>
    /// bawk 864 with the double at byte 152571.
    /// </summary>
    internal static uint azpz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        double value = (double)(*(double*)((byte*)b + 152571));
        status = Module1.bawk(b, 864, gpib, 0, 0, 0, 0, value);
        return status;
    }

    /// <summary>
    /// bawf 104 with the gpib value only.
    /// </summary>
    internal static uint azqc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.bawf(b, 104, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// bawf 110 with the gpib value only.
    /// </summary>
    internal static uint azqe(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.bawf(b, 110, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// bawf 93 with the gpib value only.
    /// </summary>
    internal static uint azqg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.bawf(b, 93, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// bawf 207 with the gpib value only.
    /// </summary>
    internal static uint azqi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.bawf(b, 207, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// Sends the int at byte 152679 to baxo under code 1978. azqk uses the same code with baxq.
    /// </summary>
    internal static uint azqj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int value = *(int*)((byte*)b + 152679);
        status = Module1.baxo(b, 1978, gpib, 0, 0, 0, 0, value);
        return status;
    }

    /// <summary>
    /// Same flow as azpw, but with code 1978 and the index from slot 79265 in the index position.
    /// The index is passed as stored, so a stored 1 arrives as 1.
    /// </summary>
    internal static uint azqk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        int gpib = (int)*((short*)b + 79263);
        short index = *((short*)b + 79265);
        sbyte* buffer = (sbyte*)b + 6411;
        // The buffer and its 2048 length are the same block region that azpw uses.
        uint status = Module1.baxq(b, 1978, gpib, 0, 0, (int)index, 0, buffer, 2048);
        if (status == 0U)
        {
            status = Module1.basd(b, buffer);
        }
        return status;
    }

    /// <summary>
    /// bawf 209 with the gpib value only.
    /// </summary>
    internal static uint azqm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.bawf(b, 209, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// bawf 208 with the gpib value only.
    /// </summary>
    internal static uint azqo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.bawf(b, 208, gpib, 0, 0, 0, 0);
        return status;
    }

    /// <summary>
    /// bawf 108 with the gpib value only.
    /// </summary>
    internal static uint azqq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        status = Module1.bawf(b, 108, gpib, 0, 0, 0, 0);
        return status;
    }

    internal static uint azqs(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        // Although named gpib2, this value comes from slot 79265, the slot other handlers call
        // index, not from slot 79264.
        short gpib2 = *((short*)b + 79265);
        // The value goes unlowered into the index position of baxk 1280.
        status = Module1.baxk(b, 1280, gpib, 0, 0, (int)gpib2, 0);
        return status;
    }

    /// <summary>
    /// From here to the end, the short from slot 79265 (named gpib2) goes unlowered into the index
    /// position, with 0 as both the second gpib value and the fifth argument. This one calls bawh
    /// 502 with the float at byte 152579.
    /// </summary>
    internal static uint azqv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79265);
        float result = (float)(*(float*)((byte*)b + 152579));
        status = Module1.bawh(b, 502, gpib, 0, 0, gpib2, 0, result);
        return status;
    }

    /// <summary>
    /// bawh 504 with the unlowered index and the float at byte 152579.
    /// </summary>
    internal static uint azqy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79265);
        float result = (float)(*(float*)((byte*)b + 152579));
        status = Module1.bawh(b, 504, gpib, 0, 0, gpib2, 0, result);
        return status;
    }

    /// <summary>
    /// bawh 496 with the unlowered index and the float at byte 152579.
    /// </summary>
    internal static uint azrb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79265);
        float result = (float)(*(float*)((byte*)b + 152579));
        status = Module1.bawh(b, 496, gpib, 0, 0, gpib2, 0, result);
        return status;
    }

    /// <summary>
    /// baxk 1545 with the unlowered index.
    /// </summary>
    internal static uint azre(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79265);
        status = Module1.baxk(b, 1545, gpib, 0, 0, gpib2, 0);
        return status;
    }

    /// <summary>
    /// bawh 501 with the unlowered index and the float at byte 152579.
    /// </summary>
    internal static uint azrf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79265);
        float result = (float)(*(float*)((byte*)b + 152579));
        status = Module1.bawh(b, 501, gpib, 0, 0, gpib2, 0, result);
        return status;
    }

    /// <summary>
    /// bawh 503 with the unlowered index and the float at byte 152579.
    /// </summary>
    internal static uint azri(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79265);
        float result = (float)(*(float*)((byte*)b + 152579));
        status = Module1.bawh(b, 503, gpib, 0, 0, gpib2, 0, result);
        return status;
    }

    /// <summary>
    /// baxk 1546 with the unlowered index.
    /// </summary>
    internal static uint azrl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79265);
        status = Module1.baxk(b, 1546, gpib, 0, 0, gpib2, 0);
        return status;
    }

    /// <summary>
    /// bawh 495 with the unlowered index and the float at byte 152579.
    /// </summary>
    internal static uint azrn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79265);
        float result = (float)(*(float*)((byte*)b + 152579));
        status = Module1.bawh(b, 495, gpib, 0, 0, gpib2, 0, result);
        return status;
    }

    /// <summary>
    /// bawf 210 with the unlowered index.
    /// </summary>
    internal static uint azrq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79265);
        status = Module1.bawf(b, 210, gpib, 0, 0, gpib2, 0);
        return status;
    }

    /// <summary>
    /// baxk 1547 with the unlowered index.
    /// </summary>
    internal static uint azrs(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79265);
        status = Module1.baxk(b, 1547, gpib, 0, 0, gpib2, 0);
        return status;
    }

    /// <summary>
    /// baxo 1982 with the unlowered index from slot 79265 and the int at byte 152679 as the last
    /// argument.
    /// </summary>
    internal static uint azrt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status = 0U;

        int gpib = (int)*((short*)b + 79263);
        int gpib2 = (int)*((short*)b + 79265);
        int value = *(int*)((byte*)b + 152679);
        status = Module1.baxo(b, 1982, gpib, 0, 0, gpib2, 0, value);
        return status;
    }
}
