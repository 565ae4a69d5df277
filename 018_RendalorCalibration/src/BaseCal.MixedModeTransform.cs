/*
 * Builds one mixed-mode S-parameter trace from single-ended S-parameter buffers, either once over
 * a sweep range or once per MFGC entry. Each entry point picks a point range and, when the
 * calibrator's CalStatus is false, lets Rotate_MixedMode scale the source buffers in place. It
 * then hands the trace's mixed-mode type to the pair or singleton helper, which writes signed,
 * scaled sums of source terms into the output list. A one-port reference plane is applied
 * afterwards through RotationTransformByTrace. The helpers share the Saa to Sdd fields, which each
 * call reloads through GetAppropriateBufferForMixedMode, and they look up keys such as "cc" plus
 * the trace number in myMM.
 */
namespace Rendalor.Calibration
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using CenterSpace.NMath.Core;
    using AC_MiddleTierPublic;
    using AC_MiddleTierPublic.Utilities;

    #endregion

    public partial class BaseCal
	{
        /// <summary>
        /// Runs the mixed-mode transform separately for each MFGC entry, using the loop index as
        /// the entry index so that GetAppropriateBufferForMixedMode reads that entry's sweep
        /// buffers when MFGC is on for the trace. Each pass writes into the entry's
        /// TraceResponseData buffer, covering points 0 up to ApplicationNumPoints. With 201
        /// application points, points 0 to 200 of every entry are processed. The number of entries
        /// visited is DisplayNumPoints.
        /// </summary>
        public void PerformMixedModeTransformForMFGC(int trace)
        {
            try
            {
                MTEnum.MixedModeType mixedModeType = this.channelAccessPoint.TraceCollection[trace].MixedMode.Type;
                MTEnum.MixedModeEnum mixedModePairEnum = MTEnum.MixedModeEnum.ET34;
                List<FloatComplex> myOutBuffer = channelAccessPoint.TraceCollection[trace].InOutData;

                for (int i = 0; i < this.channelAccessPoint.PostProcessingParam.DisplayNumPoints; i++)
                {
                    int loopIndex = i;
                    // These indices are set afresh for every pass. With a one-port reference plane
                    // they are reassigned for the rotation at the end of the pass, which does not
                    // carry over to the next pass.
                    int srtindex = 0, stopindex = this.channelAccessPoint.PostProcessingParam.ApplicationNumPoints;

                    // Rotation runs before the transform so that the sums below combine already
                    // rotated source terms, over the same start and count as the transform.
                    // Rotate_MixedMode acts only when the reference plane is selected by two
                    // ports, so with a one-port plane only the later rotation applies.
                    if (!channelAccessPoint.TrCalibrator.CalStatus)
                        Rotate_MixedMode(trace, 0, stopindex, loopIndex);

                    // Output for this pass goes to the MFGC response buffer of entry loopIndex.
                    // The helpers write into this list by index, so it must already hold at least
                    // ApplicationNumPoints elements, or the write throws and is reported as a
                    // CalException.
                    myOutBuffer = ChannelAccessPoint.TraceCollection[trace].MFGC.TraceResponseData[loopIndex].DataBuffer;

                    // TwoDifferential uses the four-term pair sums. The three layouts with
                    // single-ended ports share PerformMixedModeSingletonCommon and differ only in
                    // which setup supplies ResponseType. A type that matches none of these
                    // branches leaves the buffer as it is, but the one-port rotation below still
                    // runs.
                    if (mixedModeType == MTEnum.MixedModeType.TwoDifferential)
                    {
                        mixedModePairEnum = ((IMixedModePortSetup)channelAccessPoint.TraceCollection[trace].MixedModePortSettings.TwoDifferentialSetup).ResponseType;
                        PerformMixedModePairsCommon(trace, myOutBuffer, srtindex, stopindex, mixedModePairEnum, loopIndex);
                    }
                    else if (mixedModeType == MTEnum.MixedModeType.OneDifferentialOneSingleton)
                    {
                        mixedModePairEnum = ((IMixedModePortSetup)channelAccessPoint.TraceCollection[trace].MixedModePortSettings.OneDiffOneSingletonSetup).ResponseType;
                        PerformMixedModeSingletonCommon(trace, myOutBuffer, srtindex, stopindex, mixedModePairEnum, loopIndex);
                    }
                    else if (mixedModeType == MTEnum.MixedModeType.OneDifferentialTwoSingletons)
                    {
                        mixedModePairEnum = ((IMixedModePortSetup)channelAccessPoint.TraceCollection[trace].MixedModePortSettings.OneDiffTwoSingletonsSetup).ResponseType;
                        PerformMixedModeSingletonCommon(trace, myOutBuffer, srtindex, stopindex, mixedModePairEnum, loopIndex);
                    }
                    else if (mixedModeType == MTEnum.MixedModeType.OneDifferential)
                    {
                        mixedModePairEnum = ((IMixedModePortSetup)channelAccessPoint.TraceCollection[trace].MixedModePortSettings.OneDifferentialSetup).ResponseType;
                        PerformMixedModeSingletonCommon(trace, myOutBuffer, srtindex, stopindex, mixedModePairEnum, loopIndex);
                    }

                    // The Ref Plane is applied across the trace to add the delay
                    // Therefore the mixed mode transform has to be performed first before rotation
                    if (this.channelAccessPoint.ReferencePlane.SelectBy == MTEnum.RefPlaneSelectBy.OnePort)
                    {
                        // For a one-port plane the range is rebuilt: it starts at StartIndex and
                        // counts TotalNumPoints. The count becomes DisplayNumPoints in digitizer
                        // mode, or the CW point count with start 0 when CW is on.
                        // RotationTransformByTrace receives only the trace and the range, and it
                        // is called once per pass, after that pass's transform.
                        srtindex = this.channelAccessPoint.PostProcessingParam.StartIndex;
                        stopindex = this.channelAccessPoint.PostProcessingParam.TotalNumPoints;

                        if (this.channelAccessPoint.IsCProfileDigitizerMode)
                            stopindex = this.channelAccessPoint.PostProcessingParam.DisplayNumPoints;
                        else if (this.channelAccessPoint.CwMode.IsCwOn)
                        {
                            stopindex = this.channelAccessPoint.CwMode.NumPoints;
                            srtindex = 0;
                        }
 
                        RotationTransformByTrace(trace, srtindex, stopindex);
                    }
                }
            }
            catch
            {
                // Any exception raised in the loop, including an out-of-range index into a source,
                // output or rotation list, reaches the caller as a CalException with this fixed
                // message.
                throw new CalException("BaseCal.PerformMixedModeTransformForMFGC: Processing Error");
            }
        }

        /// <summary>
        /// This function is to perform the Mixed Mode Transform on the output buffer.
        /// </summary>
        /// <param name="trace">The trace.</param>
        public void PerformMixedModeTransform(int trace)
		{
            // Runs the transform once over a single point range. It passes -1 as the entry index,
            // so GetAppropriateBufferForMixedMode reads SparamData and never the MFGC sweep
            // buffers. The steps run in this order: range selection, optional two-port rotation,
            // the transform into InOutData, and the one-port rotation last.
            try
            {
                MTEnum.MixedModeType mixedModeType = this.channelAccessPoint.TraceCollection[trace].MixedMode.Type;
                MTEnum.MixedModeEnum mixedModePairEnum = MTEnum.MixedModeEnum.ET34;
                List<FloatComplex> myOutBuffer = channelAccessPoint.TraceCollection[trace].InOutData;

                // stopindex is used as a point count, not an end index, because the helpers loop
                // from srtindex to srtindex plus stopindex. StopIndex is the default, and the
                // first matching branch below replaces it, so digitizer mode wins over a linear
                // power sweep, which wins over CW. For example, with CW on and 11 CW points,
                // points 0 to 10 are processed.
                int srtindex = this.channelAccessPoint.PostProcessingParam.StartIndex, stopindex = 0;
                
                stopindex = this.channelAccessPoint.PostProcessingParam.StopIndex;
                if (this.channelAccessPoint.IsCProfileDigitizerMode)
                {
                    // Perform the Mixed Mode Transform and Ref plane rotation on only display point data
                    stopindex = this.channelAccessPoint.PostProcessingParam.DisplayNumPoints;
                }
                else if (this.channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.LinearPower)
                {
                    // In a linear power sweep, each of the first m_AppNumberPoints entries of
                    // m_freqMap is set to the same PwrSwpFreqIndex, so all points map to one
                    // frequency index. The count then becomes TotalNumPoints.
                    stopindex = this.channelAccessPoint.PostProcessingParam.TotalNumPoints;
                    for (int k = 0; k < m_AppNumberPoints; k++)
                    {
                        m_freqMap[k] = this.channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex;
                    }
                }
                else if (this.channelAccessPoint.CwMode.IsCwOn)
                {
                    stopindex = this.channelAccessPoint.CwMode.NumPoints;
                    srtindex = 0;
                }
                else if (this.channelAccessPoint.PostProcessingParam.ApplicationNumPoints <= this.NPoints)
                {
                    stopindex = this.channelAccessPoint.PostProcessingParam.TotalNumPoints;
                }
                else
                {
                    if (this.channelAccessPoint.LinearPowerSweep.AnyPortInSinglePower)
                    {
                        stopindex = this.channelAccessPoint.PostProcessingParam.TotalNumPoints;
                    }
                    else
                    {
                        AppFreqChanged();
                        stopindex = this.channelAccessPoint.PostProcessingParam.TotalNumPoints;

                    }
                }

                // Rotation covers the same range as the transform and runs before it, only when
                // CalStatus is false. Its -1 entry index selects the SparamData buffers, which are
                // the ones the transform then reads.
                if (!channelAccessPoint.TrCalibrator.CalStatus)
                    Rotate_MixedMode(trace, srtindex, stopindex, -1);

                // Same dispatch as the MFGC path, but the results go into the trace's InOutData. A
                // type other than these four leaves InOutData unchanged here.
                if (mixedModeType == MTEnum.MixedModeType.TwoDifferential)
                {
                    mixedModePairEnum = ((IMixedModePortSetup)channelAccessPoint.TraceCollection[trace].MixedModePortSettings.TwoDifferentialSetup).ResponseType;
                    PerformMixedModePairsCommon(trace, myOutBuffer, srtindex, stopindex, mixedModePairEnum, -1);
                }
                else if (mixedModeType == MTEnum.MixedModeType.OneDifferentialOneSingleton)
                {
                    mixedModePairEnum = ((IMixedModePortSetup)channelAccessPoint.TraceCollection[trace].MixedModePortSettings.OneDiffOneSingletonSetup).ResponseType;
                    PerformMixedModeSingletonCommon(trace, myOutBuffer, srtindex, stopindex, mixedModePairEnum, -1);
                }
                else if (mixedModeType == MTEnum.MixedModeType.OneDifferentialTwoSingletons)
                {
                    mixedModePairEnum = ((IMixedModePortSetup)channelAccessPoint.TraceCollection[trace].MixedModePortSettings.OneDiffTwoSingletonsSetup).ResponseType;
                    PerformMixedModeSingletonCommon(trace, myOutBuffer, srtindex, stopindex, mixedModePairEnum, -1);
                }
                else if (mixedModeType == MTEnum.MixedModeType.OneDifferential)
                {
                    mixedModePairEnum = ((IMixedModePortSetup)channelAccessPoint.TraceCollection[trace].MixedModePortSettings.OneDifferentialSetup).ResponseType;
                    PerformMixedModeSingletonCommon(trace, myOutBuffer, srtindex, stopindex, mixedModePairEnum, -1);
                }

                // The Ref Plane is applied across the trace to add the delay
                // Therefore the mixed mode transform has to be performed first before rotation
                if (this.channelAccessPoint.ReferencePlane.SelectBy == MTEnum.RefPlaneSelectBy.OnePort)
                {
                    srtindex = this.channelAccessPoint.PostProcessingParam.StartIndex;
                    stopindex = this.channelAccessPoint.PostProcessingParam.StopIndex;

                    // For a one-port plane, nsize is the count handed to the rotation. It is
                    // TotalNumPoints normally, DisplayNumPoints in digitizer mode, or the CW point
                    // count with the start reset to 0 when CW is on.
                    int nsize = this.channelAccessPoint.PostProcessingParam.TotalNumPoints;
                    if (this.channelAccessPoint.IsCProfileDigitizerMode)
                        nsize = this.channelAccessPoint.PostProcessingParam.DisplayNumPoints;
                    else if (this.channelAccessPoint.CwMode.IsCwOn)
                    {
                        nsize = this.channelAccessPoint.CwMode.NumPoints;
                        srtindex = 0;
                    }
 
                    RotationTransformByTrace(trace, srtindex, nsize);
                }
            }
            catch
            {
                // Errors from range selection, AppFreqChanged, rotation or the transform all
                // surface as a CalException with this fixed message.
                throw new CalException("BaseCal.PerformMixedModeTransform: Processing Error");
            }
        }

        /// <summary>
        /// This function is to rotate the instrument data by certain phase angle 
        /// specified by the reference plane setting for the mixed mode.
        /// </summary>
        /// <param name="trace">The trace.</param>
        /// <param name="srtindex">Index of the Start point</param>
        /// <param name="npoints">No of points to be considered</param>
        private void Rotate_MixedMode(int trace, int srtindex, int npoints, int freqIndex)
        {
            // freqIndex chooses between an MFGC entry's buffers (0 or more, when MFGC is on for
            // the trace) and SparamData (-1). Each processed element is multiplied by the element
            // at the same index of the myMMRot vector for the same table key. The product is
            // written back into the list returned by GetAppropriateBufferForMixedMode, so the
            // transform that follows reads the rotated values.
            try
            {
                // Only a two-port plane is handled here; any other selection leaves the buffers
                // untouched.
                if (channelAccessPoint.ReferencePlane.SelectBy == MTEnum.RefPlaneSelectBy.TwoPort)
                {
                    // nsize is one past the last point, so with srtindex 5 and npoints 3, i takes
                    // 5, 6 and 7. The suffix ties each key to the trace, so trace 2 looks up
                    // "cc2", "cd2" and so on.
                    int nsize = srtindex + npoints;
                    string suffix = trace.ToString();

                    // Each source list is fetched for the given entry index. On the MFGC path this
                    // scales that entry's buffers, while the myMMRot vectors are indexed only by
                    // key and point, so they are the same for every entry.
                    Scc = GetAppropriateBufferForMixedMode(myMM["cc" + suffix], trace, freqIndex);
                    Scd = GetAppropriateBufferForMixedMode(myMM["cd" + suffix], trace, freqIndex);
                    Sdc = GetAppropriateBufferForMixedMode(myMM["dc" + suffix], trace, freqIndex);
                    Sdd = GetAppropriateBufferForMixedMode(myMM["dd" + suffix], trace, freqIndex);
                    // The four c/d terms are always rotated. The twelve terms involving a or b are
                    // loaded and rotated only when NPorts is 4, and the loop repeats that check,
                    // so it never touches those fields otherwise.
                    if (NPorts == 4)
                    {
                        Saa = GetAppropriateBufferForMixedMode(myMM["aa" + suffix], trace, freqIndex);
                        Sab = GetAppropriateBufferForMixedMode(myMM["ab" + suffix], trace, freqIndex);
                        Sac = GetAppropriateBufferForMixedMode(myMM["ac" + suffix], trace, freqIndex);
                        Sad = GetAppropriateBufferForMixedMode(myMM["ad" + suffix], trace, freqIndex);
                        Sba = GetAppropriateBufferForMixedMode(myMM["ba" + suffix], trace, freqIndex);
                        Sbb = GetAppropriateBufferForMixedMode(myMM["bb" + suffix], trace, freqIndex);
                        Sbc = GetAppropriateBufferForMixedMode(myMM["bc" + suffix], trace, freqIndex);
                        Sbd = GetAppropriateBufferForMixedMode(myMM["bd" + suffix], trace, freqIndex);
                        Sca = GetAppropriateBufferForMixedMode(myMM["ca" + suffix], trace, freqIndex);
                        Scb = GetAppropriateBufferForMixedMode(myMM["cb" + suffix], trace, freqIndex);
                        Sda = GetAppropriateBufferForMixedMode(myMM["da" + suffix], trace, freqIndex);
                        Sdb = GetAppropriateBufferForMixedMode(myMM["db" + suffix], trace, freqIndex);
                    }

                    for (int i = srtindex; i < nsize; i++)
                    {
                        // An empty buffer is skipped rather than indexed. A non-empty buffer, and
                        // its rotation vector, must hold at least nsize elements.
                        if (Scc.Count > 0)
                            Scc[i] *= myMMRot[myMM["cc" + suffix]][i];
                        if (Scd.Count > 0)
                            Scd[i] *= myMMRot[myMM["cd" + suffix]][i];
                        if (Sdc.Count > 0)
                            Sdc[i] *= myMMRot[myMM["dc" + suffix]][i];
                        if (Sdd.Count > 0)
                            Sdd[i] *= myMMRot[myMM["dd" + suffix]][i];

                        if (NPorts == 4)
                        {
                            if (Saa.Count > 0)
                                Saa[i] *= myMMRot[myMM["aa" + suffix]][i];
                            if (Sab.Count > 0)
                                Sab[i] *= myMMRot[myMM["ab" + suffix]][i];
                            if (Sac.Count > 0)
                                Sac[i] *= myMMRot[myMM["ac" + suffix]][i];
                            if (Sad.Count > 0)
                                Sad[i] *= myMMRot[myMM["ad" + suffix]][i];
                            if (Sba.Count > 0)
                                Sba[i] *= myMMRot[myMM["ba" + suffix]][i];
                            if (Sbb.Count > 0)
                                Sbb[i] *= myMMRot[myMM["bb" + suffix]][i];
                            if (Sbc.Count > 0)
                                Sbc[i] *= myMMRot[myMM["bc" + suffix]][i];
                            if (Sbd.Count > 0)
                                Sbd[i] *= myMMRot[myMM["bd" + suffix]][i];
                            if (Sca.Count > 0)
                                Sca[i] *= myMMRot[myMM["ca" + suffix]][i];
                            if (Scb.Count > 0)
                                Scb[i] *= myMMRot[myMM["cb" + suffix]][i];
                            if (Sda.Count > 0)
                                Sda[i] *= myMMRot[myMM["da" + suffix]][i];
                            if (Sdb.Count > 0)
                                Sdb[i] *= myMMRot[myMM["db" + suffix]][i];
                        }
                    }
                }
            }
            catch
            {
                // Index errors in the rotation loop, such as a rotation vector shorter than nsize,
                // surface as a CalException with this message.
                throw new CalException("BaseCal.Rotate_MixedMode Error");
            }
        }

        /// <summary>
        /// Turns a table key into the switched-terms form used to index the MFGC sweep buffers,
        /// with switched terms flagged present only when NPorts is 4. HelperClass does the mapping
        /// itself.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.SparamSXPWithSwitchedTermsEnum
            ConvertSParamTableToSparamSXP(MTEnum.SparamTableEnum key)
        {
            bool switchedTermPresent = false;
           
            if (this.NPorts == 4)
                switchedTermPresent = true;
            return HelperClass.ConvertSParamTableToSparamSXPWithSwitchedTerms(key, switchedTermPresent);
        }

        /// <summary>
        /// Returns the source list for one table key. When MFGC is on for the trace and freqIndex
        /// is 0 or more, that is entry freqIndex of the MFGC sweep buffer, found through the
        /// converted key; otherwise it is SparamData for the key itself. A freqIndex of -1
        /// therefore always selects SparamData, and with MFGC off a non-negative index does too.
        /// Callers read the returned list, and Rotate_MixedMode also writes into it.
        /// </summary>
        protected List<FloatComplex> GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum key, int trace, int freqIndex)
        {
            List<FloatComplex> myOutBuffer = null;
            ITrace thisTrace = channelAccessPoint.TraceCollection[trace];
            if (thisTrace.MFGC.IsOn && freqIndex >= 0)
            {
                myOutBuffer = channelAccessPoint.MFGCSweepBuffer[ConvertSParamTableToSparamSXP(key)][freqIndex].DataBuffer;
            }
            else
            {
                myOutBuffer = channelAccessPoint.SparamData[key].DataBuffer;
            }
            return myOutBuffer;
        }

        /// <summary>
        /// This function is to perform the mixed mode transform for a corresponding pair. 
        /// The pair could be ET/EX/EP
        /// </summary>
        /// <param name="trace">The trace.</param>
        /// <param name="myOutBuffer">The out buffer.</param>
        /// <param name="srtindex">Index of the Start point</param>
        /// <param name="npoints">No of points to be considered</param>
        private void PerformMixedModePairsCommon(int trace, List<FloatComplex> myOutBuffer,
                                                        int srtindex, int npoints, MTEnum.MixedModeEnum mmode, int freqIndex)
        {
            // All sixteen source lists are loaded whatever NPorts is, and each one read must hold
            // at least srtindex plus npoints elements. Every case writes, at the same index of
            // myOutBuffer, one half of a signed sum of four terms taken from one two-by-two block
            // of the source matrix. A mode not listed in the switch leaves myOutBuffer unchanged.
            try
            {
                int nsize = srtindex + npoints;
                // freq only renames the point index: sources and output share indexing, so point p
                // of the result comes from point p of each source list.
                int freq = 0;
                int pstop = this.NPorts;
                FloatComplex half = new FloatComplex(0.5f, 0.0f);
                string whichTrace = trace.ToString();

                Saa = GetAppropriateBufferForMixedMode(myMM["aa" + whichTrace], trace, freqIndex);
                Sab = GetAppropriateBufferForMixedMode(myMM["ab" + whichTrace], trace, freqIndex);
                Sac = GetAppropriateBufferForMixedMode(myMM["ac" + whichTrace], trace, freqIndex);
                Sad = GetAppropriateBufferForMixedMode(myMM["ad" + whichTrace], trace, freqIndex);
                Sba = GetAppropriateBufferForMixedMode(myMM["ba" + whichTrace], trace, freqIndex);
                Sbb = GetAppropriateBufferForMixedMode(myMM["bb" + whichTrace], trace, freqIndex);
                Sbc = GetAppropriateBufferForMixedMode(myMM["bc" + whichTrace], trace, freqIndex);
                Sbd = GetAppropriateBufferForMixedMode(myMM["bd" + whichTrace], trace, freqIndex);
                Sca = GetAppropriateBufferForMixedMode(myMM["ca" + whichTrace], trace, freqIndex);
                Scb = GetAppropriateBufferForMixedMode(myMM["cb" + whichTrace], trace, freqIndex);
                Scc = GetAppropriateBufferForMixedMode(myMM["cc" + whichTrace], trace, freqIndex);
                Scd = GetAppropriateBufferForMixedMode(myMM["cd" + whichTrace], trace, freqIndex);
                Sda = GetAppropriateBufferForMixedMode(myMM["da" + whichTrace], trace, freqIndex);
                Sdb = GetAppropriateBufferForMixedMode(myMM["db" + whichTrace], trace, freqIndex);
                Sdc = GetAppropriateBufferForMixedMode(myMM["dc" + whichTrace], trace, freqIndex);
                Sdd = GetAppropriateBufferForMixedMode(myMM["dd" + whichTrace], trace, freqIndex);

                // In a term's name, the first letter is the row and the second the column, and
                // each case uses one block: rows a,b by columns a,b; rows a,b by columns c,d; rows
                // c,d by columns a,b; or rows c,d by columns c,d. The block's terms are taken in
                // the order row1col1, row2col1, row1col2, row2col2. Signs +,-,-,+ give ET34, ET43,
                // ET44 and EP4L, in that block order. All plus gives EP4S, EX14, EX24 and EX34.
                // Signs +,-,+,- give EX41, EX42, EX43 and ES11, and +,+,-,- give ES22, ES12, ES21
                // and ES33.
                switch (mmode)
                {
                    case MTEnum.MixedModeEnum.ET34:
                        for (int p = srtindex; p < nsize; p++)
                        {
                            freq = p;
                            // With Saa and Sbb equal to 1 and Sab and Sba equal to 0.2, this gives
                            // 0.5 times (1 - 0.2 - 0.2 + 1), which is 0.8. The all-plus EP4S case
                            // on the same data gives 1.2.
                            myOutBuffer[p] = (half * (Saa[freq] - Sba[freq] - Sab[freq] + Sbb[freq]));
                        }
                        break;
                  

                    case MTEnum.MixedModeEnum.ET43:
                        for (int p = srtindex; p < nsize; p++)
                        {
                            freq = p;
                            myOutBuffer[p] = (half * (Sac[freq] - Sbc[freq] - Sad[freq] + Sbd[freq]));
                        }
                        break;
                    case MTEnum.MixedModeEnum.ET44:
                        for (int p = srtindex; p < nsize; p++)
                        {
                            freq = p;
                            myOutBuffer[p] = (half * (Sca[freq] - Sda[freq] - Scb[freq] + Sdb[freq]));
                        }
                        break;
                    case MTEnum.MixedModeEnum.EP4L:
                        for (int p = srtindex; p < nsize; p++)
                        {
                            freq = p;
                            myOutBuffer[p] = (half * (Scc[freq] - Sdc[freq] - Scd[freq] + Sdd[freq]));
                        }
                        break;
                    case MTEnum.MixedModeEnum.EP4S:
                        for (int p = srtindex; p < nsize; p++)
                        {
                            freq = p;
                            myOutBuffer[p] = (half * (Saa[freq] + Sba[freq] + Sab[freq] + Sbb[freq]));
                        }
                        break;
                    case MTEnum.MixedModeEnum.EX14:
                        for (int p = srtindex; p < nsize; p++)
                        {
                            freq = p;
                            myOutBuffer[p] = (half * (Sac[freq] + Sbc[freq] + Sad[freq] + Sbd[freq]));
                        }
                        break;
                    case MTEnum.MixedModeEnum.EX24:
                        for (int p = srtindex; p < nsize; p++)
                        {
                            freq = p;
                            myOutBuffer[p] = (half * (Sca[freq] + Sda[freq] + Scb[freq] + Sdb[freq]));
                        }
                        break;
                    case MTEnum.MixedModeEnum.EX34:
                        for (int p = srtindex; p < nsize; p++)
                        {
                            freq = p;
                            myOutBuffer[p] = (half * (Scc[freq] + Sdc[freq] + Scd[freq] + Sdd[freq]));
                        }
                        break;
                    case MTEnum.MixedModeEnum.EX41:
                        for (int p = srtindex; p < nsize; p++)
                        {
                            freq = p;
                            myOutBuffer[p] = (half * (Saa[freq] - Sba[freq] + Sab[freq] - Sbb[freq]));
                        }
                        break;

                    case MTEnum.MixedModeEnum.EX42:
                        for (int p = srtindex; p < nsize; p++)
                        {
                            freq = p;
                            myOutBuffer[p] = (half * (Sac[freq] - Sbc[freq] + Sad[freq] - Sbd[freq]));
                        }
                        break;
                    case MTEnum.MixedModeEnum.EX43:
                        for (int p = srtindex; p < nsize; p++)
                        {
                            freq = p;
                            myOutBuffer[p] = (half * (Sca[freq] - Sda[freq] + Scb[freq] - Sdb[freq]));
                        }
                        break;

                    case MTEnum.MixedModeEnum.ES11:
                        for (int p = srtindex; p < nsize; p++)
                        {
                            freq = p;
                            myOutBuffer[p] = (half * (Scc[freq] - Sdc[freq] + Scd[freq] - Sdd[freq]));
                        }
                        break;
                    case MTEnum.MixedModeEnum.ES22:
                        for (int p = srtindex; p < nsize; p++)
                        {
                            freq = p;
                            myOutBuffer[p] = (half * (Saa[freq] + Sba[freq] - Sab[freq] - Sbb[freq]));
                        }
                        break;
                    case MTEnum.MixedModeEnum.ES12:
                        for (int p = srtindex; p < nsize; p++)
                        {
                            freq = p;
                            myOutBuffer[p] = (half * (Sac[freq] + Sbc[freq] - Sad[freq] - Sbd[freq]));
                        }
                        break;
                    case MTEnum.MixedModeEnum.ES21:
                        for (int p = srtindex; p < nsize; p++)
                        {
                            freq = p;
                            myOutBuffer[p] = (half * (Sca[freq] + Sda[freq] - Scb[freq] - Sdb[freq]));
                        }
                        break;
                    case MTEnum.MixedModeEnum.ES33:
                        for (int p = srtindex; p < nsize; p++)
                        {
                            freq = p;
                            myOutBuffer[p] = (half * (Scc[freq] + Sdc[freq] - Scd[freq] - Sdd[freq]));
                        }
                        break;
                }
            }
            catch
            {
                // Any error in loading buffers or in the loops, such as a source or output list
                // shorter than srtindex plus npoints, surfaces as a CalException carrying this
                // message.
                throw new CalException("BaseCal.PerformMixedModeCommon: Processing Error");
            }
        }

        /// <summary>
        /// This function is to perform the mixed mode transform for one differential pair with
        /// one or two single-ended ports. setSingletonAssignments puts the single-ended ports on
        /// a (X) and b (Y) and the differential pair on c and d. A term between a single-ended
        /// port and the pair is 1/sqrt(2) times a signed sum of two terms; a term within the pair
        /// is one half of a signed sum of four.
        /// </summary>
        /// <param name="trace">The trace.</param>
        /// <param name="myOutBuffer">The out buffer.</param>
        /// <param name="srtindex">Index of the Start point</param>
        /// <param name="npoints">No of points to be considered</param>
        private void PerformMixedModeSingletonCommon(int trace, List<FloatComplex> myOutBuffer,
                                                        int srtindex, int npoints, MTEnum.MixedModeEnum mmode, int freqIndex)
        {
            try
            {
                // nsize is one past the last point written. All sixteen lists are loaded here too,
                // although each mode reads only the ones its formula names.
                int nsize = srtindex + npoints;
                FloatComplex half = new FloatComplex(0.5f, 0.0f);
                // 1/sqrt(2) is computed in double and narrowed to float, giving about 0.7071. It
                // scales the two-term sums between a single-ended port and the pair, while half
                // scales the four-term sums within the pair.
                FloatComplex oneOverRoot2 = new FloatComplex((float)(1 / Math.Sqrt(2)), 0.0f);
                string whichTrace = trace.ToString();

                Saa = GetAppropriateBufferForMixedMode(myMM["aa" + whichTrace], trace, freqIndex);
                Sab = GetAppropriateBufferForMixedMode(myMM["ab" + whichTrace], trace, freqIndex);
                Sac = GetAppropriateBufferForMixedMode(myMM["ac" + whichTrace], trace, freqIndex);
                Sad = GetAppropriateBufferForMixedMode(myMM["ad" + whichTrace], trace, freqIndex);
                Sba = GetAppropriateBufferForMixedMode(myMM["ba" + whichTrace], trace, freqIndex);
                Sbb = GetAppropriateBufferForMixedMode(myMM["bb" + whichTrace], trace, freqIndex);
                Sbc = GetAppropriateBufferForMixedMode(myMM["bc" + whichTrace], trace, freqIndex);
                Sbd = GetAppropriateBufferForMixedMode(myMM["bd" + whichTrace], trace, freqIndex);
                Sca = GetAppropriateBufferForMixedMode(myMM["ca" + whichTrace], trace, freqIndex);
                Scb = GetAppropriateBufferForMixedMode(myMM["cb" + whichTrace], trace, freqIndex);
                Scc = GetAppropriateBufferForMixedMode(myMM["cc" + whichTrace], trace, freqIndex);
                Scd = GetAppropriateBufferForMixedMode(myMM["cd" + whichTrace], trace, freqIndex);
                Sda = GetAppropriateBufferForMixedMode(myMM["da" + whichTrace], trace, freqIndex);
                Sdb = GetAppropriateBufferForMixedMode(myMM["db" + whichTrace], trace, freqIndex);
                Sdc = GetAppropriateBufferForMixedMode(myMM["dc" + whichTrace], trace, freqIndex);
                Sdd = GetAppropriateBufferForMixedMode(myMM["dd" + whichTrace], trace, freqIndex);

                // term maps a point index to the mixed-mode value for the chosen mode. The One-
                // and Two-singleton variants of a mode share one formula, and so do SDD, SDC, SCD
                // and SCC with their variants. The lambdas read the Saa to Sdd fields at the
                // moment they are called, which is the loop just below.
                Func<int, FloatComplex> term = null;
                switch (mmode)
                {
                    case MTEnum.MixedModeEnum.SXXOneSingleton:
                    case MTEnum.MixedModeEnum.SXXTwoSingleton: term = f => Saa[f]; break;
                    case MTEnum.MixedModeEnum.SXY: term = f => Sab[f]; break;
                    case MTEnum.MixedModeEnum.SYX: term = f => Sba[f]; break;
                    case MTEnum.MixedModeEnum.SYY: term = f => Sbb[f]; break;
                    case MTEnum.MixedModeEnum.SXDOneSingleton:
                    // With Sac 0.6 and Sad 0.2, SXD gives 0.7071 times 0.4, about 0.283, and SXC
                    // gives 0.7071 times 0.8, about 0.566. The difference of the c and d columns
                    // goes with D and their sum with C; SDX and SCX do the same with the c and d
                    // rows.
                    case MTEnum.MixedModeEnum.SXDTwoSingleton: term = f => oneOverRoot2 * (Sac[f] - Sad[f]); break;
                    case MTEnum.MixedModeEnum.SXCOneSingleton:
                    case MTEnum.MixedModeEnum.SXCTwoSingleton: term = f => oneOverRoot2 * (Sac[f] + Sad[f]); break;
                    case MTEnum.MixedModeEnum.SYD: term = f => oneOverRoot2 * (Sbc[f] - Sbd[f]); break;
                    case MTEnum.MixedModeEnum.SYC: term = f => oneOverRoot2 * (Sbc[f] + Sbd[f]); break;
                    case MTEnum.MixedModeEnum.SDXOneSingleton:
                    case MTEnum.MixedModeEnum.SDXTwoSingleton: term = f => oneOverRoot2 * (Sca[f] - Sda[f]); break;
                    case MTEnum.MixedModeEnum.SDY: term = f => oneOverRoot2 * (Scb[f] - Sdb[f]); break;
                    case MTEnum.MixedModeEnum.SCXOneSingleton:
                    case MTEnum.MixedModeEnum.SCXTwoSingleton: term = f => oneOverRoot2 * (Sca[f] + Sda[f]); break;
                    case MTEnum.MixedModeEnum.SCY: term = f => oneOverRoot2 * (Scb[f] + Sdb[f]); break;
                    case MTEnum.MixedModeEnum.SDD:
                    case MTEnum.MixedModeEnum.SDDOneSingleton:
                    // With Scc and Sdd at 0.5 and Scd and Sdc at 0.1, SDD gives 0.5 times (0.5 -
                    // 0.1 - 0.1 + 0.5), which is 0.4. SCC on the same data gives 0.5 times 1.2,
                    // which is 0.6.
                    case MTEnum.MixedModeEnum.SDDTwoSingleton: term = f => half * (Scc[f] - Scd[f] - Sdc[f] + Sdd[f]); break;
                    case MTEnum.MixedModeEnum.SDC:
                    case MTEnum.MixedModeEnum.SDCOneSingleton:
                    case MTEnum.MixedModeEnum.SDCTwoSingleton: term = f => half * (Scc[f] + Scd[f] - Sdc[f] - Sdd[f]); break;
                    case MTEnum.MixedModeEnum.SCD:
                    case MTEnum.MixedModeEnum.SCDOneSingleton:
                    case MTEnum.MixedModeEnum.SCDTwoSingleton: term = f => half * (Scc[f] - Scd[f] + Sdc[f] - Sdd[f]); break;
                    case MTEnum.MixedModeEnum.SCC:
                    case MTEnum.MixedModeEnum.SCCOneSingleton:
                    case MTEnum.MixedModeEnum.SCCTwoSingleton: term = f => half * (Scc[f] + Scd[f] + Sdc[f] + Sdd[f]); break;
                }
                // A mode with no case leaves term null, so myOutBuffer keeps its contents.
                // Otherwise point p of the output is written from point p of the sources for every
                // p in the range.
                if (term != null)
                    for (int p = srtindex; p < nsize; p++)
                        myOutBuffer[p] = term(p);
            }
            catch
            {
                // Errors from buffer lookup, or from indexing past the end of a source or output
                // list, surface as a CalException with this message.
                throw new CalException("BaseCal.PerformMixedModeSingletonCommon: Processing Error");
            }
        }
	}
}
