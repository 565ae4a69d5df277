/*
 * Forwards parsed values to shared routines. Each handler takes the parser block `b` and an
 * input-buffer pointer, and returns a `uint` result. It reads its arguments straight out of `b` at
 * fixed byte offsets. These are shorts at 158526, 158528 and 158532, and a float, double or int
 * near 152571–152791. It then makes exactly one call into one of several routines, usually with a
 * constant first argument that sets which operation that routine runs. The result is returned
 * unchanged. Three handlers (`awnr`, `awue`, `awui`) take two steps instead: `baxq` fills a
 * 2048-byte region of `b` at offset 6411, and `basd` then reads that region, but only if `baxq`
 * returned zero. Because the handlers share one signature, any of them can be invoked the same
 * way.
 */
namespace Torbelio
{
    internal partial class Module1
    {
        /// <summary>
        /// Reads the short at offset 158526 and sign-extends it to int, so stored bytes 0xFF 0xFF
        /// arrive as -1, not 65535. The float at offset 152579 goes into the last slot. The four
        /// middle slots are fixed at zero, and the constant 534 sets which `bawh` operation runs.
        /// The sibling handlers below follow this layout and change only the constant or which
        /// slots are filled.
        /// </summary>
        internal static unsafe uint awno(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawh(b, 534, *(short*)((long)b + 158526L), 0, 0, 0, 0, *(float*)((long)b + 152579L));
        }

        /// <summary>
        /// Unlike most handlers, `bbcd` gets no constant selector. It takes both shorts (158526 and
        /// 158532) plus four floats read at 152579, 152597, 152615 and 152633. Those float offsets
        /// step by 18 bytes, so the four values are separate fields and do not form a packed float
        /// array.
        /// </summary>
        internal static unsafe uint awnq(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bbcd(
                b,
                *(short*)((long)b + 158526L),
                0,
                *(short*)((long)b + 158532L),
                *(float*)((long)b + 152579L),
                *(float*)((long)b + 152597L),
                *(float*)((long)b + 152615L),
                *(float*)((long)b + 152633L));
        }

        /// <summary>
        /// Two-step handler: `baxq` writes into a scratch region inside `b`, then `basd` consumes
        /// that same region. The two calls must stay in this order, because `basd` reads whatever
        /// `baxq` left in the buffer.
        /// </summary>
        internal static unsafe uint awnr(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            uint result;
            CEgParser* buffer;
            int address;
            // The short at 158532 is sign-extended into an int. It goes to `baxq` in the fifth
            // slot, the same slot other handlers use for this field.
            int parameter = *(short*)((long)b + 158532L);
            address = *(short*)((long)b + 158526L);
            // The scratch region starts at byte 6411 of the parser block, and 2048 is passed as
            // its size, so it spans offsets 6411 through 8458. That range ends far below the
            // fields at 152571 and up that the handlers read. The cast to `CEgParser*` only
            // carries the address; the region is handed on as `sbyte*`.
            buffer = (CEgParser*)((long)b + 6411L);
            result = baxq(b, 2062, address, 0, parameter, 0, 0, (sbyte*)buffer, 2048);
            // A nonzero result from `baxq` is returned as is, and `basd` is skipped, so the buffer
            // is only consumed after `baxq` yields 0. When `baxq` yields 0, the handler's result
            // becomes whatever `basd` returns.
            if (result == 0U)
            {
                result = basd(b, (sbyte*)buffer);
            }
            return result;
        }

        /// <summary>
        /// Calls `baxv` with both shorts: 158526 in the third slot and 158532 in the fifth. Most
        /// other `baxv` handlers in this class pass only the first short.
        /// </summary>
        internal static unsafe uint awns(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxv(b, 2359, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0);
        }

        /// <summary>
        /// Same layout as `awno`, except the short at 158532 also fills the fifth slot, and the
        /// constant is 540.
        /// </summary>
        internal static unsafe uint awnt(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawh(b, 540, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0, *(float*)((long)b + 152579L));
        }

        /// <summary>
        /// `baxl` takes no trailing value, so this handler passes only the selector 1638 and the
        /// two shorts.
        /// </summary>
        internal static unsafe uint awnw(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxl(b, 1638, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0);
        }

        /// <summary>
        /// The double is read at offset 152571. Its 8 bytes end exactly at 152579, where the float
        /// used by the `bawh` handlers begins, so the two fields sit back to back in `b`.
        /// </summary>
        internal static unsafe uint awnx(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawk(b, 1144, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0, *(double*)((long)b + 152571L));
        }

        /// <summary>
        /// Identical to `awnx` except for the selector, 1145 instead of 1144.
        /// </summary>
        internal static unsafe uint awnz(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawk(b, 1145, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0, *(double*)((long)b + 152571L));
        }

        /// <summary>
        /// `awob`, `awof`, `awod` and `awoh` pass selectors 535–538 with the same arguments. `awnt`
        /// above uses 540 with this layout too.
        /// </summary>
        internal static unsafe uint awob(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawh(b, 535, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0, *(float*)((long)b + 152579L));
        }

        internal static unsafe uint awod(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawh(b, 537, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0, *(float*)((long)b + 152579L));
        }

        internal static unsafe uint awof(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawh(b, 536, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0, *(float*)((long)b + 152579L));
        }

        internal static unsafe uint awoh(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawh(b, 538, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0, *(float*)((long)b + 152579L));
        }

        /// <summary>
        /// `bawf` receives only the selector and the short at 158526. No floating-point value is
        /// read.
        /// </summary>
        internal static unsafe uint awok(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 30, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awol(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxk(b, 1252, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        /// <summary>
        /// `bazn` gets the short at 158526 and the int at 152679, with no selector. The int is read
        /// as 4 raw bytes at that offset.
        /// </summary>
        internal static unsafe uint awom(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bazn(b, *(short*)((long)b + 158526L), 0, *(int*)((long)b + 152679L));
        }

        /// <summary>
        /// `awon`, `awoo`, `awop`, `awoq` and `awor` differ only in the selector given to `baxv`:
        /// 2285–2288 and 2294. The later `awss`–`awsv` handlers fill in 2289–2292, and `awoy` uses
        /// 2293.
        /// </summary>
        internal static unsafe uint awon(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxv(b, 2285, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awoo(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxv(b, 2286, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awop(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxv(b, 2287, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awoq(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxv(b, 2288, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awor(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxv(b, 2294, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        /// <summary>
        /// From here the float-carrying `bawh` handlers (selectors 470–490) pass zeros where `awnt`
        /// passes the short at 158532. Only 158526 and the float at 152579 vary.
        /// </summary>
        internal static unsafe uint awos(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawh(b, 477, *(short*)((long)b + 158526L), 0, 0, 0, 0, *(float*)((long)b + 152579L));
        }

        internal static unsafe uint awov(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxl(b, 1506, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awow(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawh(b, 478, *(short*)((long)b + 158526L), 0, 0, 0, 0, *(float*)((long)b + 152579L));
        }

        internal static unsafe uint awoy(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxv(b, 2293, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        /// <summary>
        /// `awoz` and `awpb` pass identical arguments, including selector 473, so calling either
        /// gives the same result.
        /// </summary>
        internal static unsafe uint awoz(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawh(b, 473, *(short*)((long)b + 158526L), 0, 0, 0, 0, *(float*)((long)b + 152579L));
        }

        internal static unsafe uint awpb(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawh(b, 473, *(short*)((long)b + 158526L), 0, 0, 0, 0, *(float*)((long)b + 152579L));
        }

        internal static unsafe uint awpd(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawh(b, 474, *(short*)((long)b + 158526L), 0, 0, 0, 0, *(float*)((long)b + 152579L));
        }

        /// <summary>
        /// The `baxl` handlers in this stretch use selectors 1497–1510 with the same zero-filled
        /// layout. Only the constant tells them apart.
        /// </summary>
        internal static unsafe uint awpg(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxl(b, 1503, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awph(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxv(b, 2235, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awpj(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxl(b, 1504, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awpk(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawh(b, 475, *(short*)((long)b + 158526L), 0, 0, 0, 0, *(float*)((long)b + 152579L));
        }

        internal static unsafe uint awpn(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxl(b, 1505, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awpo(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawh(b, 476, *(short*)((long)b + 158526L), 0, 0, 0, 0, *(float*)((long)b + 152579L));
        }

        internal static unsafe uint awpr(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 179, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awpt(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxl(b, 1497, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        /// <summary>
        /// `bbfj` takes no selector; its trailing argument is 1 here and 2 in `awqy`. That last
        /// value is what separates the two handlers.
        /// </summary>
        internal static unsafe uint awpv(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bbfj(b, *(short*)((long)b + 158526L), 0, 0, 1);
        }

        internal static unsafe uint awpw(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawh(b, 479, *(short*)((long)b + 158526L), 0, 0, 0, 0, *(float*)((long)b + 152579L));
        }

        internal static unsafe uint awpy(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 184, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awqc(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxl(b, 1507, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awqd(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawh(b, 484, *(short*)((long)b + 158526L), 0, 0, 0, 0, *(float*)((long)b + 152579L));
        }

        internal static unsafe uint awqf(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawh(b, 480, *(short*)((long)b + 158526L), 0, 0, 0, 0, *(float*)((long)b + 152579L));
        }

        internal static unsafe uint awqh(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawh(b, 481, *(short*)((long)b + 158526L), 0, 0, 0, 0, *(float*)((long)b + 152579L));
        }

        internal static unsafe uint awqk(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 183, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awqm(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxl(b, 1508, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awqo(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 182, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        /// <summary>
        /// This group of `bawk` handlers (selectors 992–1003) passes both shorts plus the double at
        /// 152571. Adjacent pairs such as 998/999 share everything else.
        /// </summary>
        internal static unsafe uint awqp(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawk(b, 998, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0, *(double*)((long)b + 152571L));
        }

        internal static unsafe uint awqr(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawk(b, 999, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0, *(double*)((long)b + 152571L));
        }

        internal static unsafe uint awqt(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawk(b, 994, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0, *(double*)((long)b + 152571L));
        }

        internal static unsafe uint awqv(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawk(b, 995, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0, *(double*)((long)b + 152571L));
        }

        /// <summary>
        /// Same call as `awpv` apart from the final argument, 2 instead of 1.
        /// </summary>
        internal static unsafe uint awqy(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bbfj(b, *(short*)((long)b + 158526L), 0, 0, 2);
        }

        internal static unsafe uint awqz(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawh(b, 485, *(short*)((long)b + 158526L), 0, 0, 0, 0, *(float*)((long)b + 152579L));
        }

        internal static unsafe uint awrb(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 187, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awrf(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxl(b, 1509, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awrg(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawh(b, 490, *(short*)((long)b + 158526L), 0, 0, 0, 0, *(float*)((long)b + 152579L));
        }

        internal static unsafe uint awri(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawh(b, 486, *(short*)((long)b + 158526L), 0, 0, 0, 0, *(float*)((long)b + 152579L));
        }

        internal static unsafe uint awrk(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawh(b, 487, *(short*)((long)b + 158526L), 0, 0, 0, 0, *(float*)((long)b + 152579L));
        }

        internal static unsafe uint awrn(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 186, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awrp(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxl(b, 1510, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awrr(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 185, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        /// <summary>
        /// The 1000–1003 selectors continue the `bawk` series begun at 992. Each gets the short at
        /// 158532 in the fifth slot.
        /// </summary>
        internal static unsafe uint awrs(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawk(b, 1002, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0, *(double*)((long)b + 152571L));
        }

        internal static unsafe uint awru(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawk(b, 1003, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0, *(double*)((long)b + 152571L));
        }

        internal static unsafe uint awrw(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawk(b, 1000, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0, *(double*)((long)b + 152571L));
        }

        internal static unsafe uint awry(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawk(b, 1001, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0, *(double*)((long)b + 152571L));
        }

        internal static unsafe uint awsb(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 181, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        /// <summary>
        /// `awsc` and `awse` (1004, 1005) differ from the earlier `bawk` handlers by putting zero,
        /// not the short at 158532, in the fifth slot.
        /// </summary>
        internal static unsafe uint awsc(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawk(b, 1004, *(short*)((long)b + 158526L), 0, 0, 0, 0, *(double*)((long)b + 152571L));
        }

        internal static unsafe uint awse(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawk(b, 1005, *(short*)((long)b + 158526L), 0, 0, 0, 0, *(double*)((long)b + 152571L));
        }

        internal static unsafe uint awsh(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 180, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awsi(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawk(b, 992, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0, *(double*)((long)b + 152571L));
        }

        internal static unsafe uint awsk(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawk(b, 993, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0, *(double*)((long)b + 152571L));
        }

        internal static unsafe uint awsm(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawk(b, 996, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0, *(double*)((long)b + 152571L));
        }

        internal static unsafe uint awso(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawk(b, 997, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0, *(double*)((long)b + 152571L));
        }

        /// <summary>
        /// Together with `awpr`, `awpy`, `awqk`, `awqo`, `awrb`, `awrn`, `awrr`, `awsb` and `awsh`,
        /// this covers `bawf` selectors 178–187. Only 158526 is supplied.
        /// </summary>
        internal static unsafe uint awsr(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 178, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awss(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxv(b, 2289, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awst(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxv(b, 2290, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awsu(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxv(b, 2291, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awsv(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxv(b, 2292, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awsx(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxl(b, 1499, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awsy(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawh(b, 471, *(short*)((long)b + 158526L), 0, 0, 0, 0, *(float*)((long)b + 152579L));
        }

        internal static unsafe uint awtb(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxl(b, 1501, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awtc(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawh(b, 470, *(short*)((long)b + 158526L), 0, 0, 0, 0, *(float*)((long)b + 152579L));
        }

        /// <summary>
        /// Passes the same arguments as `awtc`, selector 470 included, so the two are
        /// interchangeable in effect.
        /// </summary>
        internal static unsafe uint awte(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawh(b, 470, *(short*)((long)b + 158526L), 0, 0, 0, 0, *(float*)((long)b + 152579L));
        }

        internal static unsafe uint awtg(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawh(b, 472, *(short*)((long)b + 158526L), 0, 0, 0, 0, *(float*)((long)b + 152579L));
        }

        internal static unsafe uint awtj(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxl(b, 1502, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awtl(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxl(b, 1500, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        /// <summary>
        /// Unlike the other `baxl` handlers near it, this one also forwards the short at 158532 in
        /// the fifth slot.
        /// </summary>
        internal static unsafe uint awtn(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxl(b, 1498, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0);
        }

        /// <summary>
        /// `bawc` is called with selector 10, both shorts, and a trailing 1. This is the only
        /// `bawc` call in this class.
        /// </summary>
        internal static unsafe uint awto(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawc(b, 10, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0, 1);
        }

        /// <summary>
        /// `baxa` takes no selector. It gets both shorts and the double at 152571, in that order.
        /// </summary>
        internal static unsafe uint awtr(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxa(b, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), *(double*)((long)b + 152571L));
        }

        /// <summary>
        /// `bazd` gets both shorts and a trailing `false`. No numeric value is read from `b` beyond
        /// the two shorts.
        /// </summary>
        internal static unsafe uint awtt(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bazd(b, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), false);
        }

        internal static unsafe uint awtv(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 9, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0);
        }

        internal static unsafe uint awtw(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxv(b, 2369, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awty(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxl(b, 1432, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awua(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxl(b, 1430, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awuc(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxl(b, 1433, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        /// <summary>
        /// `baxo` with selector 1919 passes the int at 152679. `awue` below uses the same selector
        /// 1919 but goes through `baxq` and the scratch buffer instead.
        /// </summary>
        internal static unsafe uint awud(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxo(b, 1919, *(short*)((long)b + 158526L), 0, 0, 0, 0, *(int*)((long)b + 152679L));
        }

        /// <summary>
        /// Same two-step shape as `awnr`, but only the short at 158526 is forwarded. The fifth slot
        /// is zero, and the selector is 1919.
        /// </summary>
        internal static unsafe uint awue(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            uint result;
            CEgParser* buffer;
            int address = *(short*)((long)b + 158526L);
            buffer = (CEgParser*)((long)b + 6411L);
            // `baxq` is again given the 2048-byte region at offset 6411. `basd` below reads only
            // from that region, so both calls must use the same pointer.
            result = baxq(b, 1919, address, 0, 0, 0, 0, (sbyte*)buffer, 2048);
            if (result == 0U)
            {
                result = basd(b, (sbyte*)buffer);
            }
            return result;
        }

        /// <summary>
        /// `baub` here and `baua` in `awug` take identical argument lists. The only difference is
        /// the routine itself; both end with `true`.
        /// </summary>
        internal static unsafe uint awuf(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baub(b, *(short*)((long)b + 158526L), 0, 0, 0, 0, *(int*)((long)b + 152679L), true);
        }

        internal static unsafe uint awug(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baua(b, *(short*)((long)b + 158526L), 0, 0, 0, 0, *(int*)((long)b + 152679L), true);
        }

        /// <summary>
        /// First handler to read the short at 158528, which is 2 bytes after 158526. It goes into
        /// the fourth slot, which the other handlers leave at zero.
        /// </summary>
        internal static unsafe uint awuh(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxo(b, 1920, *(short*)((long)b + 158526L), *(short*)((long)b + 158528L), 0, 0, 0, *(int*)((long)b + 152679L));
        }

        /// <summary>
        /// The buffer variant of `awuh`, with selector 1920. The short at 158528 is forwarded as
        /// the fourth argument to `baxq`.
        /// </summary>
        internal static unsafe uint awui(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            uint result;
            CEgParser* buffer;
            int address;
            int parameter = *(short*)((long)b + 158528L);
            address = *(short*)((long)b + 158526L);
            buffer = (CEgParser*)((long)b + 6411L);
            // If `baxq` returns nonzero, that code is returned and `basd` is skipped, as in `awnr`
            // and `awue`.
            result = baxq(b, 1920, address, parameter, 0, 0, 0, (sbyte*)buffer, 2048);
            if (result == 0U)
            {
                result = basd(b, (sbyte*)buffer);
            }
            return result;
        }

        internal static unsafe uint awuk(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 115, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awum(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxl(b, 1431, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        /// <summary>
        /// `bber` takes two ints, at 152679 and 152685. They are 6 bytes apart, so the second int
        /// starts 2 bytes after the first one ends.
        /// </summary>
        internal static unsafe uint awun(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bber(
                b,
                *(short*)((long)b + 158526L),
                0,
                *(short*)((long)b + 158532L),
                *(int*)((long)b + 152679L),
                *(int*)((long)b + 152685L));
        }

        /// <summary>
        /// `bbet` gets just the two shorts, with a zero between them and no trailing value.
        /// </summary>
        internal static unsafe uint awuo(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bbet(b, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L));
        }

        internal static unsafe uint awuq(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 114, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awur(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bbeq(b, *(short*)((long)b + 158526L), 0, *(int*)((long)b + 152679L));
        }

        /// <summary>
        /// `bbdi` receives the ints at 152787 and 152791, which are 4 bytes apart and so
        /// contiguous. It gets no zero placeholder after the short at 158526. This handler passes
        /// `true`, `true`; `awuu` passes `false`, `true`.
        /// </summary>
        internal static unsafe uint awus(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bbdi(b, *(short*)((long)b + 158526L), *(int*)((long)b + 152787L), *(int*)((long)b + 152791L), true, true);
        }

        /// <summary>
        /// Differs from `awus` only in the first flag, which is `false` here.
        /// </summary>
        internal static unsafe uint awuu(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bbdi(b, *(short*)((long)b + 158526L), *(int*)((long)b + 152787L), *(int*)((long)b + 152791L), false, true);
        }

        internal static unsafe uint awuw(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxl(b, 1443, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0);
        }

        internal static unsafe uint awuy(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 401, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        /// <summary>
        /// The handlers from here through `awwa` call `bawf` with selectors 403–416 and include the
        /// short at 158532. `awuy` (401) and `awwi` (402) leave that slot at zero.
        /// </summary>
        internal static unsafe uint awva(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 406, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0);
        }

        internal static unsafe uint awvc(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 416, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0);
        }

        internal static unsafe uint awve(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 415, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0);
        }

        internal static unsafe uint awvg(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 412, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0);
        }

        internal static unsafe uint awvi(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 407, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0);
        }

        internal static unsafe uint awvk(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 404, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0);
        }

        internal static unsafe uint awvm(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 403, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0);
        }

        internal static unsafe uint awvo(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 405, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0);
        }

        internal static unsafe uint awvq(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 408, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0);
        }

        internal static unsafe uint awvs(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 413, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0);
        }

        internal static unsafe uint awvu(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 414, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0);
        }

        internal static unsafe uint awvw(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 411, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0);
        }

        internal static unsafe uint awvy(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 409, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0);
        }

        internal static unsafe uint awwa(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 410, *(short*)((long)b + 158526L), 0, *(short*)((long)b + 158532L), 0, 0);
        }

        /// <summary>
        /// The `baxl` selector 1792 is forwarded with only the short at 158526. `awwz` below does
        /// the same with 1756.
        /// </summary>
        internal static unsafe uint awwc(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxl(b, 1792, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        /// <summary>
        /// `awwd` and `awwf` (587, 588), and `awxa` and `awxc` (584, 585), are float-carrying
        /// `bawh` calls that follow the zero-filled layout.
        /// </summary>
        internal static unsafe uint awwd(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawh(b, 587, *(short*)((long)b + 158526L), 0, 0, 0, 0, *(float*)((long)b + 152579L));
        }

        internal static unsafe uint awwf(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawh(b, 588, *(short*)((long)b + 158526L), 0, 0, 0, 0, *(float*)((long)b + 152579L));
        }

        internal static unsafe uint awwi(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 402, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        /// <summary>
        /// `baxk` handlers pass the selector and the short at 158526 only. `awwj` and `awwl` use
        /// 1755 and 1754, and `awol` uses 1252.
        /// </summary>
        internal static unsafe uint awwj(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxk(b, 1755, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awwl(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxk(b, 1754, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        /// <summary>
        /// Starts a run of `bawf` calls with selectors between 358 and 373 that pass no short at
        /// 158532. It continues through `awxf` (362) and `awxh` (365).
        /// </summary>
        internal static unsafe uint awwn(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 363, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awwp(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 358, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awwr(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 373, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awwt(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 372, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awwv(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 369, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awwx(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 364, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awwz(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return baxl(b, 1756, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        internal static unsafe uint awxa(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawh(b, 584, *(short*)((long)b + 158526L), 0, 0, 0, 0, *(float*)((long)b + 152579L));
        }

        internal static unsafe uint awxc(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawh(b, 585, *(short*)((long)b + 158526L), 0, 0, 0, 0, *(float*)((long)b + 152579L));
        }

        internal static unsafe uint awxf(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 362, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }

        /// <summary>
        /// The last handler follows the same pattern: selector 365 plus the sign-extended short at
        /// 158526, with the remaining slots zero.
        /// </summary>
        internal static unsafe uint awxh(CEgParser* b, gpib_input_buffer* gpib_in)
        {
            return bawf(b, 365, *(short*)((long)b + 158526L), 0, 0, 0, 0);
        }
    }
}
