/*
 * Copies the S-parameters of three four-port data sets into 48 fields of BaseCal, reordering their
 * ports so the three sets share one position layout. init_EDE_Quad first takes the point count
 * from SA. It then picks one of twelve port orders from the CalPort value and applies that same
 * order to SA, SB and SC. The fields are named by set letter (A, B, C), then row position, then
 * column position (a to d). A field Xrc receives S[p(r)][p(c)], where p maps each position to a
 * measured port. These fields, like ede_points, belong to the partial class; a CalPort value
 * matching no branch leaves all 48 of them as they were.
 */
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using System;
using static AC_MiddleTierPublic.MTEnum;


namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        #region PrivateTCalAlgorithmHelpers

        /// <summary>
        /// Across the twelve branches, positions a and b always hold ports in ascending order, and
        /// together the branches use each of the six possible port pairs. A value formed as ED3
        /// plus another name (ED3ED3, ED3ET31, ED3ET32, ED3EX23, ED3ED4, ED3EX14) uses the same a
        /// and b ports as that name (ED3, ET31, ET32, EX23, ED4, EX14) but swaps the ports at c and
        /// d. Example: ET31 uses order (1,3,2,4), so Abc reads row port 3 and column port 2 and
        /// gets SA.S32. Only SA gives the point count, so SB and SC are expected to hold the same
        /// number of points; nothing here compares them.
        /// </summary>
        private void init_EDE_Quad(IS4PData SA, IS4PData SB, IS4PData SC, CalPort myEDEPort)
        {
            // This runs before any branch, so ede_points is updated even when myEDEPort matches
            // none of the twelve values. A null SA throws a NullReferenceException here, before
            // any field changes.
            ede_points = SA.NumPoints;

            // ED3 uses the identity order (1,2,3,4), so each field copies the S-parameter with
            // matching indices, for example Abd = S24 and Adc = S43. Unlike the branches after it,
            // this block has no return, so the remaining comparisons against myEDEPort are still
            // evaluated.
            if (myEDEPort == MTEnum.CalPort.ED3)
            {
                // In every branch the row letter selects the first S-parameter index and the
                // column letter the second, so a row a to d lists where that position's port
                // receives from.
                Aaa = SA.S11;
                Aab = SA.S12;
                Aac = SA.S13;
                Aad = SA.S14;
                Aba = SA.S21;
                Abb = SA.S22;
                Abc = SA.S23;
                Abd = SA.S24;
                Aca = SA.S31;
                Acb = SA.S32;
                Acc = SA.S33;
                Acd = SA.S34;
                Ada = SA.S41;
                Adb = SA.S42;
                Adc = SA.S43;
                Add = SA.S44;

                // Set B repeats set A's index mapping exactly, reading from SB, so Bxy and Axy
                // always describe the same pair of positions.
                Baa = SB.S11;
                Bab = SB.S12;
                Bac = SB.S13;
                Bad = SB.S14;
                Bba = SB.S21;
                Bbb = SB.S22;
                Bbc = SB.S23;
                Bbd = SB.S24;
                Bca = SB.S31;
                Bcb = SB.S32;
                Bcc = SB.S33;
                Bcd = SB.S34;
                Bda = SB.S41;
                Bdb = SB.S42;
                Bdc = SB.S43;
                Bdd = SB.S44;

                // Set C uses the same mapping again with SC; a change to one set's mapping in any
                // branch must also go into the other two, or the sets stop lining up.
                Caa = SC.S11;
                Cab = SC.S12;
                Cac = SC.S13;
                Cad = SC.S14;
                Cba = SC.S21;
                Cbb = SC.S22;
                Cbc = SC.S23;
                Cbd = SC.S24;
                Cca = SC.S31;
                Ccb = SC.S32;
                Ccc = SC.S33;
                Ccd = SC.S34;
                Cda = SC.S41;
                Cdb = SC.S42;
                Cdc = SC.S43;
                Cdd = SC.S44;
            }
            // ED3ED3 keeps ports 1 and 2 at a and b and swaps ports 3 and 4, giving order
            // (1,2,4,3). Position c now reads port 4 and d reads port 3, so Acd = S43, Add = S33
            // and Aca = S41.
            if (myEDEPort == MTEnum.CalPort.ED3ED3)
            {
                Aaa = SA.S11;
                Aab = SA.S12;
                Aac = SA.S14;
                Aad = SA.S13;
                Aba = SA.S21;
                Abb = SA.S22;
                Abc = SA.S24;
                Abd = SA.S23;
                Aca = SA.S41;
                Acb = SA.S42;
                Acc = SA.S44;
                Acd = SA.S43;
                Ada = SA.S31;
                Adb = SA.S32;
                Adc = SA.S34;
                Add = SA.S33;

                Baa = SB.S11;
                Bab = SB.S12;
                Bac = SB.S14;
                Bad = SB.S13;
                Bba = SB.S21;
                Bbb = SB.S22;
                Bbc = SB.S24;
                Bbd = SB.S23;
                Bca = SB.S41;
                Bcb = SB.S42;
                Bcc = SB.S44;
                Bcd = SB.S43;
                // For set B, d maps to port 3 and a to port 1, so Bda = SB.S31 and Bdd = SB.S33.
                Bda = SB.S31;
                Bdb = SB.S32;
                Bdc = SB.S34;
                Bdd = SB.S33;

                Caa = SC.S11;
                Cab = SC.S12;
                Cac = SC.S14;
                Cad = SC.S13;
                Cba = SC.S21;
                Cbb = SC.S22;
                Cbc = SC.S24;
                Cbd = SC.S23;
                Cca = SC.S41;
                Ccb = SC.S42;
                Ccc = SC.S44;
                Ccd = SC.S43;
                Cda = SC.S31;
                Cdb = SC.S32;
                Cdc = SC.S34;
                Cdd = SC.S33;
                // Returning here skips the remaining comparisons. Every later branch ends the same
                // way except the final one, which has nothing after it.
                return;
            }
            // ET31 swaps ports 2 and 3, giving order (1,3,2,4). Position b reads port 3 and c
            // reads port 2, so Aba = S31 and Acc = S22. Port 4 stays at d, so Add = S44.
            if (myEDEPort == MTEnum.CalPort.ET31)
            {
                Aaa = SA.S11;
                Aab = SA.S13;
                Aac = SA.S12;
                Aad = SA.S14;
                Aba = SA.S31;
                Abb = SA.S33;
                Abc = SA.S32;
                Abd = SA.S34;
                Aca = SA.S21;
                Acb = SA.S23;
                Acc = SA.S22;
                Acd = SA.S24;
                Ada = SA.S41;
                Adb = SA.S43;
                Adc = SA.S42;
                Add = SA.S44;

                Baa = SB.S11;
                Bab = SB.S13;
                Bac = SB.S12;
                Bad = SB.S14;
                Bba = SB.S31;
                Bbb = SB.S33;
                Bbc = SB.S32;
                Bbd = SB.S34;
                Bca = SB.S21;
                Bcb = SB.S23;
                Bcc = SB.S22;
                Bcd = SB.S24;
                Bda = SB.S41;
                Bdb = SB.S43;
                Bdc = SB.S42;
                Bdd = SB.S44;

                Caa = SC.S11;
                Cab = SC.S13;
                Cac = SC.S12;
                Cad = SC.S14;
                Cba = SC.S31;
                Cbb = SC.S33;
                Cbc = SC.S32;
                Cbd = SC.S34;
                Cca = SC.S21;
                Ccb = SC.S23;
                Ccc = SC.S22;
                Ccd = SC.S24;
                Cda = SC.S41;
                Cdb = SC.S43;
                Cdc = SC.S42;
                Cdd = SC.S44;
                return;
            }
            // ED3ET31 keeps ET31's first pair (1,3) but puts port 4 at c and port 2 at d, giving
            // order (1,3,4,2). For example, Acd = S42, Ada = S21 and Add = S22.
            if (myEDEPort == MTEnum.CalPort.ED3ET31)
            {
                Aaa = SA.S11;
                Aab = SA.S13;
                Aac = SA.S14;
                Aad = SA.S12;
                Aba = SA.S31;
                Abb = SA.S33;
                Abc = SA.S34;
                Abd = SA.S32;
                Aca = SA.S41;
                Acb = SA.S43;
                Acc = SA.S44;
                Acd = SA.S42;
                Ada = SA.S21;
                Adb = SA.S23;
                Adc = SA.S24;
                Add = SA.S22;

                Baa = SB.S11;
                Bab = SB.S13;
                Bac = SB.S14;
                Bad = SB.S12;
                Bba = SB.S31;
                Bbb = SB.S33;
                Bbc = SB.S34;
                Bbd = SB.S32;
                Bca = SB.S41;
                Bcb = SB.S43;
                Bcc = SB.S44;
                Bcd = SB.S42;
                Bda = SB.S21;
                Bdb = SB.S23;
                Bdc = SB.S24;
                Bdd = SB.S22;

                Caa = SC.S11;
                Cab = SC.S13;
                Cac = SC.S14;
                Cad = SC.S12;
                Cba = SC.S31;
                Cbb = SC.S33;
                Cbc = SC.S34;
                Cbd = SC.S32;
                Cca = SC.S41;
                Ccb = SC.S43;
                Ccc = SC.S44;
                Ccd = SC.S42;
                Cda = SC.S21;
                Cdb = SC.S23;
                Cdc = SC.S24;
                Cdd = SC.S22;
                return;
            }
            // ET32 moves port 4 into position b, giving order (1,4,2,3). So Abb = S44 and Abc =
            // S42, and ports 2 and 3 fill c and d, so Cdc = SC.S32.
            if (myEDEPort == MTEnum.CalPort.ET32)
            {
                Aaa = SA.S11;
                Aab = SA.S14;
                Aac = SA.S12;
                Aad = SA.S13;
                Aba = SA.S41;
                Abb = SA.S44;
                Abc = SA.S42;
                Abd = SA.S43;
                Aca = SA.S21;
                Acb = SA.S24;
                Acc = SA.S22;
                Acd = SA.S23;
                Ada = SA.S31;
                Adb = SA.S34;
                Adc = SA.S32;
                Add = SA.S33;

                Baa = SB.S11;
                Bab = SB.S14;
                Bac = SB.S12;
                Bad = SB.S13;
                Bba = SB.S41;
                Bbb = SB.S44;
                Bbc = SB.S42;
                Bbd = SB.S43;
                Bca = SB.S21;
                Bcb = SB.S24;
                Bcc = SB.S22;
                Bcd = SB.S23;
                Bda = SB.S31;
                Bdb = SB.S34;
                Bdc = SB.S32;
                Bdd = SB.S33;

                Caa = SC.S11;
                Cab = SC.S14;
                Cac = SC.S12;
                Cad = SC.S13;
                Cba = SC.S41;
                Cbb = SC.S44;
                Cbc = SC.S42;
                Cbd = SC.S43;
                Cca = SC.S21;
                Ccb = SC.S24;
                Ccc = SC.S22;
                Ccd = SC.S23;
                Cda = SC.S31;
                Cdb = SC.S34;
                Cdc = SC.S32;
                Cdd = SC.S33;
                return;
            }
            // ED3ET32 uses order (1,4,3,2), which is ET32's order with c and d swapped. So Acc =
            // S33, Adc = S23 and Ada = S21.
            if (myEDEPort == MTEnum.CalPort.ED3ET32)
            {
                Aaa = SA.S11;
                Aab = SA.S14;
                Aac = SA.S13;
                Aad = SA.S12;
                Aba = SA.S41;
                Abb = SA.S44;
                Abc = SA.S43;
                Abd = SA.S42;
                Aca = SA.S31;
                Acb = SA.S34;
                Acc = SA.S33;
                Acd = SA.S32;
                Ada = SA.S21;
                Adb = SA.S24;
                Adc = SA.S23;
                Add = SA.S22;

                Baa = SB.S11;
                Bab = SB.S14;
                Bac = SB.S13;
                Bad = SB.S12;
                Bba = SB.S41;
                Bbb = SB.S44;
                Bbc = SB.S43;
                Bbd = SB.S42;
                Bca = SB.S31;
                Bcb = SB.S34;
                Bcc = SB.S33;
                Bcd = SB.S32;
                Bda = SB.S21;
                Bdb = SB.S24;
                Bdc = SB.S23;
                Bdd = SB.S22;

                Caa = SC.S11;
                Cab = SC.S14;
                Cac = SC.S13;
                Cad = SC.S12;
                Cba = SC.S41;
                Cbb = SC.S44;
                Cbc = SC.S43;
                Cbd = SC.S42;
                Cca = SC.S31;
                Ccb = SC.S34;
                Ccc = SC.S33;
                Ccd = SC.S32;
                Cda = SC.S21;
                Cdb = SC.S24;
                Cdc = SC.S23;
                Cdd = SC.S22;
                return;
            }
            // EX23 is the first order here that starts from port 2 instead of port 1: (2,3,1,4).
            // Aaa = S22, Aca = S12 and Acc = S11, so port 1 lands at position c and port 4 stays
            // at d.
            if (myEDEPort == MTEnum.CalPort.EX23)
            {
                Aaa = SA.S22;
                Aab = SA.S23;
                Aac = SA.S21;
                Aad = SA.S24;
                Aba = SA.S32;
                Abb = SA.S33;
                Abc = SA.S31;
                Abd = SA.S34;
                Aca = SA.S12;
                Acb = SA.S13;
                Acc = SA.S11;
                Acd = SA.S14;
                Ada = SA.S42;
                Adb = SA.S43;
                Adc = SA.S41;
                Add = SA.S44;

                Baa = SB.S22;
                Bab = SB.S23;
                Bac = SB.S21;
                Bad = SB.S24;
                Bba = SB.S32;
                Bbb = SB.S33;
                Bbc = SB.S31;
                Bbd = SB.S34;
                Bca = SB.S12;
                Bcb = SB.S13;
                Bcc = SB.S11;
                Bcd = SB.S14;
                Bda = SB.S42;
                Bdb = SB.S43;
                Bdc = SB.S41;
                Bdd = SB.S44;

                Caa = SC.S22;
                Cab = SC.S23;
                Cac = SC.S21;
                Cad = SC.S24;
                Cba = SC.S32;
                Cbb = SC.S33;
                Cbc = SC.S31;
                Cbd = SC.S34;
                Cca = SC.S12;
                Ccb = SC.S13;
                Ccc = SC.S11;
                Ccd = SC.S14;
                Cda = SC.S42;
                Cdb = SC.S43;
                Cdc = SC.S41;
                Cdd = SC.S44;
                return;
            }
            // ED3EX23 uses order (2,3,4,1). Port 1 moves to d, giving Add = S11, Ada = S12 and Acd
            // = S41.
            if (myEDEPort == MTEnum.CalPort.ED3EX23)
            {
                Aaa = SA.S22;
                Aab = SA.S23;
                Aac = SA.S24;
                Aad = SA.S21;
                Aba = SA.S32;
                Abb = SA.S33;
                Abc = SA.S34;
                Abd = SA.S31;
                Aca = SA.S42;
                Acb = SA.S43;
                Acc = SA.S44;
                Acd = SA.S41;
                Ada = SA.S12;
                Adb = SA.S13;
                Adc = SA.S14;
                Add = SA.S11;

                Baa = SB.S22;
                Bab = SB.S23;
                Bac = SB.S24;
                Bad = SB.S21;
                Bba = SB.S32;
                Bbb = SB.S33;
                Bbc = SB.S34;
                Bbd = SB.S31;
                Bca = SB.S42;
                Bcb = SB.S43;
                Bcc = SB.S44;
                Bcd = SB.S41;
                Bda = SB.S12;
                Bdb = SB.S13;
                Bdc = SB.S14;
                Bdd = SB.S11;

                Caa = SC.S22;
                Cab = SC.S23;
                Cac = SC.S24;
                Cad = SC.S21;
                Cba = SC.S32;
                Cbb = SC.S33;
                Cbc = SC.S34;
                Cbd = SC.S31;
                Cca = SC.S42;
                Ccb = SC.S43;
                Ccc = SC.S44;
                Ccd = SC.S41;
                Cda = SC.S12;
                Cdb = SC.S13;
                Cdc = SC.S14;
                Cdd = SC.S11;
                return;
            }
            // ED4 uses order (2,4,1,3). Positions a and b read ports 2 and 4, so Aab = S24 and Aba
            // = S42. Port 1 sits at c and port 3 at d, so Acd = S13 and Add = S33.
            if (myEDEPort == MTEnum.CalPort.ED4)
            {
                Aaa = SA.S22;
                Aab = SA.S24;
                Aac = SA.S21;
                Aad = SA.S23;
                Aba = SA.S42;
                Abb = SA.S44;
                Abc = SA.S41;
                Abd = SA.S43;
                Aca = SA.S12;
                Acb = SA.S14;
                Acc = SA.S11;
                Acd = SA.S13;
                Ada = SA.S32;
                Adb = SA.S34;
                Adc = SA.S31;
                Add = SA.S33;

                Baa = SB.S22;
                Bab = SB.S24;
                Bac = SB.S21;
                Bad = SB.S23;
                Bba = SB.S42;
                Bbb = SB.S44;
                Bbc = SB.S41;
                Bbd = SB.S43;
                Bca = SB.S12;
                Bcb = SB.S14;
                Bcc = SB.S11;
                Bcd = SB.S13;
                Bda = SB.S32;
                Bdb = SB.S34;
                Bdc = SB.S31;
                Bdd = SB.S33;

                Caa = SC.S22;
                Cab = SC.S24;
                Cac = SC.S21;
                Cad = SC.S23;
                Cba = SC.S42;
                Cbb = SC.S44;
                Cbc = SC.S41;
                Cbd = SC.S43;
                Cca = SC.S12;
                Ccb = SC.S14;
                Ccc = SC.S11;
                Ccd = SC.S13;
                Cda = SC.S32;
                Cdb = SC.S34;
                Cdc = SC.S31;
                Cdd = SC.S33;
                return;
            }
            // ED3ED4 uses order (2,4,3,1), which is ED4's order with c and d swapped. So Acc =
            // S33, Add = S11 and Adc = S13.
            if (myEDEPort == MTEnum.CalPort.ED3ED4)
            {
                Aaa = SA.S22;
                Aab = SA.S24;
                Aac = SA.S23;
                Aad = SA.S21;
                Aba = SA.S42;
                Abb = SA.S44;
                Abc = SA.S43;
                Abd = SA.S41;
                Aca = SA.S32;
                Acb = SA.S34;
                Acc = SA.S33;
                Acd = SA.S31;
                Ada = SA.S12;
                Adb = SA.S14;
                Adc = SA.S13;
                Add = SA.S11;

                Baa = SB.S22;
                Bab = SB.S24;
                Bac = SB.S23;
                Bad = SB.S21;
                Bba = SB.S42;
                Bbb = SB.S44;
                Bbc = SB.S43;
                Bbd = SB.S41;
                Bca = SB.S32;
                Bcb = SB.S34;
                Bcc = SB.S33;
                Bcd = SB.S31;
                Bda = SB.S12;
                Bdb = SB.S14;
                Bdc = SB.S13;
                Bdd = SB.S11;

                Caa = SC.S22;
                Cab = SC.S24;
                Cac = SC.S23;
                Cad = SC.S21;
                Cba = SC.S42;
                Cbb = SC.S44;
                Cbc = SC.S43;
                Cbd = SC.S41;
                Cca = SC.S32;
                Ccb = SC.S34;
                Ccc = SC.S33;
                Ccd = SC.S31;
                Cda = SC.S12;
                Cdb = SC.S14;
                Cdc = SC.S13;
                Cdd = SC.S11;
                return;
            }
            // EX14 uses order (3,4,1,2). Ports 3 and 4 take a and b, and ports 1 and 2 take c and
            // d. So Aaa = S33, Abc = S41, Acc = S11 and Add = S22.
            if (myEDEPort == MTEnum.CalPort.EX14)
            {
                Aaa = SA.S33;
                Aab = SA.S34;
                Aac = SA.S31;
                Aad = SA.S32;
                Aba = SA.S43;
                Abb = SA.S44;
                Abc = SA.S41;
                Abd = SA.S42;
                Aca = SA.S13;
                Acb = SA.S14;
                Acc = SA.S11;
                Acd = SA.S12;
                Ada = SA.S23;
                Adb = SA.S24;
                Adc = SA.S21;
                Add = SA.S22;

                Baa = SB.S33;
                Bab = SB.S34;
                Bac = SB.S31;
                Bad = SB.S32;
                Bba = SB.S43;
                Bbb = SB.S44;
                Bbc = SB.S41;
                Bbd = SB.S42;
                Bca = SB.S13;
                Bcb = SB.S14;
                Bcc = SB.S11;
                Bcd = SB.S12;
                Bda = SB.S23;
                Bdb = SB.S24;
                Bdc = SB.S21;
                Bdd = SB.S22;

                Caa = SC.S33;
                Cab = SC.S34;
                Cac = SC.S31;
                Cad = SC.S32;
                Cba = SC.S43;
                Cbb = SC.S44;
                Cbc = SC.S41;
                Cbd = SC.S42;
                Cca = SC.S13;
                Ccb = SC.S14;
                Ccc = SC.S11;
                Ccd = SC.S12;
                Cda = SC.S23;
                Cdb = SC.S24;
                Cdc = SC.S21;
                Cdd = SC.S22;
                return;
            }
            // ED3EX14 uses order (3,4,2,1), the last of the twelve mappings and EX14's order with
            // c and d swapped. So Acc = S22, Add = S11 and Acd = S21. It needs no return because
            // the method ends right after it.
            if (myEDEPort == MTEnum.CalPort.ED3EX14)
            {
                Aaa = SA.S33;
                Aab = SA.S34;
                Aac = SA.S32;
                Aad = SA.S31;
                Aba = SA.S43;
                Abb = SA.S44;
                Abc = SA.S42;
                Abd = SA.S41;
                Aca = SA.S23;
                Acb = SA.S24;
                Acc = SA.S22;
                Acd = SA.S21;
                Ada = SA.S13;
                Adb = SA.S14;
                Adc = SA.S12;
                Add = SA.S11;

                Baa = SB.S33;
                Bab = SB.S34;
                Bac = SB.S32;
                Bad = SB.S31;
                Bba = SB.S43;
                Bbb = SB.S44;
                Bbc = SB.S42;
                Bbd = SB.S41;
                Bca = SB.S23;
                Bcb = SB.S24;
                Bcc = SB.S22;
                Bcd = SB.S21;
                Bda = SB.S13;
                Bdb = SB.S14;
                Bdc = SB.S12;
                Bdd = SB.S11;

                // Set C copies the same (3,4,2,1) order from SC, so Cca = SC.S23 and Cdb = SC.S14.
                Caa = SC.S33;
                Cab = SC.S34;
                Cac = SC.S32;
                Cad = SC.S31;
                Cba = SC.S43;
                Cbb = SC.S44;
                Cbc = SC.S42;
                Cbd = SC.S41;
                Cca = SC.S23;
                Ccb = SC.S24;
                Ccc = SC.S22;
                Ccd = SC.S21;
                Cda = SC.S13;
                Cdb = SC.S14;
                Cdc = SC.S12;
                Cdd = SC.S11;

            }



        }

        #endregion


    }
}
