/*
 * Exposes integer-valued system variables as get/set pairs that all share the signature (channel,
 * trace, marker, port, reg[, value]), so one caller can drive any of them the same way. Each
 * accessor finds its target object through a lookup helper, such as svs_channelptr, svs_traceptr,
 * svs_rfcalibratorptr, svs_freqbasedptr or svs_indexbasedptr, or through the shared mts object for
 * instrument-wide settings. It then reads or writes one property, casting between int and an enum,
 * ushort or short. Port and trace arguments are 1-based and shifted down by one wherever they
 * index a collection, and the LRL accessors reuse marker as the calibration set number. Several
 * getters start an action, such as a calibration step, and return its result as an int, so reading
 * them is not passive.
 */
using System;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using BrireZo;
using AC_SerialIO;
using Microsoft.Win32;
using System.Drawing.Printing;
using System.Windows.Forms;


namespace SystemVariables
{
	public partial class SYSVars
	{
        //================================
        public int svs_getISEGMNNTESTATT(int channel, int trace, int marker, int port, int reg)
        {
            // Reads the test attenuator of one port in an index-based segment. Unlike the other
            // segment accessors here, it takes the segment from trace - 1 and not from
            // svs_currentISegment, so trace 1 selects Segments[0]. Port is 1-based: port 2 becomes
            // PortNumberEnum index 1.
            int p_int_part = 0;
            p_int_part = svs_indexbasedptr(channel).Segments[trace - 1].PowerCollections[(PortNumberEnum)(port -
                1)].Attenuation.TestAttenuator;
            return p_int_part;
        }


        //================================
        public void svs_setFSEGMREFATT(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Writes the reference attenuator of the frequency-based segment that is currently
            // selected on the channel. svs_currentFSegment supplies the row, so the segment must
            // be selected before this setter is called. Port is shifted down by one before the
            // enum cast, and trace, marker and reg are ignored.
            svs_freqbasedptr(channel).Segments[svs_currentFSegment(channel)].PowerCollections[(PortNumberEnum)(port -
                1)].Attenuation.RefAttenuator = value;
        }

        //================================
        public int svs_getFSEGMREFATT(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = 0;
            // Reads back the slot the matching setter writes: the current frequency-based
            // segment's reference attenuator for port - 1.
            p_int_part = svs_freqbasedptr(channel).Segments[svs_currentFSegment(channel)].PowerCollections[(PortNumberEnum)(port -
                1)].Attenuation.RefAttenuator;
            return p_int_part;
        }

        //================================
        public void svs_setFSEGMTESTATT(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Uses the same current-segment lookup as the reference setter, but writes the test
            // attenuator.
            svs_freqbasedptr(channel).Segments[svs_currentFSegment(channel)].PowerCollections[(PortNumberEnum)(port
                - 1)].Attenuation.TestAttenuator = value;
        }


        public int svs_getFSEGMTESTATT(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = 0;
            p_int_part = svs_freqbasedptr(channel).Segments[svs_currentFSegment(channel)].PowerCollections[(PortNumberEnum)(port
                - 1)].Attenuation.TestAttenuator;
            return p_int_part;
        }

        //================================
        public void svs_setISEGMREFATT(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Index-based counterpart of the frequency-segment setters. svs_indexbasedptr and
            // svs_currentISegment take the place of svs_freqbasedptr and svs_currentFSegment, so
            // this writes to the index-based table at its own current row.
            svs_indexbasedptr(channel).Segments[svs_currentISegment(channel)].PowerCollections[(PortNumberEnum)(port
                - 1)].Attenuation.RefAttenuator = value;
        }

        //================================

        public int svs_getISEGMREFATT(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = 0;
            p_int_part = svs_indexbasedptr(channel).Segments[svs_currentISegment(channel)].PowerCollections[(PortNumberEnum)(port
                - 1)].Attenuation.RefAttenuator;
            return p_int_part;
        }


        //================================

        public void svs_setISEGMTESTATT(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Test attenuator of the current index-based segment for port - 1, stored with no
            // range check here.
            svs_indexbasedptr(channel).Segments[svs_currentISegment(channel)].PowerCollections[(PortNumberEnum)(port
                - 1)].Attenuation.TestAttenuator = value;
        }

        //================================
        public int svs_getISEGMTESTATT(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = 0;
            // Reads the current index-based segment. svs_getISEGMNNTESTATT reads the same
            // property, but picks its segment from the trace argument instead.
            p_int_part = svs_indexbasedptr(channel).Segments[svs_currentISegment(channel)].PowerCollections[(PortNumberEnum)(port
                - 1)].Attenuation.TestAttenuator;
            return p_int_part;
        }
        //================================


        public void svs_setAOUTMODE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The int is cast straight to AnalogOutMode. C# does not check enum casts, so a number
            // with no named member is stored as it is, and any check has to happen before this
            // call or inside the property.
            svs_channelptr(channel).ExtAnalogOut.AnalogOutMode = (AnalogOutMode)value;
        }

        public int svs_getAOUTMODE(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = 0;
            // Returns the enum's underlying number, so a value written by the setter reads back
            // unchanged.
            p_int_part = (int)svs_channelptr(channel).ExtAnalogOut.AnalogOutMode;
            return p_int_part;
        }

        //================================         //================================

        public void svs_setAOUTTTLTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The TTL level is held per port in the channel's ExtAnalogOut collection, and port 1
            // maps to PortNumberEnum 0.
            svs_channelptr(channel).ExtAnalogOut.TTLLevelCollection[(PortNumberEnum)(port -
                1)].TTLLevel = (TTLLevel)value;
        }

        public int svs_getAOUTTTLTYPE(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = 0;
            p_int_part = (int)svs_channelptr(channel).ExtAnalogOut.TTLLevelCollection[(PortNumberEnum)(port -
                1)].TTLLevel;
            return p_int_part;
        }

        public void svs_setAOUTTRTU(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Chooses which trace feeds the analog output. The value is a raw TraceEnum number and
            // is not shifted, unlike the 1-based trace argument used elsewhere in this file.
            svs_channelptr(channel).ExtAnalogOut.TraceToUse = (TraceEnum)value;
        }

        public int svs_getAOUTTRTU(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = 0;
            p_int_part = (int)svs_channelptr(channel).ExtAnalogOut.TraceToUse;
            return p_int_part;
        }
        //================================        
        public int svs_getEXTPOINTS(int channel, int trace, int marker, int port, int reg)
        {
            // External sources are numbered from 1 in the trace argument, so trace 1 reads
            // ExtSrcEnum 0. The result is the largest point count that source allows, read from
            // the shared mts object, so channel plays no part.
            int p_int_part =
            mts.ExternalSrcs[(ExtSrcEnum)(trace - 1)].MaxPtsAllowForSrc;
            return p_int_part;
        }

        //================================        
        public void svs_setEXTADDR(int channel, int trace, int marker, int port, int reg, int value)
        {
            // GpibSetup keeps one address per external source, and trace - 1 picks the source, as
            // in svs_getEXTPOINTS.
            mts.GpibSetup.SetExternalSrcAddress((ExtSrcEnum)(trace - 1), value);
        }

        public int svs_getEXTADDR(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = 0;
            p_int_part =
            mts.GpibSetup.GetExternalSrcAddress((ExtSrcEnum)(trace - 1));
            return p_int_part;
        }
        //================================        

        public void svs_setIFGAINATTEN(int channel, int trace, int marker, int port, int reg, int value)
        {
            // IF attenuation is written through svs_setifattenuator with channel and trace, not by
            // a direct property write, so whatever that helper does on a write applies here too.
            svs_setifattenuator(channel, trace, value);
        }

        public int svs_getIFGAINATTEN(int channel, int trace, int marker, int port, int reg)
        {
            // Returns whatever svs_getifattenuator reports for the same channel and trace.
            int p_int_part = svs_getifattenuator(channel, trace);
            return p_int_part;
        }
        //================================        

        public void svs_setIFGAINRANGE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // IF gain range follows the same pattern through svs_setifgain and svs_getifgain.
            svs_setifgain(channel, trace, value);
        }

        public int svs_getIFGAINRANGE(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = svs_getifgain(channel, trace);
            return p_int_part;
        }
        //================================        

		public void svs_setACISOLATIONAVG (int channel, int trace, int marker, int port, int reg, int value)
		{
            // Autocal averaging counts live on ACParams of the channel's RF calibrator. The five
            // AC...AVG pairs that follow differ only in which count they touch (isolation, load,
            // reflection, switch, thru). The value is stored with no range check here.
            svs_rfcalibratorptr(channel).ACParams.IsolationAveraging = value;
		}

        public int svs_getACISOLATIONAVG (int channel, int trace, int marker, int port, int reg)
		{
            int p_int_part = svs_rfcalibratorptr(channel).ACParams.IsolationAveraging;
            return p_int_part;
		}
        //================================        

        public void svs_setACLOADAVG(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Load standard averaging count, same path as isolation.
            svs_rfcalibratorptr(channel).ACParams.LoadAveraging = value;
        }

        public int svs_getACLOADAVG(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = svs_rfcalibratorptr(channel).ACParams.LoadAveraging;
            return p_int_part;
        }
        //================================        
        
        public void svs_setACREFLECTIONAVG(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Reflection averaging count on the same ACParams.
            svs_rfcalibratorptr(channel).ACParams.ReflectionAveraging = value;
        }

        public int svs_getACREFLECTIONAVG(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = svs_rfcalibratorptr(channel).ACParams.ReflectionAveraging;
            return p_int_part;
        }
        //================================        

        public void svs_setACSWITCHAVG(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Switch averaging count on the same ACParams.
            svs_rfcalibratorptr(channel).ACParams.SwitchAveraging = value;
        }

        public int svs_getACSWITCHAVG(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = svs_rfcalibratorptr(channel).ACParams.SwitchAveraging;
            return p_int_part;
        }
        //================================        

        public void svs_setACTHRUAVG(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Thru averaging count on the same ACParams.
            svs_rfcalibratorptr(channel).ACParams.ThruAveraging = value;
        }

        public int svs_getACTHRUAVG(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = svs_rfcalibratorptr(channel).ACParams.ThruAveraging;
            return p_int_part;
        }
        //================================        

        public void svs_setALIASVALUE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // AntiAliasFilteringValue is a ushort, so in the default unchecked context a value
            // outside 0..65535 wraps: 70000 becomes 4464 and -1 becomes 65535. It is an
            // instrument-wide diagnostic setting, so channel is ignored.
            mts.Diagnostics.TroubleShooting.AntiAliasFilteringValue = (ushort)value;
        }

        public int svs_getALIASVALUE(int channel, int trace, int marker, int port, int reg)
        {
            // Widening from ushort to int, so this getter always returns a value in 0..65535.
            int p_int_part = mts.Diagnostics.TroubleShooting.AntiAliasFilteringValue;
            return p_int_part;
        }
        //================================        

        public int svs_getBEGCALIBRATE(int channel, int trace, int marker, int port, int reg)
        {
            // Reading this variable starts an autocal calibration through svs_accalibration with
            // the ACCalibrate type. The int returned is that helper's result cast to int, so each
            // read runs the action again.
            int p_int_part = (int)svs_accalibration(channel, SvsACType.ACCalibrate);
            return p_int_part;
        }

        //================================        
        public int svs_getTAKEACDATA(int channel, int trace, int marker, int port, int reg)
        {
            // Another action behind a getter: svs_takeautocaldata runs on the channel and its
            // result is cast to int.
            int p_int_part = (int)svs_takeautocaldata(channel);
            return p_int_part;
        }

        //================================        
        public int svs_getBEGCHARACTERIZE(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part;
            // Same entry point as svs_getBEGCALIBRATE, with ACCharacterize in place of
            // ACCalibrate.
            p_int_part = (int)svs_accalibration(channel, SvsACType.ACCharacterize);
            return p_int_part;
        }


        //======================
        //======================

        public void svs_setLRLBANDCOUNT(int channel, int trace, int marker, int port, int reg, int value)
        {
            // In the LRL accessors the marker argument is reused as the calibration set number
            // (CalNum). NumBands is a short, so in the default unchecked context a value above
            // 32767 wraps: 40000 becomes -25536.
            svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker].NumBands = (short)value;
        }


        public int svs_getLRLBANDCOUNT(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part;
            // Widening from short to int, so a value that wrapped on write reads back negative.
            p_int_part = svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker].NumBands;
            return p_int_part;
        }

        //======================

        public void svs_setLRLBDBREFLTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The shared reflection type is set through svs_setupreflectivetype with only the
            // channel. The getter below reads band 0 of LRXParams itself rather than a subset
            // chosen by marker.
            svs_setupreflectivetype(channel, (LRXReflectionTypeUse)value);
        }


        public int svs_getLRLBDBREFLTYPE(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part;
            // Reads band 0 at the LRXParams level, not from LRXSubSetCollections, so marker has no
            // effect here.
            p_int_part = (int)svs_rfcalibratorptr(channel).LRXParams.GetReflectionType(0);
            return p_int_part;
        }
        //======================

        public void svs_setLRLBD1REFLTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Band 1 in the variable name is BandNum 0: the subset chosen by marker gets its first
            // band's reflection type.
            svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker].SetReflectionTypetoUse(0,
                (LRXReflectionTypeUse)value);
        }


        public int svs_getLRLBD1REFLTYPE(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part;
            p_int_part = (int)svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker].GetReflectionType(0);
            return p_int_part;
        }

        //======================
        public void svs_setLRLBD2REFLTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Band 2 in the variable name maps to BandNum 1 in the same subset.
            svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker].SetReflectionTypetoUse((BandNum)1,
                (LRXReflectionTypeUse)value);
        }


        public int svs_getLRLBD2REFLTYPE(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part;
            p_int_part = (int)svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker].GetReflectionType((BandNum)1);
            return p_int_part;
        }

        //======================
        public void svs_setLRLBDREFLTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // General form of the BD1 and BD2 pairs, with the band taken from trace - 1. Trace 1
            // addresses the same slot as svs_setLRLBD1REFLTYPE, and trace 2 the same slot as
            // svs_setLRLBD2REFLTYPE.
            svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker].SetReflectionTypetoUse((BandNum)(trace - 1),
                (LRXReflectionTypeUse)value);
        }


        public int svs_getLRLBDREFLTYPE(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part;
            p_int_part = (int)svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker].GetReflectionType((BandNum)(trace - 1));
            return p_int_part;
        }

        //======================

        public void svs_setLRLLINETYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Uses two indexes: marker picks the calibration subset and trace - 1 picks the LRX
            // device within it. For example, trace 1 with marker 0 sets the type of device 0 in
            // CalNum 0.
            svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker].LRXDevice[(LRXDevicesNum)(trace
                - 1)].Type = (LRXDeviceType)value;
        }


        public int svs_getLRLLINETYPE(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part;
            p_int_part = (int)svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker].LRXDevice[(LRXDevicesNum)(trace
                - 1)].Type;
            return p_int_part;
        }
        //======================
        

        public void svs_setLRLREFPLANE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The reference plane location is held once per calibration subset, so only marker
            // selects the target.
            svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker].RefPlaneLocation =
                (LRXRefPlaneLocation)value;
        }


        public int svs_getLRLREFPLANE(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part;
            p_int_part = (int)svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker].RefPlaneLocation;
            return p_int_part;
        }
        //======================
        public int svs_getNEXTCALSTEP(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part;
            // Reading runs svs_donextcalstep on the channel and returns its int result unchanged,
            // so every read is a new call to that helper.
            p_int_part = svs_donextcalstep(channel);
            return p_int_part;
        }
        //======================

        public void svs_setLRLPORTMATCH(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Sets MatchUseInALRM on the match model of the device at trace - 1 in subset marker,
            // with the same indexing as svs_setLRLLINETYPE.
            svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker].LRXDevice[(LRXDevicesNum)(trace
                - 1)].MatchModel.MatchUseInALRM = (LRXMatchType)value;
        }


        public int svs_getLRLPORTMATCH(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part;
            p_int_part = (int)svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker].LRXDevice[(LRXDevicesNum)(trace
                - 1)].MatchModel.MatchUseInALRM;
            return p_int_part;
        }
        //======================

        public void svs_setTDDOMAIN(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The domain is changed through svs_setDomainType, not by a direct write, while the
            // getter reads TimeDomain.DomainType straight from the trace. The two sides meet at
            // that property.
            svs_setDomainType(channel, trace, (TDModeEnum)value);
        }

        public int svs_getTDDOMAIN(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part;
            p_int_part = (int)svs_traceptr(channel, trace).TimeDomain.DomainType;
            return p_int_part;
        }
        //============================        

        public void svs_setTDUNIT(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The time-domain settings from here on are per trace: svs_traceptr resolves the trace
            // object from both channel and trace.
            svs_traceptr(channel, trace).TimeDomain.DisplayUnitType = (TDDisplayUnitEnum)value;
        }

        public int svs_getTDUNIT(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part;
            p_int_part = (int)svs_traceptr(channel, trace).TimeDomain.DisplayUnitType;
            return p_int_part;
        }
        //============================        
        public int svs_getTDNUMDATA(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part;
            // The data count is the number of entries in the range setup's TimeList. It is
            // read-only, with no setter, and an empty list gives 0.
            p_int_part = svs_traceptr(channel, trace).TimeDomain.RangeSetup.TimeList.Count;
            return p_int_part;
        }
        //============================        

        public void svs_setTDTRIP(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The trip definition (round trip or one way) is stored as a raw TDTripDefinitionEnum
            // number.
            svs_traceptr(channel, trace).TimeDomain.TripDefinition = (TDTripDefinitionEnum)value;
        }

        public int svs_getTDTRIP(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part;
            p_int_part = (int)svs_traceptr(channel, trace).TimeDomain.TripDefinition;
            return p_int_part;
        }
        //============================        


        public void svs_setTDGATESHAPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The gate shape sits under GateSetup, apart from the window shape, which belongs to
            // RangeSetup further down.
            svs_traceptr(channel, trace).TimeDomain.GateSetup.Shape = (TDGateShapeEnum)value;
        }


        public int svs_getTDGATESHAPE(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = 0;
            p_int_part = (int)svs_traceptr(channel, trace).TimeDomain.GateSetup.Shape;
            return p_int_part;
        }

        //============================        

        public void svs_setTDGATEONOFF(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Gate on/off is held as TDGateFunctionEnum, not as a bool, so the int passed is that
            // enum's number.
            svs_traceptr(channel, trace).TimeDomain.GateSetup.Function = (TDGateFunctionEnum)value;
        }

        public int svs_getTDGATEONOFF(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = 0;
            p_int_part = (int)svs_traceptr(channel, trace).TimeDomain.GateSetup.Function;
            return p_int_part;
        }

        //============================        

        public void svs_setTDDCTERM(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The DC term handling is stored in RangeSetup of the selected trace.
            svs_traceptr(channel, trace).TimeDomain.RangeSetup.DCTerm = (TDDCTerm)value;
        }

        public int svs_getTDDCTERM(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = 0;
            p_int_part = (int)svs_traceptr(channel, trace).TimeDomain.RangeSetup.DCTerm;
            return p_int_part;
        }
        //============================        

        public void svs_setTDEXTRAP(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The extrapolation method is stored with an unchecked enum cast, like the other
            // time-domain settings.
            svs_traceptr(channel, trace).TimeDomain.RangeSetup.ExtrapolationMethod =
                (TDExtrapolationMethodType)value;
        }

        public int svs_getTDEXTRAP(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = 0;
            p_int_part = (int)svs_traceptr(channel, trace).TimeDomain.RangeSetup.ExtrapolationMethod;
            return p_int_part;
        }
        //============================        
        
        public void svs_setTDIMPULSERESP(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The response type (impulse or step) lives in RangeSetup, alongside the window shape
            // and rise-time type.
            svs_traceptr(channel, trace).TimeDomain.RangeSetup.Response = (TDResponseEnum)value;
        }

        public int svs_getTDIMPULSERESP(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = 0;
            p_int_part = (int)svs_traceptr(channel, trace).TimeDomain.RangeSetup.Response;
            return p_int_part;
        }
        //======================        

        public void svs_setTDWINDOWSHAPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // This is the window shape in RangeSetup, a different property from the gate shape
            // under GateSetup.
            svs_traceptr(channel, trace).TimeDomain.RangeSetup.Shape = (TDWindowShapeEnum)value;
        }

        public int svs_getTDWINDOWSHAPE(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = 0;
            p_int_part = (int)svs_traceptr(channel, trace).TimeDomain.RangeSetup.Shape;
            return p_int_part;
        }

        public void svs_setTDRISETIMETYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The rise-time type applies to the low-pass step response, as the property name
            // records.
            svs_traceptr(channel, trace).TimeDomain.RangeSetup.LowPassStepResponseRiseTimeType =
                (RiseTimeType)value;
        }

        public int svs_getTDRISETIMETYPE(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = 0;
            p_int_part = (int)svs_traceptr(channel, trace).TimeDomain.RangeSetup.LowPassStepResponseRiseTimeType;
            return p_int_part;
        }

        public void svs_setTDZOOMCOUNT(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Stored as a plain int with no cast, so any value, negatives included, passes through
            // unchanged.
            svs_traceptr(channel, trace).TimeDomain.TimeZoomImpulses = value;
        }

        public int svs_getTDZOOMCOUNT(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = 0;
            p_int_part = svs_traceptr(channel, trace).TimeDomain.TimeZoomImpulses;
            return p_int_part;
        }

        public void svs_setCONVTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The trace conversion type is a per-trace setting, outside TimeDomain.
            svs_traceptr(channel, trace).TraceConversion.ConversionType = (TraceConversionEnum)value;
        }

        public int svs_getCONVTYPE(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = 0;
            p_int_part = (int)svs_traceptr(channel, trace).TraceConversion.ConversionType;
            return p_int_part;
        }

        //======================

        public int svs_getFLATPERFORM(int channel, int trace, int marker, int port, int reg)
        {
            // Runs svs_lightning_sfc for the given channel and port and returns its result as an
            // int. svs_getDOFLATCAL below makes the identical call, so both variable names start
            // the same action.
            int p_int_part = (int)svs_lightning_sfc(channel, port);
            return p_int_part;
        }

        //======================

        public int svs_getDOFLATCAL(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = (int)svs_lightning_sfc(channel, port);
            return p_int_part;
        }

        public int svs_getCALRCAL(int channel, int trace, int marker, int port, int reg)
        {
            // Calls svs_perform_calr with no arguments, so all index parameters are ignored.
            int p_int_part = (int)svs_perform_calr();
            return p_int_part;
        }

        public int svs_getRECEIVERCAL(int channel, int trace, int marker, int port, int reg)
        {
            // Receiver calibration on channel, trace and port, with both flag arguments false. The
            // result is cast to int.
            int p_int_part = (int)svs_recvcal(channel, trace, port, false, false);
            return p_int_part;
        }

        public int svs_getNOISECAL(int channel, int trace, int marker, int port, int reg)
        {
            // Noise calibration on channel, trace and port, with its single flag argument false.
            int p_int_part = (int)svs_NoiseCal(channel, trace, port, false);
            return p_int_part;
        }
        //======================

        public void svs_setPORTIP(int channel, int trace, int marker, int port, int reg, int value)
        {
            // TCP port of the instrument-wide network setup. There is no range check here, so a
            // value outside 0..65535 reaches the property unchanged.
            mts.NetworkSetup.TcpPort = value;
        }

        public int svs_getPORTIP(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = 0;
            p_int_part = mts.NetworkSetup.TcpPort;
            return p_int_part;
        }
        //======================

        public void svs_setYDIVISIONS(int channel, int trace, int marker, int port, int reg, int value)
        {
            // NumberOfDivision is a ushort, so values outside 0..65535 wrap in the default
            // unchecked context: 65540 becomes 4.
            svs_channelptr(channel).NumberOfDivision = (ushort)value;
        }

        public int svs_getYDIVISIONS(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = 0;
            p_int_part = svs_channelptr(channel).NumberOfDivision;
            return p_int_part;
        }
        //======================

        public int svs_getCOUNTDATI(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = 0;
            // Only trace is passed to svs_getmemsparamcount, and channel is not, so the count
            // depends on the trace number alone.
            p_int_part = svs_getmemsparamcount(trace);
            return p_int_part;
        }


        //======================

        public void svs_setPERFORMSEARCH(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Write-only. It sets the search type of the trace's active marker, not of the marker
            // named by the marker argument, so the intended marker must be made active first.
            svs_traceptr(channel, trace).MarkerCollection.ActiveMarker.MarkerSearch.SearchType = 
                (MarkerSearchType)value;
        }

        //======================

        public void svs_setS2PFREQFORM(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The S2P frequency and parameter formats are single global settings on mts, so every
            // index argument is ignored.
            mts.FreqDispMode = (FreqMode)value;
        }

        public int svs_getS2PFREQFORM(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = 0;
            p_int_part = (int)mts.FreqDispMode;
            return p_int_part;
        }

        //======================

        public void svs_setS2PPARAMFORM(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The parameter conversion mode is a global setting on mts, next to FreqDispMode.
            mts.SparamConvMode = (ConvMode)value;
        }

        public int svs_getS2PPARAMFORM(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = 0;
            p_int_part = (int)mts.SparamConvMode;
            return p_int_part;
        }
        //======================

        public void svs_setPRESETTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The preset type is a single global setting, with no channel or trace scope.
            mts.PresetSetting.Type = (PresetSetupEnum)value;
        }

        public int svs_getPRESETTYPE(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = 0;
            p_int_part = (int)mts.PresetSetting.Type;
            return p_int_part;
        }


        //======================
        public void svs_setPOWERUPTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The power-on setup type is a global setting, stored apart from the preset type.
            mts.PowerOnSetting.Type = (PowerOnSetupEnum)value;
        }

        public int svs_getPOWERUPTYPE(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = 0;
            p_int_part = (int)mts.PowerOnSetting.Type;
            return p_int_part;
        }

        //======================

        public void svs_setCHANGEMAXPOINTS(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Write-only. The value is passed as NumPointSetupEnum to SetMaxNumPointSetup on the
            // instrument-wide configuration.
            mts.Configuration.SetMaxNumPointSetup((NumPointSetupEnum)value);
        }

        //======================
        public void svs_setMARKERLOCATION(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The marker position goes through svs_SetMarkerLocation with channel and trace only.
            // The marker argument is not passed, so that helper decides which marker moves.
            svs_SetMarkerLocation(channel, trace, (int)value);
        }

        public int svs_getMARKERLOCATION(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = 0;
            // Returns the position svs_GetMarkerLocation reports for the same channel and trace.
            p_int_part = svs_GetMarkerLocation(channel, trace);
            return p_int_part;
        }
        //======================

        public int svs_getERRQUEUECOUNT(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = 0;
            // Number of entries currently in the svserq error queue. Every index argument is
            // ignored.
            p_int_part = svserq.error_count();
            return p_int_part;
        }


        //======================
        public void svs_setMEMORYOPERATION(int channel, int trace, int marker, int port, int reg, int value)
        {

            // Data/memory math operation of the selected trace, stored as a MathOperationEnum
            // number.
            svs_traceptr(channel, trace).TraceMath.DataMemOperationType = (MathOperationEnum)value;
        }


        public int svs_getMEMORYOPERATION(int channel, int trace, int marker, int port, int reg)
        {

            int p_int_part = 0;
            p_int_part = (int)svs_traceptr(channel, trace).TraceMath.DataMemOperationType;
            return p_int_part;
        }


        //======================
        public void svs_setINTRAMEMORYOPERATION(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Intra-trace math uses the same MathOperationEnum as the data/memory operation, but
            // it is stored in a separate property under IntraTrace.
            svs_traceptr(channel, trace).IntraTrace.IntraTraceOperationType = (MathOperationEnum)value;
        }

        public int svs_getINTRAMEMORYOPERATION(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = 0;
            p_int_part = (int)svs_traceptr(channel, trace).IntraTrace.IntraTraceOperationType;
            return p_int_part;
        }
        //======================

        public void svs_setTRACEMEMORYVIEW(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The view mode (data, memory or both) is stored per trace.
            svs_traceptr(channel, trace).ViewTraceMode = (ViewTraceEnum)value;
        }

        public int svs_getTRACEMEMORYVIEW(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = 0;
            p_int_part = (int)svs_traceptr(channel, trace).ViewTraceMode;
            return p_int_part;
        }

        //======================

        public void svs_setMATHCALCTOUSE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Selects which calculation the intra-trace math draws its source from, per trace.
            svs_traceptr(channel, trace).IntraTrace.CalculationToUse = (TraceMathSourceCalculation)value;
        }


        public int svs_getMATHCALCTOUSE(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = 0;
            p_int_part = (int)svs_traceptr(channel, trace).IntraTrace.CalculationToUse;
            return p_int_part;
        }


        //======================
        public void svs_setOPER1TRACE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Operand1 takes a raw TraceEnum number, not a 1-based trace number. The trace
            // argument only selects whose IntraTrace is changed.
            svs_traceptr(channel, trace).IntraTrace.Operand1 = (TraceEnum)value;
        }


        public int svs_getOPER1TRACE(int channel, int trace, int marker, int port, int reg)
        {
            int p_int_part = 0;
            p_int_part = (int)svs_traceptr(channel, trace).IntraTrace.Operand1;
            return p_int_part;
        }

	}
}
