internal partial class Module1
{
    /// <summary>
    /// Passes the double stored 175656 bytes into b to Script_displaysfromcalfile and returns that
    /// call's uint result unchanged. No handler in this file reads gpib_in. The value is read at
    /// the moment of the call, so whatever sits in that slot then is what gets forwarded. b must be
    /// non-null and reach at least 175664 bytes, because the read covers bytes 175656 through
    /// 175663. asda and asde read the two 8-byte slots just below it, at 175648 and 175640, so the
    /// three handlers cover three consecutive doubles.
    /// </summary>
    internal unsafe static uint aryv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_displaysfromcalfile(b, *(double*)((byte*)b + 175656));
    }

    /// <summary>
    /// Returns 0 without reading b or gpib_in, so a call changes no parser state. arzm, arzn, arzo,
    /// ashi and ashj behave the same way.
    /// </summary>
    internal unsafe static uint aryw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 0;
    }

    /// <summary>
    /// Forwards the double at offset 152571 of b to Script_setfreqstart_grf. asbj reads the same
    /// slot. asdg reads a float that starts right after it, at 152579 (152571 + 8). Changing the
    /// layout around this offset therefore affects all three handlers.
    /// </summary>
    internal unsafe static uint aryy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_setfreqstart_grf(b, *(double*)((byte*)b + 152571));
    }

    /// <summary>
    /// Passes the int at offset 152679 to Script_sweepstart, followed by a fixed 1 and 1. The same
    /// slot also feeds asbq, asbr and asfu, the six Script_xcalstimifcm handlers and the state-file
    /// handlers ashm through ashp, so whatever writes it drives all of them.
    /// </summary>
    internal unsafe static uint arzb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_sweepstart(b, *(int*)((byte*)b + 152679), 1, 1);
    }

    /// <summary>
    /// Calls Script_xcaliscommon with code 1555 and zeros for the other five arguments. It reads no
    /// field of b itself and only passes the pointer on.
    /// </summary>
    internal unsafe static uint arze(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaliscommon(b, 1555, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// Sends the constant 2 through Script_writecmd_int. Nothing else in this file calls that
    /// helper.
    /// </summary>
    internal unsafe static uint arzl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_writecmd_int(b, 2);
    }

    /// <summary>
    /// Returns 0 with no side effect, the same as aryw.
    /// </summary>
    internal unsafe static uint arzm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
       return 0u;
    }

    /// <summary>
    /// Returns 0 with no side effect, the same as aryw.
    /// </summary>
    internal unsafe static uint arzn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 0u;
    }

    /// <summary>
    /// Returns 0 with no side effect, the same as aryw.
    /// </summary>
    internal unsafe static uint arzo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 0u;
    }

    /// <summary>
    /// Only handler here that calls Script_writecmd, always with 0.
    /// </summary>
    internal unsafe static uint arzq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_writecmd(b, 0);
    }

    /// <summary>
    /// arzr and arzs differ only in the second argument to Script_writecmd_1 (0 here, 1 in arzs),
    /// both with first argument 4. arzt passes the same 4 to Script_writecmd_2. The same grouping
    /// by first argument recurs for 10 (asby to ascb), 1 (asck to ascm plus ascr) and 2 (asco to
    /// ascq).
    /// </summary>
    internal unsafe static uint arzr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_writecmd_1(b, 4, 0);
    }

    internal unsafe static uint arzs(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_writecmd_1(b, 4, 1);
    }

    /// <summary>
    /// Script_writecmd_2 with 4, the one-argument partner of the arzr/arzs pair.
    /// </summary>
    internal unsafe static uint arzt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_writecmd_2(b, 4);
    }

    /// <summary>
    /// arzu and arzv call Script_xcaldatamgt with the same first six arguments (9, 0, 0, 13, 0, 0)
    /// and differ only in the last one: 1 here, 0 in arzv. arzw passes the same six to
    /// Script_getxcaldatamgt, which takes no seventh. Keep the three argument lists in step when
    /// editing one of them. The same set, set, get pattern repeats for codes 183, 182, 96, 26, 246
    /// and 221.
    /// </summary>
    internal unsafe static uint arzu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaldatamgt(b, 9, 0, 0, 13, 0, 0, 1);
    }

    internal unsafe static uint arzv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaldatamgt(b, 9, 0, 0, 13, 0, 0, 0);
    }

    /// <summary>
    /// Getter twin of arzu and arzv. It uses the same six leading values and drops the trailing
    /// 0/1.
    /// </summary>
    internal unsafe static uint arzw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_getxcaldatamgt(b, 9, 0, 0, 13, 0, 0);
    }

    /// <summary>
    /// arzx through asac call Script_autoxcalacquisitionmode with the same leading 0, 0. The last
    /// argument counts 1, 2, 3, 4, 5, 6 in alphabetical name order, so arzx passes 1 and asac
    /// passes 6.
    /// </summary>
    internal unsafe static uint arzx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_autoxcalacquisitionmode(b, 0, 0, 1);
    }

    internal unsafe static uint arzy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_autoxcalacquisitionmode(b, 0, 0, 2);
    }

    internal unsafe static uint arzz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_autoxcalacquisitionmode(b, 0, 0, 3);
    }

    internal unsafe static uint asaa(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_autoxcalacquisitionmode(b, 0, 0, 4);
    }

    internal unsafe static uint asab(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_autoxcalacquisitionmode(b, 0, 0, 5);
    }

    internal unsafe static uint asac(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_autoxcalacquisitionmode(b, 0, 0, 6);
    }

    /// <summary>
    /// Script_writecmd_2 with 16. No handler in this file pairs 16 with Script_writecmd_1.
    /// </summary>
    internal unsafe static uint asad(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_writecmd_2(b, 16);
    }

    /// <summary>
    /// Code 183 set variant with trailing 0. asaf passes 1, and asag reads back with the same six
    /// leading values.
    /// </summary>
    internal unsafe static uint asae(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaldatamgt(b, 183, 0, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint asaf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaldatamgt(b, 183, 0, 0, 0, 0, 0, 1);
    }

    internal unsafe static uint asag(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_getxcaldatamgt(b, 183, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// Code 252 has a single set variant, with trailing 0, plus the getter asai. Codes 183 and 182
    /// each have two set variants.
    /// </summary>
    internal unsafe static uint asah(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaldatamgt(b, 252, 0, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint asai(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_getxcaldatamgt(b, 252, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// Code 182 triple: asaj passes trailing 0, asak passes 1, and asal is the getter.
    /// </summary>
    internal unsafe static uint asaj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaldatamgt(b, 182, 0, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint asak(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaldatamgt(b, 182, 0, 0, 0, 0, 0, 1);
    }

    internal unsafe static uint asal(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_getxcaldatamgt(b, 182, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// Script_xcaldel with 2335 and a 1 in the third position. The other xcaldel calls (asec 2183,
    /// asej 2174, ashe 2306) pass only zeros after the code.
    /// </summary>
    internal unsafe static uint asam(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaldel(b, 2335, 0, 1, 0, 0, 0);
    }

    /// <summary>
    /// Hands b alone to Script_xcaldoit, with no fixed codes or field reads.
    /// </summary>
    internal unsafe static uint asan(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaldoit(b);
    }

    /// <summary>
    /// Code 19 uses -1 in the third through fifth positions instead of 0. asas passes trailing 1,
    /// asbl passes 0, and asbs reads back with the same six leading values.
    /// </summary>
    internal unsafe static uint asas(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaldatamgt(b, 19, 0, -1, -1, -1, 0, 1);
    }

    /// <summary>
    /// asbg and asbi share the -1 pattern of the code-19 group and differ only in code: 1305 here,
    /// 1306 in asbi.
    /// </summary>
    internal unsafe static uint asbg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaliscommon(b, 1305, 0, -1, -1, -1, 0);
    }

    internal unsafe static uint asbi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaliscommon(b, 1306, 0, -1, -1, -1, 0);

    }

    /// <summary>
    /// Same leading shape as asbg, code 620 with -1 in three slots, followed by the double at
    /// offset 152571 as the eighth argument. That is the slot aryy also reads.
    /// </summary>
    internal unsafe static uint asbj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcalindexfromstim(b, 620, 0, -1, -1, -1, 0, *(double*)((byte*)b + 152571));
    }

    internal unsafe static uint asbl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaldatamgt(b, 19, 0, -1, -1, -1, 0, 0);
    }

    /// <summary>
    /// Code 278 covers four combinations of the last two arguments: asbm (1, 0), asbn (1, 1), asbo
    /// (2, 0) and asbp (2, 1).
    /// </summary>
    internal unsafe static uint asbm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaldatamgt(b, 278, 0, 0, 0, 0, 1, 0);
    }

    internal unsafe static uint asbn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaldatamgt(b, 278, 0, 0, 0, 0, 1, 1);
    }

    internal unsafe static uint asbo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaldatamgt(b, 278, 0, 0, 0, 0, 2, 0);
    }

    internal unsafe static uint asbp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaldatamgt(b, 278, 0, 0, 0, 0, 2, 1);
    }

    /// <summary>
    /// asbq and asbr pass the int at 152679 to Script_xcalopt and differ only in the trailing 0 or
    /// 1.
    /// </summary>
    internal unsafe static uint asbq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcalopt(b, *(int*)((byte*)b + 152679), 0);
    }

    internal unsafe static uint asbr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcalopt(b, *(int*)((byte*)b + 152679), 1);
    }

    internal unsafe static uint asbs(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_getxcaldatamgt(b, 19, 0, -1, -1, -1, 0);
    }

    /// <summary>
    /// asbu, asbv and asbw use three different codes, 374, 375 and 376, not variants of one code.
    /// asbu passes trailing 0 and the other two pass 1.
    /// </summary>
    internal unsafe static uint asbu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaldatamgt(b, 374, 0, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint asbv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaldatamgt(b, 375, 0, 0, 0, 0, 0, 1);
    }

    internal unsafe static uint asbw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaldatamgt(b, 376, 0, 0, 0, 0, 0, 1);
    }

    /// <summary>
    /// Script_xcaliscommon with code 1758 and zeros.
    /// </summary>
    internal unsafe static uint asbx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaliscommon(b, 1758, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// asby, asbz and asca send first argument 10 with 57, 58 and 59 in name order. ascb is their
    /// Script_writecmd_2 partner.
    /// </summary>
    internal unsafe static uint asby(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_writecmd_1(b, 10, 57);
    }

    internal unsafe static uint asbz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_writecmd_1(b, 10, 58);
    }

    internal unsafe static uint asca(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_writecmd_1(b, 10, 59);
    }

    internal unsafe static uint ascb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_writecmd_2(b, 10);
    }

    /// <summary>
    /// asck passes 1, ascl passes 3 and ascm passes 2. The values are not in name order, so check
    /// each handler before reordering or renumbering.
    /// </summary>
    internal unsafe static uint asck(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_writecmd_1(b, 1, 1);
    }

    internal unsafe static uint ascl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_writecmd_1(b, 1, 3);
    }

    internal unsafe static uint ascm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_writecmd_1(b, 1, 2);
    }

    /// <summary>
    /// asco and ascp send first argument 2 with 60 and 61. ascq passes the same 2 to
    /// Script_writecmd_2.
    /// </summary>
    internal unsafe static uint asco(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_writecmd_1(b, 2, 60);
    }

    internal unsafe static uint ascp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_writecmd_1(b, 2, 61);
    }

    internal unsafe static uint ascq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_writecmd_2(b, 2);
    }

    /// <summary>
    /// Script_writecmd_2 partner of the first-argument-1 group asck to ascm.
    /// </summary>
    internal unsafe static uint ascr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_writecmd_2(b, 1);
    }

    /// <summary>
    /// Code 13 has a single set variant, with trailing 1, plus the getter asct.
    /// </summary>
    internal unsafe static uint ascs(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaldatamgt(b, 13, 0, 0, 0, 0, 0, 1);
    }

    internal unsafe static uint asct(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_getxcaldatamgt(b, 13, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// Code 96 sets a 1 in the fifth position. ascu passes trailing 0, ascv passes 1, and ascw
    /// reads back with the same 1 in place.
    /// </summary>
    internal unsafe static uint ascu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaldatamgt(b, 96, 0, 0, 0, 1, 0, 0);
    }

    internal unsafe static uint ascv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaldatamgt(b, 96, 0, 0, 0, 1, 0, 1);
    }

    internal unsafe static uint ascw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_getxcaldatamgt(b, 96, 0, 0, 0, 1, 0);
    }

    /// <summary>
    /// ascx and ascy each pass only b, to Script_manualxcalacquisitionmode and Script_MXsweepOnOff
    /// respectively.
    /// </summary>
    internal unsafe static uint ascx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_manualxcalacquisitionmode(b);
    }

    internal unsafe static uint ascy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_MXsweepOnOff(b);
    }

    /// <summary>
    /// Reads the double at 175648, the middle slot of the three used by aryv, asda and asde.
    /// </summary>
    internal unsafe static uint asda(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_displaysfromcalfile(b, *(double*)((byte*)b + 175648));
    }

    internal unsafe static uint asde(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_displaysfromcalfile(b, *(double*)((byte*)b + 175640));
    }

    /// <summary>
    /// Passes code 513 and five zeros to Script_sweepdelay, then the float at 152579 as the last
    /// argument. The read covers bytes 152579 to 152582. It ends just where the int at 152583, used
    /// by asfg and asfv, begins.
    /// </summary>
    internal unsafe static uint asdg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_sweepdelay(b, 513, 0, 0, 0, 0, 0, *(float*)((byte*)b + 152579));
    }

    /// <summary>
    /// Script_writecmd3 codes follow the names only in part: asdj passes 842, asdu 843, asdw 845
    /// and asdy 844.
    /// </summary>
    internal unsafe static uint asdj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_writecmd3(b, 842, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// Like asdr, asdz, ased, asek and ashh, this calls Script_xcaliscommon with its own code (1406
    /// here) and zeros. Only the code differs among these handlers.
    /// </summary>
    internal unsafe static uint asdp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaliscommon(b, 1406, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint asdr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaliscommon(b, 1278, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint asdu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_writecmd3(b, 843, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint asdw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_writecmd3(b, 845, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint asdy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_writecmd3(b, 844, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint asdz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaliscommon(b, 1405, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// Code 26 triple: asea passes trailing 0, aseb passes 1, and asee reads back.
    /// </summary>
    internal unsafe static uint asea(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaldatamgt(b, 26, 0, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint aseb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaldatamgt(b, 26, 0, 0, 0, 0, 0, 1);
    }

    /// <summary>
    /// Script_xcaldel with code 2183 and zeros. asej uses 2174 and ashe uses 2306 with the same
    /// zeros.
    /// </summary>
    internal unsafe static uint asec(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaldel(b, 2183, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint ased(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaliscommon(b, 1320, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint asee(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_getxcaldatamgt(b, 26, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// Code 246 triple: asef passes 0, aseg passes 1, and aseh reads back.
    /// </summary>
    internal unsafe static uint asef(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaldatamgt(b, 246, 0, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint aseg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaldatamgt(b, 246, 0, 0, 0, 0, 0, 1);
    }

    internal unsafe static uint aseh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_getxcaldatamgt(b, 246, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint asej(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaldel(b, 2174, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint asek(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaliscommon(b, 1308, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// Forwards two adjacent ints, at 152787 and 152791, to Script_netWorkgetTrace. This pair
    /// starts every larger argument set that follows. The full layout has pairs at 152787, 152797,
    /// 152807 and 152817. Each pair holds two 4-byte ints, and each pair starts 10 bytes after the
    /// previous one, leaving a 2-byte gap between pairs (152791 + 4 = 152795, next read at 152797).
    /// </summary>
    internal unsafe static uint asel(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_netWorkgetTrace(b, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    /// <summary>
    /// Script_manualcorrect takes a leading 0 and the first four ints of the layout: 152787,
    /// 152791, 152797 and 152801.
    /// </summary>
    internal unsafe static uint asem(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_manualcorrect(b, 0, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791), *(int*)((byte*)b + 152797), *(int*)((byte*)b + 152801));
    }

    /// <summary>
    /// asen through asfb all call Script_manualdata with 2, 0, a selector, then the same two ints.
    /// The selectors are asen 1, aseo 10, asep 11, aseq 12, aser to asey 2 to 9, asez 10, asfa 11
    /// and asfb 12. So aseo/asez, asep/asfa and aseq/asfb make identical calls, and editing one
    /// leaves its twin as it was.
    /// </summary>
    internal unsafe static uint asen(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_manualdata(b, 2, 0, 1, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    internal unsafe static uint aseo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_manualdata(b, 2, 0, 10, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    internal unsafe static uint asep(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_manualdata(b, 2, 0, 11, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    internal unsafe static uint aseq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_manualdata(b, 2, 0, 12, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    internal unsafe static uint aser(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_manualdata(b, 2, 0, 2, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    internal unsafe static uint ases(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_manualdata(b, 2, 0, 3, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    internal unsafe static uint aset(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_manualdata(b, 2, 0, 4, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    internal unsafe static uint aseu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_manualdata(b, 2, 0, 5, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    internal unsafe static uint asev(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_manualdata(b, 2, 0, 6, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    internal unsafe static uint asew(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_manualdata(b, 2, 0, 7, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    internal unsafe static uint asex(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_manualdata(b, 2, 0, 8, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    internal unsafe static uint asey(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_manualdata(b, 2, 0, 9, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    /// <summary>
    /// Same call as aseo, with selector 10.
    /// </summary>
    internal unsafe static uint asez(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_manualdata(b, 2, 0, 10, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    internal unsafe static uint asfa(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_manualdata(b, 2, 0, 11, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    internal unsafe static uint asfb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_manualdata(b, 2, 0, 12, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    /// <summary>
    /// Script_gpiransmitskey with code 2380 and the two ints. asfy does the same with 2382.
    /// </summary>
    internal unsafe static uint asfc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_gpiransmitskey(b, 2380, 0, 0, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    /// <summary>
    /// asfd and asfn make identical calls to Script_manualpower: a leading 0 and the two ints.
    /// </summary>
    internal unsafe static uint asfd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_manualpower(b, 0, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    /// <summary>
    /// Script_manualdata with selector 1024, the only selector outside 1 to 12.
    /// </summary>
    internal unsafe static uint asfe(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_manualdata(b, 2, 0, 1024, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    /// <summary>
    /// Script_xcalregion takes two leading zeros and the four ints from 152787 to 152801. asfw
    /// passes the same four ints to Script_manualregion after a single 0.
    /// </summary>
    internal unsafe static uint asff(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcalregion(b, 0, 0, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791), *(int*)((byte*)b + 152797), *(int*)((byte*)b + 152801));
    }

    /// <summary>
    /// asfg and asfv both pass the int at 152583 to Script_waitfortrace. They differ only in the
    /// first value: 4 here, 3 in asfv.
    /// </summary>
    internal unsafe static uint asfg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_waitfortrace(b, 4, *(int*)((byte*)b + 152583));
    }

    /// <summary>
    /// The Script_sendkbd handlers pass fixed doubles: asfh 10, asfi 100, asfj 1000, asfk and asfl
    /// both 10000, then asfo 10, asfp 1000 and asfr 100. Each constant therefore appears in more
    /// than one handler.
    /// </summary>
    internal unsafe static uint asfh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_sendkbd(b, 10.0);
    }

    internal unsafe static uint asfi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_sendkbd(b, 100.0);
    }

    internal unsafe static uint asfj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_sendkbd(b, 1000.0);
    }

    internal unsafe static uint asfk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_sendkbd(b, 10000.0);
    }

    internal unsafe static uint asfl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_sendkbd(b, 10000.0);
    }

    /// <summary>
    /// Script_manualmulticor with code 2388, two zeros and the two ints.
    /// </summary>
    internal unsafe static uint asfm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_manualmulticor(b, 2388, 0, 0, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    internal unsafe static uint asfn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_manualpower(b, 0, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    internal unsafe static uint asfo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_sendkbd(b, 10.0);
    }

    internal unsafe static uint asfp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_sendkbd(b, 1000.0);
    }

    /// <summary>
    /// Script_xcalstim with code 1908, then 0 and 1, then the two ints.
    /// </summary>
    internal unsafe static uint asfq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcalstim(b, 1908, 0, 1, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    internal unsafe static uint asfr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_sendkbd(b, 100.0);
    }

    /// <summary>
    /// Script_manualbaseline with a leading 0 and the two ints.
    /// </summary>
    internal unsafe static uint asfs(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_manualbaseline(b, 0, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    /// <summary>
    /// Puts the int at 152679 before the pair at 152787 and 152791. asgd to asgf and asgj to asgl
    /// use the same ordering.
    /// </summary>
    internal unsafe static uint asfu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_netWorksetPort(b, *(int*)((byte*)b + 152679), *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    internal unsafe static uint asfv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_waitfortrace(b, 3, *(int*)((byte*)b + 152583));
    }

    internal unsafe static uint asfw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_manualregion(b, 0, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791), *(int*)((byte*)b + 152797), *(int*)((byte*)b + 152801));
    }

    internal unsafe static uint asfy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_gpiransmitskey(b, 2382, 0, 0, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    /// <summary>
    /// Script_manualentrycal with two zeros and the two ints.
    /// </summary>
    internal unsafe static uint asfz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_manualentrycal(b, 0, 0, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    /// <summary>
    /// asga, asgb and asgc pass codes 1989, 1990 and 1991 to Script_xcalstimifc with all eight ints
    /// and a final true. asgg to asgi repeat them with false. The eight reads span bytes 152787
    /// through 152824, since 152821 + 4 = 152825.
    /// </summary>
    internal unsafe static uint asga(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcalstimifc(b, 1989, 0, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791), *(int*)((byte*)b + 152797), *(int*)((byte*)b + 152801), *(int*)((byte*)b + 152807), *(int*)((byte*)b + 152811), *(int*)((byte*)b + 152817), *(int*)((byte*)b + 152821), true);
    }

    internal unsafe static uint asgb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcalstimifc(b, 1990, 0, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791), *(int*)((byte*)b + 152797), *(int*)((byte*)b + 152801), *(int*)((byte*)b + 152807), *(int*)((byte*)b + 152811), *(int*)((byte*)b + 152817), *(int*)((byte*)b + 152821), true);
    }

    internal unsafe static uint asgc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcalstimifc(b, 1991, 0, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791), *(int*)((byte*)b + 152797), *(int*)((byte*)b + 152801), *(int*)((byte*)b + 152807), *(int*)((byte*)b + 152811), *(int*)((byte*)b + 152817), *(int*)((byte*)b + 152821), true);
    }

    /// <summary>
    /// The Script_xcalstimifcm versions of asga to asgc insert the int at 152679 before the same
    /// eight ints. asgd to asgf end with true and asgj to asgl end with false.
    /// </summary>
    internal unsafe static uint asgd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcalstimifcm(b, 1989, 0, *(int*)((byte*)b + 152679), *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791), *(int*)((byte*)b + 152797), *(int*)((byte*)b + 152801), *(int*)((byte*)b + 152807), *(int*)((byte*)b + 152811), *(int*)((byte*)b + 152817), *(int*)((byte*)b + 152821), true);
    }

    internal unsafe static uint asge(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcalstimifcm(b, 1990, 0, *(int*)((byte*)b + 152679), *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791), *(int*)((byte*)b + 152797), *(int*)((byte*)b + 152801), *(int*)((byte*)b + 152807), *(int*)((byte*)b + 152811), *(int*)((byte*)b + 152817), *(int*)((byte*)b + 152821), true);
    }

    internal unsafe static uint asgf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcalstimifcm(b, 1991, 0, *(int*)((byte*)b + 152679), *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791), *(int*)((byte*)b + 152797), *(int*)((byte*)b + 152801), *(int*)((byte*)b + 152807), *(int*)((byte*)b + 152811), *(int*)((byte*)b + 152817), *(int*)((byte*)b + 152821), true);
    }

    /// <summary>
    /// Same codes and ints as asga to asgc, but with false as the last argument.
    /// </summary>
    internal unsafe static uint asgg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcalstimifc(b, 1989, 0, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791), *(int*)((byte*)b + 152797), *(int*)((byte*)b + 152801), *(int*)((byte*)b + 152807), *(int*)((byte*)b + 152811), *(int*)((byte*)b + 152817), *(int*)((byte*)b + 152821), false);
    }

    internal unsafe static uint asgh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcalstimifc(b, 1990, 0, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791), *(int*)((byte*)b + 152797), *(int*)((byte*)b + 152801), *(int*)((byte*)b + 152807), *(int*)((byte*)b + 152811), *(int*)((byte*)b + 152817), *(int*)((byte*)b + 152821), false);
    }

    internal unsafe static uint asgi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcalstimifc(b, 1991, 0, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791), *(int*)((byte*)b + 152797), *(int*)((byte*)b + 152801), *(int*)((byte*)b + 152807), *(int*)((byte*)b + 152811), *(int*)((byte*)b + 152817), *(int*)((byte*)b + 152821), false);
    }

    internal unsafe static uint asgj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcalstimifcm(b, 1989, 0, *(int*)((byte*)b + 152679), *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791), *(int*)((byte*)b + 152797), *(int*)((byte*)b + 152801), *(int*)((byte*)b + 152807), *(int*)((byte*)b + 152811), *(int*)((byte*)b + 152817), *(int*)((byte*)b + 152821), false);
    }

    internal unsafe static uint asgk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcalstimifcm(b, 1990, 0, *(int*)((byte*)b + 152679), *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791), *(int*)((byte*)b + 152797), *(int*)((byte*)b + 152801), *(int*)((byte*)b + 152807), *(int*)((byte*)b + 152811), *(int*)((byte*)b + 152817), *(int*)((byte*)b + 152821), false);
    }

    internal unsafe static uint asgl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcalstimifcm(b, 1991, 0, *(int*)((byte*)b + 152679), *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791), *(int*)((byte*)b + 152797), *(int*)((byte*)b + 152801), *(int*)((byte*)b + 152807), *(int*)((byte*)b + 152811), *(int*)((byte*)b + 152817), *(int*)((byte*)b + 152821), false);
    }

    /// <summary>
    /// Script_readtest with 0 and 1 and the two ints.
    /// </summary>
    internal unsafe static uint asgn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_readtest(b, 0, 1, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    /// <summary>
    /// asgo through asgx call Script_manualcal with selectors 1 through 10 in name order, each
    /// followed by the same two ints.
    /// </summary>
    internal unsafe static uint asgo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_manualcal(b, 1, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    internal unsafe static uint asgp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_manualcal(b, 2, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    internal unsafe static uint asgq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_manualcal(b, 3, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    internal unsafe static uint asgr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_manualcal(b, 4, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    internal unsafe static uint asgs(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_manualcal(b, 5, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    internal unsafe static uint asgt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_manualcal(b, 6, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    internal unsafe static uint asgu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_manualcal(b, 7, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    internal unsafe static uint asgv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_manualcal(b, 8, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    internal unsafe static uint asgw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_manualcal(b, 9, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    internal unsafe static uint asgx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_manualcal(b, 10, *(int*)((byte*)b + 152787), *(int*)((byte*)b + 152791));
    }

    /// <summary>
    /// Code 221 triple: asha passes trailing 0, ashc passes 1, and ashd reads back.
    /// </summary>
    internal unsafe static uint asha(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaldatamgt(b, 221, 0, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint ashc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaldatamgt(b, 221, 0, 0, 0, 0, 0, 1);
    }

    internal unsafe static uint ashd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_getxcaldatamgt(b, 221, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint ashe(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaldel(b, 2306, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// ashf and ashg pass code 1297 to Script_ifcmatrixstate and differ only in the last value, 1
    /// or 2. ashh passes the same 1297 to Script_xcaliscommon.
    /// </summary>
    internal unsafe static uint ashf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_ifcmatrixstate(b, 1297, 0, 0, 0, 0, 0, 1);
    }

    internal unsafe static uint ashg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_ifcmatrixstate(b, 1297, 0, 0, 0, 0, 0, 2);
    }

    internal unsafe static uint ashh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcaliscommon(b, 1297, 0, 0, 0, 0, 0);
    }

    internal unsafe static uint ashi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 0;
    }

    internal unsafe static uint ashj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 0;
    }

    /// <summary>
    /// ashm, ashn and asho read ints at 152679 and 152685, 6 bytes apart, so each 4-byte read
    /// leaves a 2-byte gap. ashp continues the same spacing with 152691 and 152697.
    /// </summary>
    internal unsafe static uint ashm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_grfrecallstatefile(b, 0, *(int*)((byte*)b + 152679), *(int*)((byte*)b + 152685));
    }

    /// <summary>
    /// Script_varrecallstatesetup takes two leading zeros before the same two ints that ashm and
    /// asho pass after a single 0.
    /// </summary>
    internal unsafe static uint ashn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_varrecallstatesetup(b, 0, 0, *(int*)((byte*)b + 152679), *(int*)((byte*)b + 152685));
    }

    internal unsafe static uint asho(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_grfrecallsavestatefile(b, 0, *(int*)((byte*)b + 152679), *(int*)((byte*)b + 152685));
    }

    /// <summary>
    /// Script_xcalstimifcs with code 1989 and 0, then the four ints at 152679, 152685, 152691 and
    /// 152697, then true.
    /// </summary>
    internal unsafe static uint ashp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return Script_xcalstimifcs(b, 1989, 0, *(int*)((byte*)b + 152679), *(int*)((byte*)b + 152685), *(int*)((byte*)b + 152691), *(int*)((byte*)b + 152697), true);
    }
}
