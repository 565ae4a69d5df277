internal partial class Module1
{
    internal static unsafe uint baat(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawk(b, 1031, *(short*)((nint)b + 158526),
             *(short*)((nint)b + 158528), 0, 0, 0,
             *(double*)((nint)b + 152571));
    }

    internal static unsafe uint baaw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawf(b, 193, *(short*)((nint)b + 158526),
             *(short*)((nint)b + 158528), 0, 0, 0);
    }

    internal static unsafe uint baay(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawj(b, 991, *(short*)((nint)b + 158526), 0, 0, 0, 
              *(int*)((nint)b + 152679));
    }

    /// <summary>
    /// Unlike baat, this handler does not read the short at 158528. That slot is zero, so only the
    /// address short at 158526 and the double at 152571 reach bawk, under code 973.
    /// </summary>
    internal static unsafe uint baaz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawk(b, 973, *(short*)((nint)b + 158526), 0, 0, 0, 0, 
          *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// The short at 158530 goes in the sixth argument slot, counting b as the first. The address
    /// short at 158526 is third, and zeros fill the slots between and after them. baxv receives
    /// code 2280.
    /// </summary>
    internal static unsafe uint babc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxv(b, 2280, *(short*)((nint)b + 158526), 0, 0, 
              *(short*)((nint)b + 158530), 0);
    }

    /// <summary>
    /// babe and babg read the same two shorts, at 158526 and 158528. They differ only in the code
    /// they give bawf: 102 here and 107 in babg.
    /// </summary>
    internal static unsafe uint babe(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawf(b, 102, *(short*)((nint)b + 158526), 
              *(short*)((nint)b + 158528), 0, 0, 0);
    }

    internal static unsafe uint babg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawf(b, 107, *(short*)((nint)b + 158526), 
              *(short*)((nint)b + 158528), 0, 0, 0);
    }

    /// <summary>
    /// Only the address short at 158526 reaches baxk, under code 1324. Every other integer slot is
    /// zero.
    /// </summary>
    internal static unsafe uint babh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxk(b, 1324, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// babi and babj both call bbfj with the address short and two zeros. Only the last argument
    /// differs: 1 here and 2 in babj.
    /// </summary>
    internal static unsafe uint babi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbfj(b, *(short*)((nint)b + 158526), 0, 0, 1);
    }

    internal static unsafe uint babj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbfj(b, *(short*)((nint)b + 158526), 0, 0, 2);
    }

    /// <summary>
    /// The handlers from here through bade read nothing from the block. Each passes a fixed bawf
    /// code and five zeros, so the call's effect depends only on that code and whatever state bawf
    /// keeps in b. The codes used are 301 to 309 and 314 to 322.
    /// </summary>
    internal static unsafe uint babm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawf(b, 303, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint babo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawf(b, 304, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint babq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawf(b, 302, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint babs(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawf(b, 319, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint babu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawf(b, 320, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint babw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawf(b, 321, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint baby(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawf(b, 322, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint baca(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawf(b, 316, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint bacc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawf(b, 317, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint bace(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawf(b, 318, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// bacf, bach, bact and badf set every integer slot to zero but still pass the double at
    /// 152571. The double is read at call time, so whatever value was last stored there reaches
    /// bawk.
    /// </summary>
    internal static unsafe uint bacf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return
        bawk(b, 1166, 0, 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint bach(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return
        bawk(b, 1167, 0, 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// back, bacm, baco and bacq pass baxk the consecutive codes 1674 to 1677 with five zeros.
    /// bacw, badi, baea and baeb do the same with 1672, 1673, 1678 and 1671.
    /// </summary>
    internal static unsafe uint back(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return
        baxk(b, 1674, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint bacm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return
        baxk(b, 1675, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint baco(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return
        baxk(b, 1676, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint bacq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return
        baxk(b, 1677, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint bacs(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawf(b, 308, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint bact(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return
        bawk(b, 1164, 0, 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint bacw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return
        baxk(b, 1672, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint bacy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawf(b, 305, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint bada(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawf(b, 301, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint badc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawf(b, 306, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint bade(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawf(b, 307, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint badf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return
        bawk(b, 1165, 0, 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint badi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return
        baxk(b, 1673, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint badk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawf(b, 309, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint badm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawf(b, 314, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint bado(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawf(b, 315, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint badq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawf(b, 310, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint bads(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawf(b, 311, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint badu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawf(b, 312, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint badw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawf(b, 313, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// This handler takes the short at 158528 instead of the one at 158526 most handlers use. It
    /// follows it with the ints at 152583 and 152601. The short is sign-extended, so a stored
    /// 0xFFFF arrives at bbiw as -1.
    /// </summary>
    internal static unsafe uint badx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bbiw(b, *(short*)((nint)b + 158528),
             *(int*)((nint)b + 152583),
             *(int*)((nint)b + 152601));
    }

    /// <summary>
    /// bady passes bbix the same first two values as badx: the short at 158528 and the int at
    /// 152583. It leaves out the third value at 152601.
    /// </summary>
    internal static unsafe uint bady(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bbix(b, *(short*)((nint)b + 158528),
             *(int*)((nint)b + 152583));
    }

    /// <summary>
    /// Two calls run in order. baxq, with code 2093 and zeros for every integer slot, fills a text
    /// area inside b. basd then reads that same area, but only after baxq succeeds.
    /// </summary>
    internal static unsafe uint badz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status;
        // The CEgParser* type only carries an address here. The text area starts 6411 bytes into
        // b, and both calls receive it cast to sbyte*.
        CEgParser* text = (CEgParser*)((nint)b + 6411L);
        // The 2048 passed with the pointer is the room given to baxq. For example, the block from
        // offset 6411 up to 6411 + 2048 = 8459 must lie inside the memory b points to.
        status = 
        baxq(b, 2093, 0, 0, 0, 0, 0, (sbyte*)text, 2048);
        // A non-zero status from baxq is returned unchanged and basd is skipped. basd therefore
        // runs only after baxq has reported zero, and its own status then becomes the result.
        if (status == 0U)
        {
            status = 
            basd(b, (sbyte*)text);
        }
        return status;
    }

    internal static unsafe uint baea(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return
        baxk(b, 1678, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint baeb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return
        baxk(b, 1671, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// baed and baef both call bawf with five zeros. The only difference is the code: 177 here and
    /// 176 in baef.
    /// </summary>
    internal static unsafe uint baed(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawf(b, 177, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint baef(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawf(b, 176, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// Every baxv call with code 2185 in this file puts 12 in the sixth slot, and every call with
    /// 2184 puts 0 there. Within each code, the handlers differ only in the fourth argument, here
    /// 2.
    /// </summary>
    internal static unsafe uint baeg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxv(b, 2185, *(short*)((nint)b + 158526), 2, 0, 12, 0);
    }

    internal static unsafe uint baeh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxv(b, 2185, *(short*)((nint)b + 158526), 3, 0, 12, 0);
    }

    internal static unsafe uint baei(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxv(b, 2184, *(short*)((nint)b + 158526), 7, 0, 0, 0);
    }

    internal static unsafe uint baej(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxv(b, 2185, *(short*)((nint)b + 158526), 1, 0, 12, 0);
    }

    internal static unsafe uint baek(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxv(b, 2184, *(short*)((nint)b + 158526), 9, 0, 0, 0);
    }

    internal static unsafe uint bael(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxv(b, 2184, *(short*)((nint)b + 158526), 10, 0, 0, 0);
    }

    internal static unsafe uint baem(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxv(b, 2184, *(short*)((nint)b + 158526), 12, 0, 0, 0);
    }

    internal static unsafe uint baen(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxv(b, 2185, *(short*)((nint)b + 158526), 6, 0, 12, 0);
    }

    internal static unsafe uint baeo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxv(b, 2185, *(short*)((nint)b + 158526), 4, 0, 12, 0);
    }

    internal static unsafe uint baep(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxv(b, 2185, *(short*)((nint)b + 158526), 5, 0, 12, 0);
    }

    /// <summary>
    /// baeq through baez pass baxv the same codes and fourth arguments as baeg through baep, in the
    /// same order. Each handler in this run therefore makes the same call as its counterpart ten
    /// places earlier.
    /// </summary>
    internal static unsafe uint baeq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxv(b, 2185, *(short*)((nint)b + 158526), 2, 0, 12, 0);
    }

    internal static unsafe uint baer(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxv(b, 2185, *(short*)((nint)b + 158526), 3, 0, 12, 0);
    }

    internal static unsafe uint baes(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxv(b, 2184, *(short*)((nint)b + 158526), 7, 0, 0, 0);
    }

    internal static unsafe uint baet(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxv(b, 2185, *(short*)((nint)b + 158526), 1, 0, 12, 0);
    }

    internal static unsafe uint baeu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxv(b, 2184, *(short*)((nint)b + 158526), 9, 0, 0, 0);
    }

    internal static unsafe uint baev(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxv(b, 2184, *(short*)((nint)b + 158526), 10, 0, 0, 0);
    }

    internal static unsafe uint baew(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxv(b, 2184, *(short*)((nint)b + 158526), 12, 0, 0, 0);
    }

    internal static unsafe uint baex(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxv(b, 2185, *(short*)((nint)b + 158526), 6, 0, 12, 0);
    }

    internal static unsafe uint baey(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxv(b, 2185, *(short*)((nint)b + 158526), 4, 0, 12, 0);
    }

    internal static unsafe uint baez(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxv(b, 2185, *(short*)((nint)b + 158526), 5, 0, 12, 0);
    }

    /// <summary>
    /// bafg and bafi call baxl rather than baxk, with the address short and zeros. Their codes are
    /// 1321 and 1337.
    /// </summary>
    internal static unsafe uint bafg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxl(b, 1321, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint bafi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxl(b, 1337, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// This follows the same two-step pattern as badz, but with code 1827. It also passes the
    /// address short, read once into a local, so baxq sees a single fixed value for the call.
    /// </summary>
    internal static unsafe uint bafk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status;
        int address = *(short*)((nint)b + 158526L);
        // bafk, bafq and badz all use the same area at offset 6411. The text left there reflects
        // whichever of them ran last.
        CEgParser* text = (CEgParser*)((nint)b + 6411L);
        status = baxq(b, 1827, address, 0, 0, 0, 0, (sbyte*)text, 2048);
        if (status == 0U)
        {
            status = basd(b, (sbyte*)text);
        }
        return status;
    }

    /// <summary>
    /// This handler matches bafk step for step. The only change is code 1824 in place of 1827.
    /// </summary>
    internal static unsafe uint bafq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status;
        int address = *(short*)((nint)b + 158526L);
        CEgParser* text = (CEgParser*)((nint)b + 6411L);
        status = baxq(b, 1824, address, 0, 0, 0, 0, (sbyte*)text, 2048);
        if (status == 0U)
        {
            status = basd(b, (sbyte*)text);
        }
        return status;
    }

    /// <summary>
    /// Both shorts are read once into locals: count from 158530 and address from 158526. The two
    /// calls below then use the same values even if the block changes between them.
    /// </summary>
    internal static unsafe uint bafr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status;
        int count = *(short*)((nint)b + 158530);
        int address = *(short*)((nint)b + 158526);
        // bbhj runs first, with mode 1. The baxv call happens only when bbhj returns zero; any
        // non-zero status is returned as is.
        status = bbhj(b, 1, address, count);
        if (status == 0U)
        {
            // The fixed 2200 sits in the fourth slot and the count in the sixth. For example, with
            // a stored address of 3 and count of 5, the call is baxv(b, 2321, 3, 2200, 0, 5, 0).
            status = 
            baxv(b, 2321, address, 2200, 0, count, 0);
        }
        return status;
    }

    /// <summary>
    /// bafs repeats bafr exactly, except that bbhj receives 2 as its first argument instead of 1.
    /// The baxv call that follows on success is the same.
    /// </summary>
    internal static unsafe uint bafs(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status;
        int count = *(short*)((nint)b + 158530);
        int address = *(short*)((nint)b + 158526);
        status = bbhj(b, 2, address, count);
        if (status == 0U)
        {
            status = 
            baxv(b, 2321, address, 2200, 0, count, 0);
        }
        return status;
    }

    /// <summary>
    /// baft passes the address short and the double at 152571 to bawk, under code 827.
    /// </summary>
    internal static unsafe uint baft(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawk(b, 827, *(short*)((nint)b + 158526), 0, 0, 0, 0, 
              *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// bafv, bafw, bafx and bafy pass baxv only the address short, with zeros elsewhere. Their
    /// codes are 2193, 2225, 2226 and 2300.
    /// </summary>
    internal static unsafe uint bafv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxv(b, 2193, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint bafw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxv(b, 2225, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint bafx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxv(b, 2226, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint bafy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxv(b, 2300, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// baga calls baxl with code 1524 and the address short. bagc and bage call baxk with 1261 and
    /// 1263.
    /// </summary>
    internal static unsafe uint baga(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxl(b, 1524, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint bagc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxk(b, 1261, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint bage(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxk(b, 1263, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// bagg and bagw give bawf only the address short, with codes 205 and 206.
    /// </summary>
    internal static unsafe uint bagg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawf(b, 205, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// bagh and bagj pass the address short and the double at 152571 to bawk. Their codes are
    /// adjacent: 1046 and 1047.
    /// </summary>
    internal static unsafe uint bagh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return
        bawk(b, 1046, *(short*)((nint)b + 158526), 0, 0, 0, 0, 
              *(double*)((nint)b + 152571));
    }

    internal static unsafe uint bagj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return
        bawk(b, 1047, *(short*)((nint)b + 158526), 0, 0, 0, 0, 
              *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// bagm through bags count down from 1540 to 1537, each passing baxk only the address short.
    /// bagu continues the run with 1541 but calls baxl instead.
    /// </summary>
    internal static unsafe uint bagm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return
        baxk(b, 1540, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint bago(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return
        baxk(b, 1539, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint bagq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return
        baxk(b, 1538, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint bags(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return
        baxk(b, 1537, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint bagu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return
        baxl(b, 1541, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint bagw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawf(b, 206, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Like babc, this handler puts the short at 158530 in the sixth slot, but it calls baxk with
    /// code 1545.
    /// </summary>
    internal static unsafe uint bagy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxk(b, 1545, *(short*)((nint)b + 158526), 0, 0, 
              *(short*)((nint)b + 158530), 0);
    }

    /// <summary>
    /// bahb hands the whole block to bbep and returns its status; no offsets are read here.
    /// </summary>
    internal static unsafe uint bahb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bbep(b);
    }

    /// <summary>
    /// bahc calls baxk with code 1574 and no data from the block.
    /// </summary>
    internal static unsafe uint bahc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxk(b, 1574, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// bahe passes the address short to baxl under code 1278.
    /// </summary>
    internal static unsafe uint bahe(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxl(b, 1278, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// bahf passes bawr the address short and a constant 0.
    /// </summary>
    internal static unsafe uint bahf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawr(b, *(short*)((nint)b + 158526), 0);
    }

    /// <summary>
    /// bahi and bahz call bawe with the address short, using 8 and 6 respectively as the second
    /// argument.
    /// </summary>
    internal static unsafe uint bahi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawe(b, 8, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// bahk calls bawf with code 13 and zeros in every slot.
    /// </summary>
    internal static unsafe uint bahk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawf(b, 13, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// bahl and bahn pair with bahm and baho. bauh takes the int at 152679 plus 3 or 1, while baum
    /// takes only the 3 or 1.
    /// </summary>
    internal static unsafe uint bahl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bauh(b, *(int*)((nint)b + 152679), 3);
    }

    internal static unsafe uint bahm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baum(b, 3);
    }

    internal static unsafe uint bahn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bauh(b, *(int*)((nint)b + 152679), 1);
    }

    internal static unsafe uint baho(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baum(b, 1);
    }

    /// <summary>
    /// bahp, bahs and bahu each pass the single int at 152679, to bauc, bats and batt respectively.
    /// </summary>
    internal static unsafe uint bahp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bauc(b, *(int*)((nint)b + 152679));
    }

    /// <summary>
    /// bahq uses its own text area at offset 264. Since 264 + 2048 = 2312 is below 6411, it does
    /// not overlap the area shared by badz, bafk and bafq.
    /// </summary>
    internal static unsafe uint bahq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint status;
        CEgParser* text =(CEgParser*)((nint)b + 264L);
        // baue receives the buffer and its 2048-byte room but no command code. basd runs only when
        // baue returns zero, as in badz.
        status = 
        baue(b, (sbyte*)text, 2048);
        if (status == 0U)
        {
            status = 
            basd(b, (sbyte*)text);
        }
        return status;
    }

    internal static unsafe uint bahs(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bats(b, *(int*)((nint)b + 152679));
    }

    /// <summary>
    /// baht passes batq the ints at 152679 and 152685 plus the constant true. It is the only
    /// handler here that reads 152685.
    /// </summary>
    internal static unsafe uint baht(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        batq(b, *(int*)((nint)b + 152679), *(int*)((nint)b + 152685), true);
    }

    internal static unsafe uint bahu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        batt(b, *(int*)((nint)b + 152679));
    }

    /// <summary>
    /// bahv calls baxv with code 2173, and bahx calls baxk with 1270. Both pass only the address
    /// short.
    /// </summary>
    internal static unsafe uint bahv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxv(b, 2173, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint bahx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxk(b, 1270, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint bahz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bawe(b, 6, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// baia, baic, baie and baig use the consecutive codes 606 to 609. Each forwards the address
    /// short and the double at 152571 to bawk.
    /// </summary>
    internal static unsafe uint baia(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return
        bawk(b, 606, *(short*)((nint)b + 158526), 0, 0, 0, 0, 
              *(double*)((nint)b + 152571));
    }

    internal static unsafe uint baic(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return
        bawk(b, 607, *(short*)((nint)b + 158526), 0, 0, 0, 0, 
              *(double*)((nint)b + 152571));
    }

    internal static unsafe uint baie(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return
        bawk(b, 608, *(short*)((nint)b + 158526), 0, 0, 0, 0, 
              *(double*)((nint)b + 152571));
    }

    internal static unsafe uint baig(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return
        bawk(b, 609, *(short*)((nint)b + 158526), 0, 0, 0, 0, 
              *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// baii passes bayp code 2390 and the address short.
    /// </summary>
    internal static unsafe uint baii(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        bayp(b, 2390, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Like bagy, this handler puts the short at 158530 in the sixth slot of baxk, here with code
    /// 1273.
    /// </summary>
    internal static unsafe uint baik(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxk(b, 1273, *(short*)((nint)b + 158526), 0, 0, 
              *(short*)((nint)b + 158530), 0);
    }

    /// <summary>
    /// The double at 152571 is narrowed to float before reaching bawh. A value like 0.1 becomes the
    /// nearest float, about 0.100000001, and magnitudes beyond the float range become infinity.
    /// </summary>
    internal static unsafe uint bail(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return
        bawh(b, 428, *(short*)((nint)b + 158526), 0, 0, 
             *(short*)((nint)b + 158530), 0,
             (float)*(double*)((nint)b + 152571));
    }

    /// <summary>
    /// From here the handlers call baqo or baqq. The first argument is a group number from 5 to 16.
    /// baqo calls pass 5, 3 or 2 and the int at 152583; baqq calls pass 4 and no int.
    /// </summary>
    internal static unsafe uint baio(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqo(b, 9, 5, *(int*)((nint)b + 152583));
    }

    internal static unsafe uint baiq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return
        baqo(b, 9, 3, *(int*)((nint)b + 152583));
    }

    internal static unsafe uint bais(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqo(b, 9, 2, *(int*)((nint)b + 152583));
    }

    /// <summary>
    /// This baqq call closes group 9, using 4 with no int from the block.
    /// </summary>
    internal static unsafe uint baiu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqq(b, 9, 4);
    }

    /// <summary>
    /// Group 6 uses 5, 3 and 2 here, and its baqq call with 4 appears later as baji.
    /// </summary>
    internal static unsafe uint baix(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqo(b, 6, 5, *(int*)((nint)b + 152583));
    }

    internal static unsafe uint baiz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return
        baqo(b, 6, 3, *(int*)((nint)b + 152583));
    }

    internal static unsafe uint bajb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqo(b, 6, 2, *(int*)((nint)b + 152583));
    }

    /// <summary>
    /// Group 7 has two baqo handlers, bajd and bajf. Both pass 5 and the int at 152583, so they
    /// make the same call; the group's only other handler is bajh with baqq.
    /// </summary>
    internal static unsafe uint bajd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqo(b, 7, 5, *(int*)((nint)b + 152583));
    }

    internal static unsafe uint bajf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqo(b, 7, 5, *(int*)((nint)b + 152583));
    }

    internal static unsafe uint bajh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqq(b, 7, 4);
    }

    internal static unsafe uint baji(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqq(b, 6, 4);
    }

    /// <summary>
    /// Group 8 passes 5, 3 and 2 through bajk, bajm and bajo, then 4 through bajq.
    /// </summary>
    internal static unsafe uint bajk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqo(b, 8, 5, *(int*)((nint)b + 152583));
    }

    internal static unsafe uint bajm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqo(b, 8, 3, *(int*)((nint)b + 152583));
    }

    internal static unsafe uint bajo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqo(b, 8, 2, *(int*)((nint)b + 152583));
    }

    internal static unsafe uint bajq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqq(b, 8, 4);
    }

    /// <summary>
    /// Group 5 follows the same order as group 8: bajr, bajt and bajv, then bajx.
    /// </summary>
    internal static unsafe uint bajr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqo(b, 5, 5, *(int*)((nint)b + 152583));
    }

    internal static unsafe uint bajt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqo(b, 5, 3, *(int*)((nint)b + 152583));
    }

    internal static unsafe uint bajv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqo(b, 5, 2, *(int*)((nint)b + 152583));
    }

    internal static unsafe uint bajx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqq(b, 5, 4);
    }

    /// <summary>
    /// Group 14 uses baka, bakc and bake for 5, 3 and 2. Its baqq call is bakl, placed after group
    /// 15's.
    /// </summary>
    internal static unsafe uint baka(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqo(b, 14, 5, *(int*)((nint)b + 152583));
    }

    internal static unsafe uint bakc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqo(b, 14, 3, *(int*)((nint)b + 152583));
    }

    internal static unsafe uint bake(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return
        baqo(b, 14, 2, *(int*)((nint)b + 152583));
    }

    /// <summary>
    /// In group 15, bakg and baki both pass 5 to baqo, so they produce identical calls. The group's
    /// baqq call is bakk.
    /// </summary>
    internal static unsafe uint bakg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqo(b, 15, 5, *(int*)((nint)b + 152583));
    }

    internal static unsafe uint baki(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqo(b, 15, 5, *(int*)((nint)b + 152583));
    }

    internal static unsafe uint bakk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return
        baqq(b, 15, 4);
    }

    internal static unsafe uint bakl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return
        baqq(b, 14, 4);
    }

    /// <summary>
    /// The handlers for groups 10 and 11 are split. bakm and bakp carry the 5 calls here, while 3,
    /// 2 and 4 for group 11 follow at balh, balj and ball, and for group 10 at balu, balw and baly.
    /// </summary>
    internal static unsafe uint bakm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqo(b, 10, 5, *(int*)((nint)b + 152583));
    }

    internal static unsafe uint bakp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqo(b, 11, 5, *(int*)((nint)b + 152583));
    }

    /// <summary>
    /// Group 13 runs baks, baku and bakw, then baky. Group 12 follows with bala, balc, bale and
    /// balg.
    /// </summary>
    internal static unsafe uint baks(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqo(b, 13, 5, *(int*)((nint)b + 152583));
    }

    internal static unsafe uint baku(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqo(b, 13, 3, *(int*)((nint)b + 152583));
    }

    internal static unsafe uint bakw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqo(b, 13, 2, *(int*)((nint)b + 152583));
    }

    internal static unsafe uint baky(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baqq(b, 13, 4);
    }

    internal static unsafe uint bala(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baqo(b, 12, 5, *(int*)((nint)b + 152583));
    }

    internal static unsafe uint balc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqo(b, 12, 3, *(int*)((nint)b + 152583));
    }

    internal static unsafe uint bale(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqo(b, 12, 2, *(int*)((nint)b + 152583));
    }

    internal static unsafe uint balg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqq(b, 12, 4);
    }

    internal static unsafe uint balh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return
        baqo(b, 11, 3, *(int*)((nint)b + 152583));
    }

    internal static unsafe uint balj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqo(b, 11, 2, *(int*)((nint)b + 152583));
    }

    internal static unsafe uint ball(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqq(b, 11, 4);
    }

    /// <summary>
    /// Group 16 passes 5, 3 and 2 through baln, balp and balr, then 4 through balt.
    /// </summary>
    internal static unsafe uint baln(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqo(b, 16, 5, *(int*)((nint)b + 152583));
    }

    internal static unsafe uint balp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqo(b, 16, 3, *(int*)((nint)b + 152583));
    }

    internal static unsafe uint balr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqo(b, 16, 2, *(int*)((nint)b + 152583));
    }

    internal static unsafe uint balt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return
        baqq(b, 16, 4);
    }

    internal static unsafe uint balu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baqo(b, 10, 3, *(int*)((nint)b + 152583));
    }

    internal static unsafe uint balw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baqo(b, 10, 2, *(int*)((nint)b + 152583));
    }

    internal static unsafe uint baly(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baqq(b, 10, 4);
    }

    /// <summary>
    /// bama, bamc and bame call baxk with the fixed codes 1283, 1282 and 1285 and read nothing from
    /// the block.
    /// </summary>
    internal static unsafe uint bama(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxk(b, 1283, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint bamc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxk(b, 1282, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint bame(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 
        baxk(b, 1285, 0, 0, 0, 0, 0);
    }
}
