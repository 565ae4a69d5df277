/*
 * Applies the four-port factory correction to a channel's raw S-parameter buffers and writes the
 * corrected values. It also builds the frequency-dependent spline tables that this correction
 * reads. PerformFactoryCorrection4p is the entry point: it binds the raw (r) and corrected (c)
 * buffers from channelAccessPoint and picks a start index and point count from the sweep mode. It
 * then runs rf_FactoryCorrection, followed by rf_FactoryCorrection_AdditionalTerms, over that same
 * range. setupRFFactoryCorrection_AdditionalTerms must have filled slots 8 to 39 of FC_SMag and
 * FC_SPhase before then; the correction loops evaluate those slots at each point's frequency, in
 * the bin getCajaBin picks, with m_freqMap turning a buffer position into a FrequencyList index.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
    /// <summary>
    /// The four-port factory correction and the additional factory terms it uses.
    /// </summary>
    public partial class BaseCal
    {
        /// <summary>
        /// Backing store for ValleNor. It starts as MM5_C3770, and the property's setter stores
        /// whatever value it is given without any check.
        /// </summary>
        private MTEnum.ValleNor m_ValleNor = MTEnum.ValleNor.MM5_C3770;

        /// <summary>
        /// use for NIVNA calibrations to know what model to use.
        /// </summary>
        /// 
        public AC_MiddleTierPublic.MTEnum.ValleNor ValleNor
        { get { return m_ValleNor; } set { m_ValleNor = value; } }

		/// <summary>
		/// Runs the four-port correction for one response type on the current channel. Any
		/// exception raised inside the try, including from either correction step, is replaced by a
		/// CalException carrying only the fixed message below, so the caller does not get the
		/// original exception. For a response that is not one of the twelve port-3 and port-4
		/// cases, rf_FactoryCorrection_AdditionalTerms does nothing and only rf_FactoryCorrection
		/// acts.
		/// </summary>
		public void PerformFactoryCorrection4p( MTEnum.ResponseEnum sptype )
		{
			try
			{
				// The raw and corrected buffers for all sixteen port pairs of a four-port,
				// thirty-two in all, are fetched into fields before any correction runs. Both
				// correction steps read the r buffers and write the c buffers by point position,
				// so these fields must be bound first.
				S11r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S11R].DataBuffer;
				S12r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S12R].DataBuffer;
				S21r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S21R].DataBuffer;
				S22r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S22R].DataBuffer;
			   	S11c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S11C].DataBuffer;
			   	S12c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S12C].DataBuffer;
			   	S21c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S21C].DataBuffer;
			   	S22c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S22C].DataBuffer;
		     	// The buffers bound from here on, for the pairs that involve port 3 or port 4, are
		     	// the ones rf_FactoryCorrection_AdditionalTerms reads and writes.
		     	S13c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S13C].DataBuffer;
		     	S31c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S31C].DataBuffer;
		     	S14c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S14C].DataBuffer;
		     	S41c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S41C].DataBuffer;
		     	S23c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S23C].DataBuffer;
		     	S32c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S32C].DataBuffer;
		     	S24c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S24C].DataBuffer;
		     	S42c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S42C].DataBuffer;
		     	S13r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S13R].DataBuffer;
		     	S31r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S31R].DataBuffer;
		     	S14r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S14R].DataBuffer;
		     	S41r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S41R].DataBuffer;
		     	S23r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S23R].DataBuffer;
		     	S32r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S32R].DataBuffer;
		     	S24r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S24R].DataBuffer;
		     	S42r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S42R].DataBuffer;
		     	S33r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S33R].DataBuffer;
		     	S34r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S34R].DataBuffer;
		     	S43r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S43R].DataBuffer;
		     	S44r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S44R].DataBuffer;
		     	S33c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S33C].DataBuffer;
		     	S34c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S34C].DataBuffer;
		     	S43c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S43C].DataBuffer;
		     	S44c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S44C].DataBuffer;
		     		
		     	// Both corrections cover positions startIndex up to but not including startIndex +
		     	// appNumberPts. The branches below choose the count and, for CW, also reset the
		     	// start.
		     	int startIndex = channelAccessPoint.PostProcessingParam.StartIndex;
		   		int stopIndex = channelAccessPoint.PostProcessingParam.StopIndex; 
			   	int appNumberPts;
			   	// The conditions are tested in this order and the first match wins: power sweep,
			   	// CW, an application point count no larger than NPoints, single power on any port,
			   	// and finally the case where application frequencies must be rebuilt. Every branch
			   	// except CW uses TotalNumPoints.
			   	if(channelAccessPoint.ActiveSweepType==MTEnum.SweepTypeEnum.POWER_SWEEP)
			   	{
			   		appNumberPts = channelAccessPoint.PostProcessingParam.TotalNumPoints;
			   		// In this branch every point shares one frequency, so each of the first
			   		// m_AppNumberPoints entries of m_freqMap is set to PwrSwpFreqIndex. The loop
			   		// bound is m_AppNumberPoints, not appNumberPts.
			   		for(int i=0; i<this.m_AppNumberPoints;i++)
			   		{
			   			this.m_freqMap[i] = channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex;
			   		}
			   	}
				else if(channelAccessPoint.CwMode.IsCwOn)
			    {// Cw mode is the highest priority; not power sweep
			    	appNumberPts = channelAccessPoint.CwMode.NumPoints;
			    	// CW data is corrected from buffer position 0 whatever StartIndex says, over
			    	// CwMode.NumPoints points. For example, with StartIndex 10 and NumPoints 5,
			    	// positions 0 to 4 are corrected.
			    	startIndex = 0;
			    }
			   	else if(channelAccessPoint.PostProcessingParam.ApplicationNumPoints<=this.NPoints )
		   		{
		   			appNumberPts = channelAccessPoint.PostProcessingParam.TotalNumPoints;
		   		}
		   		else if(channelAccessPoint.LinearPowerSweep.AnyPortInSinglePower)
		   		{
		   			appNumberPts = channelAccessPoint.PostProcessingParam.TotalNumPoints;
		   		}
		   		else
		   		{
		   		   	// This is reached when the application asks for more points than NPoints and
		   		   	// no port is in single power. AppFreqChanged runs before TotalNumPoints is
		   		   	// read, so the count is taken after that call's effects.
		   		   	AppFreqChanged(); 
		   			appNumberPts = channelAccessPoint.PostProcessingParam.TotalNumPoints;
		   		}
			   	// rf_FactoryCorrection runs first and rf_FactoryCorrection_AdditionalTerms second,
			   	// and both get the same start index and point count.
			   	rf_FactoryCorrection( sptype, startIndex, appNumberPts);	
			   	rf_FactoryCorrection_AdditionalTerms( sptype, startIndex, appNumberPts);	
			    
		    }
		    catch
		    {
				throw new CalException("BaseCal.PerformFactoryCorrection4p: Problem in cal class");
		    }	
		}

        /// <summary>
        /// Corrects one port-3 or port-4 response by walking positions srtindex up to srtindex +
        /// npoints - 1 and writing the response's c buffer from its r buffer. At each position,
        /// m_freqMap gives an index into FrequencyList, getCajaBin picks the spline bin for that
        /// frequency, and the magnitude and phase splines of one or more slots are evaluated there
        /// and joined into a FloatComplex. Transmission responses divide by one term, while S33 and
        /// S44 use a three-term one-port form. An npoints of 0 writes nothing.
        /// </summary>
        private void rf_FactoryCorrection_AdditionalTerms(MTEnum.ResponseEnum sptype, int srtindex, int npoints)
        {
            int srt_edtindex = srtindex;
            // The end index is exclusive. For example, srtindex 3 and npoints 4 visit positions 3,
            // 4, 5 and 6, so the buffers need at least 7 entries.
            int end_edtindex = srtindex + npoints;
            double mag;
            double phase;

            double edfr;
            FloatComplex erm1;
            FloatComplex es1;
            FloatComplex es4;
            FloatComplex rl12;
            FloatComplex rl13;
            FloatComplex rl24;
            FloatComplex temp;
            FloatComplex et34;
            FloatComplex et12;
                        
            int index=0;

            switch (sptype)
            {
                case MTEnum.ResponseEnum.S13:
                    for (int count = srt_edtindex; count < end_edtindex; count++)
                    {
                        // Under PowerSweep the frequency index is the same at every position,
                        // namely m_freqMap at PwrSwpFreqIndex. Each point is therefore corrected
                        // with one frequency's terms while still reading and writing its own
                        // position.
                        if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                        {
                            index = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                        else
                        {
                            // Otherwise each buffer position has its own m_freqMap entry, so
                            // m_freqMap must hold at least end_edtindex entries.
                            index = m_freqMap[count];
                        }
                        edfr = channelAccessPoint.FrequencyList[index];

                        // The magnitude and phase splines are evaluated in the same bin and at the
                        // same frequency, so both halves of the complex term describe one point.
                        int cajabin = getCajaBin(edfr);
                        mag = channelAccessPoint.FC_SMag[22, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[22, cajabin].Evaluate(edfr);
                        // The splines return doubles, which are narrowed to float before FromPolar
                        // builds the complex term from magnitude and phase.
                        es1 = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));

                        // setupRFFactoryCorrection_AdditionalTerms fills slot 22 from fc_et13, so
                        // S13c is S13r divided by that term. For example, a raw 0.5 at phase 0
                        // over a term of magnitude 0.25 at phase 0 gives 2.
                        S13c[count] = S13r[count] / es1;
                    }
                    break;

                case MTEnum.ResponseEnum.S14:

                    for (int count = srt_edtindex; count < end_edtindex; count++)
                    {
                        if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                        {
                            index = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                        else
                        {
                            index = m_freqMap[count];
                        }
                        edfr = channelAccessPoint.FrequencyList[index];

                        int cajabin = getCajaBin(edfr);
                        // Slot 29 is filled from fc_et14, and S14c is S14r divided by it.
                        mag = channelAccessPoint.FC_SMag[29, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[29, cajabin].Evaluate(edfr);
                        rl13 = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));

                        S14c[count] = (S14r[count]) / rl13;
                    }
                    break;

                case MTEnum.ResponseEnum.S31:

                    for (int count = srt_edtindex; count < end_edtindex; count++)
                    {
                        if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                        {
                            index = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                        else
                        {
                            index = m_freqMap[count];
                        }
                        edfr = channelAccessPoint.FrequencyList[index];

                        int cajabin = getCajaBin(edfr);
                        // Slot 20 is filled from fc_et31; the local name es1 does not follow the
                        // term it holds.
                        mag = channelAccessPoint.FC_SMag[20, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[20, cajabin].Evaluate(edfr);
                        es1 = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));

                        S31c[count] = S31r[count] / es1;
                    }
                    break;

                case MTEnum.ResponseEnum.S41:

                    for (int count = srt_edtindex; count < end_edtindex; count++)
                    {
                        if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                        {
                            index = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                        else
                        {
                            index = m_freqMap[count];
                        }
                        edfr = channelAccessPoint.FrequencyList[index];

                        int cajabin = getCajaBin(edfr);
                        // Slot 30 is filled from fc_et41, and S41c is S41r divided by it.
                        mag = channelAccessPoint.FC_SMag[30, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[30, cajabin].Evaluate(edfr);
                        temp = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));

                        S41c[count] = S41r[count] / temp;
                    }
                    break;

                case MTEnum.ResponseEnum.S32:

                    for (int count = srt_edtindex; count < end_edtindex; count++)
                    {
                        if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                        {
                            index = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                        else
                        {
                            index = m_freqMap[count];
                        }
                        edfr = channelAccessPoint.FrequencyList[index];

                        int cajabin = getCajaBin(edfr);
                        // Slot 21 is filled from fc_et32, and S32c is S32r divided by it.
                        mag = channelAccessPoint.FC_SMag[21, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[21, cajabin].Evaluate(edfr);
                        es1 = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));

                        S32c[count] = (S32r[count]) / es1;
                    }

                    break;

                case MTEnum.ResponseEnum.S23:

                    for (int count = srt_edtindex; count < end_edtindex; count++)
                    {
                        if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                        {
                            index = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                        else
                        {
                            index = m_freqMap[count];
                        }
                        edfr = channelAccessPoint.FrequencyList[index];

                        int cajabin = getCajaBin(edfr);
                        // Slot 23 is filled from fc_et23, and S23c is S23r divided by it.
                        mag = channelAccessPoint.FC_SMag[23, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[23, cajabin].Evaluate(edfr);
                        es1 = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));

                        S23c[count] = (S23r[count] - 0) / es1;
                    }
                    break;
                case MTEnum.ResponseEnum.S24:

                    for (int count = srt_edtindex; count < end_edtindex; count++)
                    {
                        if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                        {
                            index = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                        else
                        {
                            index = m_freqMap[count];
                        }
                        edfr = channelAccessPoint.FrequencyList[index];

                        int cajabin = getCajaBin(edfr);
                        // Slot 31 is filled from fc_et24, and S24c is S24r divided by it.
                        mag = channelAccessPoint.FC_SMag[31, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[31, cajabin].Evaluate(edfr);
                        temp = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));

                        S24c[count] = (S24r[count] - 0) / temp;
                    }

                    break;
                case MTEnum.ResponseEnum.S42:

                    for (int count = srt_edtindex; count < end_edtindex; count++)
                    {
                        if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                        {
                            index = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                        else
                        {
                            index = m_freqMap[count];
                        }
                        edfr = channelAccessPoint.FrequencyList[index];

                        int cajabin = getCajaBin(edfr);
                        // Slot 32 is filled from fc_et42, and S42c is S42r divided by it.
                        mag = channelAccessPoint.FC_SMag[32, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[32, cajabin].Evaluate(edfr);
                        es4 = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));

                        S42c[count] = S42r[count] / es4;
                    }
                    break;

                case MTEnum.ResponseEnum.S33:

                    for (int count = srt_edtindex; count < end_edtindex; count++)
                    {
                        if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                        {
                            index = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                        else
                        {
                            index = m_freqMap[count];
                        }
                        edfr = channelAccessPoint.FrequencyList[index];

                        int cajabin = getCajaBin(edfr);
                        // Three terms are built here from slots filled by the setup method: slot 9
                        // (fc_et33) goes into erm1, slot 8 (fc_ed3) into es1, and slot 14
                        // (fc_ep3s) into rl13. The local names do not follow the terms they hold.
                        mag = channelAccessPoint.FC_SMag[9, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[9, cajabin].Evaluate(edfr);
                        erm1 = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));
                        mag = channelAccessPoint.FC_SMag[8, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[8, cajabin].Evaluate(edfr);
                        es1 = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));
                        mag = channelAccessPoint.FC_SMag[14, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[14, cajabin].Evaluate(edfr);
                        rl13 = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));

                        // The slot-8 term is subtracted from the raw value, and the result is
                        // divided by the slot-9 term plus the slot-14 term times that difference.
                        // For example, S33r 0.6, ED3 0.1, ET33 1 and EP3s 0.2 give temp 0.5, a
                        // denominator of 1.1 and S33c of about 0.4545. With EP3s at 0 this reduces
                        // to (S33r - ED3) / ET33.
                        temp = (S33r[count] - es1);
                        S33c[count] = (temp) / (erm1 + rl13 * temp);
                    }

                    break;

                case MTEnum.ResponseEnum.S34:

                    for (int count = srt_edtindex; count < end_edtindex; count++)
                    {
                        if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                        {
                            index = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                        else
                        {
                            index = m_freqMap[count];
                        }
                        edfr = channelAccessPoint.FrequencyList[index];

                        int cajabin = getCajaBin(edfr);
                        // Slot 13 is filled from fc_et34, and S34c is S34r divided by it.
                        mag = channelAccessPoint.FC_SMag[13, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[13, cajabin].Evaluate(edfr);
                        temp = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));

                        S34c[count] = S34r[count] / temp;
                    }

                    break;

                case MTEnum.ResponseEnum.S43:

                    for (int count = srt_edtindex; count < end_edtindex; count++)
                    {
                        if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                        {
                            index = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                        else
                        {
                            index = m_freqMap[count];
                        }
                        edfr = channelAccessPoint.FrequencyList[index];

                        int cajabin = getCajaBin(edfr);
                        // Slot 10 is filled from fc_et43, and S43c is S43r divided by it.
                        mag = channelAccessPoint.FC_SMag[10, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[10, cajabin].Evaluate(edfr);
                        et34 = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));

                        S43c[count] = (S43r[count] - 0) / et34;
                    }

                    break;

                case MTEnum.ResponseEnum.S44:

                    for (int count = srt_edtindex; count < end_edtindex; count++)
                    {
                        if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                        {
                            index = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                        else
                        {
                            index = m_freqMap[count];
                        }
                        edfr = channelAccessPoint.FrequencyList[index];

                        int cajabin = getCajaBin(edfr);
                        // Three terms are built here: slot 12 (fc_et44) goes into rl12, slot 11
                        // (fc_ed4) into et12, and slot 15 (fc_ep4s) into rl24. Again, the local
                        // names do not follow the terms.
                        mag = channelAccessPoint.FC_SMag[12, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[12, cajabin].Evaluate(edfr);
                        rl12 = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));
                        mag = channelAccessPoint.FC_SMag[11, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[11, cajabin].Evaluate(edfr);
                        et12 = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));
                        mag = channelAccessPoint.FC_SMag[15, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[15, cajabin].Evaluate(edfr);
                        rl24 = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));

                        // This uses the same one-port form as S33, with port 4's terms. For
                        // example, S44r 0.3, ED4 0.1, ET44 0.8 and EP4s 0.5 give temp 0.2, a
                        // denominator of 0.9 and S44c of about 0.222.
                        temp = S44r[count] - et12;
                        S44c[count] = (temp) / (rl12 + rl24 * temp);
                    }
                    break;
                // Any other response, S11 to S22 included, leaves every buffer unchanged in this
                // method.
                default:
                    break;
            }
        }

        /// <summary>
        /// sets up static error terms for RF Factory.  Uses general cubic spline technique.
        /// This creates 32 cubic splines, one for each errorterm.
        /// The splined errorterms are stored in a smag and sphase cubic spline
        /// Error Terms: ED3, ET33, ET43, ED4, ET44, ET34, EP3s, EP4s, EP2L, EX21, EP1L, EX12,
        /// ET31, ET32, ET13, ET23, EP3L, EX31, EX32, EX13, EX23, ET14, ET41, ET24, ET42,
        /// EP4L, EX14, EX24, EX34, EX41, EX42, EX43.
        /// </summary>
        /// <param name="fc_freq">x-axis, list of frequencies</param>
        /// <param name="fc_et33">frequency dependent complex et33 in RF Factory</param>
        /// <param name="fc_et43">frequency dependent complex et43 in RF Factory</param>
        /// <param name="fc_ed3">frequency dependent complex ed3 in RF Factory</param>
        /// <param name="fc_ed4">frequency dependent complex ed4 in RF Factory</param>
        /// <param name="fc_et44">frequency dependent complex et44 in RF Factory</param>
        /// <param name="fc_et34">frequency dependent complex et34 in RF Factory</param>
        /// <param name="fc_ep3s">frequency dependent complex ep3s in RF Factory</param>
        /// <param name="fc_ep4s">frequency dependent complex ep4s in RF Factory</param>
        /// <param name="fc_ep2l">frequency dependent complex ep2l in RF Factory</param>
        /// <param name="fc_ex21">frequency dependent complex ex21 in RF Factory</param>
        /// <param name="fc_ep1l">frequency dependent complex ep1l in RF Factory</param>
        /// <param name="fc_ex12">frequency dependent complex ex12 in RF Factory</param>
        /// <param name="fc_et31">frequency dependent complex et31 in RF Factory</param>
        /// <param name="fc_et32">frequency dependent complex et32 in RF Factory</param>
        /// <param name="fc_et13">frequency dependent complex et13 in RF Factory</param>
        /// <param name="fc_et23">frequency dependent complex et23 in RF Factory</param>
        /// <param name="fc_et14">frequency dependent complex et14 in RF Factory</param>
        /// <param name="fc_et41">frequency dependent complex et41 in RF Factory</param>
        /// <param name="fc_et24">frequency dependent complex et24 in RF Factory</param>
        /// <param name="fc_et42">frequency dependent complex et42 in RF Factory</param>
        /// <param name="fc_ep4l">frequency dependent complex ep4l in RF Factory</param>
        /// <param name="fc_ep3l">frequency dependent complex ep3l in RF Factory</param>
        /// <param name="fc_ex31">frequency dependent complex ex31 in RF Factory</param>
        /// <param name="fc_ex32">frequency dependent complex ex32 in RF Factory</param>
        /// <param name="fc_ex13">frequency dependent complex ex13 in RF Factory</param>
        /// <param name="fc_ex23">frequency dependent complex ex23 in RF Factory</param>
        /// <param name="fc_ex14">frequency dependent complex ex14 in RF Factory</param>
        /// <param name="fc_ex41">frequency dependent complex ex41 in RF Factory</param>
        /// <param name="fc_ex24">frequency dependent complex ex24 in RF Factory</param>
        /// <param name="fc_ex42">frequency dependent complex ex42 in RF Factory</param>
        /// <param name="fc_ex34">frequency dependent complex ex34 in RF Factory</param>
        /// <param name="fc_ex43">frequency dependent complex ex43 in RF Factory</param>
        public void setupRFFactoryCorrection_AdditionalTerms(
            List<Double> fc_freq,//x axis for all curves
            List<FloatComplex> fc_et33,
            List<FloatComplex> fc_et34,
            List<FloatComplex> fc_et43,
            List<FloatComplex> fc_et44,
            List<FloatComplex> fc_ed3,
            List<FloatComplex> fc_ed4,
            List<FloatComplex> fc_ep3s,
            List<FloatComplex> fc_ep4s,
            List<FloatComplex> fc_ep2l,
            List<FloatComplex> fc_ex21,
            List<FloatComplex> fc_ep1l,
            List<FloatComplex> fc_ex12,
            List<FloatComplex> fc_et31,
            List<FloatComplex> fc_et32,
            List<FloatComplex> fc_et13,
            List<FloatComplex> fc_et23,
            List<FloatComplex> fc_ep3l,
            List<FloatComplex> fc_ex31,
            List<FloatComplex> fc_ex32,
            List<FloatComplex> fc_ex13,
            List<FloatComplex> fc_ex23,
            List<FloatComplex> fc_et14,
            List<FloatComplex> fc_et41,
            List<FloatComplex> fc_et24,
            List<FloatComplex> fc_et42,
            List<FloatComplex> fc_ep4l,
            List<FloatComplex> fc_ex14,
            List<FloatComplex> fc_ex24,
            List<FloatComplex> fc_ex34,
            List<FloatComplex> fc_ex41,
            List<FloatComplex> fc_ex42,
            List<FloatComplex> fc_ex43
            )
        {
            //use alais because more readable now
            fc_smag = channelAccessPoint.FC_SMag;
            // The aliases are assigned before any spline call. The correction loops read slots 8
            // to 39 back through channelAccessPoint.FC_SMag and FC_SPhase, so each slot number
            // used here must match the one read there.
            fc_sphase = channelAccessPoint.FC_SPhase;

            // Each call fits one term against the shared fc_freq axis into the given slot, and
            // every call passes the same 0.05. In the correction loops, S33 reads slots 8, 9 and
            // 14, and S44 reads slots 11, 12 and 15. Moving a term to another slot without
            // changing those reads would correct with the wrong term.
            interpSplineRFFactoryBuckets(fc_freq, fc_ed3, 8, 0.05);
            interpSplineRFFactoryBuckets(fc_freq, fc_et33, 9, 0.05);
            // Slot 10 is the divisor for S43, and slot 13 below is the divisor for S34.
            interpSplineRFFactoryBuckets(fc_freq, fc_et43, 10, 0.05);

            interpSplineRFFactoryBuckets(fc_freq, fc_ed4, 11, 0.05);
            interpSplineRFFactoryBuckets(fc_freq, fc_et44, 12, 0.05);
            interpSplineRFFactoryBuckets(fc_freq, fc_et34, 13, 0.05);

            // Slots 14 and 15 are the coefficients of the difference in the S33 and S44
            // denominators, so a zero term there reduces those corrections to a plain subtraction
            // and division.
            interpSplineRFFactoryBuckets(fc_freq, fc_ep3s, 14, 0.05);
            interpSplineRFFactoryBuckets(fc_freq, fc_ep4s, 15, 0.05);

            // Slots 16 to 19, 24 to 28 and 33 to 39 are filled here, but none of the S13 to S44
            // cases in rf_FactoryCorrection_AdditionalTerms reads them.
            interpSplineRFFactoryBuckets(fc_freq, fc_ep2l, 16, 0.05);
            interpSplineRFFactoryBuckets(fc_freq, fc_ex21, 17, 0.05);

            interpSplineRFFactoryBuckets(fc_freq, fc_ep1l, 18, 0.05);
            interpSplineRFFactoryBuckets(fc_freq, fc_ex12, 19, 0.05);

            // Slots 20 to 23 are the divisors for S31, S32, S13 and S23, in that order.
            interpSplineRFFactoryBuckets(fc_freq, fc_et31, 20, 0.05);
            interpSplineRFFactoryBuckets(fc_freq, fc_et32, 21, 0.05);

            interpSplineRFFactoryBuckets(fc_freq, fc_et13, 22, 0.05);
            interpSplineRFFactoryBuckets(fc_freq, fc_et23, 23, 0.05);

            interpSplineRFFactoryBuckets(fc_freq, fc_ep3l, 24, 0.05);
            interpSplineRFFactoryBuckets(fc_freq, fc_ex31, 25, 0.05);

            interpSplineRFFactoryBuckets(fc_freq, fc_ex32, 26, 0.05);
            interpSplineRFFactoryBuckets(fc_freq, fc_ex13, 27, 0.05);

            interpSplineRFFactoryBuckets(fc_freq, fc_ex23, 28, 0.05);
            // Slots 29 to 32 are the divisors for S14, S41, S24 and S42, in that order. Slot 28
            // just above holds EX23, which those cases do not read.
            interpSplineRFFactoryBuckets(fc_freq, fc_et14, 29, 0.05);

            interpSplineRFFactoryBuckets(fc_freq, fc_et41, 30, 0.05);
            interpSplineRFFactoryBuckets(fc_freq, fc_et24, 31, 0.05);

            // Index 33 holds EP4L, so the count matches the 32 splines named in the summary.
            interpSplineRFFactoryBuckets(fc_freq, fc_et42, 32, 0.05);
            interpSplineRFFactoryBuckets(fc_freq, fc_ep4l, 33, 0.05);

            interpSplineRFFactoryBuckets(fc_freq, fc_ex14, 34, 0.05);
            interpSplineRFFactoryBuckets(fc_freq, fc_ex24, 35, 0.05);

            interpSplineRFFactoryBuckets(fc_freq, fc_ex34, 36, 0.05);
            interpSplineRFFactoryBuckets(fc_freq, fc_ex41, 37, 0.05);

            interpSplineRFFactoryBuckets(fc_freq, fc_ex42, 38, 0.05);
            // Slot 39 is the last filled here, giving the thirty-two consecutive slots from 8 to
            // 39.
            interpSplineRFFactoryBuckets(fc_freq, fc_ex43, 39, 0.05);
        }
    }
}
