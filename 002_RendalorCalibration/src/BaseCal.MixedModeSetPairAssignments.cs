/*
 * Turns two ordered port pairs into a 4x4 table of single-ended S-parameter names for one trace,
 * written into myMM under keys made of two cell letters plus the trace number. The code treats
 * each accepted MixedModePortPairEnum value as the same ordered pair of ports in either argument:
 * mm10 gives 1,2, mm12 gives 1,3, mm14 gives 2,3, mm16 gives 1,4, mm18 gives 2,4 and mm20 gives
 * 3,4, while mm11, mm13, mm15, mm17, mm19 and mm21 give those same pairs reversed. The 24 branches
 * are exactly the combinations whose two pairs share no port, so the four letters always name four
 * distinct ports. Each call writes only keys that carry its own trace number.
 */
using System;
using AC_CommonInterfaces;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace Rendalor.Calibration
{
    [Serializable]
    public partial class BaseCal
    {
        /// <summary>
        /// Fills one 4x4 block of myMM for a trace. Each key is a row letter, a column letter and
        /// the trace number; for trace 3, row b and column d give "bd3". Every branch follows one
        /// rule: pick an order of the single-ended ports 1 to 4, then give cell (row, column) the
        /// S-parameter S[p(row)][p(column)]. For order 1,2,4,3, cell "cd" gets S43. Rows and
        /// columns a and b always take their ports from mm1, and c and d from mm2. A pair not
        /// listed here writes no keys, so myMM keeps whatever was stored before for that trace.
        /// </summary>
        protected void setPairAssignments(int trace, MixedModePortPairEnum mm1, MixedModePortPairEnum mm2)
        {
            // The row and column letters are always two characters, so the trace digits that
            // follow cannot run into them. Trace 1 gives "aa1" and trace 12 gives "aa12", which
            // are different keys.
            string t = trace.ToString();
            // Port order 1,2,3,4, the identity: every cell takes the S-parameter with the same
            // indices, so "bc" gets S23.
            if (mm1 == MixedModePortPairEnum.mm10 && mm2 == MixedModePortPairEnum.mm20)
            {
                // Within a branch all sixteen cells are written together. Leaving one out would
                // keep a stale value from another pair or another trace under that key.
                myMM["aa" + t] = SparamTableEnum.S11_sbp; myMM["ab" + t] = SparamTableEnum.S12_sbp; myMM["ac" + t] = SparamTableEnum.S13_sbp; myMM["ad" + t] = SparamTableEnum.S14_sbp;
                // Row b is port 2 in this order, so its cells run from S21 to S24 across columns a
                // to d.
                myMM["ba" + t] = SparamTableEnum.S21_sbp; myMM["bb" + t] = SparamTableEnum.S22_sbp; myMM["bc" + t] = SparamTableEnum.S23_sbp; myMM["bd" + t] = SparamTableEnum.S24_sbp;
                // Row c is port 3, so "ca" gets S31 while its mirror "ac" gets S13; in every
                // branch, each off-diagonal cell and its mirror hold S-parameters with swapped
                // indices.
                myMM["ca" + t] = SparamTableEnum.S31_sbp; myMM["cb" + t] = SparamTableEnum.S32_sbp; myMM["cc" + t] = SparamTableEnum.S33_sbp; myMM["cd" + t] = SparamTableEnum.S34_sbp;
                // The diagonal cells aa, bb, cc and dd show the port order of a branch at a
                // glance, here 1,2,3,4 with "dd" holding S44.
                myMM["da" + t] = SparamTableEnum.S41_sbp; myMM["db" + t] = SparamTableEnum.S42_sbp; myMM["dc" + t] = SparamTableEnum.S43_sbp; myMM["dd" + t] = SparamTableEnum.S44_sbp;
            }
            else if (mm1 == MixedModePortPairEnum.mm10 && mm2 == MixedModePortPairEnum.mm21)
            {
                // Port order 1,2,4,3, where mm21 swaps the last two ports. So "ad" pairs port 1
                // with port 3 and gets S13, and the cells whose row and column are both a or b
                // match the identity block.
                myMM["aa" + t] = SparamTableEnum.S11_sbp; myMM["ab" + t] = SparamTableEnum.S12_sbp; myMM["ac" + t] = SparamTableEnum.S14_sbp; myMM["ad" + t] = SparamTableEnum.S13_sbp;
                // Row b stays port 2, so "bc" pairs port 2 with port 4 and gets S24.
                myMM["ba" + t] = SparamTableEnum.S21_sbp; myMM["bb" + t] = SparamTableEnum.S22_sbp; myMM["bc" + t] = SparamTableEnum.S24_sbp; myMM["bd" + t] = SparamTableEnum.S23_sbp;
                // Row c is now port 4, so every cell in it begins with S4 and "cc" is S44.
                myMM["ca" + t] = SparamTableEnum.S41_sbp; myMM["cb" + t] = SparamTableEnum.S42_sbp; myMM["cc" + t] = SparamTableEnum.S44_sbp; myMM["cd" + t] = SparamTableEnum.S43_sbp;
                // Row d is port 3, so "da" gets S31 and "dd" gets S33.
                myMM["da" + t] = SparamTableEnum.S31_sbp; myMM["db" + t] = SparamTableEnum.S32_sbp; myMM["dc" + t] = SparamTableEnum.S34_sbp; myMM["dd" + t] = SparamTableEnum.S33_sbp;
            }
            else if (mm1 == MixedModePortPairEnum.mm11 && mm2 == MixedModePortPairEnum.mm20)
            {
                // Port order 2,1,3,4, where mm11 reverses the first pair. Row a reads port 2, so
                // "ab" gets S21, the mirror of the identity block's S12.
                myMM["aa" + t] = SparamTableEnum.S22_sbp; myMM["ab" + t] = SparamTableEnum.S21_sbp; myMM["ac" + t] = SparamTableEnum.S23_sbp; myMM["ad" + t] = SparamTableEnum.S24_sbp;
                // Row b is port 1, so "bc" pairs port 1 with port 3 and gets S13.
                myMM["ba" + t] = SparamTableEnum.S12_sbp; myMM["bb" + t] = SparamTableEnum.S11_sbp; myMM["bc" + t] = SparamTableEnum.S13_sbp; myMM["bd" + t] = SparamTableEnum.S14_sbp;
                myMM["ca" + t] = SparamTableEnum.S32_sbp; myMM["cb" + t] = SparamTableEnum.S31_sbp; myMM["cc" + t] = SparamTableEnum.S33_sbp; myMM["cd" + t] = SparamTableEnum.S34_sbp;
                // Columns c and d keep ports 3 and 4 from mm20, so "dc" is S43, as in the identity
                // block.
                myMM["da" + t] = SparamTableEnum.S42_sbp; myMM["db" + t] = SparamTableEnum.S41_sbp; myMM["dc" + t] = SparamTableEnum.S43_sbp; myMM["dd" + t] = SparamTableEnum.S44_sbp;
            }
            else if (mm1 == MixedModePortPairEnum.mm11 && mm2 == MixedModePortPairEnum.mm21)
            {
                // Port order 2,1,4,3, with both pairs reversed. So "ac" pairs port 2 with port 4
                // and gets S24, and "ca" gets its mirror, S42.
                myMM["aa" + t] = SparamTableEnum.S22_sbp; myMM["ab" + t] = SparamTableEnum.S21_sbp; myMM["ac" + t] = SparamTableEnum.S24_sbp; myMM["ad" + t] = SparamTableEnum.S23_sbp;
                myMM["ba" + t] = SparamTableEnum.S12_sbp; myMM["bb" + t] = SparamTableEnum.S11_sbp; myMM["bc" + t] = SparamTableEnum.S14_sbp; myMM["bd" + t] = SparamTableEnum.S13_sbp;
                // Row c takes port 4 from mm21, so "cd" pairs port 4 with port 3 and gets S43.
                myMM["ca" + t] = SparamTableEnum.S42_sbp; myMM["cb" + t] = SparamTableEnum.S41_sbp; myMM["cc" + t] = SparamTableEnum.S44_sbp; myMM["cd" + t] = SparamTableEnum.S43_sbp;
                myMM["da" + t] = SparamTableEnum.S32_sbp; myMM["db" + t] = SparamTableEnum.S31_sbp; myMM["dc" + t] = SparamTableEnum.S34_sbp; myMM["dd" + t] = SparamTableEnum.S33_sbp;
            }
            else if (mm1 == MixedModePortPairEnum.mm12 && mm2 == MixedModePortPairEnum.mm18)
            {
                // Port order 1,3,2,4. mm12 puts ports 1 and 3 on rows a and b and leaves ports 2
                // and 4 for c and d, so "ab" gets S13 and "ac" gets S12.
                myMM["aa" + t] = SparamTableEnum.S11_sbp; myMM["ab" + t] = SparamTableEnum.S13_sbp; myMM["ac" + t] = SparamTableEnum.S12_sbp; myMM["ad" + t] = SparamTableEnum.S14_sbp;
                myMM["ba" + t] = SparamTableEnum.S31_sbp; myMM["bb" + t] = SparamTableEnum.S33_sbp; myMM["bc" + t] = SparamTableEnum.S32_sbp; myMM["bd" + t] = SparamTableEnum.S34_sbp;
                // Row c is port 2, so "cb" pairs port 2 with port 3 and gets S23.
                myMM["ca" + t] = SparamTableEnum.S21_sbp; myMM["cb" + t] = SparamTableEnum.S23_sbp; myMM["cc" + t] = SparamTableEnum.S22_sbp; myMM["cd" + t] = SparamTableEnum.S24_sbp;
                myMM["da" + t] = SparamTableEnum.S41_sbp; myMM["db" + t] = SparamTableEnum.S43_sbp; myMM["dc" + t] = SparamTableEnum.S42_sbp; myMM["dd" + t] = SparamTableEnum.S44_sbp;
            }
            else if (mm1 == MixedModePortPairEnum.mm12 && mm2 == MixedModePortPairEnum.mm19)
            {
                // Port order 1,3,4,2, where mm19 puts port 4 before port 2. So "cd" gets S42 and
                // "dc" gets S24.
                myMM["aa" + t] = SparamTableEnum.S11_sbp; myMM["ab" + t] = SparamTableEnum.S13_sbp; myMM["ac" + t] = SparamTableEnum.S14_sbp; myMM["ad" + t] = SparamTableEnum.S12_sbp;
                myMM["ba" + t] = SparamTableEnum.S31_sbp; myMM["bb" + t] = SparamTableEnum.S33_sbp; myMM["bc" + t] = SparamTableEnum.S34_sbp; myMM["bd" + t] = SparamTableEnum.S32_sbp;
                myMM["ca" + t] = SparamTableEnum.S41_sbp; myMM["cb" + t] = SparamTableEnum.S43_sbp; myMM["cc" + t] = SparamTableEnum.S44_sbp; myMM["cd" + t] = SparamTableEnum.S42_sbp;
                // Row d is port 2, so "da" gets S21 and "dd" gets S22.
                myMM["da" + t] = SparamTableEnum.S21_sbp; myMM["db" + t] = SparamTableEnum.S23_sbp; myMM["dc" + t] = SparamTableEnum.S24_sbp; myMM["dd" + t] = SparamTableEnum.S22_sbp;
            }
            else if (mm1 == MixedModePortPairEnum.mm13 && mm2 == MixedModePortPairEnum.mm18)
            {
                // Port order 3,1,2,4, where mm13 puts port 3 first. So "aa" gets S33, and "ab"
                // pairs port 3 with port 1 to give S31.
                myMM["aa" + t] = SparamTableEnum.S33_sbp; myMM["ab" + t] = SparamTableEnum.S31_sbp; myMM["ac" + t] = SparamTableEnum.S32_sbp; myMM["ad" + t] = SparamTableEnum.S34_sbp;
                // Row b is port 1, so "bc" is S12 and "bd" is S14.
                myMM["ba" + t] = SparamTableEnum.S13_sbp; myMM["bb" + t] = SparamTableEnum.S11_sbp; myMM["bc" + t] = SparamTableEnum.S12_sbp; myMM["bd" + t] = SparamTableEnum.S14_sbp;
                myMM["ca" + t] = SparamTableEnum.S23_sbp; myMM["cb" + t] = SparamTableEnum.S21_sbp; myMM["cc" + t] = SparamTableEnum.S22_sbp; myMM["cd" + t] = SparamTableEnum.S24_sbp;
                myMM["da" + t] = SparamTableEnum.S43_sbp; myMM["db" + t] = SparamTableEnum.S41_sbp; myMM["dc" + t] = SparamTableEnum.S42_sbp; myMM["dd" + t] = SparamTableEnum.S44_sbp;
            }
            else if (mm1 == MixedModePortPairEnum.mm13 && mm2 == MixedModePortPairEnum.mm19)
            {
                // Port order 3,1,4,2. Tracing "ad" as port 3 against port 2 gives S32, and tracing
                // "da" as port 2 against port 3 gives S23.
                myMM["aa" + t] = SparamTableEnum.S33_sbp; myMM["ab" + t] = SparamTableEnum.S31_sbp; myMM["ac" + t] = SparamTableEnum.S34_sbp; myMM["ad" + t] = SparamTableEnum.S32_sbp;
                myMM["ba" + t] = SparamTableEnum.S13_sbp; myMM["bb" + t] = SparamTableEnum.S11_sbp; myMM["bc" + t] = SparamTableEnum.S14_sbp; myMM["bd" + t] = SparamTableEnum.S12_sbp;
                myMM["ca" + t] = SparamTableEnum.S43_sbp; myMM["cb" + t] = SparamTableEnum.S41_sbp; myMM["cc" + t] = SparamTableEnum.S44_sbp; myMM["cd" + t] = SparamTableEnum.S42_sbp;
                myMM["da" + t] = SparamTableEnum.S23_sbp; myMM["db" + t] = SparamTableEnum.S21_sbp; myMM["dc" + t] = SparamTableEnum.S24_sbp; myMM["dd" + t] = SparamTableEnum.S22_sbp;
            }
            else if (mm1 == MixedModePortPairEnum.mm16 && mm2 == MixedModePortPairEnum.mm14)
            {
                // Port order 1,4,2,3. mm16 gives rows a and b ports 1 and 4 and mm14 gives c and d
                // ports 2 and 3, so "ab" is S14 and "cd" is S23.
                myMM["aa" + t] = SparamTableEnum.S11_sbp; myMM["ab" + t] = SparamTableEnum.S14_sbp; myMM["ac" + t] = SparamTableEnum.S12_sbp; myMM["ad" + t] = SparamTableEnum.S13_sbp;
                // Row b is port 4, so "bc" pairs port 4 with port 2 and gets S42.
                myMM["ba" + t] = SparamTableEnum.S41_sbp; myMM["bb" + t] = SparamTableEnum.S44_sbp; myMM["bc" + t] = SparamTableEnum.S42_sbp; myMM["bd" + t] = SparamTableEnum.S43_sbp;
                myMM["ca" + t] = SparamTableEnum.S21_sbp; myMM["cb" + t] = SparamTableEnum.S24_sbp; myMM["cc" + t] = SparamTableEnum.S22_sbp; myMM["cd" + t] = SparamTableEnum.S23_sbp;
                myMM["da" + t] = SparamTableEnum.S31_sbp; myMM["db" + t] = SparamTableEnum.S34_sbp; myMM["dc" + t] = SparamTableEnum.S32_sbp; myMM["dd" + t] = SparamTableEnum.S33_sbp;
            }
            else if (mm1 == MixedModePortPairEnum.mm16 && mm2 == MixedModePortPairEnum.mm15)
            {
                // Port order 1,4,3,2. mm15 reverses ports 2 and 3 compared with the branch above,
                // so here "cd" is S32 and "dc" is S23.
                myMM["aa" + t] = SparamTableEnum.S11_sbp; myMM["ab" + t] = SparamTableEnum.S14_sbp; myMM["ac" + t] = SparamTableEnum.S13_sbp; myMM["ad" + t] = SparamTableEnum.S12_sbp;
                myMM["ba" + t] = SparamTableEnum.S41_sbp; myMM["bb" + t] = SparamTableEnum.S44_sbp; myMM["bc" + t] = SparamTableEnum.S43_sbp; myMM["bd" + t] = SparamTableEnum.S42_sbp;
                myMM["ca" + t] = SparamTableEnum.S31_sbp; myMM["cb" + t] = SparamTableEnum.S34_sbp; myMM["cc" + t] = SparamTableEnum.S33_sbp; myMM["cd" + t] = SparamTableEnum.S32_sbp;
                // Row d is port 2, so "da" is S21 and "db" is S24.
                myMM["da" + t] = SparamTableEnum.S21_sbp; myMM["db" + t] = SparamTableEnum.S24_sbp; myMM["dc" + t] = SparamTableEnum.S23_sbp; myMM["dd" + t] = SparamTableEnum.S22_sbp;
            }
            else if (mm1 == MixedModePortPairEnum.mm17 && mm2 == MixedModePortPairEnum.mm14)
            {
                // Port order 4,1,2,3. mm17 puts port 4 on row a, so every cell in row a begins
                // with S4 and "aa" is S44.
                myMM["aa" + t] = SparamTableEnum.S44_sbp; myMM["ab" + t] = SparamTableEnum.S41_sbp; myMM["ac" + t] = SparamTableEnum.S42_sbp; myMM["ad" + t] = SparamTableEnum.S43_sbp;
                myMM["ba" + t] = SparamTableEnum.S14_sbp; myMM["bb" + t] = SparamTableEnum.S11_sbp; myMM["bc" + t] = SparamTableEnum.S12_sbp; myMM["bd" + t] = SparamTableEnum.S13_sbp;
                // Row c is port 2, so "cb" pairs port 2 with port 1 and gets S21.
                myMM["ca" + t] = SparamTableEnum.S24_sbp; myMM["cb" + t] = SparamTableEnum.S21_sbp; myMM["cc" + t] = SparamTableEnum.S22_sbp; myMM["cd" + t] = SparamTableEnum.S23_sbp;
                myMM["da" + t] = SparamTableEnum.S34_sbp; myMM["db" + t] = SparamTableEnum.S31_sbp; myMM["dc" + t] = SparamTableEnum.S32_sbp; myMM["dd" + t] = SparamTableEnum.S33_sbp;
            }
            else if (mm1 == MixedModePortPairEnum.mm17 && mm2 == MixedModePortPairEnum.mm15)
            {
                // Port order 4,1,3,2. "bd" traces row b as port 1 and column d as port 2, which
                // gives S12.
                myMM["aa" + t] = SparamTableEnum.S44_sbp; myMM["ab" + t] = SparamTableEnum.S41_sbp; myMM["ac" + t] = SparamTableEnum.S43_sbp; myMM["ad" + t] = SparamTableEnum.S42_sbp;
                myMM["ba" + t] = SparamTableEnum.S14_sbp; myMM["bb" + t] = SparamTableEnum.S11_sbp; myMM["bc" + t] = SparamTableEnum.S13_sbp; myMM["bd" + t] = SparamTableEnum.S12_sbp;
                // Row c is port 3, so "cc" is S33 and "ca" is S34.
                myMM["ca" + t] = SparamTableEnum.S34_sbp; myMM["cb" + t] = SparamTableEnum.S31_sbp; myMM["cc" + t] = SparamTableEnum.S33_sbp; myMM["cd" + t] = SparamTableEnum.S32_sbp;
                myMM["da" + t] = SparamTableEnum.S24_sbp; myMM["db" + t] = SparamTableEnum.S21_sbp; myMM["dc" + t] = SparamTableEnum.S23_sbp; myMM["dd" + t] = SparamTableEnum.S22_sbp;
            }
            else if (mm1 == MixedModePortPairEnum.mm14 && mm2 == MixedModePortPairEnum.mm16)
            {
                // Port order 2,3,1,4. mm14 places ports 2 and 3 on a and b and mm16 places ports 1
                // and 4 on c and d, so "ac" gets S21.
                myMM["aa" + t] = SparamTableEnum.S22_sbp; myMM["ab" + t] = SparamTableEnum.S23_sbp; myMM["ac" + t] = SparamTableEnum.S21_sbp; myMM["ad" + t] = SparamTableEnum.S24_sbp;
                myMM["ba" + t] = SparamTableEnum.S32_sbp; myMM["bb" + t] = SparamTableEnum.S33_sbp; myMM["bc" + t] = SparamTableEnum.S31_sbp; myMM["bd" + t] = SparamTableEnum.S34_sbp;
                // Row c is port 1, so its cells begin with S1 and "cc" is S11.
                myMM["ca" + t] = SparamTableEnum.S12_sbp; myMM["cb" + t] = SparamTableEnum.S13_sbp; myMM["cc" + t] = SparamTableEnum.S11_sbp; myMM["cd" + t] = SparamTableEnum.S14_sbp;
                myMM["da" + t] = SparamTableEnum.S42_sbp; myMM["db" + t] = SparamTableEnum.S43_sbp; myMM["dc" + t] = SparamTableEnum.S41_sbp; myMM["dd" + t] = SparamTableEnum.S44_sbp;
            }
            else if (mm1 == MixedModePortPairEnum.mm14 && mm2 == MixedModePortPairEnum.mm17)
            {
                // Port order 2,3,4,1. With mm17, column d is port 1, so "ad" gets S21 and "dd"
                // gets S11.
                myMM["aa" + t] = SparamTableEnum.S22_sbp; myMM["ab" + t] = SparamTableEnum.S23_sbp; myMM["ac" + t] = SparamTableEnum.S24_sbp; myMM["ad" + t] = SparamTableEnum.S21_sbp;
                myMM["ba" + t] = SparamTableEnum.S32_sbp; myMM["bb" + t] = SparamTableEnum.S33_sbp; myMM["bc" + t] = SparamTableEnum.S34_sbp; myMM["bd" + t] = SparamTableEnum.S31_sbp;
                myMM["ca" + t] = SparamTableEnum.S42_sbp; myMM["cb" + t] = SparamTableEnum.S43_sbp; myMM["cc" + t] = SparamTableEnum.S44_sbp; myMM["cd" + t] = SparamTableEnum.S41_sbp;
                // Row d is port 1, so "da" is S12, the mirror of "ad".
                myMM["da" + t] = SparamTableEnum.S12_sbp; myMM["db" + t] = SparamTableEnum.S13_sbp; myMM["dc" + t] = SparamTableEnum.S14_sbp; myMM["dd" + t] = SparamTableEnum.S11_sbp;
            }
            else if (mm1 == MixedModePortPairEnum.mm15 && mm2 == MixedModePortPairEnum.mm16)
            {
                // Port order 3,2,1,4. mm15 gives row a port 3 and row b port 2, so "ab" gets S32.
                myMM["aa" + t] = SparamTableEnum.S33_sbp; myMM["ab" + t] = SparamTableEnum.S32_sbp; myMM["ac" + t] = SparamTableEnum.S31_sbp; myMM["ad" + t] = SparamTableEnum.S34_sbp;
                myMM["ba" + t] = SparamTableEnum.S23_sbp; myMM["bb" + t] = SparamTableEnum.S22_sbp; myMM["bc" + t] = SparamTableEnum.S21_sbp; myMM["bd" + t] = SparamTableEnum.S24_sbp;
                // Row c is port 1, so "ca" gets S13 and "cd" gets S14.
                myMM["ca" + t] = SparamTableEnum.S13_sbp; myMM["cb" + t] = SparamTableEnum.S12_sbp; myMM["cc" + t] = SparamTableEnum.S11_sbp; myMM["cd" + t] = SparamTableEnum.S14_sbp;
                myMM["da" + t] = SparamTableEnum.S43_sbp; myMM["db" + t] = SparamTableEnum.S42_sbp; myMM["dc" + t] = SparamTableEnum.S41_sbp; myMM["dd" + t] = SparamTableEnum.S44_sbp;
            }
            else if (mm1 == MixedModePortPairEnum.mm15 && mm2 == MixedModePortPairEnum.mm17)
            {
                // Port order 3,2,4,1. "ac" traces port 3 against port 4 to give S34, and "cd"
                // traces port 4 against port 1 to give S41.
                myMM["aa" + t] = SparamTableEnum.S33_sbp; myMM["ab" + t] = SparamTableEnum.S32_sbp; myMM["ac" + t] = SparamTableEnum.S34_sbp; myMM["ad" + t] = SparamTableEnum.S31_sbp;
                myMM["ba" + t] = SparamTableEnum.S23_sbp; myMM["bb" + t] = SparamTableEnum.S22_sbp; myMM["bc" + t] = SparamTableEnum.S24_sbp; myMM["bd" + t] = SparamTableEnum.S21_sbp;
                myMM["ca" + t] = SparamTableEnum.S43_sbp; myMM["cb" + t] = SparamTableEnum.S42_sbp; myMM["cc" + t] = SparamTableEnum.S44_sbp; myMM["cd" + t] = SparamTableEnum.S41_sbp;
                myMM["da" + t] = SparamTableEnum.S13_sbp; myMM["db" + t] = SparamTableEnum.S12_sbp; myMM["dc" + t] = SparamTableEnum.S14_sbp; myMM["dd" + t] = SparamTableEnum.S11_sbp;
            }
            else if (mm1 == MixedModePortPairEnum.mm18 && mm2 == MixedModePortPairEnum.mm12)
            {
                // Port order 2,4,1,3. mm18 gives rows a and b ports 2 and 4 and mm12 gives c and d
                // ports 1 and 3, so "ab" is S24 and "cd" is S13.
                myMM["aa" + t] = SparamTableEnum.S22_sbp; myMM["ab" + t] = SparamTableEnum.S24_sbp; myMM["ac" + t] = SparamTableEnum.S21_sbp; myMM["ad" + t] = SparamTableEnum.S23_sbp;
                myMM["ba" + t] = SparamTableEnum.S42_sbp; myMM["bb" + t] = SparamTableEnum.S44_sbp; myMM["bc" + t] = SparamTableEnum.S41_sbp; myMM["bd" + t] = SparamTableEnum.S43_sbp;
                // Row c is port 1, so "cb" pairs port 1 with port 4 and gets S14.
                myMM["ca" + t] = SparamTableEnum.S12_sbp; myMM["cb" + t] = SparamTableEnum.S14_sbp; myMM["cc" + t] = SparamTableEnum.S11_sbp; myMM["cd" + t] = SparamTableEnum.S13_sbp;
                myMM["da" + t] = SparamTableEnum.S32_sbp; myMM["db" + t] = SparamTableEnum.S34_sbp; myMM["dc" + t] = SparamTableEnum.S31_sbp; myMM["dd" + t] = SparamTableEnum.S33_sbp;
            }
            else if (mm1 == MixedModePortPairEnum.mm18 && mm2 == MixedModePortPairEnum.mm13)
            {
                // Port order 2,4,3,1. mm13 reverses the last two ports compared with the branch
                // above, so "cd" is S31 and "dd" is S11.
                myMM["aa" + t] = SparamTableEnum.S22_sbp; myMM["ab" + t] = SparamTableEnum.S24_sbp; myMM["ac" + t] = SparamTableEnum.S23_sbp; myMM["ad" + t] = SparamTableEnum.S21_sbp;
                myMM["ba" + t] = SparamTableEnum.S42_sbp; myMM["bb" + t] = SparamTableEnum.S44_sbp; myMM["bc" + t] = SparamTableEnum.S43_sbp; myMM["bd" + t] = SparamTableEnum.S41_sbp;
                myMM["ca" + t] = SparamTableEnum.S32_sbp; myMM["cb" + t] = SparamTableEnum.S34_sbp; myMM["cc" + t] = SparamTableEnum.S33_sbp; myMM["cd" + t] = SparamTableEnum.S31_sbp;
                myMM["da" + t] = SparamTableEnum.S12_sbp; myMM["db" + t] = SparamTableEnum.S14_sbp; myMM["dc" + t] = SparamTableEnum.S13_sbp; myMM["dd" + t] = SparamTableEnum.S11_sbp;
            }
            else if (mm1 == MixedModePortPairEnum.mm19 && mm2 == MixedModePortPairEnum.mm12)
            {
                // Port order 4,2,1,3. mm19 starts with port 4, so "aa" is S44, and "ac" pairs port
                // 4 with port 1 to give S41.
                myMM["aa" + t] = SparamTableEnum.S44_sbp; myMM["ab" + t] = SparamTableEnum.S42_sbp; myMM["ac" + t] = SparamTableEnum.S41_sbp; myMM["ad" + t] = SparamTableEnum.S43_sbp;
                myMM["ba" + t] = SparamTableEnum.S24_sbp; myMM["bb" + t] = SparamTableEnum.S22_sbp; myMM["bc" + t] = SparamTableEnum.S21_sbp; myMM["bd" + t] = SparamTableEnum.S23_sbp;
                myMM["ca" + t] = SparamTableEnum.S14_sbp; myMM["cb" + t] = SparamTableEnum.S12_sbp; myMM["cc" + t] = SparamTableEnum.S11_sbp; myMM["cd" + t] = SparamTableEnum.S13_sbp;
                // Row d is port 3, so "db" pairs port 3 with port 2 and gets S32.
                myMM["da" + t] = SparamTableEnum.S34_sbp; myMM["db" + t] = SparamTableEnum.S32_sbp; myMM["dc" + t] = SparamTableEnum.S31_sbp; myMM["dd" + t] = SparamTableEnum.S33_sbp;
            }
            else if (mm1 == MixedModePortPairEnum.mm19 && mm2 == MixedModePortPairEnum.mm13)
            {
                // Port order 4,2,3,1. "ad" traces port 4 against port 1 and gets S41, while "da"
                // gets S14.
                myMM["aa" + t] = SparamTableEnum.S44_sbp; myMM["ab" + t] = SparamTableEnum.S42_sbp; myMM["ac" + t] = SparamTableEnum.S43_sbp; myMM["ad" + t] = SparamTableEnum.S41_sbp;
                myMM["ba" + t] = SparamTableEnum.S24_sbp; myMM["bb" + t] = SparamTableEnum.S22_sbp; myMM["bc" + t] = SparamTableEnum.S23_sbp; myMM["bd" + t] = SparamTableEnum.S21_sbp;
                myMM["ca" + t] = SparamTableEnum.S34_sbp; myMM["cb" + t] = SparamTableEnum.S32_sbp; myMM["cc" + t] = SparamTableEnum.S33_sbp; myMM["cd" + t] = SparamTableEnum.S31_sbp;
                myMM["da" + t] = SparamTableEnum.S14_sbp; myMM["db" + t] = SparamTableEnum.S12_sbp; myMM["dc" + t] = SparamTableEnum.S13_sbp; myMM["dd" + t] = SparamTableEnum.S11_sbp;
            }
            else if (mm1 == MixedModePortPairEnum.mm20 && mm2 == MixedModePortPairEnum.mm10)
            {
                // Port order 3,4,1,2, in which the two pairs of the identity swap places. So "ca"
                // holds S13, which is what the identity block puts in "ac".
                myMM["aa" + t] = SparamTableEnum.S33_sbp; myMM["ab" + t] = SparamTableEnum.S34_sbp; myMM["ac" + t] = SparamTableEnum.S31_sbp; myMM["ad" + t] = SparamTableEnum.S32_sbp;
                myMM["ba" + t] = SparamTableEnum.S43_sbp; myMM["bb" + t] = SparamTableEnum.S44_sbp; myMM["bc" + t] = SparamTableEnum.S41_sbp; myMM["bd" + t] = SparamTableEnum.S42_sbp;
                // Row c is port 1, so "cc" is S11 and "cd" is S12.
                myMM["ca" + t] = SparamTableEnum.S13_sbp; myMM["cb" + t] = SparamTableEnum.S14_sbp; myMM["cc" + t] = SparamTableEnum.S11_sbp; myMM["cd" + t] = SparamTableEnum.S12_sbp;
                myMM["da" + t] = SparamTableEnum.S23_sbp; myMM["db" + t] = SparamTableEnum.S24_sbp; myMM["dc" + t] = SparamTableEnum.S21_sbp; myMM["dd" + t] = SparamTableEnum.S22_sbp;
            }
            else if (mm1 == MixedModePortPairEnum.mm20 && mm2 == MixedModePortPairEnum.mm11)
            {
                // Port order 3,4,2,1, where mm11 reverses the last pair. So "cd" is S21 and "dc"
                // is S12.
                myMM["aa" + t] = SparamTableEnum.S33_sbp; myMM["ab" + t] = SparamTableEnum.S34_sbp; myMM["ac" + t] = SparamTableEnum.S32_sbp; myMM["ad" + t] = SparamTableEnum.S31_sbp;
                myMM["ba" + t] = SparamTableEnum.S43_sbp; myMM["bb" + t] = SparamTableEnum.S44_sbp; myMM["bc" + t] = SparamTableEnum.S42_sbp; myMM["bd" + t] = SparamTableEnum.S41_sbp;
                myMM["ca" + t] = SparamTableEnum.S23_sbp; myMM["cb" + t] = SparamTableEnum.S24_sbp; myMM["cc" + t] = SparamTableEnum.S22_sbp; myMM["cd" + t] = SparamTableEnum.S21_sbp;
                myMM["da" + t] = SparamTableEnum.S13_sbp; myMM["db" + t] = SparamTableEnum.S14_sbp; myMM["dc" + t] = SparamTableEnum.S12_sbp; myMM["dd" + t] = SparamTableEnum.S11_sbp;
            }
            else if (mm1 == MixedModePortPairEnum.mm21 && mm2 == MixedModePortPairEnum.mm10)
            {
                // Port order 4,3,1,2. mm21 puts port 4 on row a and port 3 on row b, so "ab" is
                // S43 and "ba" is S34.
                myMM["aa" + t] = SparamTableEnum.S44_sbp; myMM["ab" + t] = SparamTableEnum.S43_sbp; myMM["ac" + t] = SparamTableEnum.S41_sbp; myMM["ad" + t] = SparamTableEnum.S42_sbp;
                myMM["ba" + t] = SparamTableEnum.S34_sbp; myMM["bb" + t] = SparamTableEnum.S33_sbp; myMM["bc" + t] = SparamTableEnum.S31_sbp; myMM["bd" + t] = SparamTableEnum.S32_sbp;
                // Row c is port 1, so "cb" pairs port 1 with port 3 and gets S13.
                myMM["ca" + t] = SparamTableEnum.S14_sbp; myMM["cb" + t] = SparamTableEnum.S13_sbp; myMM["cc" + t] = SparamTableEnum.S11_sbp; myMM["cd" + t] = SparamTableEnum.S12_sbp;
                myMM["da" + t] = SparamTableEnum.S24_sbp; myMM["db" + t] = SparamTableEnum.S23_sbp; myMM["dc" + t] = SparamTableEnum.S21_sbp; myMM["dd" + t] = SparamTableEnum.S22_sbp;
            }
            else if (mm1 == MixedModePortPairEnum.mm21 && mm2 == MixedModePortPairEnum.mm11)
            {
                // Port order 4,3,2,1, the full reversal. Each cell holds what the identity block
                // puts in the cell whose letters are mirrored, a with d and b with c, so "ab" gets
                // S43, like the identity's "dc".
                myMM["aa" + t] = SparamTableEnum.S44_sbp; myMM["ab" + t] = SparamTableEnum.S43_sbp; myMM["ac" + t] = SparamTableEnum.S42_sbp; myMM["ad" + t] = SparamTableEnum.S41_sbp;
                myMM["ba" + t] = SparamTableEnum.S34_sbp; myMM["bb" + t] = SparamTableEnum.S33_sbp; myMM["bc" + t] = SparamTableEnum.S32_sbp; myMM["bd" + t] = SparamTableEnum.S31_sbp;
                myMM["ca" + t] = SparamTableEnum.S24_sbp; myMM["cb" + t] = SparamTableEnum.S23_sbp; myMM["cc" + t] = SparamTableEnum.S22_sbp; myMM["cd" + t] = SparamTableEnum.S21_sbp;
                // Row d is port 1, so "dd" is S11 and "da" is S14.
                myMM["da" + t] = SparamTableEnum.S14_sbp; myMM["db" + t] = SparamTableEnum.S13_sbp; myMM["dc" + t] = SparamTableEnum.S12_sbp; myMM["dd" + t] = SparamTableEnum.S11_sbp;
            }
        }
    }
}
