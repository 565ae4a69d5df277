/*
 * Exposes float-valued instrument settings as get and set pairs that all take the same five
 * integer selectors (channel, trace, marker, port, reg), whether or not they use them. Each
 * accessor finds its target object through a helper such as svs_channelptr, svs_traceptr,
 * svs_markerptr, svs_portptr or svs_pswpportptr, or through the shared mts root, then reads or
 * writes one property or forwards to another svs_ helper. The settings cover segmented-sweep
 * source power, external analog output, source power limits, marker searches, reference planes,
 * power sweep, limit lines and several standalone values. Where a port or source number meets an
 * enum, it is 1-based and becomes 0-based before the cast.
 */
namespace SystemVariables
{
    public partial class SYSVars
    {

        /// <summary>
        /// read By The Power Sweep for each Segment
        /// </summary>
        public float svs_getISEGMNNMBBPOWER(int channel, int trace, int marker, int port, int reg)
        {
            
            // The segment comes from the trace argument, not from svs_currentISegment as in the
            // other index-based accessors: trace is used as a 1-based segment number, so trace 3
            // reads Segments[2]. Port works the same way, so port 2 becomes PortNumberEnum value
            // 1. The explicit interface cast throws InvalidCastException if svs_indexbasedptr
            // returns an object that does not implement IIndexBasedSegmentedSweep.
            float result = ((AC_MiddleTierPublic.Sweep.IIndexBasedSegmentedSweep)
	    svs_indexbasedptr(channel)).Segments[trace - 1].PowerCollections[(AC_MiddleTierPublic.MTEnum.PortNumberEnum)(port - 1)].SrcPowerAbove54G;
            return result;
        }
        /// <summary>
        /// Set the power for the Power Sweep.
        /// </summary>
        public void svs_setFSEGMPOWER(int channel, int trace, int marker, int port, int reg, float value)
        {
            ((AC_MiddleTierPublic.Sweep.IFreqBasedSegmentedSweep)svs_freqbasedptr(channel)).Segments[svs_currentFSegment(channel)].PowerCollections[(AC_MiddleTierPublic.MTEnum.PortNumberEnum)(port - 1)].SrcPower = value;
        }

        /// <summary>
        /// Read the power for the Power Sweep.
        /// </summary>
        public float svs_getFSEGMPOWER(int channel, int trace, int marker, int port, int reg)
        {
            // Frequency-based segments are addressed through svs_currentFSegment(channel), so all
            // four FSEGM accessors act on whichever segment that helper reports for the channel. A
            // set followed by a get for the same channel and port touches the same SrcPower entry
            // only while that current segment stays unchanged between the two calls. Port 1 maps
            // to PortNumberEnum 0. The trace, marker and reg arguments play no part.
            float result = ((AC_MiddleTierPublic.Sweep.IFreqBasedSegmentedSweep)svs_freqbasedptr(channel)).Segments[svs_currentFSegment(channel)].PowerCollections[(AC_MiddleTierPublic.MTEnum.PortNumberEnum)(port - 1)].SrcPower;
            return result;
        }
        /// <summary>
        /// Set the power for the high frequency source in the Power Sweep.
        /// </summary>
        public void svs_setFSEGMMBBPOWER(int channel, int trace, int marker, int port, int reg, float value)
        {
            ((AC_MiddleTierPublic.Sweep.IFreqBasedSegmentedSweep)svs_freqbasedptr(channel)).Segments[svs_currentFSegment(channel)].PowerCollections[(AC_MiddleTierPublic.MTEnum.PortNumberEnum)(port - 1)].SrcPowerAbove54G = value;
        }

        /// <summary>
        /// Read the power for the high frequency source in the Power Sweep.
        /// </summary>
        public float svs_getFSEGMMBBPOWER(int channel, int trace, int marker, int port, int reg)
        {
            // SrcPowerAbove54G sits in the same per-port PowerCollections entry as SrcPower but is
            // a separate property. svs_setFSEGMMBBPOWER writes it, and the plain FSEGMPOWER pair
            // never reaches it.
            float result = ((AC_MiddleTierPublic.Sweep.IFreqBasedSegmentedSweep)svs_freqbasedptr(channel)).Segments[svs_currentFSegment(channel)].PowerCollections[(AC_MiddleTierPublic.MTEnum.PortNumberEnum)(port - 1)].SrcPowerAbove54G;
            return result;
        }
        /// <summary>
        /// Set the power for the Power Sweep.
        /// </summary>
        public void svs_setISEGMPOWER(int channel, int trace, int marker, int port, int reg, float value)
        {
            ((AC_MiddleTierPublic.Sweep.IIndexBasedSegmentedSweep)svs_indexbasedptr(channel)).Segments[svs_currentISegment(channel)].PowerCollections[(AC_MiddleTierPublic.MTEnum.PortNumberEnum)(port - 1)].SrcPower = value;
        }

        /// <summary>
        /// Read the power for the Power Sweep.
        /// </summary>
        public float svs_getISEGMPOWER(int channel, int trace, int marker, int port, int reg)
        {
            // This is the index-based counterpart of svs_getFSEGMPOWER and uses the same segment
            // and port lookup. The sweep comes from svs_indexbasedptr, is cast to
            // IIndexBasedSegmentedSweep, and is indexed by svs_currentISegment instead of
            // svs_currentFSegment.
            float result = ((AC_MiddleTierPublic.Sweep.IIndexBasedSegmentedSweep)
	    svs_indexbasedptr(channel)).Segments[svs_currentISegment(channel)].PowerCollections[(AC_MiddleTierPublic.MTEnum.PortNumberEnum)(port - 1)].SrcPower;
            return result;
        }
        /// <summary>
        /// Set the power for the high frequency source in the Power Sweep.
        /// </summary>
        public void svs_setISEGMMBBPOWER(int channel, int trace, int marker, int port, int reg, float value)
        {
            ((AC_MiddleTierPublic.Sweep.IIndexBasedSegmentedSweep)
            svs_indexbasedptr(channel)).Segments[svs_currentISegment(channel)].PowerCollections[(AC_MiddleTierPublic.MTEnum.PortNumberEnum)(port - 1)].SrcPowerAbove54G = value;
        }

        /// <summary>
        /// Read the power for the high frequency source in the Power Sweep.
        /// </summary>
        public float svs_getISEGMMBBPOWER(int channel, int trace, int marker, int port, int reg)
        {
            // Reads the segment that svs_currentISegment reports, the same one
            // svs_setISEGMMBBPOWER writes. svs_getISEGMNNMBBPOWER reads the same property but
            // takes the segment from trace.
            float result = ((AC_MiddleTierPublic.Sweep.IIndexBasedSegmentedSweep)
	    svs_indexbasedptr(channel)).Segments[svs_currentISegment(channel)].PowerCollections[(AC_MiddleTierPublic.MTEnum.PortNumberEnum)(port - 1)].SrcPowerAbove54G;
            return result;
        }
        /// <summary>
        /// The external analog output pairs all act on the ExtAnalogOut object of the channel
        /// returned by svs_channelptr. Trace, marker, port and reg are ignored, except in DLEVEL,
        /// which uses port. Values pass straight through with no range check here, so any required
        /// ordering of StartV against StopV or MinV against MaxV is left to ExtAnalogOut itself.
        /// </summary>
        public void svs_setAOUTSTARTV(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_channelptr(channel).ExtAnalogOut.StartV = value;
        }
        public float svs_getAOUTSTARTV(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_channelptr(channel).ExtAnalogOut.StartV;
            return result;
        }
        /// <summary>
        /// StopV is written independently of StartV. Setting one does not go through the other's
        /// accessor.
        /// </summary>
        public void svs_setAOUTSTOPV(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_channelptr(channel).ExtAnalogOut.StopV = value;
        }
        public float svs_getAOUTSTOPV(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_channelptr(channel).ExtAnalogOut.StopV;
            return result;
        }
        /// <summary>
        /// PulseWidth is stored as given, in whatever unit ExtAnalogOut expects. No conversion is
        /// applied here.
        /// </summary>
        public void svs_setAOUTPWIDTH(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_channelptr(channel).ExtAnalogOut.PulseWidth = value;
        }
        public float svs_getAOUTPWIDTH(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_channelptr(channel).ExtAnalogOut.PulseWidth;
            return result;
        }
        
        /// <summary>
        /// The driven level is kept per port. The 1-based port selects an entry of
        /// DrivenPortVoltCollection (port 1 → PortNumberEnum 0), so each driven port on one channel
        /// holds its own voltage.
        /// </summary>
        public void svs_setAOUTDLEVEL(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_channelptr(channel).ExtAnalogOut.DrivenPortVoltCollection[(AC_MiddleTierPublic.MTEnum.PortNumberEnum)(port - 1)].DrivenPortVolt = value;
        }
        public float svs_getAOUTDLEVEL(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_channelptr(channel).ExtAnalogOut.DrivenPortVoltCollection[(AC_MiddleTierPublic.MTEnum.PortNumberEnum)(port - 1)].DrivenPortVolt;
            return result;
        }
        /// <summary>
        /// MinV and MaxV are separate properties that these accessors never compare with each
        /// other.
        /// </summary>
        public void svs_setAOUTMINV(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_channelptr(channel).ExtAnalogOut.MinV = value;
        }
        public float svs_getAOUTMINV(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_channelptr(channel).ExtAnalogOut.MinV;
            return result;
        }
        
        public void svs_setAOUTMAXV(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_channelptr(channel).ExtAnalogOut.MaxV = value;
        }
        public float svs_getAOUTMAXV(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_channelptr(channel).ExtAnalogOut.MaxV;
            return result;
        }
        /// <summary>
        /// External sources belong to the whole instrument through mts, so the channel argument is
        /// ignored. Trace supplies the 1-based source number instead: trace 1 addresses ExtSrcEnum
        /// value 0 and trace 2 value 1. The power goes to that source's SrcPowerConfig.
        /// </summary>
        public void svs_setEXTPOW(int channel, int trace, int marker, int port, int reg, float value)
        {
            mts.ExternalSrcs[(AC_MiddleTierPublic.MTEnum.ExtSrcEnum)(trace - 1)].SrcPowerConfig.Power = value;
        }
        public float svs_getEXTPOW(int channel, int trace, int marker, int port, int reg)
        {
            float result = mts.ExternalSrcs[(AC_MiddleTierPublic.MTEnum.ExtSrcEnum)(trace - 1)].SrcPowerConfig.Power;
            return result;
        }
        /// <summary>
        /// MINSRCPWR, MAXSRCPWR and DFLTSRCPWR are read-only and come from the global
        /// mts.Configuration. Every argument is ignored, so any channel or port returns the same
        /// value.
        /// </summary>
        public float svs_getMINSRCPWR(int channel, int trace, int marker, int port, int reg)
        {
            float result = mts.Configuration.MinSrcPower;
            return result;
        }
        public float svs_getMAXSRCPWR(int channel, int trace, int marker, int port, int reg)
        {
            // MaxSrcPower goes through an explicit float cast, as does DfltSrcPower below, while
            // MinSrcPower is returned without one. If the source property is wider than float, it
            // is rounded to float precision here.
            float result = (float)mts.Configuration.MaxSrcPower;
            return result;
        }
        public float svs_getDFLTSRCPWR(int channel, int trace, int marker, int port, int reg)
        {
            float result = (float)mts.Configuration.DfltSrcPower;
            return result;
        }
        /// <summary>
        /// A write goes through svs_set_scaleparameter with ScaleParam.Pha_Offset instead of
        /// assigning Scaling.PhaseOffset directly. Any extra work tied to a scale change happens
        /// inside that helper. The getter below reads Scaling.PhaseOffset straight from the trace.
        /// </summary>
        public void svs_setPHASEOFFSET(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_set_scaleparameter(channel, trace, AC_MiddleTierPublic.MTEnum.ScaleParam.Pha_Offset, value);
        }
        public float svs_getPHASEOFFSET(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_traceptr(channel, trace).Scaling.PhaseOffset;
            return result;
        }
        /// <summary>
        /// FLATLEVEL and PWRSLOPE reach the port object through svs_portptr(channel, port). The
        /// port number is passed on unchanged, so these accessors do no 1-based to 0-based
        /// conversion themselves.
        /// </summary>
        public void svs_setFLATLEVEL(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_portptr(channel, port).FlatTestPort.TargetPower = value;
        }
        public float svs_getFLATLEVEL(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_portptr(channel, port).FlatTestPort.TargetPower;
            return result;
        }

        /// <summary>
        /// Slope belongs to the same port object as FlatTestPort but sits directly on it rather
        /// than in a sub-object.
        /// </summary>
        public void svs_setPWRSLOPE(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_portptr(channel, port).Slope = value;
        }
        public float svs_getPWRSLOPE(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_portptr(channel, port).Slope;
            return result;
        }
        /// <summary>
        /// Read-only. Returns UpperMarkerValue of whichever marker is currently active on the
        /// trace, so the marker argument plays no part.
        /// </summary>
        public float svs_getACTVMARKERYPOS(int channel, int trace, int marker, int port, int reg)
        {
            return svs_traceptr(channel, trace).MarkerCollection.ActiveMarker.UpperMarkerValue;
        }
        /// <summary>
        /// The X and Y marker locations share one pair of helpers, svs_SetMarkerLocationOffset and
        /// svs_GetMarkerLocationOffset. The bool argument picks the axis: true for X, false for Y.
        /// The marker argument is not passed on.
        /// </summary>
        public void svs_setMARKERLOCATIONX(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_SetMarkerLocationOffset(channel, trace, true,value);
        }
        public float svs_getMARKERLOCATIONX(int channel, int trace, int marker, int port, int reg)
        {
            return svs_GetMarkerLocationOffset(channel, trace,true);
        }
        /// <summary>
        /// Same helper as the X setter, with the axis flag set to false.
        /// </summary>
        public void svs_setMARKERLOCATIONY(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_SetMarkerLocationOffset(channel, trace, false, value);
        }
        public float svs_getMARKERLOCATIONY(int channel, int trace, int marker, int port, int reg)
        {
            return svs_GetMarkerLocationOffset(channel, trace,false);
        }
        /// <summary>
        /// This calls the three-argument overload svs_setRPFDEPEXP(channel, port, value), not
        /// itself. Overload resolution picks by argument count, and trace, marker and reg are
        /// dropped on the way.
        /// </summary>
        public void svs_setRPFDEPEXP(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_setRPFDEPEXP(channel, port, value);
        }
        public float svs_getRPFDEPEXP(int channel, int trace, int marker, int port, int reg)
        {
            // The per-port reference plane entry belongs to the channel's current application and
            // is selected by the 1-based port (port 1 → PortNumberEnum 0). Switching the current
            // application changes which entry is read. ExponentVal is cast to float before it is
            // returned.
            float result = (float)svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferencePortCollection[(AC_MiddleTierPublic.MTEnum.PortNumberEnum)(port - 1)].ExponentVal;
            return result;
        }
        /// <summary>
        /// Forwards to svs_setRPPhaseOffset(channel, port, value). The getter below reads
        /// PhaseOffset from the same per-port entry without a cast.
        /// </summary>
        public void svs_setRPPHASEOFF(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_setRPPhaseOffset(channel, port, value);
        }
        public float svs_getRPPHASEOFF(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferencePortCollection[(AC_MiddleTierPublic.MTEnum.PortNumberEnum)(port - 1)].PhaseOffset;
            return result;
        }
        /// <summary>
        /// Trace-level counterparts of the port-based reference plane pairs. The setter forwards to
        /// a three-argument overload of the same name. The getter finds its
        /// ReferenceTraceCollection entry through svs_getTraceEnum(channel, trace), which turns the
        /// trace number into the collection key.
        /// </summary>
        public void svs_setTRRPFDEPEXP(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_setTRRPFDEPEXP(channel, trace, value);
        }
        public float svs_getTRRPFDEPEXP(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferenceTraceCollection[svs_getTraceEnum(channel, trace)].ExponentVal;
            return result;
        }
        public void svs_setTRRPPHASEOFF(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_setTRRPPHASEOFF(channel, trace, value);
        }
        public float svs_getTRRPPHASEOFF(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferenceTraceCollection[svs_getTraceEnum(channel, trace)].PhaseOffset;
            return result;
        }
        /// <summary>
        /// Single-marker target search settings live on the marker returned by
        /// svs_markerptr(channel, trace, marker). Target value, relative target value and tolerance
        /// are three separate properties of its MarkerTarget object.
        /// </summary>
        public void svs_setTMKRSRCHVAL(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_markerptr(channel, trace, marker).MarkerTarget.TargetValue = value;
        }
        public float svs_getTMKRSRCHVAL(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_markerptr(channel, trace, marker).MarkerTarget.TargetValue;
            return result;
        }
        public void svs_setTMKRSRCHREL(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_markerptr(channel, trace, marker).MarkerTarget.RelativeTargetValue = value;
        }
        public float svs_getTMKRSRCHREL(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_markerptr(channel, trace, marker).MarkerTarget.RelativeTargetValue;
            return result;
        }
        public void svs_setTMKRSRCHTOLVAL(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_markerptr(channel, trace, marker).MarkerTarget.Tolerance = value;
        }
        public float svs_getTMKRSRCHTOLVAL(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_markerptr(channel, trace, marker).MarkerTarget.Tolerance;
            return result;
        }
        /// <summary>
        /// Multi-target settings belong to the trace's MarkerCollection rather than to a marker.
        /// The marker argument is ignored, and the trace holds one target value and one tolerance
        /// for its multi-target search.
        /// </summary>
        public void svs_setMTMKRSRCHVAL(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_traceptr(channel, trace).MarkerCollection.MultiTarget.TargetValue = value;
        }
        public float svs_getMTMKRSRCHVAL(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_traceptr(channel, trace).MarkerCollection.MultiTarget.TargetValue;
            return result;
        }
        public void svs_setMTMKRSRCHTOL(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_traceptr(channel, trace).MarkerCollection.MultiTarget.Tolerance = value;
        }
        public float svs_getMTMKRSRCHTOL(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_traceptr(channel, trace).MarkerCollection.MultiTarget.Tolerance;
            return result;
        }
        /// <summary>
        /// Peak search excursion and threshold follow the same split as target search. These pairs
        /// act per marker, and the MPMKR pairs below act per trace through
        /// MarkerCollection.MultiPeak.
        /// </summary>
        public void svs_setPMKRSRCHEXCURS(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_markerptr(channel, trace, marker).MarkerPeak.Excursion = value;
        }
        public float svs_getPMKRSRCHEXCURS(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_markerptr(channel, trace, marker).MarkerPeak.Excursion;
            return result;
        }
        public void svs_setPMKRSRCHTHRESH(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_markerptr(channel, trace, marker).MarkerPeak.Threshold = value;
        }
        public float svs_getPMKRSRCHTHRESH(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_markerptr(channel, trace, marker).MarkerPeak.Threshold;
            return result;
        }
        /// <summary>
        /// Trace-wide peak search values. Setting them does not change any single marker's
        /// MarkerPeak values from the PMKR pairs.
        /// </summary>
        public void svs_setMPMKRSRCHEXCURS(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_traceptr(channel, trace).MarkerCollection.MultiPeak.Excursion = value;
        }
        public float svs_getMPMKRSRCHEXCURS(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_traceptr(channel, trace).MarkerCollection.MultiPeak.Excursion;
            return result;
        }
        public void svs_setMPMKRSRCHTHRESH(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_traceptr(channel, trace).MarkerCollection.MultiPeak.Threshold = value;
        }
        public float svs_getMPMKRSRCHTHRESH(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_traceptr(channel, trace).MarkerCollection.MultiPeak.Threshold;
            return result;
        }
        /// <summary>
        /// Bandwidth search parameters are kept per marker in BandwidthParameters. The defined
        /// value, both shape factors and the reference value can be written. QFactor and Loss only
        /// have getters in this group.
        /// </summary>
        public void svs_setBANDW3DBPOINT(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_markerptr(channel, trace, marker).BandwidthParameters.DefinedValue = value;
        }
        public float svs_getBANDW3DBPOINT(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_markerptr(channel, trace, marker).BandwidthParameters.DefinedValue;
            return result;
        }
        public void svs_setBANDWSHAPEHI(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_markerptr(channel, trace, marker).BandwidthParameters.HighShapeFactor = value;
        }
        public float svs_getBANDWSHAPEHI(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_markerptr(channel, trace, marker).BandwidthParameters.HighShapeFactor;
            return result;
        }
        public void svs_setBANDWSHAPELO(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_markerptr(channel, trace, marker).BandwidthParameters.LowShapeFactor = value;
        }
        public float svs_getBANDWSHAPELO(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_markerptr(channel, trace, marker).BandwidthParameters.LowShapeFactor;
            return result;
        }
        /// <summary>
        /// QFactor and Loss are read from the same BandwidthParameters object that the writable
        /// values above configure. No setter here writes them.
        /// </summary>
        public float svs_getBANDWQFACTOR(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_markerptr(channel, trace, marker).BandwidthParameters.QFactor;
            return result;
        }
        public float svs_getBANDWLOSS(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_markerptr(channel, trace, marker).BandwidthParameters.Loss;
            return result;
        }
        public void svs_setBANDWREFVALUE(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_markerptr(channel, trace, marker).BandwidthParameters.ReferenceValue = value;
        }
        public float svs_getBANDWREFVALUE(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_markerptr(channel, trace, marker).BandwidthParameters.ReferenceValue;
            return result;
        }
        /// <summary>
        /// The notch accessors mirror the bandwidth accessors one for one but use NotchParameters.
        /// The two searches therefore keep separate settings on the same marker.
        /// </summary>
        public void svs_setNOTCH3DBPOINT(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_markerptr(channel, trace, marker).NotchParameters.DefinedValue = value;
        }
        public float svs_getNOTCH3DBPOINT(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_markerptr(channel, trace, marker).NotchParameters.DefinedValue;
            return result;
        }
        public void svs_setNOTCHSHAPEHI(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_markerptr(channel, trace, marker).NotchParameters.HighShapeFactor = value;
        }
        public float svs_getNOTCHSHAPEHI(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_markerptr(channel, trace, marker).NotchParameters.HighShapeFactor;
            return result;
        }
        public void svs_setNOTCHSHAPELO(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_markerptr(channel, trace, marker).NotchParameters.LowShapeFactor = value;
        }
        public float svs_getNOTCHSHAPELO(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_markerptr(channel, trace, marker).NotchParameters.LowShapeFactor;
            return result;
        }
        /// <summary>
        /// Like the bandwidth versions, the notch QFactor and Loss are read-only here.
        /// </summary>
        public float svs_getNOTCHQFACTOR(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_markerptr(channel, trace, marker).NotchParameters.QFactor;
            return result;
        }
        public float svs_getNOTCHLOSS(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_markerptr(channel, trace, marker).NotchParameters.Loss;
            return result;
        }
        public void svs_setNOTCHREFVALUE(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_markerptr(channel, trace, marker).NotchParameters.ReferenceValue = value;
        }
        public float svs_getNOTCHREFVALUE(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_markerptr(channel, trace, marker).NotchParameters.ReferenceValue;
            return result;
        }
        /// <summary>
        /// The trigger delay sits on the global mts.Trigger, so every argument is ignored and one
        /// value applies across all channels.
        /// </summary>
        public void svs_setEXTRIGDELAY(int channel, int trace, int marker, int port, int reg, float value)
        {
            mts.Trigger.TriggerDelay = value;
        }
        public float svs_getEXTRIGDELAY(int channel, int trace, int marker, int port, int reg)
        {
            float result = mts.Trigger.TriggerDelay;
            return result;
        }
        /// <summary>
        /// The setter goes through svs_modularbbDelayValue(channel, trace, value). The getter reads
        /// DelayVal from the control object that svs_modularbbctrlptr(channel, trace, true)
        /// returns, so both sides are keyed by channel and trace.
        /// </summary>
        public void svs_setBBMODSTARTDELAY(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_modularbbDelayValue(channel, trace, value);
        }
        public float svs_getBBMODSTARTDELAY(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_modularbbctrlptr(channel, trace, true).DelayVal;
            return result;
        }
        /// <summary>
        /// Power-sweep settings all come from the port object svs_pswpportptr(channel, port). The
        /// Eff values (single, start, stop and their Above54G forms) have getters only here. The
        /// plain values are both read and written.
        /// </summary>
        public float svs_getEFFSINGPOW(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_pswpportptr(channel, port).EffSinglePowerValue;
            return result;
        }
        public float svs_getEFFMBBSINGPOW(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_pswpportptr(channel, port).EffSinglePowerAbove54G;
            return result;
        }
        /// <summary>
        /// Each power-sweep value has a twin with an Above54G suffix on the same port object.
        /// Accessors with MBB in the name reach the twin, so svs_setSINGMBBPOWVAL writes
        /// SinglePowerValueAbove54G and svs_setSINGPOWVAL writes SinglePowerValue.
        /// </summary>
        public void svs_setSINGPOWVAL(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_pswpportptr(channel, port).SinglePowerValue = value;
        }
        public float svs_getSINGPOWVAL(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_pswpportptr(channel, port).SinglePowerValue;
            return result;
        }
        public void svs_setSINGMBBPOWVAL(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_pswpportptr(channel, port).SinglePowerValueAbove54G = value;
        }
        public float svs_getSINGMBBPOWVAL(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_pswpportptr(channel, port).SinglePowerValueAbove54G;
            return result;
        }
        public float svs_getEFFSTARTPOW(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_pswpportptr(channel, port).EffStartPower;
            return result;
        }
        public float svs_getEFFMBBSTARTPOW(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_pswpportptr(channel, port).EffStartPowerAbove54G;
            return result;
        }
        public float svs_getEFFSTOPPOW(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_pswpportptr(channel, port).EffStopPower;
            return result;
        }
        public float svs_getEFFMBBSTOPPOW(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_pswpportptr(channel, port).EffStopPowerAbove54G;
            return result;
        }
        /// <summary>
        /// Start and stop powers are separate properties. Neither setter here checks one against
        /// the other or against StepSize.
        /// </summary>
        public void svs_setPSWEEPSTARTPOW(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_pswpportptr(channel, port).StartPower = value;
        }
        public float svs_getPSWEEPSTARTPOW(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_pswpportptr(channel, port).StartPower;
            return result;
        }
        public void svs_setPSWEEPMBBSTARTPOW(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_pswpportptr(channel, port).StartPowerAbove54G = value;
        }
        public float svs_getPSWEEPMBBSTARTPOW(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_pswpportptr(channel, port).StartPowerAbove54G;
            return result;
        }
        public void svs_setPSWEEPSTOPPOW(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_pswpportptr(channel, port).StopPower = value;
        }
        public float svs_getPSWEEPSTOPPOW(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_pswpportptr(channel, port).StopPower;
            return result;
        }
        public void svs_setPSWEEPMBBSTOPPOW(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_pswpportptr(channel, port).StopPowerAbove54G = value;
        }
        public float svs_getPSWEEPMBBSTOPPOW(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_pswpportptr(channel, port).StopPowerAbove54G;
            return result;
        }
        /// <summary>
        /// StepSize and StepSizeAbove54G follow the same plain and MBB split as the start and stop
        /// powers.
        /// </summary>
        public void svs_setPSWEEPPOWSTEP(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_pswpportptr(channel, port).StepSize = value;
        }
        public float svs_getPSWEEPPOWSTEP(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_pswpportptr(channel, port).StepSize;
            return result;
        }
        public void svs_setPSWEEPMBBPOWSTEP(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_pswpportptr(channel, port).StepSizeAbove54G = value;
        }
        public float svs_getPSWEEPMBBPOWSTEP(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_pswpportptr(channel, port).StepSizeAbove54G;
            return result;
        }
        /// <summary>
        /// The PowerOffset on this port object is also what svs_getLIGHTNOMINALOFFSET returns, for
        /// channel 0 and port 1 only.
        /// </summary>
        public void svs_setPSWEEPOFFSETPOW(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_pswpportptr(channel, port).PowerOffset = value;
        }
        public float svs_getPSWEEPOFFSETPOW(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_pswpportptr(channel, port).PowerOffset;
            return result;
        }
        /// <summary>
        /// The target start and stop powers live in the port's LinearPowerCal object, which is
        /// separate from the StartPower and StopPower properties above.
        /// </summary>
        public void svs_setPSWEEPSTARTTARG(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_pswpportptr(channel, port).LinearPowerCal.TargetStartPower = value;
        }
        public float svs_getPSWEEPSTARTTARG(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_pswpportptr(channel, port).LinearPowerCal.TargetStartPower;
            return result;
        }
        public void svs_setPSWEEPSTOPTARG(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_pswpportptr(channel, port).LinearPowerCal.TargetStopPower = value;
        }
        public float svs_getPSWEEPSTOPTARG(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_pswpportptr(channel, port).LinearPowerCal.TargetStopPower;
            return result;
        }
        /// <summary>
        /// The group delay smoothing aperture is kept per trace as a percentage. Marker, port and
        /// reg are ignored.
        /// </summary>
        public void svs_setGDELAYPCNT(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_traceptr(channel, trace).GroupDelay.SmoothingAperturePercentage = value;
        }
        public float svs_getGDELAYPCNT(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_traceptr(channel, trace).GroupDelay.SmoothingAperturePercentage;
            return result;
        }
        /// <summary>
        /// TraceImpedance and TraceImpedanceReactiveTerm are two independent properties of the
        /// trace, each with its own get and set pair.
        /// </summary>
        public void svs_setTRACEIMPEDANCE(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_traceptr(channel, trace).TraceImpedance = value;
        }
        public float svs_getTRACEIMPEDANCE(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_traceptr(channel, trace).TraceImpedance;
            return result;
        }
        public void svs_setTRACEREACTANCE(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_traceptr(channel, trace).TraceImpedanceReactiveTerm = value;
        }
        public float svs_getTRACEREACTANCE(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_traceptr(channel, trace).TraceImpedanceReactiveTerm;
            return result;
        }
        /// <summary>
        /// The gain compression point and its reference value are per-trace properties of the
        /// GainCompression object.
        /// </summary>
        public void svs_setGCOMPRESSPT(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_traceptr(channel, trace).GainCompression.GainCompressionPt = value;
        }
        public float svs_getGCOMPRESSPT(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_traceptr(channel, trace).GainCompression.GainCompressionPt;
            return result;
        }
        public void svs_setGCREFVALUE(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_traceptr(channel, trace).GainCompression.GainCompressionRefValue = value;
        }
        public float svs_getGCREFVALUE(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_traceptr(channel, trace).GainCompression.GainCompressionRefValue;
            return result;
        }

        /// <summary>
        /// Limit accessors delegate to svs_ helpers that take the value first and then channel and
        /// trace, an order different from these accessors' own parameters. The phase variants use
        /// their own helpers, so magnitude and phase limits are set and read apart.
        /// </summary>
        public void svs_setLOWERLIMIT(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_set_lower_limit(value, channel, trace);
        }
        public float svs_getLOWERLIMIT(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_get_lower_limit(channel, trace);
            return result;
        }

        public void svs_setLOWERLIMITPHASE(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_set_lower_limit_phase(value, channel, trace);
        }
        public float svs_getLOWERLIMITPHASE(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_get_lower_limit_phase(channel, trace);
            return result;
        }

        /// <summary>
        /// The upper limit mirrors the lower limit, with the same (value, channel, trace) argument
        /// order for the setter.
        /// </summary>
        public void svs_setUPPERLIMIT(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_set_upper_limit(value, channel, trace);
        }
        public float svs_getUPPERLIMIT(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_get_upper_limit(channel, trace);
            return result;
        }

        public void svs_setUPPERLIMITPHASE(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_set_upper_limit_phase(value, channel, trace);
        }
        public float svs_getUPPERLIMITPHASE(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_get_upper_limit_phase(channel, trace);
            return result;
        }
        /// <summary>
        /// svs_ActiveSegmentVerticalStopPos is one name with two overloads. Called with a value it
        /// sets the position, and called without one it returns the position. The start-position
        /// pair below works the same way.
        /// </summary>
        public void svs_setACTIVSEGVERTSTOPPOS(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_ActiveSegmentVerticalStopPos(channel, trace, value);
        }
        public float svs_getACTIVSEGVERTSTOPPOS(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_ActiveSegmentVerticalStopPos(channel, trace);
            return result;
        }
        public void svs_setACTIVSEGVERTSTARTPOS(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_ActiveSegmentVerticalStartPos(channel, trace, value);
        }
        public float svs_getACTIVSEGVERTSTARTPOS(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_ActiveSegmentVerticalStartPos(channel, trace);
            return result;
        }
        
        /// <summary>
        /// Returns whatever the svs_calval field holds at call time. All arguments are ignored, and
        /// no code here writes the field.
        /// </summary>
        public float svs_getFCALVAL(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_calval;
            return result;
        }

        /// <summary>
        /// The LIGHT pairs ignore all five arguments and forward to helpers that take no channel or
        /// port, so each acts on a single value whichever channel is asked.
        /// </summary>
        public void svs_setLIGHTPSTRT(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_set_startpower(value);
        }
        public float svs_getLIGHTPSTRT(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_get_startpower();
            return result;
        }

        public void svs_setLIGHTPSTOP(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_set_stoppower(value);
        }
        public float svs_getLIGHTPSTOP(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_get_stoppower();
            return result;
        }

        public void svs_setLIGHTPSPWR(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_set_poweroffpower(value);
        }
        public float svs_getLIGHTPSPWR(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_get_poweroffpower();
            return result;
        }

        public void svs_setLIGHTNOMINALOFFSET(int channel, int trace, int marker, int port, int reg, float value)
        {
            svs_set_nominaloffset(value);
        }
        /// <summary>
        /// Unlike the other LIGHT getters, this one does not read through a svs_get_ helper. It
        /// reads PowerOffset directly from svs_pswpportptr(0, 1), a fixed channel 0 and port 1,
        /// whatever arguments are passed. Its result equals svs_getPSWEEPOFFSETPOW called with
        /// channel 0 and port 1.
        /// </summary>
        public float svs_getLIGHTNOMINALOFFSET(int channel, int trace, int marker, int port, int reg)

        {
            float result = svs_pswpportptr(0, 1).PowerOffset;
            return result;
        }

        /// <summary>
        /// Read-only. Returns svs_get_offset() with all arguments ignored, and has no setter in
        /// this group.
        /// </summary>
        public float svs_getGETADJUST(int channel, int trace, int marker, int port, int reg)
        {
            float result = svs_get_offset();
            return result;
        }

        public float svs_getET21REAL(int channel, int trace, int marker, int port, int reg)
        {
            // Channel indexes coeffET21 directly with no minus-one step, unlike the port and trace
            // lookups above. Only the Real component of the selected coefficient is returned.
            float result = mts.gpibData.coeffET21[channel].Real;
            return result;
        }
    }
}
