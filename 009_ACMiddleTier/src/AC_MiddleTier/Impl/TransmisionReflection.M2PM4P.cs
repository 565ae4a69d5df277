/*
 * Turns single-ended S-parameter buffers into mixed-mode terms for three port layouts (one
 * differential pair plus one single-ended port, one pair plus two single-ended ports, and two
 * pairs) and writes a two-port mixed-mode data file. Each Perform…Calc method reads its port
 * choices from MXPSetups, resolves each port or ordered port pair to a table in SparamBuffer, then
 * writes results by index into pre-sized lists keyed by MixedModeEnum over the range start to end.
 * ProcessM2PFile reads its settings from ChannelComponents and SysCtrl. It sizes its four lists,
 * writes the optional '!' header and the '#' option line, calls PerformM2PCalc over every point,
 * and then writes one row per point. The option line gives frequency unit, S, MA/DB/RI and R 50.0.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using AC_IntCommonInterfaces;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using CenterSpace.NMath.Core;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl {
    internal partial class TransmisionReflection : ApplicationBase, AC_MiddleTierPublic.ITransmissionReflection, AC_MiddleTierPublic.IApplication {

        /// <summary>
        /// Converts one differential pair (pairPort1, pairPort2) plus one single-ended port (singlePort) into the
        /// mixed-mode terms for points start up to but not including end. Each S-parameter buffer
        /// used must hold at least end entries. Each M3P list in the dictionary must already have
        /// that many slots, because the results are written by index, not added.
        /// </summary>
        private void PerformM3PCalc(IDictionary<MTEnum.MixedModeEnum, List<FloatComplex>> list, int start, int end) {
            // The pair and the single-ended port come from MXPSetups.M3PSetup, so this calculation
            // follows whatever that setup holds at call time.
            AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum pair1 = this.MXPSetups.M3PSetup.Pair1;
            AC_MiddleTierPublic.MTEnum.MixedModeSingleEndedPortEnum singleEndedPort1 = this.MXPSetups.M3PSetup.SingleEndedPort1;
            // 1/sqrt(2) is about 0.7071 and scales every term that mixes the single-ended port
            // with the pair, while halfFrac (0.5) scales the terms built only from the two pair
            // ports.
            double rootTwoInverse = 1 / System.Math.Sqrt(2.0);
            FloatComplex halfFrac = new FloatComplex(0.5, 0);
            FloatComplex rootTwoFrac = new FloatComplex(rootTwoInverse, 0);
            // These Port1/Port2/Port3 values are only starting values: they are passed by ref so
            // the two helper calls below can replace them from the setup enums.
            AC_MiddleTierPublic.MTEnum.PortNumberEnum pairPort1 = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1;
            AC_MiddleTierPublic.MTEnum.PortNumberEnum pairPort2 = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port2;
            AC_MiddleTierPublic.MTEnum.PortNumberEnum singlePort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port3;
            HelperClass.GetIndividualPortPair(ref pairPort1, ref pairPort2, pair1);
            HelperClass.GetSingletonPortPair(ref singlePort, singleEndedPort1);
            // One-argument lookups pick the table for a single port, and two-argument lookups pick
            // the table for an ordered port pair. Argument order matters: (singlePort, pairPort1)
            // and (pairPort1, singlePort) are different tables and feed different outputs below.
            MTEnum.SparamTableEnum appropSparamToUse = GetAppropSparamToUse(singlePort);
            MTEnum.SparamTableEnum appropSparamToUse2 = GetAppropSparamToUse(pairPort1);
            MTEnum.SparamTableEnum appropSparamToUse3 = GetAppropSparamToUse(pairPort2);
            MTEnum.SparamTableEnum appropSparamToUse4 = GetAppropSparamToUse(singlePort, pairPort1);
            MTEnum.SparamTableEnum appropSparamToUse5 = GetAppropSparamToUse(pairPort1, singlePort);
            MTEnum.SparamTableEnum appropSparamToUse6 = GetAppropSparamToUse(pairPort2, singlePort);
            MTEnum.SparamTableEnum appropSparamToUse7 = GetAppropSparamToUse(singlePort, pairPort2);
            MTEnum.SparamTableEnum appropSparamToUse8 = GetAppropSparamToUse(pairPort1, pairPort2);
            MTEnum.SparamTableEnum appropSparamToUse9 = GetAppropSparamToUse(pairPort2, pairPort1);
            // Here the buffer numbers line up with the lookup numbers: dataBuffer is the single
            // port, 2 and 3 are the pair ports, 4 to 7 mix the single port with the pair, and 8
            // and 9 are the two orders of the pair ports.
            List<FloatComplex> dataBuffer = this.SparamBuffer[appropSparamToUse].DataBuffer;
            List<FloatComplex> dataBuffer2 = this.SparamBuffer[appropSparamToUse2].DataBuffer;
            List<FloatComplex> dataBuffer3 = this.SparamBuffer[appropSparamToUse3].DataBuffer;
            List<FloatComplex> dataBuffer4 = this.SparamBuffer[appropSparamToUse4].DataBuffer;
            List<FloatComplex> dataBuffer5 = this.SparamBuffer[appropSparamToUse5].DataBuffer;
            List<FloatComplex> dataBuffer6 = this.SparamBuffer[appropSparamToUse6].DataBuffer;
            List<FloatComplex> dataBuffer7 = this.SparamBuffer[appropSparamToUse7].DataBuffer;
            List<FloatComplex> dataBuffer8 = this.SparamBuffer[appropSparamToUse8].DataBuffer;
            List<FloatComplex> dataBuffer9 = this.SparamBuffer[appropSparamToUse9].DataBuffer;
            // Points outside start..end are left untouched, so a caller can fill the lists in
            // several ranges.
            for (int i = start; i < end; i++) {
                // In each output name, the first mode letter matches the first lookup argument and
                // the second letter matches the second: a 'd' position takes the pairPort1 term
                // minus the pairPort2 term, a 'c' position adds them, and an 's' position is the
                // single port. Example: with (singlePort, pairPort1) = 0.3 and (singlePort,
                // pairPort2) = 0.1, SsdM3P = 0.7071 * 0.2 ≈ 0.141 and SscM3P = 0.7071 * 0.4 ≈
                // 0.283.
                list[MixedModeEnum.SsdM3P][i] = rootTwoFrac * (dataBuffer4[i] - dataBuffer7[i]);
                list[MixedModeEnum.SscM3P][i] = rootTwoFrac * (dataBuffer4[i] + dataBuffer7[i]);
                list[MixedModeEnum.SdsM3P][i] = rootTwoFrac * (dataBuffer5[i] - dataBuffer6[i]);
                list[MixedModeEnum.ScsM3P][i] = rootTwoFrac * (dataBuffer5[i] + dataBuffer6[i]);
                // The single-ended self term is copied without scaling.
                list[MixedModeEnum.SssM3P][i] = dataBuffer[i];
                // The four pair-only terms take a signed sum of the two one-port tables and both
                // orders of the pair, times 0.5. Example: with (pairPort1) = (pairPort2) = 0.2 and
                // both cross terms = 0.1, Sdd = 0.5 * (0.2 - 0.1 - 0.1 + 0.2) = 0.1, Scc = 0.3,
                // and Sdc = Scd = 0.
                list[MixedModeEnum.SddM3P][i] = halfFrac * (dataBuffer2[i] - dataBuffer8[i] - dataBuffer9[i] + dataBuffer3[i]);
                list[MixedModeEnum.SccM3P][i] = halfFrac * (dataBuffer2[i] + dataBuffer8[i] + dataBuffer9[i] + dataBuffer3[i]);
                list[MixedModeEnum.SdcM3P][i] = halfFrac * (dataBuffer2[i] + dataBuffer8[i] - dataBuffer9[i] - dataBuffer3[i]);
                list[MixedModeEnum.ScdM3P][i] = halfFrac * (dataBuffer2[i] - dataBuffer8[i] + dataBuffer9[i] - dataBuffer3[i]);
            }
        }

        /// <summary>
        /// Handles one differential pair (pairPort1, pairPort2) and two single-ended ports (singlePort1, singlePort2). Each
        /// single-ended port gets its own set of mode-conversion terms to and from the pair. The
        /// range and pre-sized list rules are the same as in PerformM3PCalc.
        /// </summary>
        private void PerformM4POneDiffCalc(IDictionary<MTEnum.MixedModeEnum, List<FloatComplex>> list, int start, int end) {
            // The pair and both single-ended ports come from MXPSetups.M4POneDiffSetup.
            AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum pair1 = this.MXPSetups.M4POneDiffSetup.Pair1;
            AC_MiddleTierPublic.MTEnum.MixedModeSingleEndedPortEnum singleEndedPort = this.MXPSetups.M4POneDiffSetup.SingleEndedPort1;
            AC_MiddleTierPublic.MTEnum.MixedModeSingleEndedPortEnum singleEndedPort2 = this.MXPSetups.M4POneDiffSetup.SingleEndedPort2;
            double rootTwoInverse = 1 / System.Math.Sqrt(2.0);
            FloatComplex halfFrac = new FloatComplex(0.5, 0);
            FloatComplex rootTwoFrac = new FloatComplex(rootTwoInverse, 0);
            // These four defaults are starting values passed by ref to the helper calls below,
            // which can replace them from the setup enums.
            AC_MiddleTierPublic.MTEnum.PortNumberEnum pairPort1 = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1;
            AC_MiddleTierPublic.MTEnum.PortNumberEnum pairPort2 = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port2;
            AC_MiddleTierPublic.MTEnum.PortNumberEnum singlePort1 = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port3;
            AC_MiddleTierPublic.MTEnum.PortNumberEnum singlePort2 = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port4;
            HelperClass.GetIndividualPortPair(ref pairPort1, ref pairPort2, pair1);
            HelperClass.GetSingletonPortPair(ref singlePort1, singleEndedPort);
            HelperClass.GetSingletonPortPair(ref singlePort2, singleEndedPort2);
            // The sixteen lookups cover each of the four ports on its own, both orders of the two
            // single ports, both orders of the pair, and both orders of each single port with each
            // pair port.
            MTEnum.SparamTableEnum appropSparamToUse = GetAppropSparamToUse(singlePort1);
            MTEnum.SparamTableEnum appropSparamToUse2 = GetAppropSparamToUse(singlePort2);
            MTEnum.SparamTableEnum appropSparamToUse3 = GetAppropSparamToUse(pairPort1);
            MTEnum.SparamTableEnum appropSparamToUse4 = GetAppropSparamToUse(pairPort2);
            MTEnum.SparamTableEnum appropSparamToUse5 = GetAppropSparamToUse(singlePort1, singlePort2);
            MTEnum.SparamTableEnum appropSparamToUse6 = GetAppropSparamToUse(singlePort2, singlePort1);
            MTEnum.SparamTableEnum appropSparamToUse7 = GetAppropSparamToUse(singlePort2, pairPort1);
            MTEnum.SparamTableEnum appropSparamToUse8 = GetAppropSparamToUse(pairPort1, singlePort2);
            MTEnum.SparamTableEnum appropSparamToUse9 = GetAppropSparamToUse(singlePort1, pairPort1);
            MTEnum.SparamTableEnum appropSparamToUse10 = GetAppropSparamToUse(pairPort1, singlePort1);
            MTEnum.SparamTableEnum appropSparamToUse11 = GetAppropSparamToUse(pairPort2, singlePort1);
            MTEnum.SparamTableEnum appropSparamToUse12 = GetAppropSparamToUse(singlePort1, pairPort2);
            MTEnum.SparamTableEnum appropSparamToUse13 = GetAppropSparamToUse(pairPort1, pairPort2);
            MTEnum.SparamTableEnum appropSparamToUse14 = GetAppropSparamToUse(pairPort2, pairPort1);
            MTEnum.SparamTableEnum appropSparamToUse15 = GetAppropSparamToUse(singlePort2, pairPort2);
            MTEnum.SparamTableEnum appropSparamToUse16 = GetAppropSparamToUse(pairPort2, singlePort2);
            // These buffers are numbered out of step with their lookups. For example, dataBuffer2
            // and 3 are pairPort1 and pairPort2, dataBuffer10 is singlePort2, dataBuffer13 is
            // (singlePort2, pairPort1), dataBuffer14 is (singlePort2, pairPort2), dataBuffer15 is
            // (pairPort2, singlePort2) and dataBuffer16 is (pairPort1, singlePort2). When editing
            // the formulas below, check each buffer against its lookup argument list, not its
            // number.
            List<FloatComplex> dataBuffer = this.SparamBuffer[appropSparamToUse].DataBuffer;
            List<FloatComplex> dataBuffer2 = this.SparamBuffer[appropSparamToUse3].DataBuffer;
            List<FloatComplex> dataBuffer3 = this.SparamBuffer[appropSparamToUse4].DataBuffer;
            List<FloatComplex> dataBuffer4 = this.SparamBuffer[appropSparamToUse9].DataBuffer;
            List<FloatComplex> dataBuffer5 = this.SparamBuffer[appropSparamToUse10].DataBuffer;
            List<FloatComplex> dataBuffer6 = this.SparamBuffer[appropSparamToUse11].DataBuffer;
            List<FloatComplex> dataBuffer7 = this.SparamBuffer[appropSparamToUse12].DataBuffer;
            List<FloatComplex> dataBuffer8 = this.SparamBuffer[appropSparamToUse13].DataBuffer;
            List<FloatComplex> dataBuffer9 = this.SparamBuffer[appropSparamToUse14].DataBuffer;
            List<FloatComplex> dataBuffer10 = this.SparamBuffer[appropSparamToUse2].DataBuffer;
            List<FloatComplex> dataBuffer11 = this.SparamBuffer[appropSparamToUse5].DataBuffer;
            List<FloatComplex> dataBuffer12 = this.SparamBuffer[appropSparamToUse6].DataBuffer;
            List<FloatComplex> dataBuffer13 = this.SparamBuffer[appropSparamToUse7].DataBuffer;
            List<FloatComplex> dataBuffer14 = this.SparamBuffer[appropSparamToUse15].DataBuffer;
            List<FloatComplex> dataBuffer15 = this.SparamBuffer[appropSparamToUse16].DataBuffer;
            List<FloatComplex> dataBuffer16 = this.SparamBuffer[appropSparamToUse8].DataBuffer;
            // Each point is computed on its own from the same index in every buffer, so entries
            // outside start..end keep their old values.
            for (int j = start; j < end; j++) {
                // The s1 conversion terms follow the same letter-to-argument rule as in
                // PerformM3PCalc: 'd' subtracts the pairPort2 term from the pairPort1 term, and
                // 'c' adds them, each scaled by 0.7071.
                list[MixedModeEnum.Ss1dM4P][j] = rootTwoFrac * (dataBuffer4[j] - dataBuffer7[j]);
                list[MixedModeEnum.Ss1cM4P][j] = rootTwoFrac * (dataBuffer4[j] + dataBuffer7[j]);
                list[MixedModeEnum.Sds1M4P][j] = rootTwoFrac * (dataBuffer5[j] - dataBuffer6[j]);
                list[MixedModeEnum.Scs1M4P][j] = rootTwoFrac * (dataBuffer5[j] + dataBuffer6[j]);
                // The second single-ended port uses its own buffers (singlePort2 with pairPort1 and pairPort2).
                // Reusing buffers from the first port here would silently duplicate the s1
                // results.
                list[MixedModeEnum.Ss2dM4P][j] = rootTwoFrac * (dataBuffer13[j] - dataBuffer14[j]);
                list[MixedModeEnum.Ss2cM4P][j] = rootTwoFrac * (dataBuffer13[j] + dataBuffer14[j]);
                list[MixedModeEnum.Sds2M4P][j] = rootTwoFrac * (dataBuffer16[j] - dataBuffer15[j]);
                list[MixedModeEnum.Scs2M4P][j] = rootTwoFrac * (dataBuffer16[j] + dataBuffer15[j]);
                // All four single-to-single terms are copied unscaled. Ss1s2 comes from
                // (singlePort1, singlePort2) and Ss2s1 from the reverse order.
                list[MixedModeEnum.Ss1s1M4P][j] = dataBuffer[j];
                list[MixedModeEnum.Ss2s2M4P][j] = dataBuffer10[j];
                list[MixedModeEnum.Ss1s2M4P][j] = dataBuffer11[j];
                list[MixedModeEnum.Ss2s1M4P][j] = dataBuffer12[j];
                // The pair-only terms use the same four sign patterns as in PerformM3PCalc,
                // applied to pairPort1, pairPort2 and both orders of the pair.
                list[MixedModeEnum.SddM4P][j] = halfFrac * (dataBuffer2[j] - dataBuffer8[j] - dataBuffer9[j] + dataBuffer3[j]);
                list[MixedModeEnum.SccM4P][j] = halfFrac * (dataBuffer2[j] + dataBuffer8[j] + dataBuffer9[j] + dataBuffer3[j]);
                list[MixedModeEnum.SdcM4P][j] = halfFrac * (dataBuffer2[j] + dataBuffer8[j] - dataBuffer9[j] - dataBuffer3[j]);
                list[MixedModeEnum.ScdM4P][j] = halfFrac * (dataBuffer2[j] - dataBuffer8[j] + dataBuffer9[j] - dataBuffer3[j]);
            }
        }

        /// <summary>
        /// Handles two differential pairs. Pair1 (pair1Port1, pair1Port2) becomes mixed-mode port 1 and Pair2
        /// (pair2Port1, pair2Port2) becomes mixed-mode port 2. Every output is a 0.5-scaled sum of four
        /// single-ended terms. The range and pre-sized list rules are the same as in
        /// PerformM3PCalc.
        /// </summary>
        private void PerformM4PTwoDiffCalc(IDictionary<MTEnum.MixedModeEnum, List<FloatComplex>> list, int start, int end) {
            // Both pairs come from MXPSetups.M4PTwoDiffSetup. With four pair ports, every output
            // needs a one-port or cross-port table for each combination.
            AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum pair1 = this.MXPSetups.M4PTwoDiffSetup.Pair1;
            AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum pair2 = this.MXPSetups.M4PTwoDiffSetup.Pair2;
            double rootTwoInverse = 1 / System.Math.Sqrt(2.0);
            FloatComplex halfFrac = new FloatComplex(0.5, 0);
            FloatComplex rootTwoFrac = new FloatComplex(rootTwoInverse, 0);
            // These defaults are passed by ref so the two GetIndividualPortPair calls can replace
            // them from the setup pairs.
            AC_MiddleTierPublic.MTEnum.PortNumberEnum pair1Port1 = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1;
            AC_MiddleTierPublic.MTEnum.PortNumberEnum pair1Port2 = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port2;
            AC_MiddleTierPublic.MTEnum.PortNumberEnum pair2Port1 = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port3;
            AC_MiddleTierPublic.MTEnum.PortNumberEnum pair2Port2 = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port4;
            HelperClass.GetIndividualPortPair(ref pair1Port1, ref pair1Port2, pair1);
            HelperClass.GetIndividualPortPair(ref pair2Port1, ref pair2Port2, pair2);
            // Four one-port lookups plus all twelve ordered cross-port pairs make up the sixteen
            // tables used below.
            MTEnum.SparamTableEnum appropSparamToUse = GetAppropSparamToUse(pair1Port1);
            MTEnum.SparamTableEnum appropSparamToUse2 = GetAppropSparamToUse(pair1Port2);
            MTEnum.SparamTableEnum appropSparamToUse3 = GetAppropSparamToUse(pair2Port1);
            MTEnum.SparamTableEnum appropSparamToUse4 = GetAppropSparamToUse(pair2Port2);
            MTEnum.SparamTableEnum appropSparamToUse5 = GetAppropSparamToUse(pair1Port1, pair1Port2);
            MTEnum.SparamTableEnum appropSparamToUse6 = GetAppropSparamToUse(pair1Port2, pair1Port1);
            MTEnum.SparamTableEnum appropSparamToUse7 = GetAppropSparamToUse(pair2Port1, pair1Port1);
            MTEnum.SparamTableEnum appropSparamToUse8 = GetAppropSparamToUse(pair1Port1, pair2Port1);
            MTEnum.SparamTableEnum appropSparamToUse9 = GetAppropSparamToUse(pair2Port1, pair1Port2);
            MTEnum.SparamTableEnum appropSparamToUse10 = GetAppropSparamToUse(pair1Port2, pair2Port1);
            MTEnum.SparamTableEnum appropSparamToUse11 = GetAppropSparamToUse(pair2Port1, pair2Port2);
            MTEnum.SparamTableEnum appropSparamToUse12 = GetAppropSparamToUse(pair2Port2, pair2Port1);
            MTEnum.SparamTableEnum appropSparamToUse13 = GetAppropSparamToUse(pair2Port2, pair1Port1);
            MTEnum.SparamTableEnum appropSparamToUse14 = GetAppropSparamToUse(pair1Port1, pair2Port2);
            MTEnum.SparamTableEnum appropSparamToUse15 = GetAppropSparamToUse(pair2Port2, pair1Port2);
            MTEnum.SparamTableEnum appropSparamToUse16 = GetAppropSparamToUse(pair1Port2, pair2Port2);
            // These buffers are also numbered out of step with their lookups. For example,
            // dataBuffer15 comes from (pair2Port1, pair1Port1) and dataBuffer8 from (pair2Port2, pair1Port2).
            List<FloatComplex> dataBuffer = this.SparamBuffer[appropSparamToUse].DataBuffer;
            List<FloatComplex> dataBuffer2 = this.SparamBuffer[appropSparamToUse6].DataBuffer;
            List<FloatComplex> dataBuffer3 = this.SparamBuffer[appropSparamToUse5].DataBuffer;
            List<FloatComplex> dataBuffer4 = this.SparamBuffer[appropSparamToUse2].DataBuffer;
            List<FloatComplex> dataBuffer5 = this.SparamBuffer[appropSparamToUse4].DataBuffer;
            List<FloatComplex> dataBuffer6 = this.SparamBuffer[appropSparamToUse11].DataBuffer;
            List<FloatComplex> dataBuffer7 = this.SparamBuffer[appropSparamToUse9].DataBuffer;
            List<FloatComplex> dataBuffer8 = this.SparamBuffer[appropSparamToUse15].DataBuffer;
            List<FloatComplex> dataBuffer9 = this.SparamBuffer[appropSparamToUse3].DataBuffer;
            List<FloatComplex> dataBuffer10 = this.SparamBuffer[appropSparamToUse12].DataBuffer;
            List<FloatComplex> dataBuffer11 = this.SparamBuffer[appropSparamToUse8].DataBuffer;
            List<FloatComplex> dataBuffer12 = this.SparamBuffer[appropSparamToUse10].DataBuffer;
            List<FloatComplex> dataBuffer13 = this.SparamBuffer[appropSparamToUse14].DataBuffer;
            List<FloatComplex> dataBuffer14 = this.SparamBuffer[appropSparamToUse16].DataBuffer;
            List<FloatComplex> dataBuffer15 = this.SparamBuffer[appropSparamToUse7].DataBuffer;
            List<FloatComplex> dataBuffer16 = this.SparamBuffer[appropSparamToUse13].DataBuffer;
            // Every output at index k reads only index k of the buffers, so the range can be split
            // across calls.
            for (int k = start; k < end; k++) {
                // Sdd differences both lookup arguments. Each term's sign is plus when both
                // arguments are port 1 or both are port 2 of their pairs, and minus otherwise.
                // Example for Sdd12: (a,c) = 0.4, (b,c) = 0.1, (a,d) = 0.1, (b,d) = 0.4 gives 0.5
                // * (0.4 - 0.1 - 0.1 + 0.4) = 0.3.
                list[MixedModeEnum.Sdd11][k] = halfFrac * (dataBuffer[k] - dataBuffer2[k] - dataBuffer3[k] + dataBuffer4[k]);
                list[MixedModeEnum.Sdd12][k] = halfFrac * (dataBuffer11[k] - dataBuffer12[k] - dataBuffer13[k] + dataBuffer14[k]);
                list[MixedModeEnum.Sdd21][k] = halfFrac * (dataBuffer15[k] - dataBuffer16[k] - dataBuffer7[k] + dataBuffer8[k]);
                list[MixedModeEnum.Sdd22][k] = halfFrac * (dataBuffer9[k] - dataBuffer10[k] - dataBuffer6[k] + dataBuffer5[k]);
                // Scc adds all four terms of each group with no sign changes. With the Sdd12
                // example values, Scc12 = 0.5 * 1.0 = 0.5.
                list[MixedModeEnum.Scc11][k] = halfFrac * (dataBuffer[k] + dataBuffer2[k] + dataBuffer3[k] + dataBuffer4[k]);
                list[MixedModeEnum.Scc12][k] = halfFrac * (dataBuffer11[k] + dataBuffer12[k] + dataBuffer13[k] + dataBuffer14[k]);
                list[MixedModeEnum.Scc21][k] = halfFrac * (dataBuffer15[k] + dataBuffer16[k] + dataBuffer7[k] + dataBuffer8[k]);
                list[MixedModeEnum.Scc22][k] = halfFrac * (dataBuffer9[k] + dataBuffer10[k] + dataBuffer6[k] + dataBuffer5[k]);
                // Sdc differences the first lookup argument and sums the second, so a term is
                // negative exactly when its first argument is port 2 of its pair.
                list[MixedModeEnum.Sdc11][k] = halfFrac * (dataBuffer[k] - dataBuffer2[k] + dataBuffer3[k] - dataBuffer4[k]);
                list[MixedModeEnum.Sdc12][k] = halfFrac * (dataBuffer11[k] - dataBuffer12[k] + dataBuffer13[k] - dataBuffer14[k]);
                list[MixedModeEnum.Sdc21][k] = halfFrac * (dataBuffer15[k] - dataBuffer16[k] + dataBuffer7[k] - dataBuffer8[k]);
                list[MixedModeEnum.Sdc22][k] = halfFrac * (dataBuffer9[k] - dataBuffer10[k] + dataBuffer6[k] - dataBuffer5[k]);
                // Scd sums the first lookup argument and differences the second, so a term is
                // negative exactly when its second argument is port 2 of its pair.
                list[MixedModeEnum.Scd11][k] = halfFrac * (dataBuffer[k] + dataBuffer2[k] - dataBuffer3[k] - dataBuffer4[k]);
                list[MixedModeEnum.Scd12][k] = halfFrac * (dataBuffer11[k] + dataBuffer12[k] - dataBuffer13[k] - dataBuffer14[k]);
                list[MixedModeEnum.Scd21][k] = halfFrac * (dataBuffer15[k] + dataBuffer16[k] - dataBuffer7[k] - dataBuffer8[k]);
                list[MixedModeEnum.Scd22][k] = halfFrac * (dataBuffer9[k] + dataBuffer10[k] - dataBuffer6[k] - dataBuffer5[k]);
            }
        }

        /// <summary>
        /// Writes the two-port mixed-mode results for every point of the channel as text to sw.
        /// fname only appears in the optional header.
        /// </summary>
        public void ProcessM2PFile(StreamWriter sw, string fname) {
            string newLine;
            try {
                ChannelEnum channel = this.ChannelComponents.ChanNum;
                // numPoints sets both the number of rows written and the length each result list
                // needs before indexed writes.
                int numPoints = (int)this.ChannelComponents.ChannelData.NumPoints;
                ApplicationEnum app = this.ChannelComponents.ApplicationConfiguration.AppName;
                List<int> frequencyIndexes = new List<int>();
                List<double> freqlistdisplay = new List<double>();

                // In a power sweep, every point shares the display frequency at PwrSwpFreqIndex, so every
                // row shows the same frequency column.
                if (this.ChannelComponents.ApplicationConfiguration.IsPowerSweepSweptFreq) {
                    IPostProcessingParam param = this.ChannelComponents.PostProcessingParam;
                    // Exactly numPoints entries are added here, so the freqlistdisplay[i] reads in
                    // the row loop stay in range for every row.
                    for (int i = 0; i < numPoints; i++) {
                        frequencyIndexes.Add(i);
                        freqlistdisplay.Add(this.ChannelComponents.FrequencySweep.FreqListDisplay[param.PwrSwpFreqIndex]);
                    }
                } else {
                    // In this branch the row loop reads freqlistdisplay[i] for every i below
                    // numPoints, so the sweep's display list must hold at least that many entries.
                    // A shorter list ends the table early through the catch below.
                    frequencyIndexes = ChannelComponents.FrequencyIndexes;
                    freqlistdisplay = this.ChannelComponents.FrequencySweep.FreqListDisplay;
                }

                bool isCorrected = this.ChannelComponents.TrCalibrator.CalStatus;
                ISparamDataCollection sparam = this.ChannelComponents.SparamData;

                // These three settings decide the frequency unit, the number format of each value
                // and whether the '!' header and column caption are written.
                FreqMode fmode = SysCtrl.FreqDispMode;
                ConvMode convmode = this.SysCtrl.SparamConvMode;
                bool addheader = this.SysCtrl.IncludeOptionalHeaderForDataFile;

                // Only the four Sd?d? keys exist here. The row loop looks up each one by key, so a
                // key missing from this dictionary would throw there.
                IDictionary<MixedModeEnum, List<FloatComplex>> list = new Dictionary<MixedModeEnum, List<FloatComplex>>();
                // The List constructor only reserves capacity and leaves Count at zero. These
                // lists have to be brought up to numPoints entries before PerformM2PCalc writes by
                // index and the row loop reads by index.
                list.Add(MixedModeEnum.Sd1d1, new List<FloatComplex>(numPoints));
                list.Add(MixedModeEnum.Sd1d2, new List<FloatComplex>(numPoints));
                list.Add(MixedModeEnum.Sd2d2, new List<FloatComplex>(numPoints));
                list.Add(MixedModeEnum.Sd2d1, new List<FloatComplex>(numPoints));

                // Only the contents of each list change inside this loop; the dictionary itself is
                // not modified while it is being enumerated.
                foreach (KeyValuePair<MixedModeEnum, List<FloatComplex>> listItem in list) {
                    HelperFunctions.CreateNewFloatComplexList(listItem.Value, numPoints);
                }

                // The stream's own line ending is saved here and put back after the last row, so
                // every line in between ends with Environment.NewLine.
                newLine = sw.NewLine;
                sw.NewLine = Environment.NewLine;


                // Header lines start with '!' so readers of the format treat them as comments. The
                // time stamp uses the current culture's default DateTime text.
                if (addheader) {
                    sw.WriteLine("! {0}", DateTime.Now.ToString());
                    // An empty file name skips the name line instead of writing a bare '!'.
                    if (fname != "")
                        sw.WriteLine("! {0}", fname.ToUpper());
                    sw.WriteLine("! {0}", buildchannel(channel));
                    sw.WriteLine("! {0}", buildapp(app));
                    if (isCorrected)
                        sw.WriteLine("! CORRECTED.DATA");
                    else
                        sw.WriteLine("! RAW.DATA");
                }

                // freqsuffice is a single space only for hertz, because "HZ" is one character
                // shorter than "GHZ", "MHZ" or "KHZ". This keeps "FREQ.HZ " the same width as
                // "FREQ.GHZ" so the column captions stay aligned.
                string freqsuffice = "";
                string freqmodeStr = "";
                // Any FreqMode not listed falls back to hertz, the same as FreqMode.Hertz.
                switch (fmode) {
                    case FreqMode.GHzGHz:
                        freqmodeStr = "GHZ";
                        break;
                    case FreqMode.MHzMHz:
                        freqmodeStr = "MHZ";
                        break;
                    case FreqMode.KHzKHz:
                        freqmodeStr = "KHZ";
                        break;
                    case FreqMode.Hertz:
                    default:
                        freqmodeStr = "HZ";
                        freqsuffice = " ";
                        break;
                }
                // The '#' option line is written for every conversion mode, whether or not
                // addheader is set; only the '!' column caption depends on addheader. Any mode
                // other than mamr or dbdegr is written as real/imaginary.
                switch (convmode) {
                    case ConvMode.mamr:
                        sw.WriteLine("# " + freqmodeStr + " S MA R 50.0");
                        if (addheader) {
                            sw.WriteLine("! FREQ." + freqmodeStr + freqsuffice + "     SDDM            SDDA       SDCM            SDCA       SCDM            SCDA       SCCM            SCCA      ");
                        }
                        break;
                    case ConvMode.dbdegr:
                        sw.WriteLine("# " + freqmodeStr + " S DB R 50.0");
                        if (addheader) {
                            sw.WriteLine("! FREQ." + freqmodeStr + freqsuffice + "        SDDDB        SDDA          SDCDB        SDCA          SCDDB        SCDA          SCCDB        SCCA ");
                        }
                        break;
                    case ConvMode.ReIm:
                    default:
                        sw.WriteLine("# " + freqmodeStr + " S RI R 50.0");
                        if (addheader) {
                            sw.WriteLine("! FREQ." + freqmodeStr + freqsuffice + "         SDDRE        SDDIM         SDCRE        SDCIM         SCDRE        SCDIM         SCCRE        SCCIM         ");
                        }
                        break;
                }

                // This call has to come after the lists are sized above, and it fills all four
                // lists for points 0 to numPoints before any row is written.
                PerformM2PCalc(list, 0, numPoints);
                
                string freq;
                IDictionary<MixedModeEnum, string> sxxres;
                for (int i = 0; i < numPoints; i++) {
                    freq = "";
                    // Each unit is printed with enough decimals to show 1 Hz steps. For example,
                    // 2.4e9 Hz prints as 2.400000000 in GHz, 2400.000000 in MHz, 2400000.000 in
                    // kHz and 2400000000 in Hz. The 0 alignment in "{0,0:...}" adds no padding.
                    switch (fmode) {
                        case FreqMode.GHzGHz:
                            freq = padsize(13, String.Format("{0,0:F9}", (freqlistdisplay[i] / 1.0e9)));
                            break;
                        case FreqMode.MHzMHz:
                            freq = padsize(13, String.Format("{0,0:F6}", (freqlistdisplay[i] / 1.0e6)));
                            break;
                        case FreqMode.KHzKHz:
                            freq = padsize(13, String.Format("{0,0:F3}", (freqlistdisplay[i] / 1.0e3)));
                            break;
                        case FreqMode.Hertz:
                        default:
                            freq = padsize(13, String.Format("{0,0:F0}", (freqlistdisplay[i])));
                            break;
                    }

                    // A new map is built for each point, converting that point's value for every
                    // key with the same convmode used for the option line.
                    sxxres = new Dictionary<MixedModeEnum, string>();
                    foreach (KeyValuePair<MixedModeEnum, List<FloatComplex>> listItem in list) {
                        sxxres.Add(listItem.Key, buildsxx(listItem.Value[i], convmode));
                    }
                    // Columns are picked by key, so dictionary enumeration order does not matter.
                    // The printed order is Sd1d1, Sd1d2, Sd2d1, Sd2d2, although Sd2d2 was added to
                    // the dictionary before Sd2d1.
                    sw.WriteLine(" {0} {1} {2} {3} {4}", freq, sxxres[MixedModeEnum.Sd1d1], sxxres[MixedModeEnum.Sd1d2], sxxres[MixedModeEnum.Sd2d1], sxxres[MixedModeEnum.Sd2d2]);
                }
                // Restoring the saved line ending lets the caller keep using sw with its own
                // settings after this method returns normally.
                sw.NewLine = newLine;
            } catch (Exception ex) {
                // Any exception is logged and swallowed, so the caller is not told of the failure,
                // and lines already written to sw stay in the stream.
                MtELWrapper.WriteErrorToEventLog("Exception caught in trying to processM2PFile file.", ex);
            }
        }
    }
}
