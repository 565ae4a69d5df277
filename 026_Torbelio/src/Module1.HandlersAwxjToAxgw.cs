/*
 * Each handler takes a parser block and an input buffer, reads its arguments from fixed byte
 * offsets inside the parser block, and passes them to one of a small set of shared routines. It
 * returns that routine's uint status unchanged. Most handlers pass a constant code as the second
 * argument, so the routine called and that code together select the operation. The 16-bit value at
 * offset 158526 fills the first positional slot in most handlers. Others add 16-bit values from
 * 158528, 158530 or 158532, or a double, float or int stored between offsets 152571 and 152794.
 * Only axfv makes two calls, running the second only if the first succeeds.
 */
using System;


partial class Module1
{
 /// <summary>
 /// Passes code 361 and the 16-bit value at offset 158526 to bawf, with the other four slots set to
 /// 0. The handlers through awxx have the same shape and differ only in the code: 370, 371, 368,
 /// 366, 359, 367 and 360.
 /// </summary>
 internal static unsafe uint awxj(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  // The two-byte read covers offsets 158526 and 158527, so the parser block must span at least
  // 158528 bytes for any handler that reads this field.
  return bawf(b, 361, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint awxl(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawf(b, 370, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint awxn(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawf(b, 371, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint awxp(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawf(b, 368, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint awxr(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawf(b, 366, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint awxt(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawf(b, 359, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint awxv(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawf(b, 367, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint awxx(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawf(b, 360, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 /// <summary>
 /// bavf receives no operation code. It gets only the 16-bit value at 158526 and the 32-bit int at
 /// 152679, the same int that axbp, axfc and axfu read.
 /// </summary>
 internal static unsafe uint awxy(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bavf(b, *(short*)((nint)b + 158526), *(int*)((nint)b + 152679));
 }
 /// <summary>
 /// baxl with code 1441 receives two 16-bit values, from 158526 and 158528. These sit back to back
 /// and together occupy bytes 158526 through 158529.
 /// </summary>
 internal static unsafe uint awxz(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxl(b, 1441, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
 }
 /// <summary>
 /// bawh takes the code, five positional slots and a trailing float read from offset 152579. awyd
 /// and awyf differ only in the code (512 and 460).
 /// </summary>
 internal static unsafe uint awyb(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawh(b, 511, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(float*)((nint)b + 152579));
 }
 internal static unsafe uint awyd(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawh(b, 512, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(float*)((nint)b + 152579));
 }
 internal static unsafe uint awyf(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawh(b, 460, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(float*)((nint)b + 152579));
 }
 /// <summary>
 /// bawr gets the 16-bit value at 158526 and a literal 0, with no operation code.
 /// </summary>
 internal static unsafe uint awyh(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawr(b, *(short*)((nint)b + 158526), 0);
 }
 internal static unsafe uint awyk(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawf(b, 8, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 /// <summary>
 /// bbdi receives the 16-bit value at 158526 and two ints at 152787 and 152791, four bytes apart.
 /// awyl passes true as the first flag and awyn passes false; the second flag is false in both, so
 /// that first flag is their only difference.
 /// </summary>
 internal static unsafe uint awyl(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bbdi(b, *(short*)((nint)b + 158526), *(int*)((nint)b + 152787), *(int*)((nint)b + 152791), true, false);
 }
 internal static unsafe uint awyn(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bbdi(b, *(short*)((nint)b + 158526), *(int*)((nint)b + 152787), *(int*)((nint)b + 152791), false, false);
 }
 /// <summary>
 /// From here through awzg, handlers fill three slots, from 158526, 158528 and 158532. They leave
 /// out 158530, which only axcz and axdc read. Codes 1498 to 1502 go to baxl, and codes 470 to 472
 /// go to bawh along with the float.
 /// </summary>
 internal static unsafe uint awyq(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxl(b, 1498, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), *(short*)((nint)b + 158532), 0, 0);
 }
 internal static unsafe uint awys(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxl(b, 1499, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), *(short*)((nint)b + 158532), 0, 0);
 }
 internal static unsafe uint awyt(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawh(b, 471, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), *(short*)((nint)b + 158532), 0, 0, *(float*)((nint)b + 152579));
 }
 internal static unsafe uint awyw(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxl(b, 1501, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), *(short*)((nint)b + 158532), 0, 0);
 }
 internal static unsafe uint awyx(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawh(b, 470, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), *(short*)((nint)b + 158532), 0, 0, *(float*)((nint)b + 152579));
 }
 internal static unsafe uint awyz(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawh(b, 470, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), *(short*)((nint)b + 158532), 0, 0, *(float*)((nint)b + 152579));
 }
 internal static unsafe uint awzb(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawh(b, 472, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), *(short*)((nint)b + 158532), 0, 0, *(float*)((nint)b + 152579));
 }
 internal static unsafe uint awze(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxl(b, 1502, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), *(short*)((nint)b + 158532), 0, 0);
 }
 internal static unsafe uint awzg(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxl(b, 1500, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), *(short*)((nint)b + 158532), 0, 0);
 }
 /// <summary>
 /// bbfp takes the code and the 16-bit value at 158526. Codes 842 to 859 are split between bbfp and
 /// bawk; bawk also receives the double at 152571 and handles codes 1036 to 1039.
 /// </summary>
 internal static unsafe uint awzj(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bbfp(b, 852, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint awzl(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxl(b, 1407, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 /// <summary>
 /// The double at 152571 spans eight bytes, ending at 152578. That is right before the float at
 /// 152579 used by bawh, which ends at 152582, right before the int at 152583.
 /// </summary>
 internal static unsafe uint awzm(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawk(b, 856, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
 }
 /// <summary>
 /// bayp receives code 2393 here and 2392 in axbm, each with the 16-bit value at 158526.
 /// </summary>
 internal static unsafe uint awzo(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bayp(b, 2393, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint awzq(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxl(b, 1408, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint awzs(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bbfp(b, 842, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint awzt(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawk(b, 1036, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
 }
 /// <summary>
 /// baxv is called with code 2233 and the 16-bit value here. axen calls it with code 2243 and all
 /// slots 0; axge calls it with code 2181 and two 16-bit values.
 /// </summary>
 internal static unsafe uint awzv(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxv(b, 2233, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint awzw(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawk(b, 848, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
 }
 internal static unsafe uint awzy(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawk(b, 846, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
 }
 internal static unsafe uint axaa(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawk(b, 849, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
 }
 internal static unsafe uint axac(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawk(b, 847, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
 }
 internal static unsafe uint axae(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawk(b, 1037, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
 }
 /// <summary>
 /// bawf codes 88, 89, 90 and 91 are spread across axay, axbh, axah and axcc, each with the 16-bit
 /// value at 158526 as the only nonzero slot.
 /// </summary>
 internal static unsafe uint axah(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawf(b, 90, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint axai(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawk(b, 851, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
 }
 internal static unsafe uint axal(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bbfp(b, 850, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 /// <summary>
 /// baxl codes 1402 and 1404 to 1411 each pass only the 16-bit value at 158526.
 /// </summary>
 internal static unsafe uint axan(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxl(b, 1405, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint axap(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bbfp(b, 843, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint axar(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bbfp(b, 844, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint axat(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bbfp(b, 845, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint axav(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxl(b, 1406, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint axaw(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bbfp(b, 858, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint axay(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawf(b, 88, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint axba(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxl(b, 1409, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint axbc(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxl(b, 1411, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint axbd(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bbfp(b, 859, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint axbf(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bbfp(b, 853, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint axbh(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawf(b, 89, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint axbj(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bbfp(b, 854, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint axbl(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bbfp(b, 855, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint axbm(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bayp(b, 2392, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint axbo(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxl(b, 1404, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 /// <summary>
 /// bbew and bbex share code 1401. bbew also takes the int at 152679; bbex takes only the code and
 /// the 16-bit value.
 /// </summary>
 internal static unsafe uint axbp(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bbew(b, 1401, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(int*)((nint)b + 152679));
 }
 internal static unsafe uint axbq(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bbex(b, 1401, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint axbs(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxl(b, 1402, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint axbt(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawk(b, 1038, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
 }
 internal static unsafe uint axbv(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawk(b, 1039, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
 }
 internal static unsafe uint axby(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxl(b, 1410, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint axca(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxk(b, 1412, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint axcc(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawf(b, 91, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 /// <summary>
 /// Every positional slot here is the literal 0, so the result does not depend on the 16-bit fields
 /// at 158526 onward. The same holds for axcg, axde through axdi, axdy, and the handlers from axen
 /// through axfm.
 /// </summary>
 internal static unsafe uint axce(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxl(b, 1326, 0, 0, 0, 0, 0);
 }
 internal static unsafe uint axcg(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawf(b, 35, 0, 0, 0, 0, 0);
 }
 /// <summary>
 /// baxl codes 1376 and 1378 pass the 16-bit value at 158526. Code 1377, in axdc, also passes the
 /// value at 158530. The neighboring bawh handlers use codes 450 to 455 with the float.
 /// </summary>
 internal static unsafe uint axci(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxl(b, 1376, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint axcj(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawh(b, 452, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(float*)((nint)b + 152579));
 }
 internal static unsafe uint axcm(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxl(b, 1378, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint axco(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawf(b, 81, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint axcp(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawh(b, 450, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(float*)((nint)b + 152579));
 }
 internal static unsafe uint axcr(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawh(b, 451, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(float*)((nint)b + 152579));
 }
 internal static unsafe uint axct(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawh(b, 455, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(float*)((nint)b + 152579));
 }
 internal static unsafe uint axcv(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawh(b, 454, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(float*)((nint)b + 152579));
 }
 internal static unsafe uint axcy(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawf(b, 80, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 /// <summary>
 /// Among these handlers, only this one and axdc fill the fourth positional slot, using the 16-bit
 /// value at 158530, and both leave the second and third slots 0.
 /// </summary>
 internal static unsafe uint axcz(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawh(b, 453, *(short*)((nint)b + 158526), 0, 0, *(short*)((nint)b + 158530), 0, *(float*)((nint)b + 152579));
 }
 internal static unsafe uint axdc(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxl(b, 1377, *(short*)((nint)b + 158526), 0, 0, *(short*)((nint)b + 158530), 0);
 }
 internal static unsafe uint axde(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawf(b, 128, 0, 0, 0, 0, 0);
 }
 /// <summary>
 /// bawc receives code 13, all zeros and a trailing 1. axdg sends the same code 13 to bawf without
 /// that trailing argument.
 /// </summary>
 internal static unsafe uint axdf(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawc(b, 13, 0, 0, 0, 0, 0, 1);
 }
 internal static unsafe uint axdg(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawf(b, 13, 0, 0, 0, 0, 0);
 }
 internal static unsafe uint axdi(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawf(b, 421, 0, 0, 0, 0, 0);
 }
 /// <summary>
 /// bben takes a code, five positional slots and three ints at 152583, 152601 and 152619, spaced 18
 /// bytes apart. Each bben handler is paired with a bbeo handler that has the same code and slots
 /// but no ints; for example, axdj and axdk both use code 2166.
 /// </summary>
 internal static unsafe uint axdj(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bben(b, 2166, 0, 0, 0, 0, 0, *(int*)((nint)b + 152583), *(int*)((nint)b + 152601), *(int*)((nint)b + 152619));
 }
 internal static unsafe uint axdk(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bbeo(b, 2166, 0, 0, 0, 0, 0);
 }
 internal static unsafe uint axdl(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bben(b, 2164, 0, 0, 0, 0, 0, *(int*)((nint)b + 152583), *(int*)((nint)b + 152601), *(int*)((nint)b + 152619));
 }
 internal static unsafe uint axdm(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bbeo(b, 2164, 0, 0, 0, 0, 0);
 }
 internal static unsafe uint axdn(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bben(b, 2162, 0, 0, 0, 0, 0, *(int*)((nint)b + 152583), *(int*)((nint)b + 152601), *(int*)((nint)b + 152619));
 }
 internal static unsafe uint axdo(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bbeo(b, 2162, 0, 0, 0, 0, 0);
 }
 internal static unsafe uint axdp(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bben(b, 2159, 0, 0, 0, 0, 0, *(int*)((nint)b + 152583), *(int*)((nint)b + 152601), *(int*)((nint)b + 152619));
 }
 internal static unsafe uint axdq(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bbeo(b, 2159, 0, 0, 0, 0, 0);
 }
 /// <summary>
 /// Codes 2153 to 2156, 2158 and 2160 put the 16-bit value from 158528 in the second positional
 /// slot and leave the first slot 0. Most handlers use 158526 in the first slot instead.
 /// </summary>
 internal static unsafe uint axdr(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bben(b, 2154, 0, *(short*)((nint)b + 158528), 0, 0, 0, *(int*)((nint)b + 152583), *(int*)((nint)b + 152601), *(int*)((nint)b + 152619));
 }
 internal static unsafe uint axds(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bbeo(b, 2154, 0, *(short*)((nint)b + 158528), 0, 0, 0);
 }
 internal static unsafe uint axdt(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bben(b, 2160, 0, *(short*)((nint)b + 158528), 0, 0, 0, *(int*)((nint)b + 152583), *(int*)((nint)b + 152601), *(int*)((nint)b + 152619));
 }
 internal static unsafe uint axdu(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bbeo(b, 2160, 0, *(short*)((nint)b + 158528), 0, 0, 0);
 }
 internal static unsafe uint axdv(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bben(b, 2156, 0, *(short*)((nint)b + 158528), 0, 0, 0, *(int*)((nint)b + 152583), *(int*)((nint)b + 152601), *(int*)((nint)b + 152619));
 }
 internal static unsafe uint axdw(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bbeo(b, 2156, 0, *(short*)((nint)b + 158528), 0, 0, 0);
 }
 internal static unsafe uint axdy(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawf(b, 103, 0, 0, 0, 0, 0);
 }
 internal static unsafe uint axdz(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bben(b, 2165, 0, 0, 0, 0, 0, *(int*)((nint)b + 152583), *(int*)((nint)b + 152601), *(int*)((nint)b + 152619));
 }
 internal static unsafe uint axea(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bbeo(b, 2165, 0, 0, 0, 0, 0);
 }
 internal static unsafe uint axeb(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bben(b, 2163, 0, 0, 0, 0, 0, *(int*)((nint)b + 152583), *(int*)((nint)b + 152601), *(int*)((nint)b + 152619));
 }
 internal static unsafe uint axec(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bbeo(b, 2163, 0, 0, 0, 0, 0);
 }
 internal static unsafe uint axed(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bben(b, 2161, 0, 0, 0, 0, 0, *(int*)((nint)b + 152583), *(int*)((nint)b + 152601), *(int*)((nint)b + 152619));
 }
 internal static unsafe uint axee(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bbeo(b, 2161, 0, 0, 0, 0, 0);
 }
 internal static unsafe uint axef(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bben(b, 2157, 0, 0, 0, 0, 0, *(int*)((nint)b + 152583), *(int*)((nint)b + 152601), *(int*)((nint)b + 152619));
 }
 internal static unsafe uint axeg(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bbeo(b, 2157, 0, 0, 0, 0, 0);
 }
 internal static unsafe uint axeh(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bben(b, 2153, 0, *(short*)((nint)b + 158528), 0, 0, 0, *(int*)((nint)b + 152583), *(int*)((nint)b + 152601), *(int*)((nint)b + 152619));
 }
 internal static unsafe uint axei(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bbeo(b, 2153, 0, *(short*)((nint)b + 158528), 0, 0, 0);
 }
 internal static unsafe uint axej(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bben(b, 2158, 0, *(short*)((nint)b + 158528), 0, 0, 0, *(int*)((nint)b + 152583), *(int*)((nint)b + 152601), *(int*)((nint)b + 152619));
 }
 internal static unsafe uint axek(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bbeo(b, 2158, 0, *(short*)((nint)b + 158528), 0, 0, 0);
 }
 internal static unsafe uint axel(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bben(b, 2155, 0, *(short*)((nint)b + 158528), 0, 0, 0, *(int*)((nint)b + 152583), *(int*)((nint)b + 152601), *(int*)((nint)b + 152619));
 }
 internal static unsafe uint axem(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bbeo(b, 2155, 0, *(short*)((nint)b + 158528), 0, 0, 0);
 }
 internal static unsafe uint axen(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxv(b, 2243, 0, 0, 0, 0, 0);
 }
 /// <summary>
 /// The baxk handlers from axep to axfm pass codes 1253 to 1259, 1265, 1276 and 1420, with every
 /// slot 0.
 /// </summary>
 internal static unsafe uint axep(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxk(b, 1276, 0, 0, 0, 0, 0);
 }
 internal static unsafe uint axer(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxk(b, 1253, 0, 0, 0, 0, 0);
 }
 internal static unsafe uint axet(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxk(b, 1255, 0, 0, 0, 0, 0);
 }
 internal static unsafe uint axev(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxk(b, 1256, 0, 0, 0, 0, 0);
 }
 internal static unsafe uint axex(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxk(b, 1257, 0, 0, 0, 0, 0);
 }
 internal static unsafe uint axez(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxk(b, 1258, 0, 0, 0, 0, 0);
 }
 internal static unsafe uint axfb(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxk(b, 1254, 0, 0, 0, 0, 0);
 }
 /// <summary>
 /// bazo takes only the int at 152679, the same field passed to bavf, bbew and baxo.
 /// </summary>
 internal static unsafe uint axfc(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bazo(b, *(int*)((nint)b + 152679));
 }
 internal static unsafe uint axfd(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawf(b, 34, 0, 0, 0, 0, 0);
 }
 /// <summary>
 /// baxl codes 1610 and 1268 are sent with every slot 0. axfr and axft send 1611 and 1269 with the
 /// 16-bit value at 158526.
 /// </summary>
 internal static unsafe uint axff(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxl(b, 1610, 0, 0, 0, 0, 0);
 }
 internal static unsafe uint axfh(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxl(b, 1268, 0, 0, 0, 0, 0);
 }
 internal static unsafe uint axfj(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxk(b, 1259, 0, 0, 0, 0, 0);
 }
 internal static unsafe uint axfk(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxk(b, 1265, 0, 0, 0, 0, 0);
 }
 internal static unsafe uint axfm(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxk(b, 1420, 0, 0, 0, 0, 0);
 }
 internal static unsafe uint axfp(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawf(b, 99, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint axfr(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxl(b, 1611, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 internal static unsafe uint axft(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxl(b, 1269, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 /// <summary>
 /// baxo receives code 2055, the 16-bit value at 158526 and the int at 152679.
 /// </summary>
 internal static unsafe uint axfu(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxo(b, 2055, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(int*)((nint)b + 152679));
 }
 internal static unsafe uint axfv(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  // Reads into a buffer inside the parser block and passes that buffer to basd only if the read
  // returns 0. A nonzero status is returned as is, and basd is skipped.
  uint status; sbyte* buffer;
  // The short is implicitly widened to int before being stored in channel, so a negative stored
  // value keeps its sign.
  int channel = *(short*)((nint)b + 158526);
  // The buffer starts at offset 6411. With the 2048 length passed below, it covers bytes 6411
  // through 8458, so the block must hold at least 8459 bytes.
  buffer = (sbyte*)((nint)b + 6411);
  // Code 2055 is the same code axfu sends to baxo with an int instead of a buffer and length.
  status = baxq(b, 2055, channel, 0, 0, 0, 0, buffer, 2048);
  // basd's status replaces the read status. The caller sees basd's result after a successful read
  // and baxq's status after a failed one.
  if (status == 0u) { status = basd(b, buffer); }
  return status;
 }
 internal static unsafe uint axfx(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawf(b, 265, *(short*)((nint)b + 158526), 0, 0, 0, 0);
 }
 /// <summary>
 /// From here to the end, handlers fill the first two slots with the 16-bit values at 158526 and
 /// 158528, sending baxl code 1612 here.
 /// </summary>
 internal static unsafe uint axfz(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxl(b, 1612, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
 }
 internal static unsafe uint axga(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawh(b, 436, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(float*)((nint)b + 152579));
 }
 internal static unsafe uint axgc(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawh(b, 437, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(float*)((nint)b + 152579));
 }
 internal static unsafe uint axge(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxv(b, 2181, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
 }
 /// <summary>
 /// This is the only bawh call that fills the fifth positional slot, using the int at 152583, the
 /// first of the three ints bben receives.
 /// </summary>
 internal static unsafe uint axgf(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawh(b, 433, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, *(int*)((nint)b + 152583), *(float*)((nint)b + 152579));
 }
 internal static unsafe uint axgh(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawh(b, 440, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(float*)((nint)b + 152579));
 }
 internal static unsafe uint axgj(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawh(b, 460, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(float*)((nint)b + 152579));
 }
 /// <summary>
 /// bawf with code 260 gets both 16-bit values, where the other bawf handlers pass at most the one
 /// at 158526.
 /// </summary>
 internal static unsafe uint axgm(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawf(b, 260, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
 }
 internal static unsafe uint axgn(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawh(b, 460, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(float*)((nint)b + 152579));
 }
 internal static unsafe uint axgp(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawh(b, 435, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(float*)((nint)b + 152579));
 }
 internal static unsafe uint axgr(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return bawh(b, 441, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0, *(float*)((nint)b + 152579));
 }
 /// <summary>
 /// baxk codes 1293 here and 1317 in axgw are the only baxk calls that pass any nonzero slot other
 /// than code 1412 in axca.
 /// </summary>
 internal static unsafe uint axgu(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxk(b, 1293, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
 }
 internal static unsafe uint axgw(CEgParser* b, gpib_input_buffer* gpib_in)
 {
  return baxk(b, 1317, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 0, 0, 0);
 }
}
