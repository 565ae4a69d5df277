/*
 * Turns a trace's stored per-point S-parameter buffers into one mixed-mode response and writes it
 * into the list returned by that trace's InOutData. PerformMixedModeTransform first works out a
 * starting point and a point count from the sweep setup. When the calibrator reports no
 * calibration, it multiplies the raw buffers in place by per-point rotation factors. It then
 * dispatches on the trace's mixed-mode type to either the pairs routine or the singleton routine.
 * Both routines find their source buffers through keys built from a two-letter code plus the trace
 * number, hold them in the class fields Saa through Sdd, and combine them point by point according
 * to the selected response type. Every method turns any exception into a CalException carrying its
 * own message.
 */
using System.Collections.Generic;
using System;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Matrix;
using static AC_MiddleTierPublic.MTEnum;

using AC_MiddleTierPublic;
namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        #region Public Member Methods

        //Method to pass the transform selection information to the end level
        public void PerformMixedModeTransform(int trace, int start, int stop)
        {
            try
            {
                //initiate variables to pass process information
                MixedModeType statLevel1GUI = channelAccessPoint.TraceCollection[trace].MixedMode.Type;
                // Placeholder only: each dispatch branch below overwrites it from the trace's port
                // settings before use, and it is unused when no branch matches.
                MixedModeEnum ResponseType = MixedModeEnum.CcInMinusCdIn;
                List<FloatComplex> myOutBuffer = channelAccessPoint.TraceCollection[trace].InOutData;

                // myStart and myPointNum define the processed window, indices myStart through
                // myStart + myPointNum - 1, shared by the rotation and the combination steps.
                int myPointNum = 0;
                int myStart = start;

                // Branch order decides precedence: power sweep is checked before CW mode, and both
                // are checked before the point-count tests.
                if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.PowerSweep)
                {
                    // Power sweep takes its count from TotalNumPoints, and the loop sets each of
                    // the first m_AppNumberPoints entries of m_freqMap to the same sweep frequency
                    // index.
                    myPointNum = channelAccessPoint.PostProcessingParam.TotalNumPoints;
                    // In the Power Sweep Case we will use a constant for all points -- the point number is the power sweep frequency index 
                    for (int i = 0; i < m_AppNumberPoints; i++) m_freqMap[i] = channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex;                    
                }
                else if (channelAccessPoint.CwMode.IsCwOn == true)
                {
                    // CW mode takes its count from CwMode and forces the start to 0, so the
                    // caller's start and stop are ignored; with 20 CW points, indices 0..19 are
                    // processed even if start was 5.
                    myPointNum = channelAccessPoint.CwMode.NumPoints;
                    myStart = 0;
                }
                else if (!(channelAccessPoint.PostProcessingParam.ApplicationNumPoints > NPoints))
                {
                    // Here the count always ends up as stop - start + 1, whatever TotalNumPoints
                    // held; start 10 and stop 19 give 10 points covering indices 10..19.
                    myPointNum = channelAccessPoint.PostProcessingParam.TotalNumPoints;
                    if (myPointNum != (stop - start + 1))
                    {
                        myPointNum = stop - start + 1;
                    }
                }
                else if (channelAccessPoint.LinearPowerSweep.AnyPortInSinglePower)
                {
                    // When any port is in single power, the count comes straight from
                    // TotalNumPoints without the AppFreqChanged call used in the last branch.
                    myPointNum = channelAccessPoint.PostProcessingParam.TotalNumPoints;
                }
                else
                {
                    // In the remaining case AppFreqChanged runs before TotalNumPoints is read.
                    AppFreqChanged();
                    myPointNum = channelAccessPoint.PostProcessingParam.TotalNumPoints;
                }

                // Rotation runs only while CalStatus is false, and it runs before the dispatch so
                // the formulas read the rotated values.
                if (!channelAccessPoint.TrCalibrator.CalStatus)
                {
                    // uncorrected, we will apply velocity in mixed mode. 
                    Rotate_MixedMode(trace, myStart, myPointNum);
                }

                // Only the two-singlet-to-differential type uses the pairs routine over all
                // sixteen buffers. The other three listed types share the singleton routine, each
                // taking its response type from its own setup object. A type that matches none of
                // the four leaves the output list untouched.
                if (statLevel1GUI == MixedModeType.TwoSinlgetToDifferential)
                {
                    ResponseType = channelAccessPoint.TraceCollection[trace].MixedModePortSettings.TwoDifferentialSetup.ResponseType;
                    PerformMixedModePairsCommon(trace, myOutBuffer, myStart, myPointNum, ResponseType);
                }
                else if (statLevel1GUI == MixedModeType.OneSinglteToDifferential)
                {
                    ResponseType = channelAccessPoint.TraceCollection[trace].MixedModePortSettings.OneDiffOneSingletonSetup.ResponseType;
                    PerformMixedModeSingletonCommon(trace, myOutBuffer, myStart, myPointNum, ResponseType);
                }
                else if (statLevel1GUI == MixedModeType.TwoSingletonToDifferential)
                {
                    ResponseType = channelAccessPoint.TraceCollection[trace].MixedModePortSettings.OneDiffTwoSingletonsSetup.ResponseType;
                    PerformMixedModeSingletonCommon(trace, myOutBuffer, myStart, myPointNum, ResponseType);
                }
                else if (statLevel1GUI == MixedModeType.OneDifferential)
                {
                    ResponseType = channelAccessPoint.TraceCollection[trace].MixedModePortSettings.OneDifferentialSetup.ResponseType;
                    PerformMixedModeSingletonCommon(trace, myOutBuffer, myStart, myPointNum, ResponseType);
                }
            }
            catch
            {
                // Any failure above, including a CalException thrown by a helper, reaches the
                // caller as a new CalException with this message.
                throw new CalException("BaseCal.PerformMixedModeTransform: Processing Error");
            }
        }

        //method to rotate the buffers for mixed mode
        private void Rotate_MixedMode(int trace, int srtindex, int npoints)
        {
            try
            {
                // end is exclusive: srtindex 10 with npoints 10 processes indices 10..19.
                int end = srtindex + npoints;

                // The trace number is appended to two-letter codes to form myMM keys; trace 3
                // gives "cc3". The index found under a key selects both the SparamData entry and
                // its matching myMMRot factor array.
                string num = trace.ToString();
                for (int i = srtindex; i < end; i++)
                {
                    // Each multiplication is in place, so running the rotation again on the same
                    // data applies the factor again. The cc, cd, dc and dd buffers are rotated for
                    // every port count.
                    channelAccessPoint.SparamData[myMM["cc" + num]].DataBuffer[i] *= myMMRot[myMM["cc" + num]][i];
                    channelAccessPoint.SparamData[myMM["cd" + num]].DataBuffer[i] *= myMMRot[myMM["cd" + num]][i];
                    channelAccessPoint.SparamData[myMM["dc" + num]].DataBuffer[i] *= myMMRot[myMM["dc" + num]][i];
                    channelAccessPoint.SparamData[myMM["dd" + num]].DataBuffer[i] *= myMMRot[myMM["dd" + num]][i];

                    // The other twelve buffers are rotated only when NPorts is 4.
                    if (NPorts == 4)
                    {
                        channelAccessPoint.SparamData[myMM["aa" + num]].DataBuffer[i] *= myMMRot[myMM["aa" + num]][i];
                        channelAccessPoint.SparamData[myMM["ab" + num]].DataBuffer[i] *= myMMRot[myMM["ab" + num]][i];
                        channelAccessPoint.SparamData[myMM["ac" + num]].DataBuffer[i] *= myMMRot[myMM["ac" + num]][i];
                        channelAccessPoint.SparamData[myMM["ad" + num]].DataBuffer[i] *= myMMRot[myMM["ad" + num]][i];
                        channelAccessPoint.SparamData[myMM["ba" + num]].DataBuffer[i] *= myMMRot[myMM["ba" + num]][i];
                        channelAccessPoint.SparamData[myMM["bb" + num]].DataBuffer[i] *= myMMRot[myMM["bb" + num]][i];
                        channelAccessPoint.SparamData[myMM["bc" + num]].DataBuffer[i] *= myMMRot[myMM["bc" + num]][i];
                        channelAccessPoint.SparamData[myMM["bd" + num]].DataBuffer[i] *= myMMRot[myMM["bd" + num]][i];
                        channelAccessPoint.SparamData[myMM["ca" + num]].DataBuffer[i] *= myMMRot[myMM["ca" + num]][i];
                        channelAccessPoint.SparamData[myMM["cb" + num]].DataBuffer[i] *= myMMRot[myMM["cb" + num]][i];
                        channelAccessPoint.SparamData[myMM["da" + num]].DataBuffer[i] *= myMMRot[myMM["da" + num]][i];
                        channelAccessPoint.SparamData[myMM["db" + num]].DataBuffer[i] *= myMMRot[myMM["db" + num]][i];
                    }
                }
            }
            catch
            {
                // Any lookup or index failure in the loop surfaces as this CalException.
                throw new CalException("BaseCal.Rotate_MixedMode Error");
            }
        }

        //Perform Pairs Mixed Mode calibration on a buffer
        private void PerformMixedModePairsCommon(int trace, List<FloatComplex> myOutBuffer,
                    int srtindex, int npoints, MixedModeEnum mmode)
        {
            try
            {
                int end, x;
                end = srtindex + npoints;
                x = 0;
                // Holds +0.5 (real 0.5, imaginary 0), and every formula in this method is scaled
                // by it.
                FloatComplex minusOneHalf = new FloatComplex(0.5, 0.0);

                // All sixteen buffers are fetched whatever NPorts is, so a myMM key from "aa" to
                // "dd" plus this trace number must exist, or the lookup throws. The class fields
                // keep pointing at this trace's buffers after the call.
                string num = trace.ToString();
                Saa = channelAccessPoint.SparamData[myMM["aa" + num]].DataBuffer;
                Sab = channelAccessPoint.SparamData[myMM["ab" + num]].DataBuffer;
                Sac = channelAccessPoint.SparamData[myMM["ac" + num]].DataBuffer;
                Sad = channelAccessPoint.SparamData[myMM["ad" + num]].DataBuffer;
                Sba = channelAccessPoint.SparamData[myMM["ba" + num]].DataBuffer;
                Sbb = channelAccessPoint.SparamData[myMM["bb" + num]].DataBuffer;
                Sbc = channelAccessPoint.SparamData[myMM["bc" + num]].DataBuffer;
                Sbd = channelAccessPoint.SparamData[myMM["bd" + num]].DataBuffer;
                Sca = channelAccessPoint.SparamData[myMM["ca" + num]].DataBuffer;
                Scb = channelAccessPoint.SparamData[myMM["cb" + num]].DataBuffer;
                Scc = channelAccessPoint.SparamData[myMM["cc" + num]].DataBuffer;
                Scd = channelAccessPoint.SparamData[myMM["cd" + num]].DataBuffer;
                Sda = channelAccessPoint.SparamData[myMM["da" + num]].DataBuffer;
                Sdb = channelAccessPoint.SparamData[myMM["db" + num]].DataBuffer;
                Sdc = channelAccessPoint.SparamData[myMM["dc" + num]].DataBuffer;
                Sdd = channelAccessPoint.SparamData[myMM["dd" + num]].DataBuffer;

                // Each case writes only indices srtindex..end-1 of myOutBuffer. A response type
                // not listed here leaves the buffer unchanged.
                switch (mmode)
                {
                    case MixedModeEnum.CcInMinusCdIn:
                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            // Example: Saa=1, Sba=0, Sab=0, Sbb=1 gives 0.5*((1-0)-(0-1)) = 1.
                            myOutBuffer[i] = minusOneHalf * ((Saa[x] - Sba[x]) - (Sab[x] - Sbb[x]));
                        }
                        break;

                    // Uses the ac, bc, ad and bd group with the same sign pattern as the case
                    // above.
                    case MixedModeEnum.CcInMinusDCIn:
                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            myOutBuffer[i] = minusOneHalf * ((Sac[x] - Sbc[x]) - (Sad[x] - Sbd[x]));
                        }
                        break;

                    // Uses the ca, da, cb and db group.
                    case MixedModeEnum.CdInMinusCcIn:
                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            myOutBuffer[i] = minusOneHalf * ((Sca[x] - Sda[x]) - (Scb[x] - Sdb[x]));
                        }
                        break;

                    // Uses the cc, dc, cd and dd group.
                    case MixedModeEnum.CdInMinusCdIn:
                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            myOutBuffer[i] = minusOneHalf * ((Scc[x] - Sdc[x]) - (Scd[x] - Sdd[x]));
                        }
                        break;

                    case MixedModeEnum.CcInAndCdIn:
                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            // In the sum cases every term is added; the values from the first
                            // example give 0.5*(1+0+0+1) = 1.
                            myOutBuffer[i] = minusOneHalf * ((Saa[x] + Sba[x]) + (Sab[x] + Sbb[x]));
                        }
                        break;

                    // Sum form over the ac, bc, ad and bd group.
                    case MixedModeEnum.CcInAndDcIn:
                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            myOutBuffer[i] = minusOneHalf * ((Sac[x] + Sbc[x]) + (Sad[x] + Sbd[x]));
                        }
                        break;

                    // Sum form over the ca, da, cb and db group.
                    case MixedModeEnum.DcInAndCcIn:
                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            myOutBuffer[i] = minusOneHalf * ((Sca[x] + Sda[x]) + (Scb[x] + Sdb[x]));
                        }
                        break;

                    // Sum form over the cc, dc, cd and dd group.
                    case MixedModeEnum.DcInAndDcIn:
                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            myOutBuffer[i] = minusOneHalf * ((Scc[x] + Sdc[x]) + (Scd[x] + Sdd[x]));
                        }

                        break;

                    // Differential Out

                    case MixedModeEnum.CcOutMinusCdOut:

                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            // Out variants differ from the In variants only in the sign joining
                            // the two bracketed pairs; Saa=1, Sba=0, Sab=0, Sbb=1 now gives
                            // 0.5*((1-0)+(0-1)) = 0.
                            myOutBuffer[i] = minusOneHalf * ((Saa[x] - Sba[x]) + (Sab[x] - Sbb[x]));
                        }

                        break;

                    // Out form over the ac, bc, ad and bd group.
                    case MixedModeEnum.CcOutMinusDCOut:

                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            myOutBuffer[i] = minusOneHalf * ((Sac[x] - Sbc[x]) + (Sad[x] - Sbd[x]));
                        }

                        break;

                    // Out form over the ca, da, cb and db group.
                    case MixedModeEnum.CdOutMinusCcOut:

                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            myOutBuffer[i] = minusOneHalf * ((Sca[x] - Sda[x]) + (Scb[x] - Sdb[x]));
                        }

                        break;

                    // Out form over the cc, dc, cd and dd group.
                    case MixedModeEnum.CdOutMinusCdOut:

                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            myOutBuffer[i] = minusOneHalf * ((Scc[x] - Sdc[x]) + (Scd[x] - Sdd[x]));
                        }

                        break;

                    case MixedModeEnum.CcOutAndCdOut:

                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            // Adds within each pair and subtracts the second pair; the same
                            // example values give 0.5*((1+0)-(0+1)) = 0.
                            myOutBuffer[i] = minusOneHalf * ((Saa[x] + Sba[x]) - (Sab[x] + Sbb[x]));
                        }

                        break;

                    // Same pattern over the ac, bc, ad and bd group.
                    case MixedModeEnum.CcOutAndDcOut:

                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            myOutBuffer[i] = minusOneHalf * ((Sac[x] + Sbc[x]) - (Sad[x] + Sbd[x]));
                        }

                        break;

                    // Same pattern over the ca, da, cb and db group.
                    case MixedModeEnum.DcOutAndCcOut:

                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            myOutBuffer[i] = minusOneHalf * ((Sca[x] + Sda[x]) - (Scb[x] + Sdb[x]));
                        }

                        break;

                    // Same pattern over the cc, dc, cd and dd group.
                    case MixedModeEnum.DcOutAndDcOut:

                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            myOutBuffer[i] = minusOneHalf * ((Scc[x] + Sdc[x]) - (Scd[x] + Sdd[x]));
                        }

                        break;
                }
            }
            catch
            {
                // Index or lookup failures in any case surface as this CalException.
                throw new CalException("BaseCal.PerformMixedModeCommon: Processing Error");
            }
        }

        //perform singleton mixed mode
        private void PerformMixedModeSingletonCommon(int trace, List<FloatComplex> myOutBuffer,
                        int srtindex, int npoints, MixedModeEnum mmode)
        {
            try
            {
                int end, x;
                end = srtindex + npoints;
                x = 0;
                // The port count is read once and decides which buffers are fetched below.
                int ports = NPorts;
                // 1/sqrt(2), about 0.7071, scales the cases that combine two buffers sharing one
                // single-ended index.
                double oneOverRoot2 = 1 / Math.Sqrt(2);
                // Same +0.5 scale as in the pairs routine, used only by the four-buffer cases at
                // the end.
                FloatComplex minusOneHalf = new FloatComplex(0.5, 0.0);
                FloatComplex oneOverRoot2Complex = new FloatComplex(oneOverRoot2, 0.0);

                string num = trace.ToString();

                // The cc, cd, dc and dd buffers are fetched for every port count. The twelve other
                // fields are reassigned only when ports is 4.
                Scc = channelAccessPoint.SparamData[myMM["cc" + num]].DataBuffer;
                Scd = channelAccessPoint.SparamData[myMM["cd" + num]].DataBuffer;
                Sdc = channelAccessPoint.SparamData[myMM["dc" + num]].DataBuffer;
                Sdd = channelAccessPoint.SparamData[myMM["dd" + num]].DataBuffer;
                if (ports == 4)
                {
                    Saa = channelAccessPoint.SparamData[myMM["aa" + num]].DataBuffer;
                    Sab = channelAccessPoint.SparamData[myMM["ab" + num]].DataBuffer;
                    Sac = channelAccessPoint.SparamData[myMM["ac" + num]].DataBuffer;
                    Sad = channelAccessPoint.SparamData[myMM["ad" + num]].DataBuffer;
                    Sba = channelAccessPoint.SparamData[myMM["ba" + num]].DataBuffer;
                    Sbb = channelAccessPoint.SparamData[myMM["bb" + num]].DataBuffer;
                    Sbc = channelAccessPoint.SparamData[myMM["bc" + num]].DataBuffer;
                    Sbd = channelAccessPoint.SparamData[myMM["bd" + num]].DataBuffer;
                    Sca = channelAccessPoint.SparamData[myMM["ca" + num]].DataBuffer;
                    Scb = channelAccessPoint.SparamData[myMM["cb" + num]].DataBuffer;
                    Sda = channelAccessPoint.SparamData[myMM["da" + num]].DataBuffer;
                    Sdb = channelAccessPoint.SparamData[myMM["db" + num]].DataBuffer;
                }

                // As in the pairs routine, only indices srtindex..end-1 are written, and unlisted
                // response types leave the output unchanged.
                switch (mmode)
                {
                    // The In and Out variants below compute identical values. Example: Sac=1 and
                    // Sad=0.2 give 0.7071*0.8, about 0.566.
                    case MixedModeEnum.CcPortCsInMinusDcPortCsIn:
                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            myOutBuffer[i] = oneOverRoot2Complex * (Sac[x] - Sad[x]);
                        }
                        break;

                    case MixedModeEnum.CcPortCsOutMinusDcPortCsOut:
                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            myOutBuffer[i] = oneOverRoot2Complex * (Sac[x] - Sad[x]);
                        }
                        break;

                    // Sum form: Sac=1 and Sad=0.2 give 0.7071*1.2, about 0.849.
                    case MixedModeEnum.CcPortCsInPlusDcPortCsIn:
                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            myOutBuffer[i] = oneOverRoot2Complex * (Sac[x] + Sad[x]);
                        }
                        break;

                    case MixedModeEnum.CcPortCsOutPlusDcPortCsOut:
                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            myOutBuffer[i] = oneOverRoot2Complex * (Sac[x] + Sad[x]);
                        }
                        break;

                    // Same difference and sum pattern, built from Sca and Sda.
                    case MixedModeEnum.CdPortCsInMinusDcPortCsIn:
                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            myOutBuffer[i] = oneOverRoot2Complex * (Sca[x] - Sda[x]);
                        }
                        break;

                    case MixedModeEnum.CdPortCsOutMinusDcPortCsOut:
                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            myOutBuffer[i] = oneOverRoot2Complex * (Sca[x] - Sda[x]);
                        }
                        break;

                    case MixedModeEnum.CdPortCsInPlusDcPortCsIn:
                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            myOutBuffer[i] = oneOverRoot2Complex * (Sca[x] + Sda[x]);
                        }
                        break;

                    case MixedModeEnum.CdPortCsOutPlusDcPortCsOut:
                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            myOutBuffer[i] = oneOverRoot2Complex * (Sca[x] + Sda[x]);
                        }
                        break;

                    // Combines Sbc and Sbd.
                    case MixedModeEnum.CcPortCsInMinusCdPortCsIn:
                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            myOutBuffer[i] = oneOverRoot2Complex * (Sbc[x] - Sbd[x]);
                        }
                        break;

                    case MixedModeEnum.CcPortCsInPlusCdPortCsIn:
                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            myOutBuffer[i] = oneOverRoot2Complex * (Sbc[x] + Sbd[x]);
                        }
                        break;

                    // Combines Scb and Sdb.
                    case MixedModeEnum.DcPortCsInMinusDdPortCsIn:
                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            myOutBuffer[i] = oneOverRoot2Complex * (Scb[x] - Sdb[x]);
                        }
                        break;

                    case MixedModeEnum.DcPortCsInPlusDdPortCsIn:
                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            myOutBuffer[i] = oneOverRoot2Complex * (Scb[x] + Sdb[x]);
                        }
                        break;

                    // Plain copies with no scaling: both CcPortCsIn and CcPortCsOut copy Saa.
                    case MixedModeEnum.CcPortCsIn:
                    case MixedModeEnum.CcPortCsOut:
                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            myOutBuffer[i] = Saa[x];
                        }
                        break;

                    // Copies Sbb unscaled.
                    case MixedModeEnum.DdPortCsIn:
                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            myOutBuffer[i] = Sbb[x];
                        }
                        break;

                    // Copies Sab unscaled.
                    case MixedModeEnum.DcPortCsIn:
                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            myOutBuffer[i] = Sab[x];
                        }
                        break;

                    // Copies Sba unscaled.
                    case MixedModeEnum.CdPortCsIn:
                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            myOutBuffer[i] = Sba[x];
                        }
                        break;

                    // Differential Input Difference
                    case MixedModeEnum.CcDiffInMinusCdDiffIn:
                    // Three response types share this formula over the cc, cd, dc and dd block.
                    // Scc=1, Scd=0, Sdc=0, Sdd=1 gives 0.5*((1-0)-(0-1)) = 1.
                    case MixedModeEnum.CcDiffOutMinusCdDiffOut:
                    case MixedModeEnum.CcDiffMinusCdDiff:
                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            myOutBuffer[i] = minusOneHalf * ((Scc[x] - Scd[x]) - (Sdc[x] - Sdd[x]));
                        }
                        break;

                    // Differential Output Difference
                    case MixedModeEnum.CcDiffInPlusCdDiffIn:
                    // All four terms are added; the same values give 0.5*(1+0+0+1) = 1.
                    case MixedModeEnum.CcDiffOutPlusCdDiffOut:
                    case MixedModeEnum.CcDiffPlusCdDiff:
                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            myOutBuffer[i] = minusOneHalf * ((Scc[x] + Scd[x]) + (Sdc[x] + Sdd[x]));
                        }
                        break;

                    // Differential Input Sum
                    case MixedModeEnum.CcDiffInAndCdDiffIn:
                    // Adds within each pair and subtracts the second pair; the same values give
                    // 0.5*((1+0)-(0+1)) = 0.
                    case MixedModeEnum.CcDiffOutAndCdDiffOut:
                    case MixedModeEnum.CcDiffAndCdDiff:
                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            myOutBuffer[i] = minusOneHalf * ((Scc[x] + Scd[x]) - (Sdc[x] + Sdd[x]));
                        }
                        break;


                    // Differential Output Sum
                    case MixedModeEnum.CcDiffInMinusCdDiffInMinus:
                    // Adds the two differences; the same values give 0.5*((1-0)+(0-1)) = 0.
                    case MixedModeEnum.CcDiffOutMinusCdDiffOutMinus:
                    case MixedModeEnum.CcDiffMinusCdDiffMinus:
                        for (int i = srtindex; i < end; i++)
                        {
                            x = i;
                            myOutBuffer[i] = minusOneHalf * ((Scc[x] - Scd[x]) + (Sdc[x] - Sdd[x]));
                        }
                        break;
                }
            }
            catch
            {
                // Any failure in this routine reaches the caller as this CalException.
                throw new CalException("BaseCal.PerformMixedModeCommon: Processing Error");
            }
        }
        #endregion
    }
}
