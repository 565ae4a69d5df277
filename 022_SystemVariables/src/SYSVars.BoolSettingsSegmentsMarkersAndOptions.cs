using System.Windows.Forms;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.PostProcessing;

namespace SystemVariables
{
    public partial class SYSVars
    {
        /// <summary>
        /// SystamVariables.get/set: "FSEGCWMODE", iso "FSEGNNCWMODE".
        /// </summary>
        public bool svs_getFSEGCWMODE(int channel, int trace, int marker, int port, int reg)
        {
            // Reads the frequency-based sweep's current segment, picked by svs_currentFSegment, so
            // the result follows whichever segment is current. The trace argument is not used.
            bool ret = ((ISegmentedSweep)svs_freqbasedptr(channel)).Segments[svs_currentFSegment(channel)].CwMode;
            return ret;
        }

        /// <summary>
        /// Here "trace" is the 1-based segment number, and the segment is reached directly rather
        /// than through the current-segment index. For example, trace 1 writes Segments[0] and
        /// trace 3 writes Segments[2]. A trace of 0 or less gives a negative index.
        /// </summary>
        public void svs_setFSEGNNCWMODE(int channel, int trace, int marker, int port, int reg, bool value)
        {
            // variable "trace" plays role of "segment"; go ahead and access the segment directly ... bypass "current" stuff
            ((ISegmentedSweep)svs_freqbasedptr(channel)).Segments[trace - 1].CwMode = value;
        }

        /// <summary>
        /// SystamVariables.get/set: "FSEGNNCWMODE", iso "FSEGCWMODE".
        /// </summary>
        public bool svs_getFSEGNNCWMODE(int channel, int trace, int marker, int port, int reg)
        {
            // Same 1-based mapping as the NN setter: trace 1 reads Segments[0]. It reads the
            // frequency-based sweep and does not depend on the current segment.
            bool ret = ((ISegmentedSweep)svs_freqbasedptr(channel)).Segments[trace - 1].CwMode;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "ISEGCWMODE", iso "ISEGNNCWMODE".
        /// </summary>
        public void svs_setISEGCWMODE(int channel, int trace, int marker, int port, int reg, bool value)
        {
            ((ISegmentedSweep)svs_indexbasedptr(channel)).Segments[svs_currentISegment(channel)].CwMode = value;
        }

        /// <summary>
        /// SystamVariables.get/set: "ISEGCWMODE", iso "ISEGNNCWMODE".
        /// </summary>
        public bool svs_getISEGCWMODE(int channel, int trace, int marker, int port, int reg)
        {
            // Index-based sweep, current segment only. The trace argument is ignored here, unlike
            // the NN variant.
            bool ret = ((ISegmentedSweep)svs_indexbasedptr(channel)).Segments[svs_currentISegment(channel)].CwMode;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "ISEGNNCWMODE", iso "ISEGCWMODE".
        /// </summary>
        public void svs_setISEGNNCWMODE(int channel, int trace, int marker, int port, int reg, bool value)
        {
            ((ISegmentedSweep)svs_indexbasedptr(channel)).Segments[trace - 1].CwMode = value;
        }

        /// <summary>
        /// SystamVariables.get/set: "ISEGNNCWMODE", iso "ISEGCWMODE".
        /// </summary>
        public bool svs_getISEGNNCWMODE(int channel, int trace, int marker, int port, int reg)
        {
            // Here trace is the 1-based segment number on the index-based sweep, so trace 1 reads
            // Segments[0].
            bool ret = ((ISegmentedSweep)svs_indexbasedptr(channel)).Segments[trace - 1].CwMode;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "FSEGISON", iso "FSEGNNISON".
        /// </summary>
        public void svs_setFSEGISON(int channel, int trace, int marker, int port, int reg, bool value)
        {
            ((ISegmentedSweep)svs_freqbasedptr(channel)).Segments[svs_currentFSegment(channel)].IsOn = value;
        }

        /// <summary>
        /// SystamVariables.get/set: "FSEGISON", iso "FSEGNNISON".
        /// </summary>
        public bool svs_getFSEGISON(int channel, int trace, int marker, int port, int reg)
        {
            // Reads IsOn of the frequency-based sweep's current segment. Changing the current
            // segment changes what this returns.
            bool ret = ((ISegmentedSweep)svs_freqbasedptr(channel)).Segments[svs_currentFSegment(channel)].IsOn;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "FSEGNNISON", iso "FSEGISON".
        /// </summary>
        public void svs_setFSEGNNISON(int channel, int trace, int marker, int port, int reg, bool value)
        {
            ((ISegmentedSweep)svs_freqbasedptr(channel)).Segments[trace - 1].IsOn = value; 
        }

        /// <summary>
        /// SystamVariables.get/set: "FSEGNNISON", iso "FSEGISON".
        /// </summary>
        public bool svs_getFSEGNNISON(int channel, int trace, int marker, int port, int reg)
        {
            // The 1-based trace selects the segment directly. For example, trace 2 reads
            // Segments[1].
            bool ret = ((ISegmentedSweep)svs_freqbasedptr(channel)).Segments[trace - 1].IsOn;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "ISEGISON", iso "ISEGNNISON".
        /// </summary>
        public void svs_setISEGISON(int channel, int trace, int marker, int port, int reg, bool value)
        {
            ((ISegmentedSweep)svs_indexbasedptr(channel)).Segments[svs_currentISegment(channel)].IsOn = value;
        }

        /// <summary>
        /// SystamVariables.get/set: "ISEGISON", iso "ISEGNNISON".
        /// </summary>
        public bool svs_getISEGISON(int channel, int trace, int marker, int port, int reg)
        {
            // Reads IsOn of the index-based sweep's current segment, chosen by
            // svs_currentISegment.
            bool ret = ((ISegmentedSweep)svs_indexbasedptr(channel)).Segments[svs_currentISegment(channel)].IsOn;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "ISEGNNISON", iso "ISEGISON".
        /// </summary>
        public void svs_setISEGNNISON(int channel, int trace, int marker, int port, int reg, bool value)
        {
            ((ISegmentedSweep)svs_indexbasedptr(channel)).Segments[trace - 1].IsOn = value;
        }

        /// <summary>
        /// SystamVariables.get/set: "ISEGNNISON", iso "ISEGISON".
        /// </summary>
        public bool svs_getISEGNNISON(int channel, int trace, int marker, int port, int reg)
        {
            // The 1-based trace selects the index-based segment. Trace 1 reads Segments[0].
            bool ret = ((ISegmentedSweep)svs_indexbasedptr(channel)).Segments[trace - 1].IsOn;
            return ret;
            
        }

        /// <summary>
        /// SystamVariables.get/set: "LINSEGDISPAVERAGE".
        /// </summary>
        public void svs_setLINSEGDISPAVERAGE(int channel, int trace, int marker, int port, int reg, bool value)
        {
            svs_appaccessptr(channel).LinearSegmentedSweep.DisplayAveragingSelection = value;
        }

        /// <summary>
        /// SystamVariables.get/set: "LINSEGDISPAVERAGE".
        /// </summary>
        public bool svs_getLINSEGDISPAVERAGE(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = svs_appaccessptr(channel).LinearSegmentedSweep.DisplayAveragingSelection;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "LINSEGDISPIFBW".
        /// </summary>
        public void svs_setLINSEGDISPIFBW(int channel, int trace, int marker, int port, int reg, bool value)
        {
            svs_appaccessptr(channel).LinearSegmentedSweep.DisplayIFBWSelection = value;
        }

        /// <summary>
        /// SystamVariables.get/set: "LINSEGDISPIFBW".
        /// </summary>
        public bool svs_getLINSEGDISPIFBW(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = svs_appaccessptr(channel).LinearSegmentedSweep.DisplayIFBWSelection;
            return ret;
        } 

        /// <summary>
        /// SystamVariables.get/set: "LINSEGDISPPOWER".
        /// </summary>
        public void svs_setLINSEGDISPPOWER(int channel, int trace, int marker, int port, int reg, bool value)
        {
            svs_appaccessptr(channel).LinearSegmentedSweep.DisplayPowerSelection = value;
        }

        /// <summary>
        /// SystamVariables.get/set: "LINSEGDISPPOWER".
        /// </summary>
        public bool svs_getLINSEGDISPPOWER(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = svs_appaccessptr(channel).LinearSegmentedSweep.DisplayPowerSelection;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "AOUTONOFF".
        /// </summary>
        public void svs_setAOUTONOFF(int channel, int trace, int marker, int port, int reg, bool value)
        {
            svs_channelptr(channel).ExtAnalogOut.IsAnalogOutOn = value;
        }

        /// <summary>
        /// SystamVariables.get/set: "AOUTONOFF".
        /// </summary>
        public bool svs_getAOUTONOFF(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = svs_channelptr(channel).ExtAnalogOut.IsAnalogOutOn;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "AOUTTRCB".
        /// </summary>
        public void svs_setAOUTTRCB(int channel, int trace, int marker, int port, int reg, bool value)
        {
            svs_channelptr(channel).ExtAnalogOut.UseActiveTrace = value;
        }

        /// <summary>
        /// SystamVariables.get/set: "AOUTTRCB".
        /// </summary>
        public bool svs_getAOUTTRCB(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = svs_channelptr(channel).ExtAnalogOut.UseActiveTrace;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "EXTFLAT".
        /// </summary>
        public void svs_setEXTFLAT(int channel, int trace, int marker, int port, int reg, bool value)
        {
            // The value argument is ignored, so any set call runs a flatness calibration on the
            // selected external source. Trace is 1-based: trace 1 casts to ExtSrcEnum value 0.
            mts.ExternalSrcs[(MTEnum.ExtSrcEnum)(trace - 1)].SrcPowerConfig.PerformFlatnessCal();
        }

        /// <summary>
        /// SystamVariables.get/set: "EXTFLAT".
        /// </summary>
        public bool svs_getEXTFLAT(int channel, int trace, int marker, int port, int reg)
        {
            // This reports whether a flatness cal exists for the source, not the last value
            // written. The same 1-based trace to ExtSrcEnum mapping applies.
            bool ret = mts.ExternalSrcs[(MTEnum.ExtSrcEnum)(trace - 1)].SrcPowerConfig.FlatnessCalExist();
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "ALIASONOFF".
        /// </summary>
        public void svs_setALIASONOFF(int channel, int trace, int marker, int port, int reg, bool value)
        {
            mts.Diagnostics.TroubleShooting.AntiAliasFilteringEnabled = value;
        }

        /// <summary>
        /// SystamVariables.get/set: "ALIASONOFF".
        /// </summary>
        public bool svs_getALIASONOFF(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = mts.Diagnostics.TroubleShooting.AntiAliasFilteringEnabled;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "ADAPTLEFT".
        /// </summary>
        public void svs_setADAPTLEFT(int channel, int trace, int marker, int port, int reg, bool value)
        {
            svs_rfcalibratorptr(channel).ACParams.AdapterToLeft = value;
        }

        /// <summary>
        /// SystamVariables.get/set: "ADAPTLEFT".
        /// </summary>
        public bool svs_getADAPTLEFT(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = svs_rfcalibratorptr(channel).ACParams.AdapterToLeft;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get: "DOINGACAR".
        /// </summary>
        public bool svs_getDOINGACAR(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = svs_rfcalibratorptr(channel).ACParams.doingAdapterRemoval;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "LRLPASSIVITYENFORCEMENT".
        /// </summary>
        public void svs_setLRLPASSIVITYENFORCEMENT(int channel, int trace, int marker, int port, int reg, bool value)
        {
            ((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXSubSet)((AC_MiddleTierPublic.PostProcessing.Calibration.ILineRelfectCalSubSetCollection)((ITRXCal)svs_rfcalibratorptr(channel).LRXParams).LRXSubSetCollections)[(MTEnum.CalNum)(marker)]).ReflectComponent.EnforcedPassivity = value;
        }

        /// <summary>
        /// SystamVariables.get/set: "LRLPASSIVITYENFORCEMENT".
        /// </summary>
        public bool svs_getLRLPASSIVITYENFORCEMENT(int channel, int trace, int marker, int port, int reg)
        {
            // The marker argument is cast directly to CalNum and picks the LRL subset, so marker 0
            // selects CalNum value 0. The two casts must hold for the calibrator's LRXParams, or
            // the call throws InvalidCastException.
            bool ret = ((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXSubSet)((AC_MiddleTierPublic.PostProcessing.Calibration.ILineRelfectCalSubSetCollection)((ITRXCal)svs_rfcalibratorptr(channel).LRXParams).LRXSubSetCollections)[(MTEnum.CalNum)(marker)]).ReflectComponent.EnforcedPassivity;
            return ret;
        }


        /// <summary>
        /// SystamVariables.get/set: "LRLSINGPASSIVITYENFORCEMENT".
        /// </summary>
        public void svs_setLRLSINGPASSIVITYENFORCEMENT(int channel, int trace, int marker, int port, int reg, bool value)
        {
            ((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXSubSet)((AC_MiddleTierPublic.PostProcessing.Calibration.ILineRelfectCalSubSetCollection)((ITRXCal)svs_rfcalibratorptr(channel).LRXParams).LRXSubSetCollections)[(MTEnum.CalNum)0]).ReflectComponent.EnforcedPassivity = value;
        }

        /// <summary>
        /// SystamVariables.get/set: "LRLSINGPASSIVITYENFORCEMENT".
        /// </summary>
        public bool svs_getLRLSINGPASSIVITYENFORCEMENT(int channel, int trace, int marker, int port, int reg)
        {
            // The single variant always uses subset CalNum 0 and ignores marker. With marker 0, it
            // addresses the same subset as LRLPASSIVITYENFORCEMENT.
            bool ret = ((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXSubSet)((AC_MiddleTierPublic.PostProcessing.Calibration.ILineRelfectCalSubSetCollection)((ITRXCal)svs_rfcalibratorptr(channel).LRXParams).LRXSubSetCollections)[(MTEnum.CalNum)0]).ReflectComponent.EnforcedPassivity;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "TDPHASOR".
        /// </summary>
        public void svs_setTDPHASOR(int channel, int trace, int marker, int port, int reg, bool value)
        {
            svs_traceptr(channel, trace).TimeDomain.RangeSetup.IsPhaseImpulse = value;
        }

        /// <summary>
        /// SystamVariables.get/set: "TDPHASOR".
        /// </summary>
        public bool svs_getTDPHASOR(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = svs_traceptr(channel, trace).TimeDomain.RangeSetup.IsPhaseImpulse;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "TDSST0".
        /// </summary>
        public void svs_setTDSST0(int channel, int trace, int marker, int port, int reg, bool value)
        {
            svs_traceptr(channel, trace).TimeDomain.RangeSetup.StartStepAtT0 = value;
        }

        /// <summary>
        /// SystamVariables.get/set: "TDSST0".
        /// </summary>
        public bool svs_getTDSST0(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = svs_traceptr(channel, trace).TimeDomain.RangeSetup.StartStepAtT0;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "TDANTIGATE".
        /// </summary>
        public void svs_setTDANTIGATE(int channel, int trace, int marker, int port, int reg, bool value)
        {
            svs_traceptr(channel, trace).TimeDomain.GateSetup.Notch = value;
        }

        /// <summary>
        /// SystamVariables.get/set: "TDANTIGATE".
        /// </summary>
        public bool svs_getTDANTIGATE(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = svs_traceptr(channel, trace).TimeDomain.GateSetup.Notch;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "TDZOOMMODE".
        /// </summary>
        public void svs_setTDZOOMMODE(int channel, int trace, int marker, int port, int reg, bool value)
        {
            svs_traceptr(channel, trace).TimeDomain.TimeZoomMode = value;


        }

        /// <summary>
        /// SystamVariables.get/set: "TDZOOMMODE".
        /// </summary>
        public bool svs_getTDZOOMMODE(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = svs_traceptr(channel, trace).TimeDomain.TimeZoomMode;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "CONVERS"; 
        /// </summary>
        public void svs_setCONVERS(int channel, int trace, int marker, int port, int reg, bool value)
        {
            svs_traceptr(channel, trace).TraceConversion.ConversionMode = value;
        }

        /// <summary>
        /// SystamVariables.get/set: "CONVERS"; 
        /// </summary>
        public bool svs_getCONVERS(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = svs_traceptr(channel, trace).TraceConversion.ConversionMode;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "FLATFUNDPWRCORR"; Var "reg" not relevant.
        /// </summary>
        public void svs_setFLATFUNDPWRCORR(int channel, int trace, int marker, int port, int reg, bool value)
        {
            // Delegates to svs_setfundpwrcorr with a fixed true as its second argument. The getter
            // reads port 1 only, so the port argument plays no part in the round trip.
            svs_setfundpwrcorr(channel, true, value);
        }

        /// <summary>
        /// SystamVariables.get/set: "FLATFUNDPWRCORR"; Var "reg" not relevant.
        /// </summary>
        public bool svs_getFLATFUNDPWRCORR(int channel, int trace, int marker, int port, int reg)
        {
            // Always reads the FlatTestPort of port 1, whatever port is passed.
            bool ret = svs_portptr(channel, 1).FlatTestPort.IsFundPowerRequired;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "FLATUSEUSBPS"; 
        /// </summary>
        public void svs_setFLATUSEUSBPS(int channel, int trace, int marker, int port, int reg, bool value)
        {
            // Fixed to port 1. The port argument is ignored here, unlike FLATCORR.
            svs_portptr(channel, 1).FlatTestPort.IsUSBPowerSensorRequired = value;
        }

        /// <summary>
        /// SystamVariables.get/set: "FLATUSEUSBPS"; 
        /// </summary>
        public bool svs_getFLATUSEUSBPS(int channel, int trace, int marker, int port, int reg)
        {
            // Reads port 1 only, matching the setter.
            bool ret = svs_portptr(channel, 1).FlatTestPort.IsUSBPowerSensorRequired;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "FLATUSEUSBERICKSONPS"; Var "reg" not relevant.
        /// </summary>
        public void svs_setFLATUSEUSBERICKSONPS(int channel, int trace, int marker, int port, int reg, bool value)
        {
            // Delegates to svs_setEricksonPwrSensor with a fixed true, as FLATFUNDPWRCORR does.
            // The getter reads port 1's FlatTestPort.
            svs_setEricksonPwrSensor(channel, true, value);
        }

        /// <summary>
        /// SystamVariables.get/set: "FLATUSEUSBERICKSONPS"; Var "reg" not relevant.
        /// </summary>
        public bool svs_getFLATUSEUSBERICKSONPS(int channel, int trace, int marker, int port, int reg)
        {
            // Always reads port 1.
            bool ret = svs_portptr(channel, 1).FlatTestPort.IsUSBEricksonPowerSensorRequired;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "FLATCORR". 
        /// </summary>
        public void svs_setFLATCORR(int channel, int trace, int marker, int port, int reg, bool value)
        {
            // Unlike the other flatness flags, this one honours the port argument.
            svs_portptr(channel, port).IsFlatnessCal = value;
        }

        /// <summary>
        /// SystamVariables.get/set: "FLATCORR". 
        /// </summary>
        public bool svs_getFLATCORR(int channel, int trace, int marker, int port, int reg)
        {
            // Reads the flag of the port that is passed.
            bool ret = svs_portptr(channel, port).IsFlatnessCal;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "RCVCALON". Var "reg" not relevant.
        /// </summary>
        public void svs_setRCVCALON(int channel, int trace, int marker, int port, int reg, bool value)
        {
            // The receiver cal is switched per channel and trace, using svs_turnrecvcal.
            svs_turnrecvcal(channel, trace, value);
        }

        /// <summary>
        /// SystamVariables.get/set: "RCVCALON". Var "reg" not relevant.
        /// </summary>
        public bool svs_getRCVCALON(int channel, int trace, int marker, int port, int reg)
        {
            // Reports whether the receiver cal is on. ISRCVCAL separately reports whether one
            // exists.
            bool ret = svs_recvcal_ison(channel, trace);
            return ret;
        }

        /// <summary>
        /// SystamVariables.get: "ISRCVCAL". Var "reg" not relevant. This is a GET-ONLY flag.
        /// To determine whether a receiver cal exists
        /// </summary>
        public bool svs_getISRCVCAL(int channel, int trace, int marker, int port, int reg)
        {
            // Existence check only, with no setter. It is separate from RCVCALON's on/off state.
            bool ret = svs_recvcal_exists(channel, trace);
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "CWTIMEXAXIS". 
        /// </summary>
        public void svs_setCWTIMEXAXIS(int channel, int trace, int marker, int port, int reg, bool value)
        {
            svs_channelptr(channel).CWTimeAxis = value;
        }

        /// <summary>
        /// SystamVariables.get/set: "CWTIMEXAXIS". 
        /// </summary>
        public bool svs_getCWTIMEXAXIS(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = svs_channelptr(channel).CWTimeAxis;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "COUPLEMARKER". 
        /// </summary>
        public void svs_setCOUPLEMARKER(int channel, int trace, int marker, int port, int reg, bool value)
        {
            svs_channelptr(channel).CurrentApplication.Markers.Couple = value;
        }

        /// <summary>
        /// SystamVariables.get/set: "COUPLEMARKER". 
        /// </summary>
        public bool svs_getCOUPLEMARKER(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = svs_channelptr(channel).CurrentApplication.Markers.Couple;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "DISPLAYMARKERINOVERLAY"; Var "reg" not relevant.
        /// </summary>
        public void svs_setDISPLAYMARKERINOVERLAY(int channel, int trace, int marker, int port, int reg, bool value)
        {
            svs_channelptr(channel).CurrentApplication.Markers.DisplayMarkerInOverlayMode = value;
        }

        /// <summary>
        /// SystamVariables.get/set: "DISPLAYMARKERINOVERLAY"; Var "reg" not relevant.
        /// </summary>
        public bool svs_getDISPLAYMARKERINOVERLAY(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = svs_channelptr(channel).CurrentApplication.Markers.DisplayMarkerInOverlayMode;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "DISCRETEMARKER"; Var "reg" not relevant.
        /// </summary>
        public void svs_setDISCRETEMARKER(int channel, int trace, int marker, int port, int reg, bool value)
        {
            svs_traceptr(channel, trace).MarkerCollection.IsDiscreteMode = value;
        }

        /// <summary>
        /// SystamVariables.get/set: "DISCRETEMARKER"; Var "reg" not relevant.
        /// </summary>
        public bool svs_getDISCRETEMARKER(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = svs_traceptr(channel, trace).MarkerCollection.IsDiscreteMode;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "INVERTCOLORS"; Var "reg" not relevant.
        /// </summary>
        public void svs_setINVERTCOLORS(int channel, int trace, int marker, int port, int reg, bool value)
        {
            mts.ColorConfig.IsInvertColor = value;
        }

        /// <summary>
        /// SystamVariables.get/set: "INVERTCOLORS"; Var "reg" not relevant.
        /// </summary>
        public bool svs_getINVERTCOLORS(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = mts.ColorConfig.IsInvertColor;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "PULSEDPWRCAL"; Var "reg" not relevant.
        /// </summary>
        public void svs_setPULSEDPWRCAL(int channel, int trace, int marker, int port, int reg, bool value)
        {
            // All logic lives in svs_SetPulsedPwrCalBoolean, and only the channel is passed on.
            svs_SetPulsedPwrCalBoolean(channel, value);
        }

        /// <summary>
        /// SystamVariables.get: "PULSEDPWRCAL"; Var "reg" not relevant.
        /// </summary>
        public bool svs_getPULSEDPWRCAL(int channel, int trace, int marker, int port, int reg)
        {
            // Read through the matching helper, so it reflects whatever that helper derives for
            // the channel.
            bool ret = svs_GetPulsedPwrCalBoolean(channel);
            return ret;
        }

        /// <summary>
        /// SystamVariables.get: "CK100KPOINTS". This is a get-only.
        /// </summary>
        public bool svs_getCK100KPOINTS(int channel, int trace, int marker, int port, int reg)
        {
            // Configuration-wide and get-only. All arguments are ignored.
            bool ret = mts.Configuration.Is100KSetup;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "MARKERTABLE" an application-wide.
        /// </summary>
        public void svs_setMARKERTABLE(int channel, int trace, int marker, int port, int reg, bool value)
        {
            // Application-wide: the channel, trace and marker arguments do not select anything.
            mts.MarkerController.MarkerTable = value;
        }

        /// <summary>
        /// SystamVariables.get/set: "MARKERTABLE" an application-wide.
        /// </summary>
        public bool svs_getMARKERTABLE(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = mts.MarkerController.MarkerTable;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "MARKERSTATS" where (displays mean, min, max, sdev ~on/off) ala 
        /// Channel?.Tr?.Measure:Stats:Statistics<ON|1|OFF|0>.
        /// </summary>
        public void svs_setMARKERSTATS(int channel, int trace, int marker, int port, int reg, bool value)
        {
            // Per-trace statistics display flag. The marker argument is not used.
            svs_traceptr(channel, trace).MarkerCollection.StatisticInfo.IsStatisticDisplay = value;
        }

        /// <summary>
        /// SystamVariables.get/set: "MARKERSTATS" where (displays mean, min, max, sdev ~on/off) ala 
        /// Channel?.Tr?.Measure:Stats:Statistics<ON|1|OFF|0>.
        /// </summary>
        public bool svs_getMARKERSTATS(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = svs_traceptr(channel, trace).MarkerCollection.StatisticInfo.IsStatisticDisplay;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "COUPLEPWR"
        /// </summary>
        public void svs_setCOUPLEPWR(int channel, int trace, int marker, int port, int reg, bool value)
        {
            // Reached through the current application's linear frequency sweep, so it depends on
            // which application is current on the channel.
            svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.PortPowerCollection.CouplePwrItems = value;
        }

        /// <summary>
        /// SystamVariables.get/set: "COUPLEPWR"
        /// </summary>
        public bool svs_getCOUPLEPWR(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.PortPowerCollection.CouplePwrItems;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "PWRSLOPEON"; Var "reg" not relevant.
        /// </summary>
        public void svs_setPWRSLOPEON(int channel, int trace, int marker, int port, int reg, bool value)
        {
            // Same path as COUPLEPWR, so it is bound to the current application's linear frequency
            // sweep.
            svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.PortPowerCollection.IsPowerSlopeOn = value;
        }

        /// <summary>
        /// SystamVariables.get/set: "PWRSLOPEON"; Var "reg" not relevant.
        /// </summary>
        public bool svs_getPWRSLOPEON(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.PortPowerCollection.IsPowerSlopeOn;
            return ret;
        }

	   /// <summary>
        /// SystamVariables.get/set: "RFCOMBINERON".
        /// </summary>
        public void svs_setRFCOMBINERON(int channel, int trace, int marker, int port, int reg, bool value)
        {
            // Set through the svs_setrfcombinerswitch helper, but read back directly from
            // RFCombinerSwitchOn.
            svs_setrfcombinerswitch(channel, value);
        }

        /// <summary>
        /// SystamVariables.get/set: "RFCOMBINERON".
        /// </summary>
        public bool svs_getRFCOMBINERON(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = svs_channelptr(channel).RFCombinerSwitchOn;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "RFOUTPUT".
        /// </summary>
        public void svs_setRFPOWER(int channel, int trace, int marker, int port, int reg, bool value)
        {
            // The method name says RFPOWER, while the variable name in the summary is "RFOUTPUT".
            // It writes the channel's RFPowerState.
            svs_channelptr(channel).RFPowerState = value;
        }

        /// <summary>
        /// SystamVariables.get/set: "RFOUTPUT".
        /// </summary>
        public bool svs_getRFPOWER(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = svs_channelptr(channel).RFPowerState;
            return ret;
        }

	   /// <summary>
        /// SystamVariables.get/set: "APPLYALC".
        /// </summary>
        public void svs_setAPPLYALC(int channel, int trace, int marker, int port, int reg, bool value)
        {
            // Written on the shared diagnostics object, so the channel argument does not scope it.
            mts.Diagnostics.HardwareCal.ApplySetup.ApplyAlcCal = value;
        }

        /// <summary>
        /// SystamVariables.get: "APPLYALC".
        /// </summary>
        public bool svs_getAPPLYALC(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = mts.Diagnostics.HardwareCal.ApplySetup.ApplyAlcCal;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "LEVELSTATUSON".
        /// </summary>
        public void svs_setLEVELSTATUSON(int channel, int trace, int marker, int port, int reg, bool value)
        {
            // Shared diagnostics setting; the channel is ignored.
            mts.Diagnostics.HardwareCal.ApplySetup.LevelStatusOn = value;
        }

        /// <summary>
        /// SystamVariables.get: "LEVELSTATUSON".
        /// </summary>
        public bool svs_getLEVELSTATUSON(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = mts.Diagnostics.HardwareCal.ApplySetup.LevelStatusOn;
            return ret;
        }

	   /// <summary>
        /// SystamVariables.get/set: "APPLYINTERMATH".
        /// </summary>
        public void svs_setAPPLYINTERMATH(int channel, int trace, int marker, int port, int reg, bool value)
        {
            // Per-trace intra-trace math switch.
            svs_traceptr(channel, trace).IntraTrace.IntraTraceIsOn = value;
        }

        /// <summary>
        /// SystamVariables.get: "APPLYINTERMATH".
        /// </summary>
        public bool svs_getAPPLYINTERMATH(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = svs_traceptr(channel, trace).IntraTrace.IntraTraceIsOn;
            return ret;
        }   

	   /// <summary>
        /// SystamVariables.get/set: "MATHEQUTD".
        /// </summary>
        public void svs_setMATHEQUTD(int channel, int trace, int marker, int port, int reg, bool value)
        {
            svs_traceptr(channel, trace).IntraTrace.EquationEditorTimeDomainEnabled = value;
        }

        /// <summary>
        /// SystamVariables.get: "MATHEQUTD".
        /// </summary>
        public bool svs_getMATHEQUTD(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = svs_traceptr(channel, trace).IntraTrace.EquationEditorTimeDomainEnabled;
            return ret;
        }

        /// <summary>
        /// SystamVariables.get/set: "MEMTRACEDISPLAYSTATE".
        /// </summary>
        public void svs_setMEMTRACEDISPLAYSTATE(int channel, int trace, int marker, int port, int reg, bool value)
        {
            // Marker is passed through, so the memory-trace display state may depend on it as well
            // as on the channel and trace.
            this.svs_set_MemoryTraceDisplayState(channel, trace, marker, value);
        }

        /// <summary>
        /// SystamVariables.get: "MEMTRACEDISPLAYSTATE".
        /// </summary>
        public bool svs_getMEMTRACEDISPLAYSTATE(int channel, int trace, int marker, int port, int reg)
        {
            // Reads with the same channel, trace and marker tuple as the setter.
            bool ret = svs_get_MemoryTraceDisplayState(channel, trace, marker);
            return ret;
        }

        /// <summary>
        /// SystamVariables.get: "ISALLOWEDTDOMAIN". This is a get-only.
        /// </summary>
        public bool svs_getISALLOWEDTDOMAIN(int channel, int trace, int marker, int port, int reg)
        {
            // var "channel" not relevant...
            bool ret = mts.Configuration.OptionsAvailable.TimeDomain_002;
            // Option flag only; it does not say whether time domain is active on a trace.
            return ret;
        }

        /// <summary>
        /// SystamVariables.get: "ISALLOWEDRCVROFFSET". This is a get-only.
        /// </summary>
        public bool svs_getISALLOWEDRCVROFFSET(int channel, int trace, int marker, int port, int reg)
        {
            // var "channel" not relevant...
            bool ret = mts.Configuration.OptionsAvailable.ReceiverOffset_007;
            return ret;
        }        

        /// <summary>
        /// SystamVariables.get: "ISALLOWEDRFCOMB". This is a get-only.
        /// </summary>
        public bool svs_getISALLOWEDRFCOMB(int channel, int trace, int marker, int port, int reg)
        {
            // var "channel" not relevant...
            bool ret = mts.Configuration.OptionsAvailable.RFCombiner_032;
            return ret;
        }        

		/// <summary>
        /// SystamVariables.get: "ISALLOWEDTMS". This is a get-only.
        /// </summary>
        public bool svs_getISALLOWEDTMS(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = mts.Configuration.OptionsAvailable.TrueBalDiffMeas_043;
            return ret;
        }        

		/// <summary>
        /// SystamVariables.get: "ISALLOWEDPULSE". This is a get-only.
        /// </summary>
        public bool svs_getISALLOWEDPULSE(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = mts.Configuration.OptionsAvailable.Pulse_042;
            return ret;
        }   

		/// <summary>
        /// SystamVariables.get: "ISALLOWEDSECONDSOURCE". This is a get-only.
        /// </summary>
        public bool svs_getISALLOWEDSECONDSOURCE(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = mts.Configuration.OptionsAvailable.SecondSource_031;
            return ret;
        }

		/// <summary>
        /// SystamVariables.get: "ISALLOWEDIMD". This is a get-only.
        /// </summary>
        public bool svs_getISALLOWEDIMD(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = mts.Configuration.OptionsAvailable.IMDView_044;
            return ret;
        }

		/// <summary>
        /// SystamVariables.get: "ISALLOWEDFCW". This is a get-only.
        /// </summary>
        public bool svs_getISALLOWEDFCW(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = mts.Configuration.OptionsAvailable.FastCW_046;
            return ret;
        }

		/// <summary>
        /// SystamVariables.get: "ISALLOWEDTED". This is a get-only.
        /// </summary>
        public bool svs_getISALLOWEDTED(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = mts.Configuration.OptionsAvailable.EyeDiagram_047;
            return ret;
        }

		/// <summary>
        /// SystamVariables.get: "ISALLOWEDAFCW". This is a get-only.
        /// </summary>
        public bool svs_getISALLOWEDAFCW(int channel, int trace, int marker, int port, int reg)
        {
            // check to see if the AFCW option is there (selectable)
            bool ret = mts.Configuration.OptionsAvailable.IFDigitizer_035 && mts.Configuration.OptionsAvailable.FastCW_046;
            return ret;
        }

		/// <summary>
        /// SystamVariables.get: "ISALLOWEDUFX". This is a get-only.
        /// </summary>
        public bool svs_getISALLOWEDUFX(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = mts.Configuration.OptionsAvailable.UFX_021;
            return ret;
        }

		/// <summary>
        /// SystamVariables.set/get: "DISPACTCHANSWEEP".
        /// </summary>
        public void svs_setDISPACTCHANSWEEP(int channel, int trace, int marker, int port, int reg, bool value)
        {
            // Collection-wide flag: one value covers all channels, so the channel argument is
            // ignored.
            mts.ChannelCollection.SweepOnlyActChannel = value;
        }

		/// <summary>
        /// SystamVariables.set/get: "DISPACTCHANSWEEP".
        /// </summary>
        public bool svs_getDISPACTCHANSWEEP(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = mts.ChannelCollection.SweepOnlyActChannel;
            return ret;
        }

		 /// <summary>
        /// SystamVariables.set/get: "SEQREFLSTATE". Var "reg" is not relevant.
        /// </summary>
        public void svs_setSEQREFLSTATE(int channel, int trace, int marker, int port, int reg, bool value)
        {
            // Reached through the channel's RF calibrator network-extraction setup.
            svs_rfcalibratorptr(channel).NtwkExtraction.SequentialExtractionSetup.IncludeReflect = value;
        }

		/// <summary>
        /// SystamVariables.set/get: "SEQREFLSTATE". Var "reg" is not relevant.
        /// </summary>
        public bool svs_getSEQREFLSTATE(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = svs_rfcalibratorptr(channel).NtwkExtraction.SequentialExtractionSetup.IncludeReflect;
            return ret;
        }

		/// <summary>
        /// SystamVariables.set/get: "PLOCDZEROMATCH". Var "reg" is not relevant.
        /// </summary>
        public void svs_setPLOCDZEROMATCH(int channel, int trace, int marker, int port, int reg, bool value)
        {
            ((IPhaseLocalizedType)svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeD).ZeroMatchTerms = value;
        }

		/// <summary>
        /// SystamVariables.set/get: "PLOCDZEROMATCH". Var "reg" is not relevant.
        /// </summary>
        public bool svs_getPLOCDZEROMATCH(int channel, int trace, int marker, int port, int reg)
        {
            // The cast to IPhaseLocalizedType throws InvalidCastException if PhaseLocalizedTypeD
            // does not implement it. The same holds for the F and G variants below.
            bool ret = ((IPhaseLocalizedType)svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeD).ZeroMatchTerms;
            return ret;
        }

		/// <summary>
        /// SystamVariables.set/get: "PLOCFZEROMATCH". Var "reg" is not relevant.
        /// </summary>
        public void svs_setPLOCFZEROMATCH(int channel, int trace, int marker, int port, int reg, bool value)
        {
            ((IPhaseLocalizedType)svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeF).ZeroMatchTerms = value;
        }

		/// <summary>
        /// SystamVariables.set/get: "PLOCFZEROMATCH". Var "reg" is not relevant.
        /// </summary>
        public bool svs_getPLOCFZEROMATCH(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = ((IPhaseLocalizedType)svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeF).ZeroMatchTerms;
            return ret;
        }

		/// <summary>
        /// SystamVariables.set/get: "PLOCGZEROMATCH". Var "reg" is not relevant.
        /// </summary>
        public void svs_setPLOCGZEROMATCH(int channel, int trace, int marker, int port, int reg, bool value)
        {
            ((IPhaseLocalizedType)svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG).ZeroMatchTerms = value;
        }

		/// <summary>
        /// SystamVariables.set/get: "PLOCGZEROMATCH". Var "reg" is not relevant.
        /// </summary>
        public bool svs_getPLOCGZEROMATCH(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = ((IPhaseLocalizedType)svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG).ZeroMatchTerms;
            return ret;
        }

		/// <summary>
        /// SystamVariables.set/get: "PLOCGZEROCOUPLINGTERMS". Var "reg" is not relevant.
        /// </summary>
        public void svs_setPLOCGZEROCOUPLINGTERMS(int channel, int trace, int marker, int port, int reg, bool value)
        {
            ((IPhaseLocalizedType)svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG).ZeroCouplingTerms = value;
        }

		/// <summary>
        /// SystamVariables.set/get: "PLOCGZEROCOUPLINGTERMS". Var "reg" is not relevant.
        /// </summary>
        public bool svs_getPLOCGZEROCOUPLINGTERMS(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = ((IPhaseLocalizedType)svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG).ZeroCouplingTerms;
            return ret;
        }

		/// <summary>
        /// SystamVariables.set/get: "PLOCGMIXEDMODE". Var "reg" is not relevant.
        /// </summary>
        public void svs_setPLOCGMIXEDMODE(int channel, int trace, int marker, int port, int reg, bool value)
        {
            ((IPhaseLocalizedType)svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG).MixedModeSetup.EnableMixedMode = value; 
        }

		/// <summary>
        /// SystamVariables.set/get: "PLOCGMIXEDMODE". Var "reg" is not relevant.
        /// </summary>
        public bool svs_getPLOCGMIXEDMODE(int channel, int trace, int marker, int port, int reg)
        {
            // Mixed mode is exposed for type G only in this set.
            bool ret = ((IPhaseLocalizedType)svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG).MixedModeSetup.EnableMixedMode;
            return ret;
        }

		/// <summary>
        /// SystamVariables.set/get: "PLOCDUSEREF". Var "reg" is not relevant.
        /// </summary>
        public void svs_setPLOCDUSEREF(int channel, int trace, int marker, int port, int reg, bool value)
        {
            ((IPhaseLocalizedType)svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeD).UseRefImpedanceforInnerPlane = value;
        }

		/// <summary>
        /// SystamVariables.set/get: "PLOCDUSEREF". Var "reg" is not relevant.
        /// </summary>
        public bool svs_getPLOCDUSEREF(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = ((IPhaseLocalizedType)svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeD).UseRefImpedanceforInnerPlane;
            return ret;
        }

		/// <summary>
        /// SystamVariables.set/get: "PLOCFUSEREF". Var "reg" is not relevant.
        /// </summary>
        public void svs_setPLOCFUSEREF(int channel, int trace, int marker, int port, int reg, bool value)
        {
            ((IPhaseLocalizedType)svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeF).UseRefImpedanceforInnerPlane = value;
        }

		/// <summary>
        /// SystamVariables.set/get: "PLOCFUSEREF". Var "reg" is not relevant.
        /// </summary>
        public bool svs_getPLOCFUSEREF(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = ((IPhaseLocalizedType)svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeF).UseRefImpedanceforInnerPlane;
            return ret;
        }

		/// <summary>
        /// SystamVariables.set/get: "PLOCGUSEREF". Var "reg" is not relevant.
        /// </summary>
        public void svs_setPLOCGUSEREF(int channel, int trace, int marker, int port, int reg, bool value)
        {
            ((IPhaseLocalizedType)svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG).UseRefImpedanceforInnerPlane = value;
        }

		/// <summary>
        /// SystamVariables.set/get: "PLOCGUSEREF". Var "reg" is not relevant.
        /// </summary>
        public bool svs_getPLOCGUSEREF(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = ((IPhaseLocalizedType)svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG).UseRefImpedanceforInnerPlane;
            return ret;
        }

		/// <summary>
        /// SystamVariables.set/get: "PLOCDREFLAUTO". Var "reg" is not relevant.
        /// </summary>
        public void svs_setPLOCDREFLAUTO(int channel, int trace, int marker, int port, int reg, bool value)
        {
            // The type-D object and the value are handed to a shared helper, which maps the bool
            // onto a reflect control type. The F and G variants reuse it.
            svs_setPhaseLocalizedReflectControlType(svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeD, value);
        }

		/// <summary>
        /// SystamVariables.set/get: "PLOCDREFLAUTO". Var "reg" is not relevant.
        /// </summary>
        public bool svs_getPLOCDREFLAUTO(int channel, int trace, int marker, int port, int reg)
        {
            // The bool is derived by svs_getPhaseLocalizedReflectControlType from the type-D
            // control type.
            bool ret = svs_getPhaseLocalizedReflectControlType(svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeD);
            return ret;
        }

		/// <summary>
        /// SystamVariables.set/get: "PLOCFREFLAUTO". Var "reg" is not relevant.
        /// </summary>
        public void svs_setPLOCFREFLAUTO(int channel, int trace, int marker, int port, int reg, bool value)
        {
            svs_setPhaseLocalizedReflectControlType(svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeF, value);
        }

		/// <summary>
        /// SystamVariables.set/get: "PLOCFREFLAUTO". Var "reg" is not relevant.
        /// </summary>
        public bool svs_getPLOCFREFLAUTO(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = svs_getPhaseLocalizedReflectControlType(svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeF);
            return ret;
        }

		/// <summary>
        /// SystamVariables.set/get: "PLOCGREFLAUTO". Var "reg" is not relevant.
        /// </summary>
        public void svs_setPLOCGREFLAUTO(int channel, int trace, int marker, int port, int reg, bool value)
        {
            svs_setPhaseLocalizedReflectControlType(svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG, value);
        }

		/// <summary>
        /// SystamVariables.set/get: "PLOCGREFLAUTO". Var "reg" is not relevant.
        /// </summary>
        public bool svs_getPLOCGREFLAUTO(int channel, int trace, int marker, int port, int reg)
        {
            bool ret = svs_getPhaseLocalizedReflectControlType(svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG);
            return ret;
        }

		/// <summary>
        /// SystamVariables.get: "PLOCDREFLISMEAS". Var "reg" is not relevant.
        /// </summary>
        public bool svs_getPLOCDREFLISMEAS(int channel, int trace, int marker, int port, int reg)
        {
            // Get-only measured-data check. It passes trace and the D extraction type into the
            // helper rather than the type object.
            bool ret = svs_IsPhaseLocalizedReflectDataMeasured(channel, trace, MTEnum.PhaseLocalizedNtwkExtractionType.PhaseLocalizedTypeD);
            return ret;
        }

		/// <summary>
        /// SystamVariables.get: "PLOCFREFLISMEAS". Var "reg" is not relevant.
        /// </summary>
        public bool svs_getPLOCFREFLISMEAS(int channel, int trace, int marker, int port, int reg)
        {
            // Same check for type F.
            bool ret = svs_IsPhaseLocalizedReflectDataMeasured(channel, trace, MTEnum.PhaseLocalizedNtwkExtractionType.PhaseLocalizedTypeF);
            return ret;
        }
    }

}
