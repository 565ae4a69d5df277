using System;
using AC_MiddleTierPublic;

namespace SystemVariables
{
    /// <summary>
    /// SYSVars class - Contains Automation Public SYSVars methods 
    /// </summary>
    // BEFORE ADDING NEW METHODS ALWAYS CHECK THAT THERE IS NONE EXISTING 
    // BECAUSE WE USED HERE SLIGHTLY DIFFERENT NAMING CONVENTION ONLY TO
    // AVOID NAMING CONFLICT WITH EXISTING METHODS INSIDE OF THE CLASS.
    public partial class SYSVars
    {

        /// <summary>
        /// ET21IMAG - SYSVar Imaginary Coefficient for Extended Power Range
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getET21IMAG(int channel, int trace, int marker, int port, int reg)
        {
            // The channel number is used directly as the index into coeffET21, with no offset. The
            // trace, marker, port and reg arguments are ignored, so any value for them gives the
            // same result.
            float val = mts.gpibData.coeffET21[channel].Imag;
            return val;
        }



        /// <summary>
        /// LOCWPOWER - SYSVar CW Power Setting for Mixer LO Signal Setup  
        /// - Triggers remeasurement
        /// </summary>
        /// <param name="value"></param>
        public void svs_setLOCWPOWER(int channel, int trace, int marker, int port, int reg, float value)
        {
            ((AC_MiddleTierPublic.IMixerSignalSetup)((AC_MiddleTierPublic.IMixerConfig)svs_channelptr(channel).CurrentApplication.MixerSetup).LOSignal).CwPower = value;
        }



        /// <summary>
        /// LOCWPOWER - SYSVar CW Power Setting for Mixer LO Signal Setup 
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getLOCWPOWER(int channel, int trace, int marker, int port, int reg)
        {
            // LOSignal is cast to IMixerSignalSetup before CwPower is read. If the object behind
            // it does not implement that interface, the cast throws InvalidCastException. RFSignal
            // is used without such a cast.
            float val = ((AC_MiddleTierPublic.IMixerSignalSetup)((AC_MiddleTierPublic.IMixerConfig)svs_channelptr(channel).CurrentApplication.MixerSetup).LOSignal).CwPower;
            return val;
        }



        /// <summary>
        /// RFCWPOWER - SYSVar CW Power Setting for Mixer RF Signal Setup  
        /// - Triggers remeasurement
        /// </summary>
        /// <param name="value"></param>
        public void svs_setRFCWPOWER(int channel, int trace, int marker, int port, int reg, float value)
        {            
            ((AC_MiddleTierPublic.IMixerConfig)svs_channelptr(channel).CurrentApplication.MixerSetup).RFSignal.CwPower = value;
        }



        /// <summary>
        /// RFCWPOWER - SYSVar CW Power Setting for Mixer RF Signal Setup 
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getRFCWPOWER(int channel, int trace, int marker, int port, int reg)
        {
            float val = ((AC_MiddleTierPublic.IMixerConfig)svs_channelptr(channel).CurrentApplication.MixerSetup).RFSignal.CwPower;
            return val;
        }



        /// <summary>
        /// LIMLINESTARTY - SYSVar Limit Start Y
        /// - Triggers remeasurement
        /// </summary>
        /// <param name="value"></param>
        public void svs_setLIMLINESTARTY(int channel, int trace, int marker, int port, int reg, float value)
        {
            // svs_limlineidx picks the limit line from channel and trace alone, so the marker
            // argument plays no part here. Use the LIMNLINE variables to address a line by number.
            svs_traceptr(channel, trace).LimitController.LimitCollection[svs_limlineidx(channel, trace)].Y1 = value;
        }



        /// <summary>
        /// LIMLINESTARTY - SYSVar Limit Start Y
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getLIMLINESTARTY(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_traceptr(channel, trace).LimitController.LimitCollection[svs_limlineidx(channel, trace)].Y1;
            return val;
        }



        /// <summary>
        /// LIMLINESTOPY - SYSVar Limit Stop Y
        /// - Triggers remeasurement
        /// </summary>
        /// <param name="value"></param>
        public void svs_setLIMLINESTOPY(int channel, int trace, int marker, int port, int reg, float value)
        {
            // This is Y2 of the same limit line whose Y1 LIMLINESTARTY sets. Start and stop both
            // resolve through svs_limlineidx, so they always address the same entry.
            svs_traceptr(channel, trace).LimitController.LimitCollection[svs_limlineidx(channel, trace)].Y2 = value;
        }



        /// <summary>
        /// LIMLINESTOPY - SYSVar Limit Stop Y
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getLIMLINESTOPY(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_traceptr(channel, trace).LimitController.LimitCollection[svs_limlineidx(channel, trace)].Y2;
            return val;
        }



        /// <summary>
        /// LIMLINE2STARTY - SYSVar Lower Limit Start Y
        /// - Triggers remeasurement
        /// </summary>
        /// <param name="value"></param>
        public void svs_setLIMLINE2STARTY(int channel, int trace, int marker, int port, int reg, float value)
        {
            // LowerTraceLimitCollection is indexed with the same svs_limlineidx value as the upper
            // collection. This keeps an upper and lower pair aligned on one index.
            svs_traceptr(channel, trace).LimitController.LowerTraceLimitCollection[svs_limlineidx(channel, trace)].Y1 = value;
        }



        /// <summary>
        /// LIMLINE2STARTY - SYSVar Lower Limit Start Y
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getLIMLINE2STARTY(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_traceptr(channel, trace).LimitController.LowerTraceLimitCollection[svs_limlineidx(channel, trace)].Y1;
            return val;
        }



        /// <summary>
        /// LIMLINE2STOPY - SYSVar Lower Limit Stop Y
        /// - Triggers remeasurement
        /// </summary>
        /// <param name="value"></param>
        public void svs_setLIMLINE2STOPY(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_traceptr(channel, trace).LimitController.LowerTraceLimitCollection[svs_limlineidx(channel, trace)].Y2 = value;
        }



        /// <summary>
        /// LIMLINE2STOPY - SYSVar Lower Limit Stop Y
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getLIMLINE2STOPY(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_traceptr(channel, trace).LimitController.LowerTraceLimitCollection[svs_limlineidx(channel, trace)].Y2;
            return val;
        }



        /// <summary>
        /// LIMNLINESTARTY - SYSVar N Limit Line Start Y
        /// - Triggers remeasurement
        /// </summary>
        /// <param name="value"></param>
        public void svs_setLIMNLINESTARTY(int channel, int trace, int marker, int port, int reg, float value)
        {
            // For the N variants, marker carries a 1-based limit line number and is converted to a
            // zero-based index. For example, marker 1 gives entry 0 and marker 3 gives entry 2. A
            // marker of 0 gives index -1.
            svs_traceptr(channel, trace).LimitController.LimitCollection[marker - 1].Y1 = value;
        }



        /// <summary>
        /// LIMNLINESTARTY - SYSVar N Limit Line Start Y
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getLIMNLINESTARTY(int channel, int trace, int marker, int port, int reg)
        {
            // The marker - 1 offset must match the setter above. Otherwise a read would return a
            // different line than the one that was written.
            float val = svs_traceptr(channel, trace).LimitController.LimitCollection[marker - 1].Y1;
            return val;
        }



        /// <summary>
        /// LIMNLINESTOPY - SYSVar N Limit Line Stop Y
        /// - Triggers remeasurement
        /// </summary>
        /// <param name="value"></param>
        public void svs_setLIMNLINESTOPY(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_traceptr(channel, trace).LimitController.LimitCollection[marker - 1].Y2 = value;
        }



        /// <summary>
        /// LIMNLINESTOPY - SYSVar N Limit Line Stop Y
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getLIMNLINESTOPY(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_traceptr(channel, trace).LimitController.LimitCollection[marker - 1].Y2;
            return val;
        }



        /// <summary>
        /// SYSVar N Limit Line Lower Start Y
        /// - Triggers remeasurement
        /// </summary>
        /// <param name="value"></param>
        public void svs_setLIMNLINE2STARTY(int channel, int trace, int marker, int port, int reg, float value)
        {
            // The 1-based marker number indexes the lower collection here, exactly as it indexes
            // the upper collection in LIMNLINESTARTY.
            svs_traceptr(channel, trace).LimitController.LowerTraceLimitCollection[marker - 1].Y1 = value;
        }



        /// <summary>
        /// SYSVar N Limit Line Lower Start Y
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getLIMNLINE2STARTY(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_traceptr(channel, trace).LimitController.LowerTraceLimitCollection[marker - 1].Y1;
            return val;
        }



        /// <summary>
        /// LIMNLINE2STOPY - SYSVar N Limit Line Lower Stop Y
        /// - Triggers remeasurement
        /// </summary>
        /// <param name="value"></param>
        public void svs_setLIMNLINE2STOPY(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_traceptr(channel, trace).LimitController.LowerTraceLimitCollection[marker - 1].Y2 = value;
        }



        /// <summary>
        /// LIMNLINE2STOPY - SYSVar N Limit Line Lower Stop Y
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getLIMNLINE2STOPY(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_traceptr(channel, trace).LimitController.LowerTraceLimitCollection[marker - 1].Y2;
            return val;
        }



        //--------------------------------------------------------
        // Special routines for circle limits
        //--------------------------------------------------------

        /// <summary>
        /// LIMLINERADIUS - SYSVar Circle Limit Line Radius
        /// - Triggers remeasurement
        /// </summary>
        /// <param name="value"></param>
        public void svs_setLIMLINERADIUS(int channel, int trace, int marker, int port, int reg, float value)
        {
            // The circle radius lives on the same limit line entry as Y1 and Y2. Setting it does
            // not touch the Y values.
            svs_traceptr(channel, trace).LimitController.LimitCollection[svs_limlineidx(channel, trace)].CircleRadius = value;
        }



        /// <summary>
        /// LIMLINERADIUS - SYSVar Circle Limit Line Radius
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getLIMLINERADIUS(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_traceptr(channel, trace).LimitController.LimitCollection[svs_limlineidx(channel, trace)].CircleRadius;
            return val;
        }



        /// <summary>
        /// LIMNLINERADIUS - SYSVar N Circle Limit Line Radius
        /// - Triggers remeasurement
        /// </summary>
        /// <param name="value"></param>
        public void svs_setLIMNLINERADIUS(int channel, int trace, int marker, int port, int reg, float value)
        {
            // The line is chosen by its 1-based marker number, so marker 1 means entry 0.
            svs_traceptr(channel, trace).LimitController.LimitCollection[marker - 1].CircleRadius = value;
        }



        /// <summary>
        /// LIMNLINERADIUS - SYSVar N Circle Limit Line Radius
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getLIMNLINERADIUS(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_traceptr(channel, trace).LimitController.LimitCollection[marker - 1].CircleRadius;
            return val;
        }


        //--------------------------------------------------------
        // Special routines for modular mm
        //--------------------------------------------------------
        /// <summary>
        /// MMMODSTARTDELAY - SYSVar MM Start Delay
        /// - Triggers remeasurement
        /// </summary>
        /// <param name="value"></param>
        public void svs_setMMMODSTARTDELAY(int channel, int trace, int marker, int port, int reg, float value)
        {
            // The write is delegated to svs_modularmmDelayValue with channel and trace. The
            // marker, port and reg arguments are dropped.
            svs_modularmmDelayValue(channel, trace, value);
        }



        /// <summary>
        /// MMMODSTARTDELAY - SYSVar MM Start Delay
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getMMMODSTARTDELAY(int channel, int trace, int marker, int port, int reg)
        {
            // The controller is cast to IModularExtModuleCtrl to reach DelayVal.
            // InvalidCastException is thrown if the controller does not implement that interface.
            float val = ((AC_MiddleTierPublic.IModularExtModuleCtrl)
                        svs_modularmmctrlptr(channel, trace)).DelayVal;
            return val;
        }

        //--------------------------------------------------------
        // End special routines for modular mm
        //--------------------------------------------------------

        //--------------------------------------------------------
        // Special routines for Noise Figure
        //--------------------------------------------------------		
        /// <summary>
        /// NFTEMPER - SYSVar Noise Figure Output Temperature
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getNFTEMPER(int channel, int trace, int marker, int port, int reg)
        {
            // Only the channel is used. Every trace and marker on a channel reports the same
            // output temperature.
            float val = svs_outputtemperature(channel);
            return val;
        }
        //--------------------------------------------------------
        // End special routines for Noise Figure
        //--------------------------------------------------------		

        //--------------------------------------------------------
        // Special routines for modular mm
        //--------------------------------------------------------
        /// <summary>
        /// MIXPORTPOWER - SYSVar MM Source Power
        /// - NO Triggers remeasurement
        /// </summary>
        /// <param name="value"></param>
        public void svs_setMIXPORTPOWER(int channel, int trace, int marker, int port, int reg, float value)
        {
            // The power is stored in the receiver calibration power settings per channel.
            // According to the summary, unlike the mixer CW powers, this does not trigger
            // remeasurement.
            svs_rfcalibratorptr(channel).MixerRcvrCalPowerSettings.SourcePower = value;
        }



        /// <summary>
        /// MIXPORTPOWER - SYSVar MM Source Power
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getMIXPORTPOWER(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_rfcalibratorptr(channel).MixerRcvrCalPowerSettings.SourcePower;
            return val;
        }



        /// <summary>
        /// MIXMBBPORTPOWER - SYSVar MM MBB Source Power
        /// - NO Triggers remeasurement
        /// </summary>
        /// <param name="value"></param>
        public void svs_setMIXMBBPORTPOWER(int channel, int trace, int marker, int port, int reg, float value)
        {
            // This is a separate field from SourcePower, so setting one leaves the other
            // unchanged.
            svs_rfcalibratorptr(channel).MixerRcvrCalPowerSettings.SourcePowerAboveCondorBreakPoint = value;
        }



        /// <summary>
        /// MIXMBBPORTPOWER - SYSVar MM MBB Source Power
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getMIXMBBPORTPOWER(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_rfcalibratorptr(channel).MixerRcvrCalPowerSettings.SourcePowerAboveCondorBreakPoint;
            return val;
        }
        //--------------------------------------------------------
        // End special routines for modular mm
        //--------------------------------------------------------



        //--------------------------------------------------------
        // Special routines for IMDSPECFREQ, IMDSPECDELTA for setting via automation
        //--------------------------------------------------------
        /// <summary>
        /// IMDSPECFREQ - SYSVar IMD Specific Frequency
        /// </summary>
        /// <param name="value"></param>
        public void svs_setIMDSPECFREQ(int channel, int trace, int marker, int port, int reg, float value)
        {
            // IMD values are routed through one shared helper. The sysvarlbs label selects which
            // field is written, so each label must stay paired with its own getter.
            svs_SetIMDFloats(sysvarlbs.IMDSPECFREQ, channel, trace, value);
        }



        /// <summary>
        /// IMDSPECFREQ - SYSVar IMD Specific Frequency
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getIMDSPECFREQ(int channel, int trace, int marker, int port, int reg)
        {
            // The float from the helper is cast to long, which drops any fractional part, and is
            // then widened back to float. For example, 1234.7 becomes 1234. Float also holds only
            // about 24 bits of mantissa, so frequencies above 16777216 may not round-trip exactly.
            float val = (long)svs_GetIMDFloats(sysvarlbs.IMDSPECFREQ, channel, trace);
            return val;
        }



        /// <summary>
        /// IMDSPECDELTA - SYSVar IMD Specific Difference Frequency
        /// </summary>
        /// <param name="value"></param>
        public void svs_setIMDSPECDELTA(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_SetIMDFloats(sysvarlbs.IMDSPECDELTA, channel, trace, value);
        }



        /// <summary>
        /// IMDSPECDELTA - SYSVar IMD Specific Difference Frequency
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getIMDSPECDELTA(int channel, int trace, int marker, int port, int reg)
        {
            // The delta frequency is truncated to a whole number in the same way as IMDSPECFREQ.
            // For example, 2.9 is returned as 2.
            float val = (long)svs_GetIMDFloats(sysvarlbs.IMDSPECDELTA, channel, trace);
            return val;
        }


        /// <summary>
        /// IMDSPECTONE1POWER - SYSVar IMD Specific Tone 1 Power
        /// </summary>
        /// <param name="value"></param>
        public void svs_setIMDSPECTONE1POWER(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_SetIMDFloats(sysvarlbs.IMDSPECTONE1POWER, channel, trace, value);
        }


        /// <summary>
        /// IMDSPECTONE1POWER - SYSVar IMD Specific Tone 1 Power
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getIMDSPECTONE1POWER(int channel, int trace, int marker, int port, int reg)
        {
            // Tone powers skip the long cast, so fractional values such as -10.5 come back
            // unchanged.
            float val = svs_GetIMDFloats(sysvarlbs.IMDSPECTONE1POWER, channel, trace);
            return val;
        }


        /// <summary>
        /// IMDSPECTONE2POWER - SYSVar IMD Specific Tone 2 Power
        /// </summary>
        /// <param name="value"></param>
        public void svs_setIMDSPECTONE2POWER(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_SetIMDFloats(sysvarlbs.IMDSPECTONE2POWER, channel, trace, value);
        }


        /// <summary>
        /// IMDSPECTONE2POWER - SYSVar IMD Specific Tone 2 Power
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getIMDSPECTONE2POWER(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_GetIMDFloats(sysvarlbs.IMDSPECTONE2POWER, channel, trace);
            return val;
        }

        /// <summary>
        /// IMDSWEPFREQSTART - SYSVar IMD Swept Frequency Start
        /// </summary>
        /// <param name="value"></param>
        public void svs_setIMDSWEPFREQSTART(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_SetIMDFloats(sysvarlbs.IMDSWEPFREQSTART, channel, trace, value);
        }



        /// <summary>
        /// IMDSWEPFREQSTART - SYSVar IMD Swept Frequency Start
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getIMDSWEPFREQSTART(int channel, int trace, int marker, int port, int reg)
        {
            // The swept start frequency is truncated to a whole number through the long cast.
            float val = (long)svs_GetIMDFloats(sysvarlbs.IMDSWEPFREQSTART, channel, trace);
            return val;
        }



        /// <summary>
        /// IMDSWEPFREQSTOP - SYSVar IMD Swept Frequency Stop
        /// </summary>
        /// <param name="value"></param>
        public void svs_setIMDSWEPFREQSTOP(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_SetIMDFloats(sysvarlbs.IMDSWEPFREQSTOP, channel, trace, value);
        }



        /// <summary>
        /// IMDSWEPFREQSTOP - SYSVar IMD Swept Frequency Stop
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getIMDSWEPFREQSTOP(int channel, int trace, int marker, int port, int reg)
        {
            // The swept stop frequency is truncated through the long cast, the same as the start.
            float val = (long)svs_GetIMDFloats(sysvarlbs.IMDSWEPFREQSTOP, channel, trace);
            return val;
        }



        /// <summary>
        /// IMDSWEPDELTA - SYSVar IMD Swept Difference Frequency
        /// </summary>
        /// <param name="value"></param>
        public void svs_setIMDSWEPDELTA(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_SetIMDFloats(sysvarlbs.IMDSWEPDELTA, channel, trace, value);
        }



        /// <summary>
        /// IMDSWEPDELTA - SYSVar IMD Swept Difference Frequency
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getIMDSWEPDELTA(int channel, int trace, int marker, int port, int reg)
        {
            // The swept delta is truncated through the long cast.
            float val = (long)svs_GetIMDFloats(sysvarlbs.IMDSWEPDELTA, channel, trace);
            return val;
        }


        /// <summary>
        /// IMDSWEPTONE1POWER - SYSVar IMD Swept Tone 1 Power
        /// </summary>
        /// <param name="value"></param>
        public void svs_setIMDSWEPTONE1POWER(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_SetIMDFloats(sysvarlbs.IMDSWEPTONE1POWER, channel, trace, value);
        }


        /// <summary>
        /// IMDSWEPTONE1POWER - SYSVar IMD Swept Tone 1 Power
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getIMDSWEPTONE1POWER(int channel, int trace, int marker, int port, int reg)
        {
            // Swept tone powers keep their fraction because no long cast is applied.
            float val = svs_GetIMDFloats(sysvarlbs.IMDSWEPTONE1POWER, channel, trace);
            return val;
        }


        /// <summary>
        /// IMDSWEPTONE2POWER - SYSVar IMD Swept Tone 2 Power
        /// </summary>
        /// <param name="value"></param>
        public void svs_setIMDSWEPTONE2POWER(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_SetIMDFloats(sysvarlbs.IMDSWEPTONE2POWER, channel, trace, value);
        }


        /// <summary>
        /// IMDSWEPTONE2POWER - SYSVar IMD Swept Tone 2 Power
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getIMDSWEPTONE2POWER(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_GetIMDFloats(sysvarlbs.IMDSWEPTONE2POWER, channel, trace);
            return val;
        }

        //--------------------------------------------------------
        // End special routines for IMDSPECFREQ, IMDSPECDELTA for setting via automation
        //--------------------------------------------------------

        //-------------------------------------------------------------------------------
        //  Special routines for EyeDiagram for setting via automation          2/13/2013
        //-------------------------------------------------------------------------------
        #region Eye SysVar routines

        /// <summary>
        /// EYEDRATE - SYSVar Eye data rate
        /// </summary>
        /// <param name="value"></param>
        public void svs_setEYEDRATE(int channel, int trace, int marker, int port, int reg, float value)
        {
            // Eye parameters share one helper keyed by a sysvarlbs label. The label passed to the
            // setter and to the getter must match.
            svs_SetEYEFloats(sysvarlbs.EYEDRATE, channel, trace, value);
        }



        /// <summary>
        /// EYEDRATE - SYSVar Eye data rate
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEDRATE(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_GetEYEFloats(sysvarlbs.EYEDRATE, channel, trace);
            return val;
        }



        /// <summary>
        /// EYERTIME - SYSVar Eye rise time
        /// </summary>
        /// <param name="value"></param>
        public void svs_setEYERTIME(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_SetEYEFloats(sysvarlbs.EYERTIME, channel, trace, value);
        }



        /// <summary>
        /// EYERTIME - SYSVar Eye rise time
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYERTIME(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_GetEYEFloats(sysvarlbs.EYERTIME, channel, trace);
            return val;
        }


        /// <summary>
        /// EYEFTIME - SYSVar Eye fall time
        /// </summary>
        /// <param name="value"></param>
        public void svs_setEYEFTIME(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_SetEYEFloats(sysvarlbs.EYEFTIME, channel, trace, value);
        }


        /// <summary>
        /// EYEFTIME - SYSVar Eye fall time
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEFTIME(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_GetEYEFloats(sysvarlbs.EYEFTIME, channel, trace);
            return val;
        }


        /// <summary>
        /// EYEHLEVEL - SYSVar Eye high level
        /// </summary>
        /// <param name="value"></param>
        public void svs_setEYEHLEVEL(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_SetEYEFloats(sysvarlbs.EYEHLEVEL, channel, trace, value);
        }


        /// <summary>
        /// EYEHLEVEL - SYSVar Eye high level
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEHLEVEL(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_GetEYEFloats(sysvarlbs.EYEHLEVEL, channel, trace);
            return val;
        }


        /// <summary>
        /// EYELLEVEL - SYSVar Eye low level
        /// </summary>
        /// <param name="value"></param>
        public void svs_setEYELLEVEL(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_SetEYEFloats(sysvarlbs.EYELLEVEL, channel, trace, value);
        }


        /// <summary>
        /// EYELLEVEL - SYSVar Eye low level
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYELLEVEL(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_GetEYEFloats(sysvarlbs.EYELLEVEL, channel, trace);
            return val;
        }


        /// <summary>
        /// EYEHSHIFT - SYSVar Eye horizontal shift
        /// </summary>
        /// <param name="value"></param>
        public void svs_setEYEHSHIFT(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_SetEYEFloats(sysvarlbs.EYEHSHIFT, channel, trace, value);
        }


        /// <summary>
        /// EYEHSHIFT - SYSVar Eye horizontal shift
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEHSHIFT(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_GetEYEFloats(sysvarlbs.EYEHSHIFT, channel, trace);
            return val;
        }


        /// <summary>
        /// EYEJITRMSVALUE - SYSVar Eye gaussian jitter
        /// </summary>
        /// <param name="value"></param>
        public void svs_setEYEJITRMSVALUE(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_SetEYEFloats(sysvarlbs.EYEJITRMSVALUE, channel, trace, value);
        }


        /// <summary>
        /// EYEJITRMSVALUE - SYSVar Eye gaussian jitter
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEJITRMSVALUE(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_GetEYEFloats(sysvarlbs.EYEJITRMSVALUE, channel, trace);
            return val;
        }


        /// <summary>
        /// EYENOISERMSAMPVALUE - SYSVar Noise rms amplitude
        /// </summary>
        /// <param name="value"></param>
        public void svs_setEYENOISERMSAMPVALUE(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_SetEYEFloats(sysvarlbs.EYENOISERMSAMPVALUE, channel, trace, value);
        }


        /// <summary>
        /// EYENOISERMSAMPVALUE - SYSVar Noise rms amplitude
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYENOISERMSAMPVALUE(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_GetEYEFloats(sysvarlbs.EYENOISERMSAMPVALUE, channel, trace);
            return val;
        }


        /// <summary>
        /// EYEDIRACOFF1 - SYSVar DCDist – DiracOffset1
        /// </summary>
        /// <param name="value"></param>
        public void svs_setEYEDIRACOFF1(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_SetEYEFloats(sysvarlbs.EYEDIRACOFF1, channel, trace, value);
        }


        /// <summary>
        /// EYEDIRACOFF1 - SYSVar DCDist – DiracOffset1
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEDIRACOFF1(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_GetEYEFloats(sysvarlbs.EYEDIRACOFF1, channel, trace);
            return val;
        }



        /// <summary>
        /// EYEDIRACOFF2 - SYSVar DCDist – DiracOffset2
        /// </summary>
        /// <param name="value"></param>
        public void svs_setEYEDIRACOFF2(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_SetEYEFloats(sysvarlbs.EYEDIRACOFF2, channel, trace, value);
        }


        /// <summary>
        /// EYEDIRACOFF2 - SYSVar DCDist – DiracOffset2
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEDIRACOFF2(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_GetEYEFloats(sysvarlbs.EYEDIRACOFF2, channel, trace);
            return val;
        }


        /// <summary>
        /// EYEDIRACPROB1 - SYSVar DCDist – Dirac Problem at Offset1
        /// </summary>
        /// <param name="value"></param>
        public void svs_setEYEDIRACPROB1(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_SetEYEFloats(sysvarlbs.EYEDIRACPROB1, channel, trace, value);
        }


        /// <summary>
        /// EYEDIRACPROB1 - SYSVar DCDist – Dirac Problem at Offset1
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEDIRACPROB1(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_GetEYEFloats(sysvarlbs.EYEDIRACPROB1, channel, trace);
            return val;
        }


        /// <summary>
        /// EYEDIRACPROB2 - SYSVar DCDist – Dirac Problem at Offset2
        /// </summary>
        /// <param name="value"></param>
        public void svs_setEYEDIRACPROB2(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_SetEYEFloats(sysvarlbs.EYEDIRACPROB2, channel, trace, value);
        }


        /// <summary>
        /// EYEDIRACPROB2 - SYSVar DCDist – Dirac Problem at Offset2
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEDIRACPROB2(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_GetEYEFloats(sysvarlbs.EYEDIRACPROB2, channel, trace);
            return val;
        }


        /// <summary>
        /// EYESINUAMPL1 - SYSVar SJprms – Peak SJ Amplitude1
        /// </summary>
        /// <param name="value"></param>
        public void svs_setEYESINUAMPL1(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_SetEYEFloats(sysvarlbs.EYESINUAMPL1, channel, trace, value);
        }


        /// <summary>
        /// EYESINUAMPL1 - SYSVar SJprms – Peak SJ Amplitude1
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYESINUAMPL1(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_GetEYEFloats(sysvarlbs.EYESINUAMPL1, channel, trace);
            return val;
        }


        /// <summary>
        /// EYESINUAMPL2 - SYSVar SJprms – Peak SJ Amplitude2
        /// </summary>
        /// <param name="value"></param>
        public void svs_setEYESINUAMPL2(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_SetEYEFloats(sysvarlbs.EYESINUAMPL2, channel, trace, value);
        }


        /// <summary>
        /// EYESINUAMPL2 - SYSVar SJprms – Peak SJ Amplitude2
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYESINUAMPL2(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_GetEYEFloats(sysvarlbs.EYESINUAMPL2, channel, trace);
            return val;
        }


        /// <summary>
        /// EYESINUFREQ1 - SYSVar SJprms – Peak SJ Frequency1
        /// </summary>
        /// <param name="value"></param>
        public void svs_setEYESINUFREQ1(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_SetEYEFloats(sysvarlbs.EYESINUFREQ1, channel, trace, value);
        }


        /// <summary>
        /// EYESINUFREQ1 - SYSVar SJprms – Peak SJ Frequency1
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYESINUFREQ1(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_GetEYEFloats(sysvarlbs.EYESINUFREQ1, channel, trace);
            return val;
        }


        /// <summary>
        /// EYESINUFREQ2 - SYSVar SJprms – Peak SJ Frequency2
        /// </summary>
        /// <param name="value"></param>
        public void svs_setEYESINUFREQ2(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_SetEYEFloats(sysvarlbs.EYESINUFREQ2, channel, trace, value);
        }


        /// <summary>
        /// EYESINUFREQ2 - SYSVar SJprms – Peak SJ Frequency2
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYESINUFREQ2(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_GetEYEFloats(sysvarlbs.EYESINUFREQ2, channel, trace);
            return val;
        }


        /// <summary>
        /// EYEDDIS - SYSVar EyeStatistics DutyCycleDistortion
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEDDIS(int channel, int trace, int marker, int port, int reg)
        {
            // Plain eye statistics are read from the trace's single EyeStatisticInfo, so marker is
            // ignored. The PAM4 variants below select their statistics by marker instead.
            float val = svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.EyeDutyCycDistortion;
            return val;
        }


        /// <summary>
        /// EYERMSJ - SYSVar EyeStatistics RMSJitter
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYERMSJ(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.EyeRMSJitter;
            return val;
        }


        /// <summary>
        /// EYEPPJ - SYSVar EyeStatistics PPJitter
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEPPJ(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.EyePPJitter;
            return val;
        }


        /// <summary>
        /// EYEFTIM - SYSVar EyeStatistics Fall Time
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEFTIM(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.EyeFallTime;
            return val;
        }


        /// <summary>
        /// EYERTIM - SYSVar EyeStatistics Rise Time
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYERTIM(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.EyeRiseTime;
            return val;
        }


        /// <summary>
        /// EYEWID - SYSVar EyeStatistics Width
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEWID(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.EyeWidth;
            return val;
        }


        /// <summary>
        /// EYESNR - SYSVar EyeStatistics SNRatio
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYESNR(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.EyeSNRatio;
            return val;
        }


        /// <summary>
        /// EYEOPF - SYSVar EyeStatistics Opening Factor
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEOPF(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.EyeOpeningFactor;
            return val;
        }


        /// <summary>
        /// EYEHEIG - SYSVar EyeStatistics Height
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEHEIG(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.EyeHeight;
            return val;
        }


        /// <summary>
        /// EYEAMPL - SYSVar EyeStatistics Amplitude
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEAMPL(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.EyeAmplitude;
            return val;
        }


        /// <summary>
        /// EYEMEANL - SYSVar EyeStatistics Mean Level
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEMEANL(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.MeanLevel;
            return val;
        }


        /// <summary>
        /// EYEONEL - SYSVar EyeStatistics One Level
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEONEL(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.OneLevel;
            return val;
        }


        /// <summary>
        /// EYEZEROL - SYSVar EyeStatistics Zero Level
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEZEROL(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.ZeroLevel;
            return val;
        }


        /// <summary>
        /// EYECPERCENT - SYSVar EyeStatistics CrossPercent
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYECPERCENT(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.EyeCrossingPercentage;
            return val;
        }



        /// <summary>
        /// EYESTATDISPOSX - SYSVar Eye Marker x-position
        /// </summary>
        /// <param name="value"></param>
        public void svs_setEYESTATDISPOSX(int channel, int trace, int marker, int port, int reg, float value)
        {
            // true selects the x offset; the Y variant passes false.
            svs_SetEYEMarkerLocationOffset(channel, trace, true, value);
        }


        /// <summary>
        /// EYESTATDISPOSX - SYSVar Eye Marker x-position
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYESTATDISPOSX(int channel, int trace, int marker, int port, int reg)
        {
            // The flag must match the setter. true reads x, false reads y.
            float val = svs_GetEYEMarkerLocationOffset(channel, trace, true);
            return val;
        }


        /// <summary>
        /// EYESTATDISPOSY - SYSVar Eye Marker y-position
        /// </summary>
        /// <param name="value"></param>
        public void svs_setEYESTATDISPOSY(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_SetEYEMarkerLocationOffset(channel, trace, false, value);
        }


        /// <summary>
        /// EYESTATDISPOSY - SYSVar Eye Marker y-position
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYESTATDISPOSY(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_GetEYEMarkerLocationOffset(channel, trace, false);
            return val;
        }

        #endregion
        //--------------------------------------------------------------------------
        //  END of Special routines for EyeDiagram for setting via automation
        //--------------------------------------------------------------------------


        //--------------------------------------------------------------------------
        //  Special routines for Pam4 EyeDiagram for setting via automation  6/24/2014
        //--------------------------------------------------------------------------
        #region Pam4 Eye SysVar routines

        /// <summary>
        /// EYEPAM4VOLTAGELEVEL - SYSVar Eye Statistics overrage voltage level lower and upper.
        /// </summary>
        /// <param name="value"></param>
        public void svs_setEYEPAM4VOLTAGELEVEL(int channel, int trace, int marker, int port, int reg, float value)
        {
            // The marker argument is passed through to select which PAM4 voltage level is
            // addressed.
            svs_SetEyePam4VoltageLevel(channel, trace, marker, value);
        }


        /// <summary>
        /// EYEPAM4VOLTAGELEVEL - SYSVar Eye Statistics overrage voltage level lower and upper.
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEPAM4VOLTAGELEVEL(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_GetEyePam4VoltageLevel(channel, trace, marker);
            return val;
        }


        /// <summary>
        /// EYEPAM4STATDISPOSX - SYSVar Eye Marker x-position
        /// </summary>
        /// <param name="value"></param>
        public void svs_setEYEPAM4STATDISPOSX(int channel, int trace, int marker, int port, int reg, float value)
        {
            // For PAM4 the marker argument is not passed, so the offset applies per trace. The
            // true flag selects x.
            svs_SetEyePam4MarkerLocationOffset(channel, trace, true, value);
        }


        /// <summary>
        /// EYEPAM4STATDISPOSX - SYSVar Eye Marker x-position
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEPAM4STATDISPOSX(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_GetEyePam4MarkerLocationOffset(channel, trace, true);
            return val;
        }


        /// <summary>
        /// EYEPAM4STATDISPOSY - SYSVar Eye Marker y-position
        /// </summary>
        /// <param name="value"></param>
        public void svs_setEYEPAM4STATDISPOSY(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_SetEyePam4MarkerLocationOffset(channel, trace, false, value);
        }


        /// <summary>
        /// EYEPAM4STATDISPOSY - SYSVar Eye Marker y-position
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEPAM4STATDISPOSY(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_GetEyePam4MarkerLocationOffset(channel, trace, false);
            return val;
        }


        /// <summary>
        /// EYEPAM4DDIS - SYSVar EyeStatistics DutyCycleDistortion
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEPAM4DDIS(int channel, int trace, int marker, int port, int reg)
        {
            // PAM4 statistics are looked up by channel, trace and marker. The marker chooses the
            // statistics set that is read.
            float val = svs_Pam4EyeStatisticInfoPtr(channel, trace, marker).EyeDutyCycDistortion;
            return val;
        }


        /// <summary>
        /// EYEPAM4RMSJ - SYSVar EyeStatistics RMSJitter
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEPAM4RMSJ(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_Pam4EyeStatisticInfoPtr(channel, trace, marker).EyeRMSJitter;
            return val;
        }


        /// <summary>
        /// EYEPAM4PPJ - SYSVar EyeStatistics PPJitter
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEPAM4PPJ(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_Pam4EyeStatisticInfoPtr(channel, trace, marker).EyePPJitter;
            return val;
        }


        /// <summary>
        /// EYEPAM4FTIM - SYSVar EyeStatistics Fall Time
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEPAM4FTIM(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_Pam4EyeStatisticInfoPtr(channel, trace, marker).EyeFallTime;
            return val;
        }


        /// <summary>
        /// EYEPAM4RTIM - SYSVar EyeStatistics Rise Time
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEPAM4RTIM(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_Pam4EyeStatisticInfoPtr(channel, trace, marker).EyeRiseTime;
            return val;
        }


        /// <summary>
        /// EYEPAM4WID - SYSVar EyeStatistics Width
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEPAM4WID(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_Pam4EyeStatisticInfoPtr(channel, trace, marker).EyeWidth;
            return val;
        }


        /// <summary>
        /// EYEPAM4SNR - SYSVar EyeStatistics SNRatio
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEPAM4SNR(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_Pam4EyeStatisticInfoPtr(channel, trace, marker).EyeSNRatio;
            return val;
        }


        /// <summary>
        /// EYEPAM4OPF - SYSVar EyeStatistics Opening Factor
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEPAM4OPF(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_Pam4EyeStatisticInfoPtr(channel, trace, marker).EyeOpeningFactor;
            return val;
        }


        /// <summary>
        /// EYEPAM4HEIG - SYSVar EyeStatistics Height
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEPAM4HEIG(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_Pam4EyeStatisticInfoPtr(channel, trace, marker).EyeHeight;
            return val;
        }


        /// <summary>
        /// EYEPAM4AMPL - SYSVar EyeStatistics Amplitude
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEPAM4AMPL(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_Pam4EyeStatisticInfoPtr(channel, trace, marker).EyeAmplitude;
            return val;
        }


        /// <summary>
        /// EYEPAM4MEANL - SYSVar EyeStatistics Mean Level
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEPAM4MEANL(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_Pam4EyeStatisticInfoPtr(channel, trace, marker).MeanLevel;
            return val;
        }


        /// <summary>
        /// EYEPAM4ONEL - SYSVar EyeStatistics One Level
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEPAM4ONEL(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_Pam4EyeStatisticInfoPtr(channel, trace, marker).OneLevel;
            return val;
        }


        /// <summary>
        /// EYEPAM4ZEROL - SYSVar EyeStatistics Zero Level
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEPAM4ZEROL(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_Pam4EyeStatisticInfoPtr(channel, trace, marker).ZeroLevel;
            return val;
        }


        /// <summary>
        /// EYEPAM4CPERCENT - SYSVar EyeStatistics CrossPercent
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getEYEPAM4CPERCENT(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_Pam4EyeStatisticInfoPtr(channel, trace, marker).EyeCrossingPercentage;
            return val;
        }

        #endregion
        //--------------------------------------------------------------------------
        //  END of Special routines for PAM4 EyeDiagram for setting via automation
        //--------------------------------------------------------------------------



        //--------------------------------------------------------------------------
        //  Special routines for Optical Power Response for setting via automation  12/5/2013
        //--------------------------------------------------------------------------
        #region OpticalPower sysvar routines

        /// <summary>
        /// OPWRRESP - SYSVar Optical PowerResponse value of responsivity
        /// </summary>
        /// <param name="value"></param>
        public void svs_setOPWRRESP(int channel, int trace, int marker, int port, int reg, float value)
        {
            // The responsivity object is located by channel, trace and marker. The same three
            // values must be used to read back what was written.
            svs_GetOpticalPwrResponse(channel, trace, marker).Responsivity = value;
        }


        /// <summary>
        /// OPWRRESP - SYSVar OptcalPowerResponse value of responsivity.
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public float svs_getOPWRRESP(int channel, int trace, int marker, int port, int reg)
        {
            float val = svs_GetOpticalPwrResponse(channel, trace, marker).Responsivity;
            return val;
        }

        #endregion
        //--------------------------------------------------------------------------
        //  END of Special routines for Optical Power Response for setting via automation
        //--------------------------------------------------------------------------

		//--------------------------------------------------------------------------
        //  Special routines for EyeDiagram for setting Linear Phase Sweep via automation
        //--------------------------------------------------------------------------
        #region EyeDiagram LinearPhaseSweep

        /// <summary>
        /// TMSPHASESWEEPSTART - SYSVar LinearPhaseSweep StartPhase
        /// </summary>
        /// <param name="value"></param>
        public void svs_setTMSPHASESWEEPSTART(int channel, int trace, int marker, int port, int reg, double value)
        {
            // Phase sweep values are doubles end to end, so no float narrowing occurs.
            svs_channelptr(channel).TransmisionReflection.TrueModeStimulus.LinearPhaseSweep.StartPhase = value;
        }

        /// <summary>
        /// TMSPHASESWEEPSTART - SYSVar LinearPhaseSweep StartPhase
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public double svs_getTMSPHASESWEEPSTART(int channel, int trace, int marker, int port, int reg)
        {
            double val = svs_channelptr(channel).TransmisionReflection.TrueModeStimulus.LinearPhaseSweep.StartPhase;
            return val;
        }

        /// <summary>
        /// TMSPHASESWEEPSTOP - SYSVar LinearPhaseSweep StopPhase
        /// </summary>
        /// <param name="value"></param>
        public void svs_setTMSPHASESWEEPSTOP(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_channelptr(channel).TransmisionReflection.TrueModeStimulus.LinearPhaseSweep.StopPhase = value;
        }

        /// <summary>
        /// TMSPHASESWEEPSTOP - SYSVar LinearPhaseSweep StopPhase
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public double svs_getTMSPHASESWEEPSTOP(int channel, int trace, int marker, int port, int reg)
        {
            double val = svs_channelptr(channel).TransmisionReflection.TrueModeStimulus.LinearPhaseSweep.StopPhase;
            return val;
        }
        #endregion
        //--------------------------------------------------------------------------
        //  END of Special routines for EyeDiagram for setting LinearPhaseSweep via automation
        //--------------------------------------------------------------------------

		
		//--------------------------------------------------------------------------
        //  Special routines for LinearFrequencySweep for setting via automation
        //--------------------------------------------------------------------------
        #region LinearFrequencySweep

        /// <summary>
        /// CENTERFREQ - SYSVar LinearFrequencySweep CenterFreq
        /// </summary>
        /// <param name="value"></param>
        public void svs_setCENTERFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            // Start, stop, center and span share one Frequency object. Setting one of them can
            // change the values read back from the others.
            svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.Frequency.CenterFreq = value;
        }

        /// <summary>
        /// CENTERFREQ - SYSVar LinearFrequencySweep CenterFreq
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public double svs_getCENTERFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double val = svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.Frequency.CenterFreq;            
            return val;
        }

        /// <summary>
        /// SPANFREQ - SYSVar LinearFrequencySweep SpanFreq
        /// </summary>
        /// <param name="value"></param>
        public void svs_setSPANFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.Frequency.SpanFreq = value;
        }

        /// <summary>
        /// SPANFREQ - SYSVar LinearFrequencySweep SpanFreq
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public double svs_getSPANFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double val = svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.Frequency.SpanFreq;
            return val;
        }

        /// <summary>
        /// STARTFREQ - SYSVar LinearFrequencySweep StartFreq
        /// </summary>
        /// <param name="value"></param>
        public void svs_setSTARTFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.Frequency.StartFreq = value;
        }

        /// <summary>
        /// STARTFREQ - SYSVar LinearFrequencySweep StartFreq
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public double svs_getSTARTFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double val = svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.Frequency.StartFreq;
            return val;
        }

        /// <summary>
        /// STOPFREQ - SYSVar LinearFrequencySweep StopFreq
        /// </summary>
        /// <param name="value"></param>
        public void svs_setSTOPFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.Frequency.StopFreq = value;
        }

        /// <summary>
        /// STOPFREQ - SYSVar LinearFrequencySweep StopFreq
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public double svs_getSTOPFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double val = svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.Frequency.StopFreq;
            return val;
        }
        #endregion
        //--------------------------------------------------------------------------
        //  END of Special routines for LinearFrequencySweep for setting via automation
        //--------------------------------------------------------------------------
		
		//--------------------------------------------------------------------------
        //  Special routines for SweepIntSourcesFrequency for setting via automation
        //--------------------------------------------------------------------------
        #region SweepIntSourcesFrequency

        /// <summary>
        /// CWFREQ - SYSVar CW Frequency.
        /// </summary>
        /// <param name="value"></param>
        public void svs_setCWFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            // The CW frequency is handled per channel only; trace and marker are ignored.
            svs_set_cw_frequency(channel, value);
        }

        /// <summary>
        /// CWFREQ - SYSVar CW Frequency.
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public double svs_getCWFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double val = svs_get_cw_frequency(channel);
            return val;
        }

        /// <summary>
        /// INTSRCPHASEOFFSET - SYSVar SweepIntSources Phase Offset.
        /// </summary>
        /// <param name="value"></param>
        public void svs_setINTSRCPHASEOFFSET(int channel, int trace, int marker, int port, int reg, double value)
        {
            // The phase offset is per channel, through the same helper style used for the CW
            // frequency.
            svs_set_intsources_phaseoffset(channel, value);
        }

        /// <summary>
        /// INTSRCPHASEOFFSET - SYSVar SweepIntSources Phase Offset.
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public double svs_getINTSRCPHASEOFFSET(int channel, int trace, int marker, int port, int reg)
        {
            double val = svs_get_intsources_phaseoffset(channel);
            return val;
        }
        #endregion
        //--------------------------------------------------------------------------
        //  END of Special routines for SweepIntSourcesFrequency for setting via automation
        //--------------------------------------------------------------------------

	//--------------------------------------------------------------------------
        //  Special routines for IFBW for setting via automation
        //--------------------------------------------------------------------------
        #region getIFBW

        /// <summary>
        /// IFBW - SYSVar IFBW.
        /// </summary>
        /// <param name="value"></param>
        public void svs_setIFBWFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
           // The IF bandwidth belongs to the channel's current application. Switching applications
           // may change what this reads.
           svs_channelptr(channel).CurrentApplication.IFBWVal = value;
        }

        /// <summary>
        /// IFBW - SYSVar IFBW.
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public double svs_getIFBWFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double val = svs_channelptr(channel).CurrentApplication.IFBWVal;
            return val;
        }
        #endregion
        //--------------------------------------------------------------------------
        //  END of Special routines for IFBW for setting via automation
        //--------------------------------------------------------------------------
	//--------------------------------------------------------------------------
        //  Special routines for High freq for setting via automation
        //--------------------------------------------------------------------------
        #region gethighfreq SysVar routines

        /// <summary>
        /// HIGHFREQ - SYSVar highfrequency.
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public double svs_getHIGHFREQ(int channel, int trace, int marker, int port, int reg)
        {
            // This reads the active channel's value from Configuration; the channel argument is
            // not used.
            double val = mts.Configuration.ActiveChannelHighSrcFreq;
            return val;
        }
        #endregion
        //--------------------------------------------------------------------------
        //  END of Special routines for High freq for setting via automation
        //--------------------------------------------------------------------------
		
	//--------------------------------------------------------------------------
        //  Special routines for low freq for setting via automation
        //--------------------------------------------------------------------------
        #region getlowfreq SysVar routines

        /// <summary>
        /// LOWFREQ - SYSVar low frequency.
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public double svs_getLOWFREQ(int channel, int trace, int marker, int port, int reg)
        {
            // As with HIGHFREQ, this returns the active channel's low source frequency whatever
            // channel is passed.
            double val = mts.Configuration.ActiveChannelLowSrcFreq;
            return val;
        }
        #endregion
        //--------------------------------------------------------------------------
        //  END of Special routines for  low freq for setting via automation
        //--------------------------------------------------------------------------
	
	//--------------------------------------------------------------------------
        //  Special routines for markerfreq  for setting via automation
        //--------------------------------------------------------------------------
        #region setmarkerfreq SysVar routines

        /// <summary>
        /// MARKERFREQ - SYSVar marker frequency.
        /// </summary>
        /// <param name="value"></param>
        public void svs_setMARKERFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            // The setter writes MarkerPosition directly, but the getter reads through
            // svs_get_markerfreq. Keep both in mind when changing how marker positions are stored.
            svs_markerptr(channel, trace, marker).MarkerPosition = value;
        }

        /// <summary>
        /// MARKERFREQ - SYSVar marker frequency.
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public double svs_getMARKERFREQ(int channel, int trace, int marker, int port, int reg)
        {
	    double val = svs_get_markerfreq(channel,trace,marker);
            return val;
        }
        #endregion
        //--------------------------------------------------------------------------
        //  END of Special routines for markerfreq  for setting via automation
        //--------------------------------------------------------------------------

	
        //--------------------------------------------------------------------------
        //  Special routines for LAUNCHEDTIME for setting via automation
        //--------------------------------------------------------------------------
        #region getLAUNCHEDTIME SysVar routines

        /// <summary>
        /// LAUNCHEDTIME - SYSVar total time for last launch.
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public double svs_getLAUNCHEDTIME(int channel, int trace, int marker, int port, int reg)
        {
            // This is a system-wide total from the last launch; all index arguments are ignored.
            double val = mts.LastLaunchedTotalTime;
            return val;
        }
        #endregion
        //--------------------------------------------------------------------------
        //  END of Special routines for LAUNCHEDTIME for setting via automation
        //--------------------------------------------------------------------------

        //--------------------------------------------------------------------------
        //  Special routines for PRESETTIME for setting via automation
        //--------------------------------------------------------------------------
        #region getPRESETTIME SysVar routines

        /// <summary>
        /// PRESETTIME - SYSVar preset time for last launch.
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public double svs_getPRESETTIME(int channel, int trace, int marker, int port, int reg)
        {
            // This is a system-wide preset total; all index arguments are ignored.
            double val = mts.LastPresetTotalTime;
            return val;
        }
        #endregion
        //--------------------------------------------------------------------------
        //  END of Special routines for PRESETTIME for setting via automation
        //--------------------------------------------------------------------------
        
        //--------------------------------------------------------------------------
        //  Special routines for BANDSRT for setting via automation
        //--------------------------------------------------------------------------
        #region setBANDSRT SysVar routines

        /// <summary>
        /// BANDSRT - SYSVar band start frequency.
        /// </summary>
        /// <param name="value"></param>
        public void svs_setBANDSRT(int channel, int trace, int marker, int port, int reg, double value)
        {
            // Band start is set and read through svs_setbdmmstart and svs_qrybdmmstart, keyed by
            // channel and trace.
            svs_setbdmmstart(channel, trace, value);
        }

        /// <summary>
        /// BANDSRT - SYSVar band start frequency.
        /// - Read Only
        /// </summary>
        /// <returns></returns>		
        public double svs_getBANDSRT(int channel, int trace, int marker, int port, int reg)
        {
            double val = svs_qrybdmmstart(channel,trace);
            return val;
        }
        #endregion
        //--------------------------------------------------------------------------
        //  END of Special routines for BANDSRT for setting via automation
        //--------------------------------------------------------------------------
	
	
    }
}
