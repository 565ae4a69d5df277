/*
 * Turns raw four-port S-parameter buffers into corrected values for a setup with two driven
 * differential pairs, and writes 16 terms per point into the CrosstalkCal buffers. For each buffer
 * set k, rf_40T_2DIFFWithTMSAndMFGC builds a normalized matrix a from raw data and OCX error
 * terms. It builds a second matrix b from a and the port-match terms, then divides case
 * determinants by det(b). The four calc helpers pick or adjust OCX terms depending on whether the
 * driven pair equals mm1 or mm2, and each one calls init_Quad before reading OCX. The a, b and d
 * values are class members shared with the determinant routines, so every entry for a point must
 * be set before its determinants are taken.
 */
using System.Collections.Generic;
using System.Security.Permissions;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        /// <summary>
        /// The outer loop runs k from 0 to DisplayNumPoints−1. Through j, k also picks the column
        /// of every OCX error array. The inner loop walks i from srtindex to srtindex+npoints−1, so
        /// each raw and output list must hold at least srtindex+npoints entries. An npoints of zero
        /// or less writes nothing. mm1 and mm2 name the two driven pairs and are handed to every
        /// helper.
        /// </summary>
        private void rf_40T_2DIFFWithTMSAndMFGC(int srtindex, int npoints, AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum mm1, AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum mm2)
        {
            int j = 0;
            // The number of buffer sets processed comes from the display point count, not from
            // npoints.
            int numpoints = ChannelAccessPoint.PostProcessingParam.DisplayNumPoints;
            int k;

            for (k = 0; k < numpoints; k++)
            {
                // Raw measured values for buffer set k; only entries i inside the window are read.
                List<FloatComplex> Raw_S11 = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.s11, 0, k);
                List<FloatComplex> Raw_S12 = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.s12, 0, k);
                List<FloatComplex> Raw_S21 = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.s21, 0, k);
                List<FloatComplex> Raw_S22 = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.s22, 0, k);
                List<FloatComplex> Raw_S13 = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.s13, 0, k);
                List<FloatComplex> Raw_S31 = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.s31, 0, k);
                List<FloatComplex> Raw_S14 = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.s14, 0, k);
                List<FloatComplex> Raw_S41 = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.s41, 0, k);
                List<FloatComplex> Raw_S23 = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.s23, 0, k);
                List<FloatComplex> Raw_S32 = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.s32, 0, k);
                List<FloatComplex> Raw_S42 = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.s42, 0, k);
                List<FloatComplex> Raw_S24 = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.s24, 0, k);
                List<FloatComplex> Raw_S34 = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.s34, 0, k);
                List<FloatComplex> Raw_S43 = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.s43, 0, k);
                List<FloatComplex> Raw_S33 = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.s33, 0, k);
                List<FloatComplex> Raw_S44 = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.s44, 0, k);
                // Output buffers for set k; entry i of each is overwritten in place and never read
                // here.
                List<FloatComplex> CrosstalkCal11 = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CrosstalkCal11, 0, k);
                List<FloatComplex> CrosstalkCal12 = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CrosstalkCal12, 0, k);
                List<FloatComplex> CrosstalkCal21 = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CrosstalkCal21, 0, k);
                List<FloatComplex> CrosstalkCal22 = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CrosstalkCal22, 0, k);
                List<FloatComplex> CrosstalkCal13 = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CrosstalkCal13, 0, k);
                List<FloatComplex> CrosstalkCal31 = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CrosstalkCal31, 0, k);
                List<FloatComplex> CrosstalkCal14 = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CrosstalkCal14, 0, k);
                List<FloatComplex> CrosstalkCal41 = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CrosstalkCal41, 0, k);
                List<FloatComplex> CrosstalkCal23 = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CrosstalkCal23, 0, k);
                List<FloatComplex> CrosstalkCal32 = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CrosstalkCal32, 0, k);
                List<FloatComplex> CrosstalkCal42 = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CrosstalkCal42, 0, k);
                List<FloatComplex> CrosstalkCal24 = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CrosstalkCal24, 0, k);
                List<FloatComplex> CrosstalkCal34 = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CrosstalkCal34, 0, k);
                List<FloatComplex> CrosstalkCal43 = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CrosstalkCal43, 0, k);
                List<FloatComplex> CrosstalkCal33 = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CrosstalkCal33, 0, k);
                List<FloatComplex> CrosstalkCal44 = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.CrosstalkCal44, 0, k);
                // j fixes the OCX column for this buffer set and stays the same inside the inner
                // loop, so every i shares the same error terms.
                j = k;
                for (int i = srtindex; i < (srtindex + npoints); i++)
                {
                    // Tracking terms for the off-diagonal entries. Rev calls on calibration pairs
                    // 12, 13, 14, 23, 24, 34 serve a12, a13, a14, a23, a24, a34. Fwd calls on the
                    // same pairs serve a21, a31, a41, a32, a42, a43. For example, ETxy21 is the
                    // Fwd term of pair 12 and divides a21. The suffixes don't follow matrix
                    // positions, so match each one by its use below.
                    FloatComplex ETxy11 = calcETxyTMSRev(j, MTEnum.CalPort.PORT12, MTEnum.MixedModePortPairEnum.PORT1, mm1, mm2);
                    FloatComplex ETxy12 = calcETxyTMSRev(j, MTEnum.CalPort.PORT13, MTEnum.MixedModePortPairEnum.PORT3, mm1, mm2);
                    FloatComplex ETxy13 = calcETxyTMSRev(j, MTEnum.CalPort.PORT14, MTEnum.MixedModePortPairEnum.PORT7, mm1, mm2);
                    FloatComplex ETxy21 = calcETyxTMSFwd(j, MTEnum.CalPort.PORT12, MTEnum.MixedModePortPairEnum.PORT1, mm1, mm2);
                    FloatComplex ETxy22 = calcETxyTMSRev(j, MTEnum.CalPort.PORT23, MTEnum.MixedModePortPairEnum.PORT5, mm1, mm2);
                    FloatComplex ETxy23 = calcETxyTMSRev(j, MTEnum.CalPort.PORT24, MTEnum.MixedModePortPairEnum.PORT9, mm1, mm2);
                    FloatComplex ETxy24 = calcETyxTMSFwd(j, MTEnum.CalPort.PORT13, MTEnum.MixedModePortPairEnum.PORT3, mm1, mm2);
                    FloatComplex ETxy25 = calcETyxTMSFwd(j, MTEnum.CalPort.PORT23, MTEnum.MixedModePortPairEnum.PORT5, mm1, mm2);
                    FloatComplex ETxy31 = calcETxyTMSRev(j, MTEnum.CalPort.PORT34, MTEnum.MixedModePortPairEnum.PORT11, mm1, mm2);
                    FloatComplex ETxy32 = calcETyxTMSFwd(j, MTEnum.CalPort.PORT14, MTEnum.MixedModePortPairEnum.PORT7, mm1, mm2);
                    FloatComplex ETxy34 = calcETyxTMSFwd(j, MTEnum.CalPort.PORT24, MTEnum.MixedModePortPairEnum.PORT9, mm1, mm2);
                    FloatComplex ETxy35 = calcETyxTMSFwd(j, MTEnum.CalPort.PORT34, MTEnum.MixedModePortPairEnum.PORT11, mm1, mm2);
                    // Match terms for the off-diagonal b entries, paired with the same calibration
                    // ports and drive pairs as the tracking terms above.
                    FloatComplex EpxS11 = calcEpxyLTMSRev(j, MTEnum.CalPort.PORT12, MTEnum.MixedModePortPairEnum.PORT1, mm1, mm2);
                    FloatComplex EpxS12 = calcEpxyLTMSRev(j, MTEnum.CalPort.PORT13, MTEnum.MixedModePortPairEnum.PORT3, mm1, mm2);
                    FloatComplex EpxS13 = calcEpxyLTMSRev(j, MTEnum.CalPort.PORT14, MTEnum.MixedModePortPairEnum.PORT7, mm1, mm2);
                    FloatComplex EpxS21 = calcEpyxLTMSFwd(j, MTEnum.CalPort.PORT12, MTEnum.MixedModePortPairEnum.PORT1, mm1, mm2);
                    FloatComplex EpxS22 = calcEpxyLTMSRev(j, MTEnum.CalPort.PORT23, MTEnum.MixedModePortPairEnum.PORT5, mm1, mm2);
                    FloatComplex EpxS23 = calcEpxyLTMSRev(j, MTEnum.CalPort.PORT24, MTEnum.MixedModePortPairEnum.PORT9, mm1, mm2);
                    FloatComplex EpxS24 = calcEpyxLTMSFwd(j, MTEnum.CalPort.PORT13, MTEnum.MixedModePortPairEnum.PORT3, mm1, mm2);
                    FloatComplex EpxS25 = calcEpyxLTMSFwd(j, MTEnum.CalPort.PORT23, MTEnum.MixedModePortPairEnum.PORT5, mm1, mm2);
                    FloatComplex EpxS31 = calcEpxyLTMSRev(j, MTEnum.CalPort.PORT34, MTEnum.MixedModePortPairEnum.PORT11, mm1, mm2);
                    FloatComplex EpxS32 = calcEpyxLTMSFwd(j, MTEnum.CalPort.PORT14, MTEnum.MixedModePortPairEnum.PORT7, mm1, mm2);
                    FloatComplex EpxS34 = calcEpyxLTMSFwd(j, MTEnum.CalPort.PORT24, MTEnum.MixedModePortPairEnum.PORT9, mm1, mm2);
                    FloatComplex EpxS35 = calcEpyxLTMSFwd(j, MTEnum.CalPort.PORT34, MTEnum.MixedModePortPairEnum.PORT11, mm1, mm2);

                    #region //Calculation of a,b matrices

                    // With isolation, each off-diagonal raw value has its OCX crosstalk term
                    // removed before being divided by tracking. Without isolation, it is only
                    // divided. The four diagonal entries are built the same way in both branches.
                    if (IncludeIsolation)
                    {
                        // Diagonal entry: raw value minus OCX[0] at column j, divided by OCX[2].
                        // Ports 2, 3 and 4 follow the same pattern with their own OCX rows.
                        a11 = (Raw_S11[i] - OCX[0][j]) / OCX[2][j];
                        // Example: if Raw_S12[i] − OCX[EX12][j] is 0.4+0.2i and ETxy11 is 2+0i,
                        // then a12 is 0.2+0.1i.
                        a12 = (Raw_S12[i] - OCX[EX12][j]) / ETxy11;
                        a13 = (Raw_S13[i] - OCX[EX13][j]) / ETxy12;
                        a14 = (Raw_S14[i] - OCX[EX14][j]) / ETxy13;

                        a21 = (Raw_S21[i] - OCX[5][j]) / ETxy21;
                        a22 = (Raw_S22[i] - OCX[6][j]) / OCX[8][j];
                        a23 = (Raw_S23[i] - OCX[EX23][j]) / ETxy22;
                        a24 = (Raw_S24[i] - OCX[EX24][j]) / ETxy23;

                        a31 = (Raw_S31[i] - OCX[EX31][j]) / ETxy24;
                        a32 = (Raw_S32[i] - OCX[EX32][j]) / ETxy25;
                        a33 = (Raw_S33[i] - OCX[ED3][j]) / OCX[17][j];
                        a34 = (Raw_S34[i] - OCX[EX34][j]) / ETxy31;

                        a41 = (Raw_S41[i] - OCX[EX41][j]) / ETxy32;
                        a42 = (Raw_S42[i] - OCX[EX42][j]) / ETxy34;
                        a43 = (Raw_S43[i] - OCX[EX43][j]) / ETxy35;
                        a44 = (Raw_S44[i] - OCX[ED4][j]) / OCX[ET44][j];
                    }
                    else
                    {
                        // Same diagonal as in the isolation branch; only the off-diagonal entries
                        // below skip the crosstalk subtraction.
                        a11 = (Raw_S11[i] - OCX[0][j]) / OCX[2][j];
                        a12 = Raw_S12[i] / ETxy11;
                        a13 = Raw_S13[i] / ETxy12;
                        a14 = Raw_S14[i] / ETxy13;

                        a21 = Raw_S21[i] / ETxy21;
                        a22 = (Raw_S22[i] - OCX[6][j]) / OCX[8][j];
                        a23 = Raw_S23[i] / ETxy22;
                        a24 = Raw_S24[i] / ETxy23;

                        a31 = Raw_S31[i] / ETxy24;
                        a32 = Raw_S32[i] / ETxy25;
                        a33 = (Raw_S33[i] - OCX[ED3][j]) / OCX[17][j];
                        a34 = Raw_S34[i] / ETxy31;

                        a41 = Raw_S41[i] / ETxy32;
                        a42 = Raw_S42[i] / ETxy34;
                        a43 = Raw_S43[i] / ETxy35;
                        a44 = (Raw_S44[i] - OCX[ED4][j]) / OCX[ET44][j];
                    }

                    // A diagonal b entry is 1 plus a times that port's OCX term, so a11 = 0.5 with
                    // OCX[1][j] = 0.1 gives b11 = 1.05. An off-diagonal b entry is a scaled by the
                    // helper's match term, so a helper that failed and returned 0 makes that entry
                    // 0.
                    b11 = (a11 * OCX[1][j]) + 1;
                    b12 = EpxS11 * a12;
                    b13 = EpxS12 * a13;
                    b14 = EpxS13 * a14;

                    b21 = EpxS21 * a21;
                    b22 = (a22 * OCX[7][j]) + 1;
                    b23 = EpxS22 * a23;
                    b24 = EpxS23 * a24;

                    b31 = EpxS24 * a31;
                    b32 = EpxS25 * a32;
                    b33 = (a33 * OCX[EP3S][j]) + 1;
                    b34 = EpxS31 * a34;

                    b41 = EpxS32 * a41;
                    b42 = EpxS34 * a42;
                    b43 = EpxS35 * a43;
                    b44 = (a44 * OCX[EP4S][j]) + 1;
                    #endregion

                    #region //Determinants calculations

                    // d is the case-0 determinant. All 16 outputs below divide by it, so its value
                    // affects every result for this i.
                    d = calculate_determinant4x4(0);

                    // Each drc uses case code rc and is built from the a and b fields just
                    // assigned. These calls must stay after those assignments.
                    d11 = calculate_determinant4x4(11);
                    d12 = calculate_determinant4x4(12);
                    d13 = calculate_determinant4x4(13);
                    d14 = calculate_determinant4x4(14);

                    d21 = calculate_determinant4x4(21);
                    d22 = calculate_determinant4x4(22);
                    d23 = calculate_determinant4x4(23);
                    d24 = calculate_determinant4x4(24);

                    d31 = calculate_determinant4x4(31);
                    d32 = calculate_determinant4x4(32);
                    d33 = calculate_determinant4x4(33);
                    d34 = calculate_determinant4x4(34);

                    d41 = calculate_determinant4x4(41);
                    d42 = calculate_determinant4x4(42);
                    d43 = calculate_determinant4x4(43);
                    d44 = calculate_determinant4x4(44);

                    #endregion
                    #region //Results

                    // Element rc of the result is the ratio drc/d, stored at index i of the
                    // matching output buffer.
                    CrosstalkCal11[i] = d11 / d;
                    CrosstalkCal12[i] = d12 / d;
                    CrosstalkCal13[i] = d13 / d;
                    CrosstalkCal14[i] = d14 / d;

                    CrosstalkCal21[i] = d21 / d;
                    CrosstalkCal22[i] = d22 / d;
                    CrosstalkCal23[i] = d23 / d;
                    CrosstalkCal24[i] = d24 / d;

                    CrosstalkCal31[i] = d31 / d;
                    CrosstalkCal32[i] = d32 / d;
                    CrosstalkCal33[i] = d33 / d;
                    CrosstalkCal34[i] = d34 / d;

                    CrosstalkCal41[i] = d41 / d;
                    CrosstalkCal42[i] = d42 / d;
                    CrosstalkCal43[i] = d43 / d;
                    CrosstalkCal44[i] = d44 / d;

                    #endregion
                }
            }
        }

        /// <summary>
        /// Reverse-direction tracking term for calPort. When DriveP is one of the driven pairs,
        /// OCX[ETxy] is scaled by ETxx/(ETxx + EDx·(EPxL − EPxS)); otherwise the stored term is
        /// returned unchanged. If EPxL equals EPxS, the denominator reduces to ETxx and the result
        /// is again OCX[ETxy].
        /// </summary>
        private FloatComplex calcETxyTMSRev(int imap, MTEnum.CalPort calPort, MTEnum.MixedModePortPairEnum DriveP, MTEnum.MixedModePortPairEnum mm1, MTEnum.MixedModePortPairEnum mm2)
        {
            // init_Quad runs outside the try, so an exception from it reaches the caller. The OCX
            // indices below are read only after it has run for calPort.
            init_Quad(calPort);
            try
            {
                // Either match takes the adjusted form. With mm1 PORT3 and mm2 PORT9, DriveP PORT3
                // is adjusted, while DriveP PORT5 returns the stored term.
                if ((DriveP == mm1) || (DriveP == mm2))
                {
                    FloatComplex NumETxy = OCX[ETxy][imap] * OCX[ETxx][imap];
                    // Example: ETxy 0.9, ETxx 1, EDx 0.1 and EPxL−EPxS 0.2 give a denominator of
                    // 1.02 and a result of about 0.882.
                    FloatComplex DenETxy = OCX[ETxx][imap] + (OCX[EDx][imap] * (OCX[EPxL][imap] - OCX[EPxS][imap]));
                    return NumETxy / DenETxy;
                }
                else return OCX[ETxy][imap];
            }
            catch
            {
                // Any exception during the lookup yields 1, so the caller divides the raw value by
                // 1 and leaves it unscaled.
                return new FloatComplex(1);
            }
        }

        /// <summary>
        /// Forward counterpart of calcETxyTMSRev. It uses ETyx, ETyy, EDy, EPyL and EPyS, with the
        /// same DriveP test, formula shape and fallback of 1.
        /// </summary>
        private FloatComplex calcETyxTMSFwd(int imap, MTEnum.CalPort calPort, MTEnum.MixedModePortPairEnum DriveP, MTEnum.MixedModePortPairEnum mm1, MTEnum.MixedModePortPairEnum mm2)
        {
            init_Quad(calPort);
            try
            {
                if ((DriveP == mm1) || (DriveP == mm2))
                {
                    FloatComplex NumETyx = OCX[ETyx][imap] * OCX[ETyy][imap];
                    FloatComplex DenETyx = OCX[ETyy][imap] + (OCX[EDy][imap] * (OCX[EPyL][imap] - OCX[EPyS][imap]));
                    return NumETyx / DenETyx;
                }
                else return OCX[ETyx][imap];
            }
            catch
            {
                return new FloatComplex(1);
            }
        }

        /// <summary>
        /// Reverse-direction match term: EPxS when DriveP is one of the driven pairs, EPxL
        /// otherwise.
        /// </summary>
        private FloatComplex calcEpxyLTMSRev(int imap, MTEnum.CalPort calPort, MTEnum.MixedModePortPairEnum DriveP, MTEnum.MixedModePortPairEnum mm1, MTEnum.MixedModePortPairEnum mm2)
        {
            init_Quad(calPort);
            try
            {
                if ((DriveP == mm1) || (DriveP == mm2))
                {
                    return OCX[EPxS][imap];
                }
                else return OCX[EPxL][imap];
            }
            catch
            {
                // Returning 0 on failure zeroes the b entry that uses this term.
                return new FloatComplex(0);
            }
        }

        /// <summary>
        /// Forward counterpart that picks EPyS or EPyL by the same rule and also returns 0 on
        /// failure.
        /// </summary>
        private FloatComplex calcEpyxLTMSFwd(int imap, MTEnum.CalPort calPort, MTEnum.MixedModePortPairEnum DriveP, MTEnum.MixedModePortPairEnum mm1, MTEnum.MixedModePortPairEnum mm2)
        {
            init_Quad(calPort);
            try
            {
                if ((DriveP == mm1) || (DriveP == mm2))
                {
                    return OCX[EPyS][imap];
                }
                else return OCX[EPyL][imap];
            }
            catch
            {
                return new FloatComplex(0);
            }
        }

        /// <summary>
        /// Fills the shared ADET1 matrix from the a and b fields and returns its determinant. Case
        /// 0 uses the upper-left 3x3 block of b. Case rc puts a-row r (ar1, ar2, ar3) in place of
        /// row c of that block, so case 12 has a11, a12, a13 in the middle row. Only the first
        /// three rows and columns of a and b are read.
        /// </summary>
        protected FloatComplex calculate_determinant3x3(int myCase)
        {
            FloatComplex TMP;

            switch (myCase)
            {
                case 0:
                    ADET1[0, 0] = b11;
                    ADET1[0, 1] = b12;
                    ADET1[0, 2] = b13;
                    ADET1[1, 0] = b21;
                    ADET1[1, 1] = b22;
                    ADET1[1, 2] = b23;
                    ADET1[2, 0] = b31;
                    ADET1[2, 1] = b32;
                    ADET1[2, 2] = b33;
                    break;
                case 11:
                    // Case 11: a11, a12, a13 replace row 0, and rows 1 and 2 keep their b values.
                    ADET1[0, 0] = a11;
                    ADET1[0, 1] = a12;
                    ADET1[0, 2] = a13;
                    ADET1[1, 0] = b21;
                    ADET1[1, 1] = b22;
                    ADET1[1, 2] = b23;
                    ADET1[2, 0] = b31;
                    ADET1[2, 1] = b32;
                    ADET1[2, 2] = b33;
                    break;
                case 12:
                    ADET1[0, 0] = b11;
                    ADET1[0, 1] = b12;
                    ADET1[0, 2] = b13;
                    ADET1[1, 0] = a11;
                    ADET1[1, 1] = a12;
                    ADET1[1, 2] = a13;
                    ADET1[2, 0] = b31;
                    ADET1[2, 1] = b32;
                    ADET1[2, 2] = b33;
                    break;
                case 13:
                    ADET1[0, 0] = b11;
                    ADET1[0, 1] = b12;
                    ADET1[0, 2] = b13;
                    ADET1[1, 0] = b21;
                    ADET1[1, 1] = b22;
                    ADET1[1, 2] = b23;
                    ADET1[2, 0] = a11;
                    ADET1[2, 1] = a12;
                    ADET1[2, 2] = a13;
                    break;
                case 21:
                    ADET1[0, 0] = a21;
                    ADET1[0, 1] = a22;
                    ADET1[0, 2] = a23;
                    ADET1[1, 0] = b21;
                    ADET1[1, 1] = b22;
                    ADET1[1, 2] = b23;
                    ADET1[2, 0] = b31;
                    ADET1[2, 1] = b32;
                    ADET1[2, 2] = b33;
                    break;
                case 22:
                    ADET1[0, 0] = b11;
                    ADET1[0, 1] = b12;
                    ADET1[0, 2] = b13;
                    ADET1[1, 0] = a21;
                    ADET1[1, 1] = a22;
                    ADET1[1, 2] = a23;
                    ADET1[2, 0] = b31;
                    ADET1[2, 1] = b32;
                    ADET1[2, 2] = b33;
                    break;
                case 23:
                    ADET1[0, 0] = b11;
                    ADET1[0, 1] = b12;
                    ADET1[0, 2] = b13;
                    ADET1[1, 0] = b21;
                    ADET1[1, 1] = b22;
                    ADET1[1, 2] = b23;
                    ADET1[2, 0] = a21;
                    ADET1[2, 1] = a22;
                    ADET1[2, 2] = a23;
                    break;
                case 31:
                    ADET1[0, 0] = a31;
                    ADET1[0, 1] = a32;
                    ADET1[0, 2] = a33;
                    ADET1[1, 0] = b21;
                    ADET1[1, 1] = b22;
                    ADET1[1, 2] = b23;
                    ADET1[2, 0] = b31;
                    ADET1[2, 1] = b32;
                    ADET1[2, 2] = b33;
                    break;
                case 32:
                    ADET1[0, 0] = b11;
                    ADET1[0, 1] = b12;
                    ADET1[0, 2] = b13;
                    ADET1[1, 0] = a31;
                    ADET1[1, 1] = a32;
                    ADET1[1, 2] = a33;
                    ADET1[2, 0] = b31;
                    ADET1[2, 1] = b32;
                    ADET1[2, 2] = b33;
                    break;
                case 33:
                    ADET1[0, 0] = b11;
                    ADET1[0, 1] = b12;
                    ADET1[0, 2] = b13;
                    ADET1[1, 0] = b21;
                    ADET1[1, 1] = b22;
                    ADET1[1, 2] = b23;
                    ADET1[2, 0] = a31;
                    ADET1[2, 1] = a32;
                    ADET1[2, 2] = a33;
                    break;
                // Any other code leaves ADET1 as the previous call filled it, so the determinant
                // of that earlier matrix is returned.
                default:
                    break;
            }

            // The result depends on the a and b field values at call time, so those must be set
            // before this method runs.
            TMP = NMathFunctions.Determinant(ADET1);

            return TMP;
        }
    }
}
