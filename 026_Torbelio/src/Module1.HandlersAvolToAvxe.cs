/*
 * Maps each handler to a fixed numeric code and a fixed set of values read at raw byte offsets
 * inside the CEgParser block. It forwards them to one of a few shared callees and returns that
 * callee's uint status unchanged. None of the handlers reads gpib_in. Every handler passes the
 * short at offset 158526. Some also pass the adjacent shorts at 158528 or 158530, the double at
 * 152571, the float at 152579, or ints starting at 152679. Handlers that read text call baxq to
 * fill the 2048-byte area at offset 6411, then run basd on it only when baxq returned zero, so
 * whatever writes these offsets must run before the handler.
 */
#pragma warning disable IDE1006 // Naming Styles

using ManagedBitmapNS;
using CenterSpace.NMath.Core;
using sysvars;
using System;
using System.Windows.Forms;

internal partial class Module1
{
    /// <summary>
    /// Reads the 16-bit value at offset 158526 and widens it to int with sign extension, so 0xFFFF
    /// arrives as -1, not 65535. It hands that value to baxl with code 1663 and zeros in the four
    /// remaining integer slots.
    /// </summary>
    internal unsafe static uint avol(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // The pointer is cast to nint before the offset is added, so 158526 is a byte count, not
        // an element index. The read therefore starts exactly 158526 bytes past b, whatever the
        // size of CEgParser.
        return baxl(b, 1663, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Same argument shape as avol. Only the callee (baxk instead of baxl) and the code (1669)
    /// differ.
    /// </summary>
    internal unsafe static uint avon(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1669, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// bawk takes an extra trailing double read from offset 152571. That value spans bytes 152571
    /// to 152578, so it ends right where the float at 152579 used by bawh begins.
    /// </summary>
    internal unsafe static uint avoo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1155, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Codes 1150, 1151, 1153, 1154 and 1155 (avoq, avow, avoy, avpa, avoo) all go to bawk with
    /// identical arguments. Only the code tells them apart.
    /// </summary>
    internal unsafe static uint avoq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1150, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avot(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1670, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal unsafe static uint avov(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1665, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal unsafe static uint avow(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1151, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avoy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1153, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avpa(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1154, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// With avol (1663) and avov (1665), this handler fills out a run of three consecutive baxl
    /// codes that differ only in the code value.
    /// </summary>
    internal unsafe static uint avpd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1664, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// bawf takes the code and the five integer slots but no floating-point value, so nothing is
    /// read from 152571 or 152579.
    /// </summary>
    internal unsafe static uint avpf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 300, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal unsafe static uint avph(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1490, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Codes 973 to 978 are spread over avpi, avpn, avpp, avpr, avpt and avpv. Each is a plain bawk
    /// call with only the 158526 short and the double.
    /// </summary>
    internal unsafe static uint avpi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 973, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avpm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1491, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal unsafe static uint avpn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 977, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avpp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 974, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avpr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 978, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avpt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 976, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avpv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 975, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avpy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1492, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// This is the first handler here that passes the short at 158530. It goes in the fifth
    /// argument slot, with the second and third slots left at zero. Offsets 158526, 158528 and
    /// 158530 are three adjacent 16-bit fields.
    /// </summary>
    internal unsafe static uint avpz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2280, *(short*)((nint)b + 158526), 0, 0, *(short*)((nint)b + 158530), 0);
    }

    internal unsafe static uint avqa(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 984, *(short*)((nint)b + 158526), 0, 0, *(short*)((nint)b + 158530), 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avqc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2281, *(short*)((nint)b + 158526), 0, 0, *(short*)((nint)b + 158530), 0);
    }

    /// <summary>
    /// bawh receives the four bytes at 152579 reinterpreted as a float, rather than the double that
    /// bawk gets. Codes 466 and 467 (avqd, avqn) are the only bawh users that also pass the 158530
    /// short.
    /// </summary>
    internal unsafe static uint avqd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawh(b, 466, *(short*)((nint)b + 158526), 0, 0, *(short*)((nint)b + 158530), 0, *(float*)((nint)b + 152579));
    }

    internal unsafe static uint avqf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 983, *(short*)((nint)b + 158526), 0, 0, *(short*)((nint)b + 158530), 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avqh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 982, *(short*)((nint)b + 158526), 0, 0, *(short*)((nint)b + 158530), 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// bawf with code 171 differs from the earlier bawf call in avpf only by also carrying the
    /// 158530 short in the fifth slot.
    /// </summary>
    internal unsafe static uint avqk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 171, *(short*)((nint)b + 158526), 0, 0, *(short*)((nint)b + 158530), 0);
    }

    internal unsafe static uint avql(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 981, *(short*)((nint)b + 158526), 0, 0, *(short*)((nint)b + 158530), 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avqn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawh(b, 467, *(short*)((nint)b + 158526), 0, 0, *(short*)((nint)b + 158530), 0, *(float*)((nint)b + 152579));
    }

    internal unsafe static uint avqq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1493, *(short*)((nint)b + 158526), 0, 0, *(short*)((nint)b + 158530), 0);
    }

    internal unsafe static uint avqr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 985, *(short*)((nint)b + 158526), 0, 0, *(short*)((nint)b + 158530), 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Codes 979 and 980 (avqv, avqt) leave the fifth slot at zero. Their neighbours 981 to 985
    /// pass the 158530 short there.
    /// </summary>
    internal unsafe static uint avqt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 980, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avqv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 979, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avqy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 233, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal unsafe static uint avra(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 230, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal unsafe static uint avrc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1596, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal unsafe static uint avre(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 231, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal unsafe static uint avrg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 232, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal unsafe static uint avri(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 234, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal unsafe static uint avrj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1105, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avrm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 229, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// bbgq takes no code. It receives the 158526 and 158530 shorts in its first two slots,
    /// followed by three ints at 152679, 152685 and 152691, which are spaced six bytes apart.
    /// </summary>
    internal unsafe static uint avrn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbgq(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), *(int*)((nint)b + 152679), *(int*)((nint)b + 152685), *(int*)((nint)b + 152691));
    }

    /// <summary>
    /// Runs in two steps. baxq with code 2036 fills the region at offset 6411. basd then handles
    /// that region only if baxq returned zero; any nonzero status from baxq is returned as is and
    /// basd is skipped.
    /// </summary>
    internal unsafe static uint avro(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num = 0u;
        int a = *(short*)((nint)b + 158526);
        // The pointer is typed CEgParser* only as an intermediate. It is recast to sbyte* for both
        // calls, so it addresses bytes 6411 onward of the same block, not a second parser.
        CEgParser* ptr = (CEgParser*)((nint)b + 6411);
        // 2048 is the capacity passed to baxq with the pointer, so the writable range is bytes
        // 6411 to 8458. That range lies well below every other offset these handlers read, all of
        // which are above 150000.
        num = baxq(b, 2036, a, 0, 0, *(short*)((nint)b + 158530), 0, (sbyte*)ptr, 2048);
        // basd sees the buffer only after a zero status. This way it never processes a region that
        // a failed baxq may have left partly filled.
        if (num == 0)
            num = basd(b, (sbyte*)ptr);
        return num;
    }

    /// <summary>
    /// bbgr gets the 158526 short, a literal 0, the four ints at 152679, 152685, 152691 and 152697,
    /// and a trailing literal 1.
    /// </summary>
    internal unsafe static uint avrp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbgr(b, *(short*)((nint)b + 158526), 0, *(int*)((nint)b + 152679), *(int*)((nint)b + 152685), *(int*)((nint)b + 152691), *(int*)((nint)b + 152697), 1);
    }

    /// <summary>
    /// Same two-step read as avro, but with code 2037 and a zero in place of the 158530 short.
    /// </summary>
    internal unsafe static uint avrq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num = 0u;
        int a = *(short*)((nint)b + 158526);
        CEgParser* ptr = (CEgParser*)((nint)b + 6411);
        num = baxq(b, 2037, a, 0, 0, 0, 0, (sbyte*)ptr, 2048);
        if (num == 0)
            num = basd(b, (sbyte*)ptr);
        return num;
    }

    internal unsafe static uint avrs(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 235, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal unsafe static uint avru(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Passes the literal code 0 to bawf. Other bawf handlers here use codes such as 4, 150 and
        // 229 to 235.
        return bawf(b, 0, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal unsafe static uint avrw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1250, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal unsafe static uint avry(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Unlike the other baxk handlers, this one places the 158530 short in the fifth slot.
        return baxk(b, 1251, *(short*)((nint)b + 158526), 0, 0, *(short*)((nint)b + 158530), 0);
    }

    internal unsafe static uint avrz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 604, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avsb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 605, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avse(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 4, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal unsafe static uint avsf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawh(b, 427, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(float*)((nint)b + 152579));
    }

    internal unsafe static uint avsi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1248, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal unsafe static uint avsj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 923, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avsm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 150, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal unsafe static uint avso(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1475, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Shares code 1962 with avsq. This handler passes the int at 152679 through baxo, while avsq
    /// reads into the 6411 buffer through baxq. The two callees therefore handle the same code in
    /// different ways.
    /// </summary>
    internal unsafe static uint avsp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1962, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(int*)((nint)b + 152679));
    }

    /// <summary>
    /// Buffer counterpart of avsp for code 1962. Its zero-status gate before basd is the same as in
    /// avro.
    /// </summary>
    internal unsafe static uint avsq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num = 0u;
        int a = *(short*)((nint)b + 158526);
        CEgParser* ptr = (CEgParser*)((nint)b + 6411);
        num = baxq(b, 1962, a, 0, 0, 0, 0, (sbyte*)ptr, 2048);
        if (num == 0)
            num = basd(b, (sbyte*)ptr);
        return num;
    }

    internal unsafe static uint avss(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1476, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// This is the first handler that passes the 158528 short, placed directly after the 158526
    /// short in the second argument slot.
    /// </summary>
    internal unsafe static uint avst(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2265, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
    }

    /// <summary>
    /// Codes 924 to 932, and 934 and 935 and 936 to 942 further on, all use this bawk shape with
    /// both the 158526 and 158528 shorts.
    /// </summary>
    internal unsafe static uint avsu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 932, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avsw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 926, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avsy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 931, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avta(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 151, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
    }

    internal unsafe static uint avtb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 929, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avtd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 927, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avtf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 924, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Pairs with avti on code 1963, following the same int-versus-buffer split as avsp and avsq,
    /// but with the 158528 short added.
    /// </summary>
    internal unsafe static uint avth(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1963, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(int*)((nint)b + 152679));
    }

    internal unsafe static uint avti(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num = 0u;
        int a = *(short*)((nint)b + 158526);
        // The second short is held in b2 because b is already the parser pointer parameter. Like
        // a, it is sign-extended from 16 bits before the call.
        int b2 = *(short*)((nint)b + 158528);
        CEgParser* ptr = (CEgParser*)((nint)b + 6411);
        num = baxq(b, 1963, a, b2, 0, 0, 0, (sbyte*)ptr, 2048);
        if (num == 0)
            num = basd(b, (sbyte*)ptr);
        return num;
    }

    internal unsafe static uint avtj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 930, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avtl(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 928, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avtn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 925, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avtq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1477, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
    }

    /// <summary>
    /// Code 933 sits between 932 and 934, which both pass the 158528 short, yet this handler leaves
    /// the second slot at zero.
    /// </summary>
    internal unsafe static uint avtr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 933, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avtt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2274, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
    }

    internal unsafe static uint avtu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 941, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avtw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 935, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avty(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 938, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// bawe with code 159 carries both shorts. The other bawe handlers, 165 and 166 (avuq, avwo),
    /// carry only 158526, and 160 (avwa) carries both again.
    /// </summary>
    internal unsafe static uint avua(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawe(b, 159, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
    }

    /// <summary>
    /// Pairs with avuc on code 1967 and follows the same split between baxo with the 152679 int and
    /// baxq with the buffer.
    /// </summary>
    internal unsafe static uint avub(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1967, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(int*)((nint)b + 152679));
    }

    /// <summary>
    /// Buffer read for code 1967. A nonzero result from baxq is returned without calling basd.
    /// </summary>
    internal unsafe static uint avuc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num = 0u;
        int a = *(short*)((nint)b + 158526);
        int b2 = *(short*)((nint)b + 158528);
        CEgParser* ptr = (CEgParser*)((nint)b + 6411);
        num = baxq(b, 1967, a, b2, 0, 0, 0, (sbyte*)ptr, 2048);
        if (num == 0)
            num = basd(b, (sbyte*)ptr);
        return num;
    }

    internal unsafe static uint avue(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1481, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
    }

    internal unsafe static uint avug(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 156, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
    }

    internal unsafe static uint avui(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1485, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// baxv with code 2277 passes only the 158526 short. Codes 2274 and 2275 (avtt, avvt) also pass
    /// 158528, and 2280 and 2281 pass 158530.
    /// </summary>
    internal unsafe static uint avuj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2277, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Codes 968, 962, 965, 959, 956, 953, 950, 947 and 944 run through avuk to avvd. avwi to avxb
    /// repeat the same sequence with each code raised by one, for example 968 becomes 969 and 944
    /// becomes 945.
    /// </summary>
    internal unsafe static uint avuk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 968, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avum(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 962, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avuo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 965, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avuq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawe(b, 165, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal unsafe static uint avur(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 959, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avut(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 956, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avuv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 953, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Pairs with avuy on code 1964. Neither handler passes the 158528 short.
    /// </summary>
    internal unsafe static uint avux(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1964, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(int*)((nint)b + 152679));
    }

    /// <summary>
    /// Buffer read for code 1964, using the same 6411 region and 2048 capacity as every other baxq
    /// call here.
    /// </summary>
    internal unsafe static uint avuy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num = 0u;
        int a = *(short*)((nint)b + 158526);
        CEgParser* ptr = (CEgParser*)((nint)b + 6411);
        num = baxq(b, 1964, a, 0, 0, 0, 0, (sbyte*)ptr, 2048);
        if (num == 0)
            num = basd(b, (sbyte*)ptr);
        return num;
    }

    internal unsafe static uint avuz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 950, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avvb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 947, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avvd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 944, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avvg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1478, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal unsafe static uint avvi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 162, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Pairs with avvk on code 1970, with both shorts passed. baxo receives the int at 152679 as
    /// its last argument.
    /// </summary>
    internal unsafe static uint avvj(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1970, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(int*)((nint)b + 152679));
    }

    /// <summary>
    /// Buffer read for code 1970. b2 carries the 158528 short into the second slot of baxq.
    /// </summary>
    internal unsafe static uint avvk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num = 0u;
        int a = *(short*)((nint)b + 158526);
        int b2 = *(short*)((nint)b + 158528);
        CEgParser* ptr = (CEgParser*)((nint)b + 6411);
        num = baxq(b, 1970, a, b2, 0, 0, 0, (sbyte*)ptr, 2048);
        if (num == 0)
            num = basd(b, (sbyte*)ptr);
        return num;
    }

    internal unsafe static uint avvm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 152, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// Code 934 passes the 158528 short, unlike code 933 in avtr.
    /// </summary>
    internal unsafe static uint avvn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 934, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avvq(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1488, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal unsafe static uint avvs(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1486, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal unsafe static uint avvt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2275, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
    }

    internal unsafe static uint avvu(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 942, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avvw(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 936, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avvy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 939, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avwa(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawe(b, 160, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
    }

    /// <summary>
    /// Pairs with avwc on code 1968. This one passes the 152679 int to baxo instead of filling the
    /// buffer.
    /// </summary>
    internal unsafe static uint avwb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1968, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(int*)((nint)b + 152679));
    }

    /// <summary>
    /// Buffer read for code 1968, with the same zero-status gate before basd.
    /// </summary>
    internal unsafe static uint avwc(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num = 0u;
        int a = *(short*)((nint)b + 158526);
        int b2 = *(short*)((nint)b + 158528);
        CEgParser* ptr = (CEgParser*)((nint)b + 6411);
        num = baxq(b, 1968, a, b2, 0, 0, 0, (sbyte*)ptr, 2048);
        if (num == 0)
            num = basd(b, (sbyte*)ptr);
        return num;
    }

    internal unsafe static uint avwe(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1482, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
    }

    internal unsafe static uint avwg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawf(b, 157, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
    }

    internal unsafe static uint avwh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2278, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// First of the second bawk run. Its code, 969, is avuk's code plus one, and the argument
    /// layout is the same.
    /// </summary>
    internal unsafe static uint avwi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 969, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avwk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 963, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avwm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 966, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avwo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawe(b, 166, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal unsafe static uint avwp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 960, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avwr(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 957, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avwt(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 954, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// Pairs with avww on code 1965, passing only the 158526 short alongside the 152679 int.
    /// </summary>
    internal unsafe static uint avwv(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxo(b, 1965, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(int*)((nint)b + 152679));
    }

    /// <summary>
    /// Buffer read for code 1965. If baxq fails, its status becomes the handler's result and basd
    /// does not run.
    /// </summary>
    internal unsafe static uint avww(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        uint num = 0u;
        int a = *(short*)((nint)b + 158526);
        CEgParser* ptr = (CEgParser*)((nint)b + 6411);
        num = baxq(b, 1965, a, 0, 0, 0, 0, (sbyte*)ptr, 2048);
        if (num == 0)
            num = basd(b, (sbyte*)ptr);
        return num;
    }

    internal unsafe static uint avwx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 951, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avwz(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 948, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    internal unsafe static uint avxb(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 945, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// baxl with code 1479 follows avvg's 1478. Like it, this handler passes only the 158526 short.
    /// </summary>
    internal unsafe static uint avxe(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxl(b, 1479, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }
}
