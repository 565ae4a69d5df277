/*
 * Applies error correction to one three-port slice of a four-port measurement, with the slice
 * chosen by CalPort. For each outer index i, one of four branches maps the chosen ports onto local
 * slots a, b and c. It sets the shared index fields that pick terms out of OCX, and it fetches the
 * nine measured and nine corrected S-parameter lists. It also computes six transmission terms and
 * six load-match terms through the TMS helpers. The inner loop then normalizes each point k into a
 * 3x3 matrix, turns it into the matrix held in the b fields, and solves it with the 3x3
 * determinant helper. The nine cofactor-over-determinant ratios are written into the corrected
 * lists, so the a, b, d and index fields are class state overwritten on every pass.
 */
using System.Collections.Generic;

using CenterSpace.NMath.Core;


using AC_MiddleTierPublic;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        /// <summary>  
        /// Extended Mixed Mode Calibration.
        ///   /// <para>
        ///        The VNAXXX has 4 different ways of performing a four port extended mixed mode calibration.
        ///        There are four 3-port calibrations/measurements that can be done in 12M or 4T mode:
        ///          3 port port Calibration using Ports 1-3
        ///          3 port port Calibration using Ports 1,2,4
        ///          3 port port Calibration using Ports 2-4
        ///          3 port port Calibration using Ports 1,3,4
        ///        Each of these calibration/measuerments is performed differently.
        ///     </para>
        /// </summary>
        /// <param name="srtindex">
        ///   An int representing the index to start calibrating.
        ///   </param>
        /// <param name="npoints">
        ///   An int representing the number of points to calibrate.
        ///   </param>
        /// <param name="mm1">
        ///   A MixedModePortPairEnum enum representing port-port calibration
        ///   That is to be performed during this iteration of the calibration
        ///   </param>
        private void RF_24T_1Diff_TMSWithMFGC(int srtindex, int npoints, MTEnum.MixedModePortPairEnum mm1)
        {
            // Declared outside the loop so it starts at 0. It serves as the outer counter, the
            // last argument to GetAppropriateBufferForMixedMode, the first argument to the TMS
            // helpers, and the second index into every OCX row.
            int i = 0;

            // Exclusive end of the points corrected on each pass: with srtindex 10 and npoints 5,
            // stopto is 15 and k runs 10 through 14.
            int stopto = srtindex + npoints;

            // Transmission terms start at 1 so that, before any branch assigns them, dividing a
            // transmission measurement by them leaves it unchanged. Each of the four branches
            // replaces all six on every pass.
            FloatComplex etTMS_XY_1_2 = new FloatComplex(1, 0);
            FloatComplex etTMS_YX_1_2 = new FloatComplex(1, 0);
            FloatComplex etTMS_XY_1_3 = new FloatComplex(1, 0);
            FloatComplex etTMS_YX_1_3 = new FloatComplex(1, 0);
            FloatComplex etTMS_XY_2_3 = new FloatComplex(1, 0);
            FloatComplex etTMS_YX_2_3 = new FloatComplex(1, 0);

            // Load-match terms start at 0; while they hold that value, every off-diagonal b entry
            // built from them is zero.
            FloatComplex epLTMS_XY_1_2 = new FloatComplex(0, 0);
            FloatComplex epLTMS_YX_1_2 = new FloatComplex(0, 0);
            FloatComplex epLTMS_XY_1_3 = new FloatComplex(0, 0);
            FloatComplex epLTMS_YX_1_3 = new FloatComplex(0, 0);
            FloatComplex epLTMS_XY_2_3 = new FloatComplex(0, 0);
            FloatComplex epLTMS_YX_2_3 = new FloatComplex(0, 0);

            // Rows A, B and C and the lowercase columns are the local ports a, b and c of the
            // chosen slice, so measAb holds the a-to-b measurement for whichever physical ports
            // are selected. The meas lists are only read and the out lists only written, both at
            // index k. The lists stay null until one of the four branches assigns them; for a
            // CalPort outside the four branches, nothing in the loop body reassigns them or the
            // index fields.
            List<FloatComplex> measAa = null,
                               measAb = null,
                               measAc = null,
                               measBa = null,
                               measBb = null,
                               measBc = null,
                               measCa = null,
                               measCb = null,
                               measCc = null,
                               outAa = null,
                               outAb = null,
                               outAc = null,
                               outBa = null,
                               outBb = null,
                               outBc = null,
                               outCa = null,
                               outCb = null,
                               outCc = null;

            // The bound is read once into j when the loop starts. Each pass re-runs the branch
            // selection, so the index fields, buffers and TMS terms are all fetched again for the
            // new i before the inner loop uses them.
            for (int j = ChannelAccessPoint.PostProcessingParam.DisplayNumPoints; i < j; i++)
            {
                // 4 different ways the XXX can perform a Four Port Mixed Mode Calibration
                if (CalPort == MTEnum.CalPort.TMSWithMFGC123)
                {
                    // Ports 1, 2 and 3 become a, b and c. Each field here is an index into OCX.
                    // Some are literals and some come from per-port fields such as ED3 or ET31.
                    // The same literal follows the same physical port across branches, so when
                    // port 2 moves from slot b to slot a, its literals move with it.
                    EDa = 0;
                    EDb = 6;
                    EDc = ED3;

                    EPaS = 1;
                    EPbS = 7;
                    EPcS = EP3S;

                    EPaL = EP1L;
                    EPbL = 4;
                    EPcL = EP3L;

                    ETaa = 2;
                    ETab = 9;
                    ETac = 15;
                    ETba = 3;
                    ETbb = 8;
                    ETbc = ET23;
                    ETca = ET31;
                    ETcb = ET32;
                    ETcc = 17;

                    EXab = EX12;
                    EXba = 5;
                    EXac = EX13;
                    EXca = EX31;
                    EXbc = EX23;
                    EXcb = EX32;

                    // The measured lists follow the slot mapping directly: row port then column
                    // port, so measAc is S13 and measCa is S31. The corrected lists use the same
                    // pairs, so each outXy receives the result for the measurement read from
                    // measXy.
                    measAa = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S11, 0, i);
                    measAb = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S12, 0, i);
                    measAc = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S13, 0, i);
                    measBa = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S21, 0, i);
                    measBb = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S22, 0, i);
                    measBc = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S23, 0, i);
                    measCa = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S31, 0, i);
                    measCb = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S32, 0, i);
                    measCc = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S33, 0, i);
                    outAa = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS11, 0, i);
                    outAb = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS12, 0, i);
                    outAc = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS13, 0, i);
                    outBa = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS21, 0, i);
                    outBb = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS22, 0, i);
                    outBc = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS23, 0, i);
                    outCa = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS31, 0, i);
                    outCb = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS32, 0, i);
                    outCc = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS33, 0, i);

                    // The suffixes _1_2, _1_3 and _2_3 name local slot pairs a-b, a-c and b-c, not
                    // physical ports; only in this branch do they coincide. XY terms come from the
                    // Rev helpers and YX terms from the Fwd helpers. mm1 is passed in both of the
                    // last two argument positions.
                    etTMS_XY_1_2 = calcETxyTMSRev(i, MTEnum.CalPort.Port12, MTEnum.MixedModePortPairEnum.Pair12,
                        mm1, mm1);
                    etTMS_XY_1_3 = calcETxyTMSRev(i, MTEnum.CalPort.Port13, MTEnum.MixedModePortPairEnum.Pair13,
                        mm1, mm1);
                    etTMS_YX_1_2 = calcETyxTMSFwd(i, MTEnum.CalPort.Port12, MTEnum.MixedModePortPairEnum.Pair12,
                        mm1, mm1);
                    etTMS_XY_2_3 = calcETxyTMSRev(i, MTEnum.CalPort.Port23, MTEnum.MixedModePortPairEnum.Pair23,
                        mm1, mm1);
                    etTMS_YX_1_3 = calcETyxTMSFwd(i, MTEnum.CalPort.Port13, MTEnum.MixedModePortPairEnum.Pair13,
                        mm1, mm1);
                    etTMS_YX_2_3 = calcETyxTMSFwd(i, MTEnum.CalPort.Port23, MTEnum.MixedModePortPairEnum.Pair23,
                        mm1, mm1);

                    // The load-match terms use the same port and pair arguments as the matching
                    // transmission terms above, so each off-diagonal entry later pairs a
                    // transmission divisor and a load-match multiplier computed for the same pair.
                    epLTMS_XY_1_2 = calcEpxyLTMSRev(i, MTEnum.CalPort.Port12, MTEnum.MixedModePortPairEnum.Pair12,
                        mm1, mm1);
                    epLTMS_XY_1_3 = calcEpxyLTMSRev(i, MTEnum.CalPort.Port13, MTEnum.MixedModePortPairEnum.Pair13,
                        mm1, mm1);
                    epLTMS_YX_1_2 = calcEpyxLTMSFwd(i, MTEnum.CalPort.Port12, MTEnum.MixedModePortPairEnum.Pair12,
                        mm1, mm1);
                    epLTMS_XY_2_3 = calcEpxyLTMSRev(i, MTEnum.CalPort.Port23, MTEnum.MixedModePortPairEnum.Pair23,
                        mm1, mm1);
                    epLTMS_YX_1_3 = calcEpyxLTMSFwd(i, MTEnum.CalPort.Port13, MTEnum.MixedModePortPairEnum.Pair13,
                        mm1, mm1);
                    epLTMS_YX_2_3 = calcEpyxLTMSFwd(i, MTEnum.CalPort.Port23, MTEnum.MixedModePortPairEnum.Pair23,
                        mm1, mm1);
                }
                else if (CalPort == MTEnum.CalPort.TMSWithMFGC124)
                {
                    // Ports 1, 2 and 4 become a, b and c. The a and b slots keep exactly the
                    // values of the 1-2-3 branch, and every slot involving c switches to a port-4
                    // field such as ED4, EP4S or ET44.
                    EDa = 0;
                    EDb = 6;
                    EDc = ED4;

                    EPaS = 1;
                    EPbS = 7;
                    EPcS = EP4S;

                    EPaL = EP1L;
                    EPbL = 4;
                    EPcL = EP4L;

                    ETaa = 2;
                    ETab = 9;
                    ETac = ET14;
                    ETba = 3;
                    ETbb = 8;
                    ETbc = ET24;
                    ETca = ET41;
                    ETcb = ET42;
                    ETcc = ET44;

                    EXab = EX12;
                    EXba = 5;
                    EXac = EX14;
                    EXca = EX41;
                    EXbc = EX24;
                    EXcb = EX42;

                    // Only the third row and column change from the 1-2-3 branch: measAc is S14,
                    // measCa is S41 and measCc is S44.
                    measAa = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S11, 0, i);
                    measAb = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S12, 0, i);
                    measAc = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S14, 0, i);
                    measBa = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S21, 0, i);
                    measBb = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S22, 0, i);
                    measBc = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S24, 0, i);
                    measCa = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S41, 0, i);
                    measCb = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S42, 0, i);
                    measCc = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S44, 0, i);
                    outAa = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS11, 0, i);
                    outAb = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS12, 0, i);
                    outAc = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS14, 0, i);
                    outBa = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS21, 0, i);
                    outBb = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS22, 0, i);
                    outBc = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS24, 0, i);
                    outCa = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS41, 0, i);
                    outCb = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS42, 0, i);
                    outCc = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS44, 0, i);

                    // The local name etTMS_XY_1_3 now holds the term for Port14/Pair14, and
                    // etTMS_XY_2_3 the term for Port24, because slot c is port 4. The correction
                    // loop only refers to the local names.
                    etTMS_XY_1_2 = calcETxyTMSRev(i, MTEnum.CalPort.Port12, MTEnum.MixedModePortPairEnum.Pair12,
                        mm1, mm1);
                    etTMS_XY_1_3 = calcETxyTMSRev(i, MTEnum.CalPort.Port14, MTEnum.MixedModePortPairEnum.Pair14,
                        mm1, mm1);
                    etTMS_YX_1_2 = calcETyxTMSFwd(i, MTEnum.CalPort.Port12, MTEnum.MixedModePortPairEnum.Pair12,
                        mm1, mm1);
                    etTMS_XY_2_3 = calcETxyTMSRev(i, MTEnum.CalPort.Port24, MTEnum.MixedModePortPairEnum.Pair24,
                        mm1, mm1);
                    etTMS_YX_1_3 = calcETyxTMSFwd(i, MTEnum.CalPort.Port14, MTEnum.MixedModePortPairEnum.Pair14,
                        mm1, mm1);
                    etTMS_YX_2_3 = calcETyxTMSFwd(i, MTEnum.CalPort.Port24, MTEnum.MixedModePortPairEnum.Pair24,
                        mm1, mm1);

                    epLTMS_XY_1_2 = calcEpxyLTMSRev(i, MTEnum.CalPort.Port12, MTEnum.MixedModePortPairEnum.Pair12,
                        mm1, mm1);
                    epLTMS_XY_1_3 = calcEpxyLTMSRev(i, MTEnum.CalPort.Port14, MTEnum.MixedModePortPairEnum.Pair14,
                        mm1, mm1);
                    epLTMS_YX_1_2 = calcEpyxLTMSFwd(i, MTEnum.CalPort.Port12, MTEnum.MixedModePortPairEnum.Pair12,
                        mm1, mm1);
                    epLTMS_XY_2_3 = calcEpxyLTMSRev(i, MTEnum.CalPort.Port24, MTEnum.MixedModePortPairEnum.Pair24,
                        mm1, mm1);
                    epLTMS_YX_1_3 = calcEpyxLTMSFwd(i, MTEnum.CalPort.Port14, MTEnum.MixedModePortPairEnum.Pair14,
                        mm1, mm1);
                    epLTMS_YX_2_3 = calcEpyxLTMSFwd(i, MTEnum.CalPort.Port24, MTEnum.MixedModePortPairEnum.Pair24,
                        mm1, mm1);
                }
                else if (CalPort == MTEnum.CalPort.TMSWithMFGC234)
                {
                    // Ports 2, 3 and 4 become a, b and c. Port 2 now fills slot a, so the literals
                    // 6, 7, 4 and 8 that filled b slots in the first two branches fill the a slots
                    // here. Likewise 17, the ETcc literal when port 3 was c, becomes ETbb.
                    EDa = 6;
                    EDb = ED3;
                    EDc = ED4;

                    EPaS = 7;
                    EPbS = EP3S;
                    EPcS = EP4S;

                    EPaL = 4;
                    EPbL = EP3L;
                    EPcL = EP4L;

                    ETaa = 8;
                    ETab = ET23;
                    ETac = ET24;
                    ETba = ET32;
                    ETbb = 17;
                    ETbc = ET34;
                    ETca = ET42;
                    ETcb = ET43;
                    ETcc = ET44;

                    EXab = EX23;
                    EXba = EX32;
                    EXac = EX24;
                    EXca = EX42;
                    EXbc = EX34;
                    EXcb = EX43;

                    // Every pair shifts up by one port: measAa is S22, measAb is S23, and measCc
                    // is S44. None of the port-1 lists are touched in this branch.
                    measAa = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S22, 0, i);
                    measAb = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S23, 0, i);
                    measAc = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S24, 0, i);
                    measBa = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S32, 0, i);
                    measBb = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S33, 0, i);
                    measBc = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S34, 0, i);
                    measCa = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S42, 0, i);
                    measCb = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S43, 0, i);
                    measCc = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S44, 0, i);
                    outAa = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS22, 0, i);
                    outAb = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS23, 0, i);
                    outAc = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS24, 0, i);
                    outBa = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS32, 0, i);
                    outBb = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS33, 0, i);
                    outBc = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS34, 0, i);
                    outCa = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS42, 0, i);
                    outCb = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS43, 0, i);
                    outCc = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS44, 0, i);

                    // The local a-b pair is physical ports 2 and 3, so etTMS_XY_1_2 is computed
                    // for Port23, _1_3 for Port24, and _2_3 for Port34.
                    etTMS_XY_1_2 = calcETxyTMSRev(i, MTEnum.CalPort.Port23, MTEnum.MixedModePortPairEnum.Pair23,
                        mm1, mm1);
                    etTMS_XY_1_3 = calcETxyTMSRev(i, MTEnum.CalPort.Port24, MTEnum.MixedModePortPairEnum.Pair24,
                        mm1, mm1);
                    etTMS_YX_1_2 = calcETyxTMSFwd(i, MTEnum.CalPort.Port23, MTEnum.MixedModePortPairEnum.Pair23,
                        mm1, mm1);
                    etTMS_XY_2_3 = calcETxyTMSRev(i, MTEnum.CalPort.Port34, MTEnum.MixedModePortPairEnum.Pair34,
                        mm1, mm1);
                    etTMS_YX_1_3 = calcETyxTMSFwd(i, MTEnum.CalPort.Port24, MTEnum.MixedModePortPairEnum.Pair24,
                        mm1, mm1);
                    etTMS_YX_2_3 = calcETyxTMSFwd(i, MTEnum.CalPort.Port34, MTEnum.MixedModePortPairEnum.Pair34,
                        mm1, mm1);
                    epLTMS_XY_1_2 = calcEpxyLTMSRev(i, MTEnum.CalPort.Port23, MTEnum.MixedModePortPairEnum.Pair23,
                        mm1, mm1);
                    epLTMS_XY_1_3 = calcEpxyLTMSRev(i, MTEnum.CalPort.Port24, MTEnum.MixedModePortPairEnum.Pair24,
                        mm1, mm1);
                    epLTMS_YX_1_2 = calcEpyxLTMSFwd(i, MTEnum.CalPort.Port23, MTEnum.MixedModePortPairEnum.Pair23,
                        mm1, mm1);
                    epLTMS_XY_2_3 = calcEpxyLTMSRev(i, MTEnum.CalPort.Port34, MTEnum.MixedModePortPairEnum.Pair34,
                        mm1, mm1);
                    epLTMS_YX_1_3 = calcEpyxLTMSFwd(i, MTEnum.CalPort.Port24, MTEnum.MixedModePortPairEnum.Pair24,
                        mm1, mm1);
                    epLTMS_YX_2_3 = calcEpyxLTMSFwd(i, MTEnum.CalPort.Port34, MTEnum.MixedModePortPairEnum.Pair34,
                        mm1, mm1);
                }
                else if (CalPort == MTEnum.CalPort.TMSWithMFGC134)
                {
                    // Ports 1, 3 and 4 become a, b and c. Port 1 keeps its slot-a literals from
                    // the first two branches. Port 3 is now slot b, so 15, the ETac literal of the
                    // 1-2-3 branch, moves to ETab, and 17 moves to ETbb.
                    EDa = 0;
                    EDb = ED3;
                    EDc = ED4;

                    EPaS = 1;
                    EPbS = EP3S;
                    EPcS = EP4S;

                    EPaL = EP1L;
                    EPbL = EP3L;
                    EPcL = EP4L;

                    ETaa = 2;
                    ETab = 15;
                    ETac = ET14;
                    ETba = ET31;
                    ETbb = 17;
                    ETbc = ET34;
                    ETca = ET41;
                    ETcb = ET43;
                    ETcc = ET44;

                    EXab = EX13;
                    EXba = EX31;
                    EXac = EX14;
                    EXca = EX41;
                    EXbc = EX34;
                    EXcb = EX43;

                    // Slot b is port 3 here, so measAb is S13, measBa is S31, and the b-c entries
                    // are S34 and S43.
                    measAa = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S11, 0, i);
                    measAb = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S13, 0, i);
                    measAc = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S14, 0, i);
                    measBa = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S31, 0, i);
                    measBb = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S33, 0, i);
                    measBc = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S34, 0, i);
                    measCa = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S41, 0, i);
                    measCb = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S43, 0, i);
                    measCc = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S44, 0, i);
                    outAa = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS11, 0, i);
                    outAb = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS13, 0, i);
                    outAc = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS14, 0, i);
                    outBa = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS31, 0, i);
                    outBb = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS33, 0, i);
                    outBc = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS34, 0, i);
                    outCa = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS41, 0, i);
                    outCb = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS43, 0, i);
                    outCc = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CorrectedS44, 0, i);

                    // The local a-b pair is physical ports 1 and 3, the a-c pair ports 1 and 4,
                    // and the b-c pair ports 3 and 4.
                    etTMS_XY_1_2 = calcETxyTMSRev(i, MTEnum.CalPort.Port13, MTEnum.MixedModePortPairEnum.Pair13,
                        mm1, mm1);
                    etTMS_XY_1_3 = calcETxyTMSRev(i, MTEnum.CalPort.Port14, MTEnum.MixedModePortPairEnum.Pair14,
                        mm1, mm1);
                    etTMS_YX_1_2 = calcETyxTMSFwd(i, MTEnum.CalPort.Port13, MTEnum.MixedModePortPairEnum.Pair13,
                        mm1, mm1);
                    etTMS_XY_2_3 = calcETxyTMSRev(i, MTEnum.CalPort.Port34, MTEnum.MixedModePortPairEnum.Pair34,
                        mm1, mm1);
                    etTMS_YX_1_3 = calcETyxTMSFwd(i, MTEnum.CalPort.Port14, MTEnum.MixedModePortPairEnum.Pair14,
                        mm1, mm1);
                    etTMS_YX_2_3 = calcETyxTMSFwd(i, MTEnum.CalPort.Port34, MTEnum.MixedModePortPairEnum.Pair34,
                        mm1, mm1);
                    epLTMS_XY_1_2 = calcEpxyLTMSRev(i, MTEnum.CalPort.Port13, MTEnum.MixedModePortPairEnum.Pair13,
                        mm1, mm1);
                    epLTMS_XY_1_3 = calcEpxyLTMSRev(i, MTEnum.CalPort.Port14, MTEnum.MixedModePortPairEnum.Pair14,
                        mm1, mm1);
                    epLTMS_YX_1_2 = calcEpyxLTMSFwd(i, MTEnum.CalPort.Port13, MTEnum.MixedModePortPairEnum.Pair13,
                        mm1, mm1);
                    epLTMS_XY_2_3 = calcEpxyLTMSRev(i, MTEnum.CalPort.Port34, MTEnum.MixedModePortPairEnum.Pair34,
                        mm1, mm1);
                    epLTMS_YX_1_3 = calcEpyxLTMSFwd(i, MTEnum.CalPort.Port14, MTEnum.MixedModePortPairEnum.Pair14,
                        mm1, mm1);
                    epLTMS_YX_2_3 = calcEpyxLTMSFwd(i, MTEnum.CalPort.Port34, MTEnum.MixedModePortPairEnum.Pair34,
                        mm1, mm1);
                }

                // Buffers are indexed by k and OCX rows by the outer i. A zero or negative npoints
                // leaves this loop empty, so the pass changes nothing in the corrected lists.
                for (int k = srtindex; k < stopto; k++)
                {
                    // With isolation included, the crosstalk term at the matching EX index is
                    // subtracted from each of the six transmission measurements before scaling.
                    // Otherwise only the three diagonal reflection entries have a term subtracted.
                    if (IncludeIsolation)
                    {
                        // a11 through a33 are not declared in the method, so they are fields
                        // rewritten at every k. Diagonal entry: subtract the ED term and divide by
                        // the ET term; for measAa 0.5, OCX[EDa] 0.1 and OCX[ETaa] 0.8, a11 is (0.5
                        // - 0.1) / 0.8 = 0.5.
                        a11 = (measAa[k] - OCX[EDa][i]) / OCX[ETaa][i];
                        // Off-diagonal entries divide by the TMS transmission terms rather than by
                        // an OCX row. Row-before-column entries (a12, a13, a23) use the XY terms,
                        // and the transposed entries (a21, a31, a32) use the YX terms of the same
                        // pair.
                        a12 = (measAb[k] - OCX[EXab][i]) / etTMS_XY_1_2;
                        a13 = (measAc[k] - OCX[EXac][i]) / etTMS_XY_1_3;

                        a21 = (measBa[k] - OCX[EXba][i]) / etTMS_YX_1_2;
                        a22 = (measBb[k] - OCX[EDb][i]) / OCX[ETbb][i];
                        a23 = (measBc[k] - OCX[EXbc][i]) / etTMS_XY_2_3;

                        a31 = (measCa[k] - OCX[EXca][i]) / etTMS_YX_1_3;
                        a32 = (measCb[k] - OCX[EXcb][i]) / etTMS_YX_2_3;
                        a33 = (measCc[k] - OCX[EDc][i]) / OCX[ETcc][i];
                    }
                    else
                    {
                        // Same diagonal formula as the isolation branch. Transmission entries are
                        // the raw measurement divided by the TMS term, so with etTMS_XY_1_2 still
                        // at its initial 1, a12 equals measAb[k].
                        a11 = (measAa[k] - OCX[EDa][i]) / OCX[ETaa][i];
                        a12 = measAb[k] / etTMS_XY_1_2;
                        a13 = measAc[k] / etTMS_XY_1_3;

                        a21 = measBa[k] / etTMS_YX_1_2;
                        a22 = (measBb[k] - OCX[EDb][i]) / OCX[ETbb][i];
                        a23 = measBc[k] / etTMS_XY_2_3;

                        a31 = measCa[k] / etTMS_YX_1_3;
                        a32 = measCb[k] / etTMS_YX_2_3;
                        a33 = (measCc[k] - OCX[EDc][i]) / OCX[ETcc][i];
                    }

                    // Diagonal b entries are a times the source-match row EPaS, EPbS or EPcS plus
                    // one: with a11 0.5 and OCX[EPaS] 0.2, b11 is 1.1. Off-diagonal entries are
                    // the load-match term of the same pair times the normalized transmission, so
                    // b12 pairs epLTMS_XY_1_2 with a12.
                    b11 = (a11 * OCX[EPaS][i] + 1);
                    b12 = epLTMS_XY_1_2 * a12;
                    b13 = epLTMS_XY_1_3 * a13;

                    b21 = epLTMS_YX_1_2 * a21;
                    b22 = (a22 * OCX[EPbS][i] + 1);
                    b23 = epLTMS_XY_2_3 * a23;

                    b31 = epLTMS_YX_1_3 * a31;
                    b32 = epLTMS_YX_2_3 * a32;
                    b33 = (a33 * OCX[EPcS][i] + 1);

                    // The helper receives only a selector code, 0 for the full determinant and 11
                    // through 33 for the entry-specific ones. It must therefore work from state
                    // already on the object, which is why all nine b fields are set before the
                    // first call. The results land in the d fields.
                    d = calculate_determinant3x3(0);
                    d11 = calculate_determinant3x3(11);
                    d12 = calculate_determinant3x3(12);
                    d13 = calculate_determinant3x3(13);
                    d21 = calculate_determinant3x3(21);
                    d22 = calculate_determinant3x3(22);
                    d23 = calculate_determinant3x3(23);
                    d31 = calculate_determinant3x3(31);
                    d32 = calculate_determinant3x3(32);
                    d33 = calculate_determinant3x3(33);

                    // Each corrected value is its determinant divided by the common d. The results
                    // overwrite index k of the out lists fetched for this pass, and the same nine
                    // d fields are reused for the next k.
                    outAa[k] = d11 / d;
                    outAb[k] = d12 / d;
                    outAc[k] = d13 / d;
                    outBa[k] = d21 / d;
                    outBb[k] = d22 / d;
                    outBc[k] = d23 / d;
                    outCa[k] = d31 / d;
                    outCb[k] = d32 / d;
                    outCc[k] = d33 / d;
                }
            }
        }
    }
}
