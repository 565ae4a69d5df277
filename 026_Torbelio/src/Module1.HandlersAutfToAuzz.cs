internal partial class Module1
{
    /// <summary>
    /// autf passes code 2108 to baxo, along with parser-&gt;hpib_samp, four zero arguments and
    /// parser-&gt;hpib_str_maxsamp, and returns baxo's uint result unchanged. autg works on the
    /// same code 2108 through baxq and basd, so a change to the code here usually belongs in autg
    /// as well.
    /// </summary>
    internal static unsafe uint autf(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxo(parser, 2108, parser->hpib_samp, 0, 0, 0, 0, parser->hpib_str_maxsamp);
    }

    /// <summary>
    /// autg handles code 2108 in two steps. baxq receives the parser's 8K buffer and the count
    /// 2048. basd then runs on the same buffer, but only when baxq has returned 0.
    /// </summary>
    internal static unsafe uint autg(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        uint result_error;
        // The buffer address comes from a field inside the parser struct and is cast to sbyte*.
        // baxq and basd therefore receive the same storage, and basd runs against whatever the
        // buffer holds once baxq has returned.
        result_error = baxq(parser, 2108, parser->hpib_samp, 0, 0, 0, 0, (sbyte*)(&parser->hpib_special_buffer_8K), 2048);
        // Zero counts as success here. Without this check, basd would run after a failed baxq, and
        // its result would replace baxq's failure code before it reached the caller.
        if (result_error == 0U)
        {
            result_error = basd(parser, (sbyte*)(&parser->hpib_special_buffer_8K));
        }
        // On failure this is baxq's nonzero code, and basd has not run. On success it is basd's
        // code. For example, if baxq returns 5, the handler returns 5.
        return result_error;
    }

    /// <summary>
    /// auth is the same as autf except that it passes code 2109. auti is its two-step counterpart
    /// for the same code.
    /// </summary>
    internal static unsafe uint auth(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxo(parser, 2109, parser->hpib_samp, 0, 0, 0, 0, parser->hpib_str_maxsamp);
    }

    /// <summary>
    /// auti repeats the autg sequence for code 2109. baxq fills the shared 8K buffer with the count
    /// 2048, and basd follows only on a zero result.
    /// </summary>
    internal static unsafe uint auti(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        uint result_error;
        // This handler shares parser->hpib_special_buffer_8K with every other baxq/basd handler.
        // The buffer lives on the parser, so its contents stay after the handler returns and can
        // be overwritten by the next such handler.
        result_error = baxq(parser, 2109, parser->hpib_samp, 0, 0, 0, 0, (sbyte*)(&parser->hpib_special_buffer_8K), 2048);
        if (result_error == 0U)
        {
            result_error = basd(parser, (sbyte*)(&parser->hpib_special_buffer_8K));
        }
        return result_error;
    }

    /// <summary>
    /// autk hands code 333 and parser-&gt;hpib_samp to bawf, with the other four arguments zero.
    /// autx uses the same call shape with 331.
    /// </summary>
    internal static unsafe uint autk(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawf(parser, 333, parser->hpib_samp, 0, 0, 0, 0);
    }

    /// <summary>
    /// autm, auto and autq differ only in the code they pass to baxl: 1697, 1698 and 1699. Each
    /// takes only parser-&gt;hpib_samp from the parser.
    /// </summary>
    internal static unsafe uint autm(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxl(parser, 1697, parser->hpib_samp, 0, 0, 0, 0);
    }

    internal static unsafe uint auto(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxl(parser, 1698, parser->hpib_samp, 0, 0, 0, 0);
    }

    internal static unsafe uint autq(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxl(parser, 1699, parser->hpib_samp, 0, 0, 0, 0);
    }

    /// <summary>
    /// autr calls baxk with code 1692 and parser-&gt;hpib_samp, and the remaining four arguments
    /// are zero.
    /// </summary>
    internal static unsafe uint autr(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxk(parser, 1692, parser->hpib_samp, 0, 0, 0, 0);
    }

    /// <summary>
    /// auts sends code 2102 through baxo with parser-&gt;hpib_str_maxsamp as the last argument.
    /// autt handles the same code through the buffered baxq and basd path.
    /// </summary>
    internal static unsafe uint auts(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxo(parser, 2102, parser->hpib_samp, 0, 0, 0, 0, parser->hpib_str_maxsamp);
    }

    /// <summary>
    /// autt applies the baxq-then-basd sequence to code 2102. A nonzero baxq result stops the
    /// handler before basd.
    /// </summary>
    internal static unsafe uint autt(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        uint result_error;
        result_error = baxq(parser, 2102, parser->hpib_samp, 0, 0, 0, 0, (sbyte*)(&parser->hpib_special_buffer_8K), 2048);
        if (result_error == 0U)
        {
            result_error = basd(parser, (sbyte*)(&parser->hpib_special_buffer_8K));
        }
        return result_error;
    }

    /// <summary>
    /// autu and autv form the pair for code 2106, with the same argument layout as the 2108 and
    /// 2109 pairs.
    /// </summary>
    internal static unsafe uint autu(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxo(parser, 2106, parser->hpib_samp, 0, 0, 0, 0, parser->hpib_str_maxsamp);
    }

    /// <summary>
    /// autv stops at baxq's code when it is nonzero. Otherwise it returns what basd reports for the
    /// shared buffer.
    /// </summary>
    internal static unsafe uint autv(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        uint result_error;
        result_error = baxq(parser, 2106, parser->hpib_samp, 0, 0, 0, 0, (sbyte*)(&parser->hpib_special_buffer_8K), 2048);
        if (result_error == 0U)
        {
            result_error = basd(parser, (sbyte*)(&parser->hpib_special_buffer_8K));
        }
        return result_error;
    }

    /// <summary>
    /// autx calls bawf with code 331, compared with autk's 333. Neither handler passes any parser
    /// field other than hpib_samp.
    /// </summary>
    internal static unsafe uint autx(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawf(parser, 331, parser->hpib_samp, 0, 0, 0, 0);
    }

    /// <summary>
    /// autz passes code 1689 and hpib_samp to baxl.
    /// </summary>
    internal static unsafe uint autz(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxl(parser, 1689, parser->hpib_samp, 0, 0, 0, 0);
    }

    /// <summary>
    /// auua runs the buffered baxq/basd sequence for code 2099. Its arguments are
    /// parser-&gt;hpib_samp, four zeros, the 8K buffer and the count 2048.
    /// </summary>
    internal static unsafe uint auua(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        uint result_error;
        result_error = baxq(parser, 2099, parser->hpib_samp, 0, 0, 0, 0, (sbyte*)(&parser->hpib_special_buffer_8K), 2048);
        if (result_error == 0U)
        {
            result_error = basd(parser, (sbyte*)(&parser->hpib_special_buffer_8K));
        }
        return result_error;
    }

    /// <summary>
    /// auub calls baxv with code 2250. auvq and auvr use 2251 and 2252, and auvs through auvw use
    /// 2266 to 2270, all with the same zero-filled argument layout.
    /// </summary>
    internal static unsafe uint auub(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxv(parser, 2250, parser->hpib_samp, 0, 0, 0, 0);
    }

    /// <summary>
    /// auuc is the baxo handler for code 1935, and auud is its buffered counterpart. Codes 1934,
    /// 1936 and 1937 are paired the same way by auug/auuh, auui/auuj and auuk/auul.
    /// </summary>
    internal static unsafe uint auuc(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxo(parser, 1935, parser->hpib_samp, 0, 0, 0, 0, parser->hpib_str_maxsamp);
    }

    /// <summary>
    /// auud applies baxq to code 1935 and calls basd only when baxq returns 0.
    /// </summary>
    internal static unsafe uint auud(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        uint result_error;
        result_error = baxq(parser, 1935, parser->hpib_samp, 0, 0, 0, 0, (sbyte*)(&parser->hpib_special_buffer_8K), 2048);
        if (result_error == 0U)
        {
            result_error = basd(parser, (sbyte*)(&parser->hpib_special_buffer_8K));
        }
        return result_error;
    }

    /// <summary>
    /// auuf calls baxl with code 1448. auun and auvl use the neighbouring codes 1447 and 1449 with
    /// the same arguments.
    /// </summary>
    internal static unsafe uint auuf(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxl(parser, 1448, parser->hpib_samp, 0, 0, 0, 0);
    }

    /// <summary>
    /// auug pairs with auuh for code 1934. Its baxo call passes parser-&gt;hpib_str_maxsamp as the
    /// final argument.
    /// </summary>
    internal static unsafe uint auug(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxo(parser, 1934, parser->hpib_samp, 0, 0, 0, 0, parser->hpib_str_maxsamp);
    }

    internal static unsafe uint auuh(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        uint result_error;
        result_error = baxq(parser, 1934, parser->hpib_samp, 0, 0, 0, 0, (sbyte*)(&parser->hpib_special_buffer_8K), 2048);
        if (result_error == 0U)
        {
            result_error = basd(parser, (sbyte*)(&parser->hpib_special_buffer_8K));
        }
        return result_error;
    }

    internal static unsafe uint auui(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxo(parser, 1936, parser->hpib_samp, 0, 0, 0, 0, parser->hpib_str_maxsamp);
    }

    /// <summary>
    /// auuj covers code 1936 through baxq and then basd, and it returns the first nonzero code it
    /// meets.
    /// </summary>
    internal static unsafe uint auuj(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        uint result_error;
        result_error = baxq(parser, 1936, parser->hpib_samp, 0, 0, 0, 0, (sbyte*)(&parser->hpib_special_buffer_8K), 2048);
        if (result_error == 0U)
        {
            result_error = basd(parser, (sbyte*)(&parser->hpib_special_buffer_8K));
        }
        return result_error;
    }

    internal static unsafe uint auuk(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxo(parser, 1937, parser->hpib_samp, 0, 0, 0, 0, parser->hpib_str_maxsamp);
    }

    internal static unsafe uint auul(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        uint result_error;
        result_error = baxq(parser, 1937, parser->hpib_samp, 0, 0, 0, 0, (sbyte*)(&parser->hpib_special_buffer_8K), 2048);
        if (result_error == 0U)
        {
            result_error = basd(parser, (sbyte*)(&parser->hpib_special_buffer_8K));
        }
        return result_error;
    }

    /// <summary>
    /// auun passes code 1447 and hpib_samp to baxl.
    /// </summary>
    internal static unsafe uint auun(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxl(parser, 1447, parser->hpib_samp, 0, 0, 0, 0);
    }

    /// <summary>
    /// auuo calls bawk with code 870 and fills the fourth argument with parser-&gt;hpib_mac. auuq,
    /// auus, auuu and auuw use codes 866 to 869 and put 0 in that slot.
    /// </summary>
    internal static unsafe uint auuo(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawk(parser, 870, parser->hpib_samp, parser->hpib_mac, 0, 0, 0, parser->hpib_double);
    }

    /// <summary>
    /// auuq calls bawk with code 866 and parser-&gt;hpib_double as the last argument, and it leaves
    /// the fourth argument at 0.
    /// </summary>
    internal static unsafe uint auuq(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawk(parser, 866, parser->hpib_samp, 0, 0, 0, 0, parser->hpib_double);
    }

    internal static unsafe uint auus(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawk(parser, 867, parser->hpib_samp, 0, 0, 0, 0, parser->hpib_double);
    }

    internal static unsafe uint auuu(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawk(parser, 868, parser->hpib_samp, 0, 0, 0, 0, parser->hpib_double);
    }

    internal static unsafe uint auuw(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawk(parser, 869, parser->hpib_samp, 0, 0, 0, 0, parser->hpib_double);
    }

    /// <summary>
    /// auuy passes code 1939 to baxo with parser-&gt;hpib_chan in the sixth argument. auuy through
    /// auvj cover codes 1939 to 1944, each code with one baxo handler and one baxq/basd handler.
    /// </summary>
    internal static unsafe uint auuy(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxo(parser, 1939, parser->hpib_samp, 0, 0, parser->hpib_chan, 0, parser->hpib_str_maxsamp);
    }

    /// <summary>
    /// auuz mirrors auuy for code 1939 but goes through the shared buffer. basd runs only when baxq
    /// returns 0.
    /// </summary>
    internal static unsafe uint auuz(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        uint result_error;
        // hpib_chan sits in the same argument slot as in auuy, so both handlers for code 1939 read
        // the same parser fields. A change to one call's layout has to be made in the other as
        // well.
        result_error = baxq(parser, 1939, parser->hpib_samp, 0, 0, parser->hpib_chan, 0, (sbyte*)(&parser->hpib_special_buffer_8K), 2048);
        if (result_error == 0U)
        {
            result_error = basd(parser, (sbyte*)(&parser->hpib_special_buffer_8K));
        }
        return result_error;
    }

    /// <summary>
    /// auva is the baxo handler for code 1940. Like the other handlers in the 1939 to 1944 range,
    /// it forwards parser-&gt;hpib_chan.
    /// </summary>
    internal static unsafe uint auva(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxo(parser, 1940, parser->hpib_samp, 0, 0, parser->hpib_chan, 0, parser->hpib_str_maxsamp);
    }

    internal static unsafe uint auvb(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        uint result_error;
        result_error = baxq(parser, 1940, parser->hpib_samp, 0, 0, parser->hpib_chan, 0, (sbyte*)(&parser->hpib_special_buffer_8K), 2048);
        if (result_error == 0U)
        {
            result_error = basd(parser, (sbyte*)(&parser->hpib_special_buffer_8K));
        }
        return result_error;
    }

    /// <summary>
    /// auvc handles code 1941 with the channel-bearing baxo layout, and auvd is its buffered
    /// partner.
    /// </summary>
    internal static unsafe uint auvc(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxo(parser, 1941, parser->hpib_samp, 0, 0, parser->hpib_chan, 0, parser->hpib_str_maxsamp);
    }

    internal static unsafe uint auvd(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        uint result_error;
        result_error = baxq(parser, 1941, parser->hpib_samp, 0, 0, parser->hpib_chan, 0, (sbyte*)(&parser->hpib_special_buffer_8K), 2048);
        if (result_error == 0U)
        {
            result_error = basd(parser, (sbyte*)(&parser->hpib_special_buffer_8K));
        }
        return result_error;
    }

    /// <summary>
    /// auve, auvg and auvi are the baxo handlers for codes 1942, 1943 and 1944. auvf, auvh and auvj
    /// are their buffered partners.
    /// </summary>
    internal static unsafe uint auve(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxo(parser, 1942, parser->hpib_samp, 0, 0, parser->hpib_chan, 0, parser->hpib_str_maxsamp);
    }

    internal static unsafe uint auvf(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        uint result_error;
        result_error = baxq(parser, 1942, parser->hpib_samp, 0, 0, parser->hpib_chan, 0, (sbyte*)(&parser->hpib_special_buffer_8K), 2048);
        if (result_error == 0U)
        {
            result_error = basd(parser, (sbyte*)(&parser->hpib_special_buffer_8K));
        }
        return result_error;
    }

    internal static unsafe uint auvg(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxo(parser, 1943, parser->hpib_samp, 0, 0, parser->hpib_chan, 0, parser->hpib_str_maxsamp);
    }

    internal static unsafe uint auvh(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        uint result_error;
        result_error = baxq(parser, 1943, parser->hpib_samp, 0, 0, parser->hpib_chan, 0, (sbyte*)(&parser->hpib_special_buffer_8K), 2048);
        if (result_error == 0U)
        {
            result_error = basd(parser, (sbyte*)(&parser->hpib_special_buffer_8K));
        }
        return result_error;
    }

    internal static unsafe uint auvi(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxo(parser, 1944, parser->hpib_samp, 0, 0, parser->hpib_chan, 0, parser->hpib_str_maxsamp);
    }

    internal static unsafe uint auvj(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        uint result_error;
        result_error = baxq(parser, 1944, parser->hpib_samp, 0, 0, parser->hpib_chan, 0, (sbyte*)(&parser->hpib_special_buffer_8K), 2048);
        if (result_error == 0U)
        {
            result_error = basd(parser, (sbyte*)(&parser->hpib_special_buffer_8K));
        }
        return result_error;
    }

    /// <summary>
    /// auvl passes code 1449 to baxl.
    /// </summary>
    internal static unsafe uint auvl(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxl(parser, 1449, parser->hpib_samp, 0, 0, 0, 0);
    }

    /// <summary>
    /// auvn and auvp call bawf with codes 169 and 168 respectively, and each passes only hpib_samp
    /// from the parser.
    /// </summary>
    internal static unsafe uint auvn(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawf(parser, 169, parser->hpib_samp, 0, 0, 0, 0);
    }

    internal static unsafe uint auvp(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawf(parser, 168, parser->hpib_samp, 0, 0, 0, 0);
    }

    /// <summary>
    /// auvq calls baxv with code 2251.
    /// </summary>
    internal static unsafe uint auvq(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxv(parser, 2251, parser->hpib_samp, 0, 0, 0, 0);
    }

    internal static unsafe uint auvr(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxv(parser, 2252, parser->hpib_samp, 0, 0, 0, 0);
    }

    /// <summary>
    /// auvs calls baxv with code 2266. auvt, auvu, auvv and auvw continue the sequence to 2270.
    /// </summary>
    internal static unsafe uint auvs(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxv(parser, 2266, parser->hpib_samp, 0, 0, 0, 0);
    }

    internal static unsafe uint auvt(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxv(parser, 2267, parser->hpib_samp, 0, 0, 0, 0);
    }

    internal static unsafe uint auvu(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxv(parser, 2268, parser->hpib_samp, 0, 0, 0, 0);
    }

    internal static unsafe uint auvv(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxv(parser, 2269, parser->hpib_samp, 0, 0, 0, 0);
    }

    internal static unsafe uint auvw(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxv(parser, 2270, parser->hpib_samp, 0, 0, 0, 0);
    }

    /// <summary>
    /// auvx calls baxk with code 1762. auwi, auwe and auwk use 1763, 1764 and 1765.
    /// </summary>
    internal static unsafe uint auvx(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxk(parser, 1762, parser->hpib_samp, 0, 0, 0, 0);
    }

    /// <summary>
    /// auvy passes only the parser to bbdg. None of the hpib_* fields appear as arguments, so
    /// whatever bbdg needs it reads from the parser itself.
    /// </summary>
    internal static unsafe uint auvy(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bbdg(parser);
    }

    /// <summary>
    /// auwa and auwc call baxl with codes 1760 and 1759, and auwh follows with 1757.
    /// </summary>
    internal static unsafe uint auwa(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxl(parser, 1760, parser->hpib_samp, 0, 0, 0, 0);
    }

    internal static unsafe uint auwc(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxl(parser, 1759, parser->hpib_samp, 0, 0, 0, 0);
    }

    internal static unsafe uint auwe(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxk(parser, 1764, parser->hpib_samp, 0, 0, 0, 0);
    }

    internal static unsafe uint auwh(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxl(parser, 1757, parser->hpib_samp, 0, 0, 0, 0);
    }

    internal static unsafe uint auwi(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxk(parser, 1763, parser->hpib_samp, 0, 0, 0, 0);
    }

    internal static unsafe uint auwk(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxk(parser, 1765, parser->hpib_samp, 0, 0, 0, 0);
    }

    /// <summary>
    /// auwm calls bawf with code 374.
    /// </summary>
    internal static unsafe uint auwm(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawf(parser, 374, parser->hpib_samp, 0, 0, 0, 0);
    }

    /// <summary>
    /// auwo, auwq and auws call baxl with the consecutive codes 1591, 1592 and 1593.
    /// </summary>
    internal static unsafe uint auwo(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxl(parser, 1591, parser->hpib_samp, 0, 0, 0, 0);
    }

    internal static unsafe uint auwq(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxl(parser, 1592, parser->hpib_samp, 0, 0, 0, 0);
    }

    internal static unsafe uint auws(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxl(parser, 1593, parser->hpib_samp, 0, 0, 0, 0);
    }

    /// <summary>
    /// auwt calls baxv with code 2297, auww uses 2298, and auyu uses 2299 with parser-&gt;hpib_mac
    /// added.
    /// </summary>
    internal static unsafe uint auwt(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxv(parser, 2297, parser->hpib_samp, 0, 0, 0, 0);
    }

    /// <summary>
    /// auwu calls bawk with code 1016 and parser-&gt;hpib_double as the final argument. auwy and
    /// auxg through auxo use the neighbouring codes in the same form.
    /// </summary>
    internal static unsafe uint auwu(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawk(parser, 1016, parser->hpib_samp, 0, 0, 0, 0, parser->hpib_double);
    }

    internal static unsafe uint auww(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxv(parser, 2298, parser->hpib_samp, 0, 0, 0, 0);
    }

    /// <summary>
    /// auwx calls baxk with code 1515.
    /// </summary>
    internal static unsafe uint auwx(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxk(parser, 1515, parser->hpib_samp, 0, 0, 0, 0);
    }

    internal static unsafe uint auwy(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawk(parser, 1017, parser->hpib_samp, 0, 0, 0, 0, parser->hpib_double);
    }

    internal static unsafe uint auxa(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawk(parser, 1119, parser->hpib_samp, 0, 0, 0, 0, parser->hpib_double);
    }

    /// <summary>
    /// auxc is the one bawk call in this class that passes parser-&gt;hpib_int instead of
    /// parser-&gt;hpib_double as the final argument. Here that argument goes with code 1117.
    /// </summary>
    internal static unsafe uint auxc(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawk(parser, 1117, parser->hpib_samp, 0, 0, 0, 0, parser->hpib_int);
    }

    internal static unsafe uint auxe(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawk(parser, 1025, parser->hpib_samp, 0, 0, 0, 0, parser->hpib_double);
    }

    internal static unsafe uint auxg(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawk(parser, 1018, parser->hpib_samp, 0, 0, 0, 0, parser->hpib_double);
    }

    internal static unsafe uint auxi(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawk(parser, 1019, parser->hpib_samp, 0, 0, 0, 0, parser->hpib_double);
    }

    internal static unsafe uint auxk(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawk(parser, 1020, parser->hpib_samp, 0, 0, 0, 0, parser->hpib_double);
    }

    internal static unsafe uint auxm(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawk(parser, 1021, parser->hpib_samp, 0, 0, 0, 0, parser->hpib_double);
    }

    internal static unsafe uint auxo(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawk(parser, 1023, parser->hpib_samp, 0, 0, 0, 0, parser->hpib_double);
    }

    /// <summary>
    /// auxr, auxt and auyj call baxl with codes 1518, 1516 and 1517.
    /// </summary>
    internal static unsafe uint auxr(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxl(parser, 1518, parser->hpib_samp, 0, 0, 0, 0);
    }

    internal static unsafe uint auxt(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxl(parser, 1516, parser->hpib_samp, 0, 0, 0, 0);
    }

    internal static unsafe uint auxu(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawk(parser, 1027, parser->hpib_samp, 0, 0, 0, 0, parser->hpib_double);
    }

    /// <summary>
    /// auxw sends code 1974 through baxo, and auxx is the matching buffered handler. auxy and auxz
    /// form the same pair for code 1975.
    /// </summary>
    internal static unsafe uint auxw(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxo(parser, 1974, parser->hpib_samp, 0, 0, 0, 0, parser->hpib_str_maxsamp);
    }

    /// <summary>
    /// auxx handles code 1974 with baxq first. basd is called only if baxq returns 0, and otherwise
    /// baxq's code is returned.
    /// </summary>
    internal static unsafe uint auxx(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        uint result_error;
        result_error = baxq(parser, 1974, parser->hpib_samp, 0, 0, 0, 0, (sbyte*)(&parser->hpib_special_buffer_8K), 2048);
        if (result_error == 0U)
        {
            result_error = basd(parser, (sbyte*)(&parser->hpib_special_buffer_8K));
        }
        return result_error;
    }

    internal static unsafe uint auxy(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxo(parser, 1975, parser->hpib_samp, 0, 0, 0, 0, parser->hpib_str_maxsamp);
    }

    internal static unsafe uint auxz(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        uint result_error;
        result_error = baxq(parser, 1975, parser->hpib_samp, 0, 0, 0, 0, (sbyte*)(&parser->hpib_special_buffer_8K), 2048);
        if (result_error == 0U)
        {
            result_error = basd(parser, (sbyte*)(&parser->hpib_special_buffer_8K));
        }
        return result_error;
    }

    /// <summary>
    /// auya calls bbgr with parser-&gt;hpib_samp, 0, the four values hpib_num1 to hpib_num4, and a
    /// trailing 0. auzx makes the same call with parser-&gt;hpib_mac in place of the first zero.
    /// </summary>
    internal static unsafe uint auya(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bbgr(parser, parser->hpib_samp, 0, parser->hpib_num1, parser->hpib_num2, parser->hpib_num3, parser->hpib_num4, 0);
    }

    /// <summary>
    /// auyb runs the buffered sequence for code 2056 with 0 in the fourth slot. auzy repeats it for
    /// 2056 with parser-&gt;hpib_mac there.
    /// </summary>
    internal static unsafe uint auyb(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        uint result_error;
        result_error = baxq(parser, 2056, parser->hpib_samp, 0, 0, 0, 0, (sbyte*)(&parser->hpib_special_buffer_8K), 2048);
        if (result_error == 0U)
        {
            result_error = basd(parser, (sbyte*)(&parser->hpib_special_buffer_8K));
        }
        return result_error;
    }

    /// <summary>
    /// auyc forwards gpib_in, the request buffer, to bbhv together with hpib_samp and 0. auzz makes
    /// the same call but passes parser-&gt;hpib_mac as the last argument.
    /// </summary>
    internal static unsafe uint auyc(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bbhv(parser, gpib_in, parser->hpib_samp, 0);
    }

    /// <summary>
    /// auyd applies baxq and then basd to code 2057, and the failure of the first call
    /// short-circuits the second.
    /// </summary>
    internal static unsafe uint auyd(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        uint result_error;
        result_error = baxq(parser, 2057, parser->hpib_samp, 0, 0, 0, 0, (sbyte*)(&parser->hpib_special_buffer_8K), 2048);
        if (result_error == 0U)
        {
            result_error = basd(parser, (sbyte*)(&parser->hpib_special_buffer_8K));
        }
        return result_error;
    }

    /// <summary>
    /// auyf calls baxk with code 1519.
    /// </summary>
    internal static unsafe uint auyf(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxk(parser, 1519, parser->hpib_samp, 0, 0, 0, 0);
    }

    /// <summary>
    /// auyh and auyr call bawf with codes 192 and 191.
    /// </summary>
    internal static unsafe uint auyh(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawf(parser, 192, parser->hpib_samp, 0, 0, 0, 0);
    }

    internal static unsafe uint auyj(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxl(parser, 1517, parser->hpib_samp, 0, 0, 0, 0);
    }

    /// <summary>
    /// auyk, auym and auyo call bawk with codes 1026, 1121 and 1123, each with hpib_double last and
    /// 0 in the fourth argument.
    /// </summary>
    internal static unsafe uint auyk(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawk(parser, 1026, parser->hpib_samp, 0, 0, 0, 0, parser->hpib_double);
    }

    internal static unsafe uint auym(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawk(parser, 1121, parser->hpib_samp, 0, 0, 0, 0, parser->hpib_double);
    }

    internal static unsafe uint auyo(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawk(parser, 1123, parser->hpib_samp, 0, 0, 0, 0, parser->hpib_double);
    }

    internal static unsafe uint auyr(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawf(parser, 191, parser->hpib_samp, 0, 0, 0, 0);
    }

    /// <summary>
    /// auys is the first of a run of bawk handlers that pass parser-&gt;hpib_mac in the fourth slot
    /// and hpib_double last. Here the code is 1028. auyv, auyx, auyz, auzb, auzd, auzf, auzh, auzj,
    /// auzl and auzr follow with their own codes.
    /// </summary>
    internal static unsafe uint auys(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawk(parser, 1028, parser->hpib_samp, parser->hpib_mac, 0, 0, 0, parser->hpib_double);
    }

    /// <summary>
    /// auyu is the one baxv handler here that passes parser-&gt;hpib_mac, and it does so with code
    /// 2299.
    /// </summary>
    internal static unsafe uint auyu(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxv(parser, 2299, parser->hpib_samp, parser->hpib_mac, 0, 0, 0);
    }

    internal static unsafe uint auyv(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawk(parser, 1029, parser->hpib_samp, parser->hpib_mac, 0, 0, 0, parser->hpib_double);
    }

    internal static unsafe uint auyx(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawk(parser, 1120, parser->hpib_samp, parser->hpib_mac, 0, 0, 0, parser->hpib_double);
    }

    internal static unsafe uint auyz(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawk(parser, 1118, parser->hpib_samp, parser->hpib_mac, 0, 0, 0, parser->hpib_double);
    }

    internal static unsafe uint auzb(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawk(parser, 1033, parser->hpib_samp, parser->hpib_mac, 0, 0, 0, parser->hpib_double);
    }

    internal static unsafe uint auzd(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawk(parser, 1030, parser->hpib_samp, parser->hpib_mac, 0, 0, 0, parser->hpib_double);
    }

    internal static unsafe uint auzf(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawk(parser, 1031, parser->hpib_samp, parser->hpib_mac, 0, 0, 0, parser->hpib_double);
    }

    internal static unsafe uint auzh(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawk(parser, 1032, parser->hpib_samp, parser->hpib_mac, 0, 0, 0, parser->hpib_double);
    }

    /// <summary>
    /// auzj uses code 1022 and auzl uses 1024. These sit between codes that the non-mac bawk
    /// handlers auxm and auxo use.
    /// </summary>
    internal static unsafe uint auzj(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawk(parser, 1022, parser->hpib_samp, parser->hpib_mac, 0, 0, 0, parser->hpib_double);
    }

    internal static unsafe uint auzl(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawk(parser, 1024, parser->hpib_samp, parser->hpib_mac, 0, 0, 0, parser->hpib_double);
    }

    /// <summary>
    /// auzo and auzq call baxl with codes 1522 and 1520, and both add parser-&gt;hpib_mac in the
    /// fourth slot.
    /// </summary>
    internal static unsafe uint auzo(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxl(parser, 1522, parser->hpib_samp, parser->hpib_mac, 0, 0, 0);
    }

    internal static unsafe uint auzq(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxl(parser, 1520, parser->hpib_samp, parser->hpib_mac, 0, 0, 0);
    }

    internal static unsafe uint auzr(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bawk(parser, 1035, parser->hpib_samp, parser->hpib_mac, 0, 0, 0, parser->hpib_double);
    }

    /// <summary>
    /// auzt and auzu form the pair for code 1977, and auzv and auzw form the pair for 1976. All
    /// four pass parser-&gt;hpib_mac.
    /// </summary>
    internal static unsafe uint auzt(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxo(parser, 1977, parser->hpib_samp, parser->hpib_mac, 0, 0, 0, parser->hpib_str_maxsamp);
    }

    /// <summary>
    /// auzu runs baxq for code 1977 with parser-&gt;hpib_mac and then calls basd on the shared
    /// buffer only when baxq returns 0.
    /// </summary>
    internal static unsafe uint auzu(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        uint result_error;
        result_error = baxq(parser, 1977, parser->hpib_samp, parser->hpib_mac, 0, 0, 0, (sbyte*)(&parser->hpib_special_buffer_8K), 2048);
        if (result_error == 0U)
        {
            result_error = basd(parser, (sbyte*)(&parser->hpib_special_buffer_8K));
        }
        return result_error;
    }

    internal static unsafe uint auzv(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return baxo(parser, 1976, parser->hpib_samp, parser->hpib_mac, 0, 0, 0, parser->hpib_str_maxsamp);
    }

    internal static unsafe uint auzw(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        uint result_error;
        result_error = baxq(parser, 1976, parser->hpib_samp, parser->hpib_mac, 0, 0, 0, (sbyte*)(&parser->hpib_special_buffer_8K), 2048);
        if (result_error == 0U)
        {
            result_error = basd(parser, (sbyte*)(&parser->hpib_special_buffer_8K));
        }
        return result_error;
    }

    /// <summary>
    /// auzx calls bbgr with the same argument layout as auya, except that parser-&gt;hpib_mac
    /// replaces the zero in the second argument.
    /// </summary>
    internal static unsafe uint auzx(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bbgr(parser, parser->hpib_samp, parser->hpib_mac, parser->hpib_num1, parser->hpib_num2, parser->hpib_num3, parser->hpib_num4, 0);
    }

    /// <summary>
    /// auzy is the hpib_mac variant of auyb for code 2056, and it uses the same zero-gated basd
    /// step.
    /// </summary>
    internal static unsafe uint auzy(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        uint result_error;
        result_error = baxq(parser, 2056, parser->hpib_samp, parser->hpib_mac, 0, 0, 0, (sbyte*)(&parser->hpib_special_buffer_8K), 2048);
        if (result_error == 0U)
        {
            result_error = basd(parser, (sbyte*)(&parser->hpib_special_buffer_8K));
        }
        return result_error;
    }

    /// <summary>
    /// auzz is the hpib_mac variant of auyc. It also forwards gpib_in to bbhv.
    /// </summary>
    internal static unsafe uint auzz(CEgParser* parser, gpib_input_buffer* gpib_in)
    {
        return bbhv(parser, gpib_in, parser->hpib_samp, parser->hpib_mac);
    }
}
