/*
 * Fills the per-trace lookup myMM, which maps a two-letter slot code plus a trace number to one of
 * the sixteen S-parameter table entries of a four-port measurement. The single method picks a
 * slot-to-port relabelling from the ordered pair (mm1, mm2) and writes all sixteen keys for that
 * trace in one pass. In every branch, slots a and b take the two port digits that follow
 * "MMoutport" in mm1's member name, in that order, and slots c and d take those from mm2. As a
 * result, each branch yields the same 4x4 table with its rows and columns permuted. Nothing is
 * returned; the result lives only in the class member myMM.
 */
using AC_MiddleTierPublic;
using MT = AC_MiddleTierPublic.MTEnum;


namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        #region Port Assignment

        /// <summary>
        /// Relabels the four physical ports for one trace. For a recognised (mm1, mm2) pair, it
        /// writes keys "aa" through "dd" with the trace number appended, and key xy receives the
        /// table entry whose first digit is the port in slot x and whose second digit is the port
        /// in slot y. Only 24 ordered pairs are handled. Any other combination, including mm1 equal
        /// to mm2, matches no branch and writes nothing, so anything myMM already held for that
        /// trace is left as it was. Calling again for the same trace overwrites all sixteen keys of
        /// that trace.
        /// </summary>
        protected void setPairAssignments(int trace, MT.MixedModePortPairEnum mm1, MT.MixedModePortPairEnum mm2)
        {
            // The trace number becomes a suffix after a fixed two-letter prefix, so trace 1 gives
            // "aa1" and trace 11 gives "aa11". Because the prefix length never changes, keys of
            // different traces cannot collide. A negative trace keeps its sign as formatted by
            // ToString.
            string traceTag = trace.ToString();

            // Each branch tests an exact ordered pair, so order matters. Swapping mm1 and mm2
            // moves the ports from slots a,b to slots c,d and produces a different table. In all
            // 24 pairs handled, mm2's two ports after "MMinport" are the same two ports as mm1's
            // after "MMoutport", in some order, and the reverse also holds.
            if (mm1 == MT.MixedModePortPairEnum.MMoutport12_TO_MMinport34 &&
                mm2 == MT.MixedModePortPairEnum.MMoutport34_TO_MMinport12)
            {
                // Identity case: slots a, b, c and d are ports 1, 2, 3 and 4, so each key reads
                // the entry with the same digits; for example, "bd" plus the trace reads SP24.
                // Like every branch, it assigns each of the sixteen entries exactly once, because
                // the slot-to-port map is one-to-one. The four diagonal keys always get an entry
                // with two equal digits.
                myMM["aa" + traceTag] = MT.SparamTableEnum.SP11;
                myMM["ab" + traceTag] = MT.SparamTableEnum.SP12;
                myMM["ac" + traceTag] = MT.SparamTableEnum.SP13;
                myMM["ad" + traceTag] = MT.SparamTableEnum.SP14;

                myMM["ba" + traceTag] = MT.SparamTableEnum.SP21;
                myMM["bb" + traceTag] = MT.SparamTableEnum.SP22;
                myMM["bc" + traceTag] = MT.SparamTableEnum.SP23;
                myMM["bd" + traceTag] = MT.SparamTableEnum.SP24;

                myMM["ca" + traceTag] = MT.SparamTableEnum.SP31;
                myMM["cb" + traceTag] = MT.SparamTableEnum.SP32;
                myMM["cc" + traceTag] = MT.SparamTableEnum.SP33;
                myMM["cd" + traceTag] = MT.SparamTableEnum.SP34;

                myMM["da" + traceTag] = MT.SparamTableEnum.SP41;
                myMM["db" + traceTag] = MT.SparamTableEnum.SP42;
                myMM["dc" + traceTag] = MT.SparamTableEnum.SP43;
                myMM["dd" + traceTag] = MT.SparamTableEnum.SP44;
            }

            else if (mm1 == MT.MixedModePortPairEnum.MMoutport12_TO_MMinport34 &&
                     mm2 == MT.MixedModePortPairEnum.MMoutport43_TO_MMinport12)
            {
                // Slots a, b, c and d are ports 1, 2, 4 and 3. Only ports 3 and 4 trade places, so
                // the a/b block matches the identity case, while any key with c or d swaps those
                // digits. For example, "ac" reads SP14 and "cd" reads SP43.
                myMM["aa" + traceTag] = MT.SparamTableEnum.SP11;
                myMM["ab" + traceTag] = MT.SparamTableEnum.SP12;
                myMM["ac" + traceTag] = MT.SparamTableEnum.SP14;
                myMM["ad" + traceTag] = MT.SparamTableEnum.SP13;

                myMM["ba" + traceTag] = MT.SparamTableEnum.SP21;
                myMM["bb" + traceTag] = MT.SparamTableEnum.SP22;
                myMM["bc" + traceTag] = MT.SparamTableEnum.SP24;
                myMM["bd" + traceTag] = MT.SparamTableEnum.SP23;

                myMM["ca" + traceTag] = MT.SparamTableEnum.SP41;
                myMM["cb" + traceTag] = MT.SparamTableEnum.SP42;
                myMM["cc" + traceTag] = MT.SparamTableEnum.SP44;
                myMM["cd" + traceTag] = MT.SparamTableEnum.SP43;

                myMM["da" + traceTag] = MT.SparamTableEnum.SP31;
                myMM["db" + traceTag] = MT.SparamTableEnum.SP32;
                myMM["dc" + traceTag] = MT.SparamTableEnum.SP34;
                myMM["dd" + traceTag] = MT.SparamTableEnum.SP33;
            }

            else if (mm1 == MT.MixedModePortPairEnum.MMoutport21_TO_MMinport34 &&
                    mm2 == MT.MixedModePortPairEnum.MMoutport34_TO_MMinport12)
            {
                // Slots a, b, c and d are ports 2, 1, 3 and 4. Only ports 1 and 2 swap, so "aa"
                // reads SP22, "ab" reads SP21 and "ba" reads SP12. The c/d block is unchanged from
                // the identity case, and "cb" reads SP31 because c is port 3 and b is port 1.
                myMM["aa" + traceTag] = MT.SparamTableEnum.SP22;
                myMM["ab" + traceTag] = MT.SparamTableEnum.SP21;
                myMM["ac" + traceTag] = MT.SparamTableEnum.SP23;
                myMM["ad" + traceTag] = MT.SparamTableEnum.SP24;

                myMM["ba" + traceTag] = MT.SparamTableEnum.SP12;
                myMM["bb" + traceTag] = MT.SparamTableEnum.SP11;
                myMM["bc" + traceTag] = MT.SparamTableEnum.SP13;
                myMM["bd" + traceTag] = MT.SparamTableEnum.SP14;

                myMM["ca" + traceTag] = MT.SparamTableEnum.SP32;
                myMM["cb" + traceTag] = MT.SparamTableEnum.SP31;
                myMM["cc" + traceTag] = MT.SparamTableEnum.SP33;
                myMM["cd" + traceTag] = MT.SparamTableEnum.SP34;

                myMM["da" + traceTag] = MT.SparamTableEnum.SP42;
                myMM["db" + traceTag] = MT.SparamTableEnum.SP41;
                myMM["dc" + traceTag] = MT.SparamTableEnum.SP43;
                myMM["dd" + traceTag] = MT.SparamTableEnum.SP44;
            }

            else if (mm1 == MT.MixedModePortPairEnum.MMoutport21_TO_MMinport34 &&
                    mm2 == MT.MixedModePortPairEnum.MMoutport43_TO_MMinport12)
            {
                // Slots a, b, c and d are ports 2, 1, 4 and 3, so both pairs are swapped within
                // themselves. The diagonal runs SP22, SP11, SP44, SP33. Tracing one key, "ad"
                // reads SP23 because slot a is port 2 and slot d is port 3. Likewise, "ca" reads
                // SP42.
                myMM["aa" + traceTag] = MT.SparamTableEnum.SP22;
                myMM["ab" + traceTag] = MT.SparamTableEnum.SP21;
                myMM["ac" + traceTag] = MT.SparamTableEnum.SP24;
                myMM["ad" + traceTag] = MT.SparamTableEnum.SP23;

                myMM["ba" + traceTag] = MT.SparamTableEnum.SP12;
                myMM["bb" + traceTag] = MT.SparamTableEnum.SP11;
                myMM["bc" + traceTag] = MT.SparamTableEnum.SP14;
                myMM["bd" + traceTag] = MT.SparamTableEnum.SP13;

                myMM["ca" + traceTag] = MT.SparamTableEnum.SP42;
                myMM["cb" + traceTag] = MT.SparamTableEnum.SP41;
                myMM["cc" + traceTag] = MT.SparamTableEnum.SP44;
                myMM["cd" + traceTag] = MT.SparamTableEnum.SP43;

                myMM["da" + traceTag] = MT.SparamTableEnum.SP32;
                myMM["db" + traceTag] = MT.SparamTableEnum.SP31;
                myMM["dc" + traceTag] = MT.SparamTableEnum.SP34;
                myMM["dd" + traceTag] = MT.SparamTableEnum.SP33;
            }

            else if (mm1 == MT.MixedModePortPairEnum.MMoutport13_TO_MMinport24 &&
                    mm2 == MT.MixedModePortPairEnum.MMoutport24_TO_MMinport13)
            {
                // Slots a, b, c and d are ports 1, 3, 2 and 4, which interleaves the ports, so the
                // b row reads port 3's entries. With trace 5, key "bc5" gets SP32 because b is
                // port 3 and c is port 2, and "ca5" gets SP21.
                myMM["aa" + traceTag] = MT.SparamTableEnum.SP11;
                myMM["ab" + traceTag] = MT.SparamTableEnum.SP13;
                myMM["ac" + traceTag] = MT.SparamTableEnum.SP12;
                myMM["ad" + traceTag] = MT.SparamTableEnum.SP14;

                myMM["ba" + traceTag] = MT.SparamTableEnum.SP31;
                myMM["bb" + traceTag] = MT.SparamTableEnum.SP33;
                myMM["bc" + traceTag] = MT.SparamTableEnum.SP32;
                myMM["bd" + traceTag] = MT.SparamTableEnum.SP34;

                myMM["ca" + traceTag] = MT.SparamTableEnum.SP21;
                myMM["cb" + traceTag] = MT.SparamTableEnum.SP23;
                myMM["cc" + traceTag] = MT.SparamTableEnum.SP22;
                myMM["cd" + traceTag] = MT.SparamTableEnum.SP24;

                myMM["da" + traceTag] = MT.SparamTableEnum.SP41;
                myMM["db" + traceTag] = MT.SparamTableEnum.SP43;
                myMM["dc" + traceTag] = MT.SparamTableEnum.SP42;
                myMM["dd" + traceTag] = MT.SparamTableEnum.SP44;
            }

            else if (mm1 == MT.MixedModePortPairEnum.MMoutport13_TO_MMinport24 &&
            mm2 == MT.MixedModePortPairEnum.MMoutport42_TO_MMinport13)
            {
                // Slots a, b, c and d are ports 1, 3, 4 and 2. Slot d is port 2, so the d row
                // starts with SP21 and ends with "dd" as SP22. In the a row, "ad" reads SP12 for
                // the same reason.
                myMM["aa" + traceTag] = MT.SparamTableEnum.SP11;
                myMM["ab" + traceTag] = MT.SparamTableEnum.SP13;
                myMM["ac" + traceTag] = MT.SparamTableEnum.SP14;
                myMM["ad" + traceTag] = MT.SparamTableEnum.SP12;

                myMM["ba" + traceTag] = MT.SparamTableEnum.SP31;
                myMM["bb" + traceTag] = MT.SparamTableEnum.SP33;
                myMM["bc" + traceTag] = MT.SparamTableEnum.SP34;
                myMM["bd" + traceTag] = MT.SparamTableEnum.SP32;

                myMM["ca" + traceTag] = MT.SparamTableEnum.SP41;
                myMM["cb" + traceTag] = MT.SparamTableEnum.SP43;
                myMM["cc" + traceTag] = MT.SparamTableEnum.SP44;
                myMM["cd" + traceTag] = MT.SparamTableEnum.SP42;

                myMM["da" + traceTag] = MT.SparamTableEnum.SP21;
                myMM["db" + traceTag] = MT.SparamTableEnum.SP23;
                myMM["dc" + traceTag] = MT.SparamTableEnum.SP24;
                myMM["dd" + traceTag] = MT.SparamTableEnum.SP22;
            }

            else if (mm1 == MT.MixedModePortPairEnum.MMoutport31_TO_MMinport24 &&
            mm2 == MT.MixedModePortPairEnum.MMoutport24_TO_MMinport13)
            {
                // Slots a, b, c and d are ports 3, 1, 2 and 4. "aa" reads SP33 and "ba" reads
                // SP13, since b is port 1 and a is port 3. Likewise, "cb" reads SP21 because c is
                // port 2 and b is port 1.
                myMM["aa" + traceTag] = MT.SparamTableEnum.SP33;
                myMM["ab" + traceTag] = MT.SparamTableEnum.SP31;
                myMM["ac" + traceTag] = MT.SparamTableEnum.SP32;
                myMM["ad" + traceTag] = MT.SparamTableEnum.SP34;

                myMM["ba" + traceTag] = MT.SparamTableEnum.SP13;
                myMM["bb" + traceTag] = MT.SparamTableEnum.SP11;
                myMM["bc" + traceTag] = MT.SparamTableEnum.SP12;
                myMM["bd" + traceTag] = MT.SparamTableEnum.SP14;

                myMM["ca" + traceTag] = MT.SparamTableEnum.SP23;
                myMM["cb" + traceTag] = MT.SparamTableEnum.SP21;
                myMM["cc" + traceTag] = MT.SparamTableEnum.SP22;
                myMM["cd" + traceTag] = MT.SparamTableEnum.SP24;

                myMM["da" + traceTag] = MT.SparamTableEnum.SP43;
                myMM["db" + traceTag] = MT.SparamTableEnum.SP41;
                myMM["dc" + traceTag] = MT.SparamTableEnum.SP42;
                myMM["dd" + traceTag] = MT.SparamTableEnum.SP44;
            }

            else if (mm1 == MT.MixedModePortPairEnum.MMoutport31_TO_MMinport24 &&
                    mm2 == MT.MixedModePortPairEnum.MMoutport42_TO_MMinport13)
            {
                // Slots a, b, c and d are ports 3, 1, 4 and 2. This matches the previous branch
                // with c and d exchanged, so "ac" reads SP34 and "dc" reads SP24, while the a/b
                // block is identical to the previous branch.
                myMM["aa" + traceTag] = MT.SparamTableEnum.SP33;
                myMM["ab" + traceTag] = MT.SparamTableEnum.SP31;
                myMM["ac" + traceTag] = MT.SparamTableEnum.SP34;
                myMM["ad" + traceTag] = MT.SparamTableEnum.SP32;

                myMM["ba" + traceTag] = MT.SparamTableEnum.SP13;
                myMM["bb" + traceTag] = MT.SparamTableEnum.SP11;
                myMM["bc" + traceTag] = MT.SparamTableEnum.SP14;
                myMM["bd" + traceTag] = MT.SparamTableEnum.SP12;

                myMM["ca" + traceTag] = MT.SparamTableEnum.SP43;
                myMM["cb" + traceTag] = MT.SparamTableEnum.SP41;
                myMM["cc" + traceTag] = MT.SparamTableEnum.SP44;
                myMM["cd" + traceTag] = MT.SparamTableEnum.SP42;

                myMM["da" + traceTag] = MT.SparamTableEnum.SP23;
                myMM["db" + traceTag] = MT.SparamTableEnum.SP21;
                myMM["dc" + traceTag] = MT.SparamTableEnum.SP24;
                myMM["dd" + traceTag] = MT.SparamTableEnum.SP22;
            }

            else if (mm1 == MT.MixedModePortPairEnum.MMoutport14_TO_MMinport23 &&
                    mm2 == MT.MixedModePortPairEnum.MMoutport23_TO_MMinport14)
            {
                // Slots a, b, c and d are ports 1, 4, 2 and 3. The b row draws on port 4: "ba"
                // reads SP41 and "bb" reads SP44. In the cross terms, "bd" reads SP43 and "da"
                // reads SP31.
                myMM["aa" + traceTag] = MT.SparamTableEnum.SP11;
                myMM["ab" + traceTag] = MT.SparamTableEnum.SP14;
                myMM["ac" + traceTag] = MT.SparamTableEnum.SP12;
                myMM["ad" + traceTag] = MT.SparamTableEnum.SP13;

                myMM["ba" + traceTag] = MT.SparamTableEnum.SP41;
                myMM["bb" + traceTag] = MT.SparamTableEnum.SP44;
                myMM["bc" + traceTag] = MT.SparamTableEnum.SP42;
                myMM["bd" + traceTag] = MT.SparamTableEnum.SP43;

                myMM["ca" + traceTag] = MT.SparamTableEnum.SP21;
                myMM["cb" + traceTag] = MT.SparamTableEnum.SP24;
                myMM["cc" + traceTag] = MT.SparamTableEnum.SP22;
                myMM["cd" + traceTag] = MT.SparamTableEnum.SP23;

                myMM["da" + traceTag] = MT.SparamTableEnum.SP31;
                myMM["db" + traceTag] = MT.SparamTableEnum.SP34;
                myMM["dc" + traceTag] = MT.SparamTableEnum.SP32;
                myMM["dd" + traceTag] = MT.SparamTableEnum.SP33;
            }

            else if (mm1 == MT.MixedModePortPairEnum.MMoutport14_TO_MMinport23 &&
                    mm2 == MT.MixedModePortPairEnum.MMoutport32_TO_MMinport14)
            {
                // Slots a, b, c and d are ports 1, 4, 3 and 2. This matches the previous branch
                // with c and d exchanged, so "ac" now reads SP13 and "db" reads SP24, while "aa",
                // "ab", "ba" and "bb" are unchanged.
                myMM["aa" + traceTag] = MT.SparamTableEnum.SP11;
                myMM["ab" + traceTag] = MT.SparamTableEnum.SP14;
                myMM["ac" + traceTag] = MT.SparamTableEnum.SP13;
                myMM["ad" + traceTag] = MT.SparamTableEnum.SP12;

                myMM["ba" + traceTag] = MT.SparamTableEnum.SP41;
                myMM["bb" + traceTag] = MT.SparamTableEnum.SP44;
                myMM["bc" + traceTag] = MT.SparamTableEnum.SP43;
                myMM["bd" + traceTag] = MT.SparamTableEnum.SP42;

                myMM["ca" + traceTag] = MT.SparamTableEnum.SP31;
                myMM["cb" + traceTag] = MT.SparamTableEnum.SP34;
                myMM["cc" + traceTag] = MT.SparamTableEnum.SP33;
                myMM["cd" + traceTag] = MT.SparamTableEnum.SP32;

                myMM["da" + traceTag] = MT.SparamTableEnum.SP21;
                myMM["db" + traceTag] = MT.SparamTableEnum.SP24;
                myMM["dc" + traceTag] = MT.SparamTableEnum.SP23;
                myMM["dd" + traceTag] = MT.SparamTableEnum.SP22;
            }

            else if (mm1 == MT.MixedModePortPairEnum.MMoutport41_TO_MMinport23 &&
                    mm2 == MT.MixedModePortPairEnum.MMoutport23_TO_MMinport14)
            {
                // Slots a, b, c and d are ports 4, 1, 2 and 3, so "aa" reads SP44 and "ba" reads
                // SP14. Tracing a c/d entry, "dc" reads SP32 because d is port 3 and c is port 2.
                myMM["aa" + traceTag] = MT.SparamTableEnum.SP44;
                myMM["ab" + traceTag] = MT.SparamTableEnum.SP41;
                myMM["ac" + traceTag] = MT.SparamTableEnum.SP42;
                myMM["ad" + traceTag] = MT.SparamTableEnum.SP43;

                myMM["ba" + traceTag] = MT.SparamTableEnum.SP14;
                myMM["bb" + traceTag] = MT.SparamTableEnum.SP11;
                myMM["bc" + traceTag] = MT.SparamTableEnum.SP12;
                myMM["bd" + traceTag] = MT.SparamTableEnum.SP13;

                myMM["ca" + traceTag] = MT.SparamTableEnum.SP24;
                myMM["cb" + traceTag] = MT.SparamTableEnum.SP21;
                myMM["cc" + traceTag] = MT.SparamTableEnum.SP22;
                myMM["cd" + traceTag] = MT.SparamTableEnum.SP23;

                myMM["da" + traceTag] = MT.SparamTableEnum.SP34;
                myMM["db" + traceTag] = MT.SparamTableEnum.SP31;
                myMM["dc" + traceTag] = MT.SparamTableEnum.SP32;
                myMM["dd" + traceTag] = MT.SparamTableEnum.SP33;
            }

            else if (mm1 == MT.MixedModePortPairEnum.MMoutport41_TO_MMinport23 &&
                    mm2 == MT.MixedModePortPairEnum.MMoutport32_TO_MMinport14)
            {
                // Slots a, b, c and d are ports 4, 1, 3 and 2. Compared with the previous branch,
                // the c and d slots trade ports, so "ad" reads SP42 and "cd" reads SP32. The a/b
                // block is unchanged.
                myMM["aa" + traceTag] = MT.SparamTableEnum.SP44;
                myMM["ab" + traceTag] = MT.SparamTableEnum.SP41;
                myMM["ac" + traceTag] = MT.SparamTableEnum.SP43;
                myMM["ad" + traceTag] = MT.SparamTableEnum.SP42;

                myMM["ba" + traceTag] = MT.SparamTableEnum.SP14;
                myMM["bb" + traceTag] = MT.SparamTableEnum.SP11;
                myMM["bc" + traceTag] = MT.SparamTableEnum.SP13;
                myMM["bd" + traceTag] = MT.SparamTableEnum.SP12;

                myMM["ca" + traceTag] = MT.SparamTableEnum.SP34;
                myMM["cb" + traceTag] = MT.SparamTableEnum.SP31;
                myMM["cc" + traceTag] = MT.SparamTableEnum.SP33;
                myMM["cd" + traceTag] = MT.SparamTableEnum.SP32;

                myMM["da" + traceTag] = MT.SparamTableEnum.SP24;
                myMM["db" + traceTag] = MT.SparamTableEnum.SP21;
                myMM["dc" + traceTag] = MT.SparamTableEnum.SP23;
                myMM["dd" + traceTag] = MT.SparamTableEnum.SP22;
            }

            else if (mm1 == MT.MixedModePortPairEnum.MMoutport23_TO_MMinport14 &&
            mm2 == MT.MixedModePortPairEnum.MMoutport14_TO_MMinport23)
            {
                // Slots a, b, c and d are ports 2, 3, 1 and 4. Port 1 sits in slot c, so "cc"
                // reads SP11 and "ac" reads SP21. Tracing another key, "db" reads SP43 because d
                // is port 4 and b is port 3.
                myMM["aa" + traceTag] = MT.SparamTableEnum.SP22;
                myMM["ab" + traceTag] = MT.SparamTableEnum.SP23;
                myMM["ac" + traceTag] = MT.SparamTableEnum.SP21;
                myMM["ad" + traceTag] = MT.SparamTableEnum.SP24;

                myMM["ba" + traceTag] = MT.SparamTableEnum.SP32;
                myMM["bb" + traceTag] = MT.SparamTableEnum.SP33;
                myMM["bc" + traceTag] = MT.SparamTableEnum.SP31;
                myMM["bd" + traceTag] = MT.SparamTableEnum.SP34;

                myMM["ca" + traceTag] = MT.SparamTableEnum.SP12;
                myMM["cb" + traceTag] = MT.SparamTableEnum.SP13;
                myMM["cc" + traceTag] = MT.SparamTableEnum.SP11;
                myMM["cd" + traceTag] = MT.SparamTableEnum.SP14;

                myMM["da" + traceTag] = MT.SparamTableEnum.SP42;
                myMM["db" + traceTag] = MT.SparamTableEnum.SP43;
                myMM["dc" + traceTag] = MT.SparamTableEnum.SP41;
                myMM["dd" + traceTag] = MT.SparamTableEnum.SP44;
            }

            else if (mm1 == MT.MixedModePortPairEnum.MMoutport23_TO_MMinport14 &&
            mm2 == MT.MixedModePortPairEnum.MMoutport41_TO_MMinport23)
            {
                // Slots a, b, c and d are ports 2, 3, 4 and 1. Port 1 is now in slot d, so "dd"
                // reads SP11, "ad" reads SP21 and "da" reads SP12. The a/b block equals the
                // previous branch.
                myMM["aa" + traceTag] = MT.SparamTableEnum.SP22;
                myMM["ab" + traceTag] = MT.SparamTableEnum.SP23;
                myMM["ac" + traceTag] = MT.SparamTableEnum.SP24;
                myMM["ad" + traceTag] = MT.SparamTableEnum.SP21;

                myMM["ba" + traceTag] = MT.SparamTableEnum.SP32;
                myMM["bb" + traceTag] = MT.SparamTableEnum.SP33;
                myMM["bc" + traceTag] = MT.SparamTableEnum.SP34;
                myMM["bd" + traceTag] = MT.SparamTableEnum.SP31;

                myMM["ca" + traceTag] = MT.SparamTableEnum.SP42;
                myMM["cb" + traceTag] = MT.SparamTableEnum.SP43;
                myMM["cc" + traceTag] = MT.SparamTableEnum.SP44;
                myMM["cd" + traceTag] = MT.SparamTableEnum.SP41;

                myMM["da" + traceTag] = MT.SparamTableEnum.SP12;
                myMM["db" + traceTag] = MT.SparamTableEnum.SP13;
                myMM["dc" + traceTag] = MT.SparamTableEnum.SP14;
                myMM["dd" + traceTag] = MT.SparamTableEnum.SP11;
            }

            else if (mm1 == MT.MixedModePortPairEnum.MMoutport32_TO_MMinport14 &&
            mm2 == MT.MixedModePortPairEnum.MMoutport14_TO_MMinport23)
            {
                // Slots a, b, c and d are ports 3, 2, 1 and 4. "aa" reads SP33 and "ab" reads
                // SP32. With port 1 in slot c, "ca" reads SP13 and "cc" reads SP11.
                myMM["aa" + traceTag] = MT.SparamTableEnum.SP33;
                myMM["ab" + traceTag] = MT.SparamTableEnum.SP32;
                myMM["ac" + traceTag] = MT.SparamTableEnum.SP31;
                myMM["ad" + traceTag] = MT.SparamTableEnum.SP34;

                myMM["ba" + traceTag] = MT.SparamTableEnum.SP23;
                myMM["bb" + traceTag] = MT.SparamTableEnum.SP22;
                myMM["bc" + traceTag] = MT.SparamTableEnum.SP21;
                myMM["bd" + traceTag] = MT.SparamTableEnum.SP24;

                myMM["ca" + traceTag] = MT.SparamTableEnum.SP13;
                myMM["cb" + traceTag] = MT.SparamTableEnum.SP12;
                myMM["cc" + traceTag] = MT.SparamTableEnum.SP11;
                myMM["cd" + traceTag] = MT.SparamTableEnum.SP14;

                myMM["da" + traceTag] = MT.SparamTableEnum.SP43;
                myMM["db" + traceTag] = MT.SparamTableEnum.SP42;
                myMM["dc" + traceTag] = MT.SparamTableEnum.SP41;
                myMM["dd" + traceTag] = MT.SparamTableEnum.SP44;
            }

            else if (mm1 == MT.MixedModePortPairEnum.MMoutport32_TO_MMinport14 &&
            mm2 == MT.MixedModePortPairEnum.MMoutport41_TO_MMinport23)
            {
                // Slots a, b, c and d are ports 3, 2, 4 and 1. This matches the previous branch
                // with c and d exchanged, so "bd" reads SP21 and "dd" reads SP11.
                myMM["aa" + traceTag] = MT.SparamTableEnum.SP33;
                myMM["ab" + traceTag] = MT.SparamTableEnum.SP32;
                myMM["ac" + traceTag] = MT.SparamTableEnum.SP34;
                myMM["ad" + traceTag] = MT.SparamTableEnum.SP31;

                myMM["ba" + traceTag] = MT.SparamTableEnum.SP23;
                myMM["bb" + traceTag] = MT.SparamTableEnum.SP22;
                myMM["bc" + traceTag] = MT.SparamTableEnum.SP24;
                myMM["bd" + traceTag] = MT.SparamTableEnum.SP21;

                myMM["ca" + traceTag] = MT.SparamTableEnum.SP43;
                myMM["cb" + traceTag] = MT.SparamTableEnum.SP42;
                myMM["cc" + traceTag] = MT.SparamTableEnum.SP44;
                myMM["cd" + traceTag] = MT.SparamTableEnum.SP41;

                myMM["da" + traceTag] = MT.SparamTableEnum.SP13;
                myMM["db" + traceTag] = MT.SparamTableEnum.SP12;
                myMM["dc" + traceTag] = MT.SparamTableEnum.SP14;
                myMM["dd" + traceTag] = MT.SparamTableEnum.SP11;
            }

            else if (mm1 == MT.MixedModePortPairEnum.MMoutport24_TO_MMinport13 &&
            mm2 == MT.MixedModePortPairEnum.MMoutport13_TO_MMinport24)
            {
                // Slots a, b, c and d are ports 2, 4, 1 and 3. "ab" reads SP24 and "bc" reads
                // SP41, since b is port 4 and c is port 1. The last diagonal key, "dd", reads
                // SP33.
                myMM["aa" + traceTag] = MT.SparamTableEnum.SP22;
                myMM["ab" + traceTag] = MT.SparamTableEnum.SP24;
                myMM["ac" + traceTag] = MT.SparamTableEnum.SP21;
                myMM["ad" + traceTag] = MT.SparamTableEnum.SP23;

                myMM["ba" + traceTag] = MT.SparamTableEnum.SP42;
                myMM["bb" + traceTag] = MT.SparamTableEnum.SP44;
                myMM["bc" + traceTag] = MT.SparamTableEnum.SP41;
                myMM["bd" + traceTag] = MT.SparamTableEnum.SP43;

                myMM["ca" + traceTag] = MT.SparamTableEnum.SP12;
                myMM["cb" + traceTag] = MT.SparamTableEnum.SP14;
                myMM["cc" + traceTag] = MT.SparamTableEnum.SP11;
                myMM["cd" + traceTag] = MT.SparamTableEnum.SP13;

                myMM["da" + traceTag] = MT.SparamTableEnum.SP32;
                myMM["db" + traceTag] = MT.SparamTableEnum.SP34;
                myMM["dc" + traceTag] = MT.SparamTableEnum.SP31;
                myMM["dd" + traceTag] = MT.SparamTableEnum.SP33;
            }

            else if (mm1 == MT.MixedModePortPairEnum.MMoutport24_TO_MMinport13 &&
            mm2 == MT.MixedModePortPairEnum.MMoutport31_TO_MMinport24)
            {
                // Slots a, b, c and d are ports 2, 4, 3 and 1. Exchanging c and d relative to the
                // previous branch gives "ac" as SP23 and "cd" as SP31. As an example, with trace 2
                // the key "cd2" stores SP31.
                myMM["aa" + traceTag] = MT.SparamTableEnum.SP22;
                myMM["ab" + traceTag] = MT.SparamTableEnum.SP24;
                myMM["ac" + traceTag] = MT.SparamTableEnum.SP23;
                myMM["ad" + traceTag] = MT.SparamTableEnum.SP21;

                myMM["ba" + traceTag] = MT.SparamTableEnum.SP42;
                myMM["bb" + traceTag] = MT.SparamTableEnum.SP44;
                myMM["bc" + traceTag] = MT.SparamTableEnum.SP43;
                myMM["bd" + traceTag] = MT.SparamTableEnum.SP41;

                myMM["ca" + traceTag] = MT.SparamTableEnum.SP32;
                myMM["cb" + traceTag] = MT.SparamTableEnum.SP34;
                myMM["cc" + traceTag] = MT.SparamTableEnum.SP33;
                myMM["cd" + traceTag] = MT.SparamTableEnum.SP31;

                myMM["da" + traceTag] = MT.SparamTableEnum.SP12;
                myMM["db" + traceTag] = MT.SparamTableEnum.SP14;
                myMM["dc" + traceTag] = MT.SparamTableEnum.SP13;
                myMM["dd" + traceTag] = MT.SparamTableEnum.SP11;
            }

            else if (mm1 == MT.MixedModePortPairEnum.MMoutport42_TO_MMinport13 &&
            mm2 == MT.MixedModePortPairEnum.MMoutport13_TO_MMinport24)
            {
                // Slots a, b, c and d are ports 4, 2, 1 and 3. "aa" reads SP44 and "ab" reads
                // SP42. With port 1 in slot c, "ca" reads SP14 and "cc" reads SP11.
                myMM["aa" + traceTag] = MT.SparamTableEnum.SP44;
                myMM["ab" + traceTag] = MT.SparamTableEnum.SP42;
                myMM["ac" + traceTag] = MT.SparamTableEnum.SP41;
                myMM["ad" + traceTag] = MT.SparamTableEnum.SP43;

                myMM["ba" + traceTag] = MT.SparamTableEnum.SP24;
                myMM["bb" + traceTag] = MT.SparamTableEnum.SP22;
                myMM["bc" + traceTag] = MT.SparamTableEnum.SP21;
                myMM["bd" + traceTag] = MT.SparamTableEnum.SP23;

                myMM["ca" + traceTag] = MT.SparamTableEnum.SP14;
                myMM["cb" + traceTag] = MT.SparamTableEnum.SP12;
                myMM["cc" + traceTag] = MT.SparamTableEnum.SP11;
                myMM["cd" + traceTag] = MT.SparamTableEnum.SP13;

                myMM["da" + traceTag] = MT.SparamTableEnum.SP34;
                myMM["db" + traceTag] = MT.SparamTableEnum.SP32;
                myMM["dc" + traceTag] = MT.SparamTableEnum.SP31;
                myMM["dd" + traceTag] = MT.SparamTableEnum.SP33;
            }

            else if (mm1 == MT.MixedModePortPairEnum.MMoutport42_TO_MMinport13 &&
            mm2 == MT.MixedModePortPairEnum.MMoutport31_TO_MMinport24)
            {
                // Slots a, b, c and d are ports 4, 2, 3 and 1. Port 1 now occupies slot d, so "ad"
                // reads SP41, "da" reads SP14 and "dd" reads SP11. The a/b block is unchanged from
                // the previous branch.
                myMM["aa" + traceTag] = MT.SparamTableEnum.SP44;
                myMM["ab" + traceTag] = MT.SparamTableEnum.SP42;
                myMM["ac" + traceTag] = MT.SparamTableEnum.SP43;
                myMM["ad" + traceTag] = MT.SparamTableEnum.SP41;

                myMM["ba" + traceTag] = MT.SparamTableEnum.SP24;
                myMM["bb" + traceTag] = MT.SparamTableEnum.SP22;
                myMM["bc" + traceTag] = MT.SparamTableEnum.SP23;
                myMM["bd" + traceTag] = MT.SparamTableEnum.SP21;

                myMM["ca" + traceTag] = MT.SparamTableEnum.SP34;
                myMM["cb" + traceTag] = MT.SparamTableEnum.SP32;
                myMM["cc" + traceTag] = MT.SparamTableEnum.SP33;
                myMM["cd" + traceTag] = MT.SparamTableEnum.SP31;

                myMM["da" + traceTag] = MT.SparamTableEnum.SP14;
                myMM["db" + traceTag] = MT.SparamTableEnum.SP12;
                myMM["dc" + traceTag] = MT.SparamTableEnum.SP13;
                myMM["dd" + traceTag] = MT.SparamTableEnum.SP11;
            }

            else if (mm1 == MT.MixedModePortPairEnum.MMoutport34_TO_MMinport12 &&
            mm2 == MT.MixedModePortPairEnum.MMoutport12_TO_MMinport34)
            {
                // Slots a, b, c and d are ports 3, 4, 1 and 2. This is the identity branch with
                // mm1 and mm2 swapped, which moves ports 1 and 2 into slots c and d. As a result,
                // "ac" reads SP31 and "ca" reads SP13.
                myMM["aa" + traceTag] = MT.SparamTableEnum.SP33;
                myMM["ab" + traceTag] = MT.SparamTableEnum.SP34;
                myMM["ac" + traceTag] = MT.SparamTableEnum.SP31;
                myMM["ad" + traceTag] = MT.SparamTableEnum.SP32;

                myMM["ba" + traceTag] = MT.SparamTableEnum.SP43;
                myMM["bb" + traceTag] = MT.SparamTableEnum.SP44;
                myMM["bc" + traceTag] = MT.SparamTableEnum.SP41;
                myMM["bd" + traceTag] = MT.SparamTableEnum.SP42;

                myMM["ca" + traceTag] = MT.SparamTableEnum.SP13;
                myMM["cb" + traceTag] = MT.SparamTableEnum.SP14;
                myMM["cc" + traceTag] = MT.SparamTableEnum.SP11;
                myMM["cd" + traceTag] = MT.SparamTableEnum.SP12;

                myMM["da" + traceTag] = MT.SparamTableEnum.SP23;
                myMM["db" + traceTag] = MT.SparamTableEnum.SP24;
                myMM["dc" + traceTag] = MT.SparamTableEnum.SP21;
                myMM["dd" + traceTag] = MT.SparamTableEnum.SP22;
            }

            else if (mm1 == MT.MixedModePortPairEnum.MMoutport34_TO_MMinport12 &&
            mm2 == MT.MixedModePortPairEnum.MMoutport21_TO_MMinport34)
            {
                // Slots a, b, c and d are ports 3, 4, 2 and 1. The c/d slots are reversed relative
                // to the previous branch, so "cd" reads SP21, "dc" reads SP12 and "dd" reads SP11.
                myMM["aa" + traceTag] = MT.SparamTableEnum.SP33;
                myMM["ab" + traceTag] = MT.SparamTableEnum.SP34;
                myMM["ac" + traceTag] = MT.SparamTableEnum.SP32;
                myMM["ad" + traceTag] = MT.SparamTableEnum.SP31;

                myMM["ba" + traceTag] = MT.SparamTableEnum.SP43;
                myMM["bb" + traceTag] = MT.SparamTableEnum.SP44;
                myMM["bc" + traceTag] = MT.SparamTableEnum.SP42;
                myMM["bd" + traceTag] = MT.SparamTableEnum.SP41;

                myMM["ca" + traceTag] = MT.SparamTableEnum.SP23;
                myMM["cb" + traceTag] = MT.SparamTableEnum.SP24;
                myMM["cc" + traceTag] = MT.SparamTableEnum.SP22;
                myMM["cd" + traceTag] = MT.SparamTableEnum.SP21;

                myMM["da" + traceTag] = MT.SparamTableEnum.SP13;
                myMM["db" + traceTag] = MT.SparamTableEnum.SP14;
                myMM["dc" + traceTag] = MT.SparamTableEnum.SP12;
                myMM["dd" + traceTag] = MT.SparamTableEnum.SP11;
            }

            else if (mm1 == MT.MixedModePortPairEnum.MMoutport43_TO_MMinport12 &&
            mm2 == MT.MixedModePortPairEnum.MMoutport12_TO_MMinport34)
            {
                // Slots a, b, c and d are ports 4, 3, 1 and 2. "ab" reads SP43 and "bd" reads
                // SP32, since b is port 3 and d is port 2. The c/d block is the same as the branch
                // before last.
                myMM["aa" + traceTag] = MT.SparamTableEnum.SP44;
                myMM["ab" + traceTag] = MT.SparamTableEnum.SP43;
                myMM["ac" + traceTag] = MT.SparamTableEnum.SP41;
                myMM["ad" + traceTag] = MT.SparamTableEnum.SP42;

                myMM["ba" + traceTag] = MT.SparamTableEnum.SP34;
                myMM["bb" + traceTag] = MT.SparamTableEnum.SP33;
                myMM["bc" + traceTag] = MT.SparamTableEnum.SP31;
                myMM["bd" + traceTag] = MT.SparamTableEnum.SP32;

                myMM["ca" + traceTag] = MT.SparamTableEnum.SP14;
                myMM["cb" + traceTag] = MT.SparamTableEnum.SP13;
                myMM["cc" + traceTag] = MT.SparamTableEnum.SP11;
                myMM["cd" + traceTag] = MT.SparamTableEnum.SP12;

                myMM["da" + traceTag] = MT.SparamTableEnum.SP24;
                myMM["db" + traceTag] = MT.SparamTableEnum.SP23;
                myMM["dc" + traceTag] = MT.SparamTableEnum.SP21;
                myMM["dd" + traceTag] = MT.SparamTableEnum.SP22;
            }

            else if (mm1 == MT.MixedModePortPairEnum.MMoutport43_TO_MMinport12 &&
            mm2 == MT.MixedModePortPairEnum.MMoutport21_TO_MMinport34)
            {
                // Slots a, b, c and d are ports 4, 3, 2 and 1, a full reversal of the identity
                // case. Each digit becomes five minus itself, so "aa" reads SP44, "ab" reads SP43,
                // "cd" reads SP21, "da" reads SP14 and "dd" reads SP11.
                myMM["aa" + traceTag] = MT.SparamTableEnum.SP44;
                myMM["ab" + traceTag] = MT.SparamTableEnum.SP43;
                myMM["ac" + traceTag] = MT.SparamTableEnum.SP42;
                myMM["ad" + traceTag] = MT.SparamTableEnum.SP41;

                myMM["ba" + traceTag] = MT.SparamTableEnum.SP34;
                myMM["bb" + traceTag] = MT.SparamTableEnum.SP33;
                myMM["bc" + traceTag] = MT.SparamTableEnum.SP32;
                myMM["bd" + traceTag] = MT.SparamTableEnum.SP31;

                myMM["ca" + traceTag] = MT.SparamTableEnum.SP24;
                myMM["cb" + traceTag] = MT.SparamTableEnum.SP23;
                myMM["cc" + traceTag] = MT.SparamTableEnum.SP22;
                myMM["cd" + traceTag] = MT.SparamTableEnum.SP21;

                myMM["da" + traceTag] = MT.SparamTableEnum.SP14;
                myMM["db" + traceTag] = MT.SparamTableEnum.SP13;
                myMM["dc" + traceTag] = MT.SparamTableEnum.SP12;
                myMM["dd" + traceTag] = MT.SparamTableEnum.SP11;
            }
        }

        #endregion
    }
}
