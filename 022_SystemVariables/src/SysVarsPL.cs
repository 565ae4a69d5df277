/*
 * Connects numbered sysvar set/get calls to middle-tier objects, one double property per pair.
 * Each method first resolves a per-channel object through a helper such as svs_channelptr,
 * svs_appaccessptr, svs_rfcalibratorptr, svs_traceptr or svs_modularmmctrlptr, then walks a
 * property chain, casting to an interface where needed. This file adds no fields, and every call
 * walks the chain again, so a set is seen by the matching get only through the middle-tier object
 * itself. Arguments that are 1-based port, trace or marker numbers are shifted to 0-based indices
 * wherever a collection or enum is addressed.
 */
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SystemVariables
{
/// <Summary>
/// System Variables that reference MTFrameWork 
/// </summary>
public partial class SYSVars
{
    // Set microstrip dielectric
    public void svs_setRFCMICROSUBDIEL(int channel, int trace, int marker, int port, int reg, double value)
    {
        // The calibrator is looked up from channel alone. Trace, marker, port and reg play no
        // part, so all traces of a channel share one substrate dielectric.
        AC_MiddleTierPublic.PostProcessing.IRFCalibrator rfc;
        rfc = svs_rfcalibratorptr(channel);
        rfc.MicrostripParam.SubstrateDielectric = value;
    }
    // Get microstrip dielectric result
    public double svs_getRFCMICROSUBDIEL(int channel, int trace, int marker, int port, int reg)
    {
        // Reads back the same MicrostripParam.SubstrateDielectric that the setter above writes,
        // through a fresh svs_rfcalibratorptr lookup.
        double ret = 0;
        AC_MiddleTierPublic.PostProcessing.IRFCalibrator rfc;
        rfc = svs_rfcalibratorptr(channel);
        ret = rfc.MicrostripParam.SubstrateDielectric;
        return ret;
    }
    // Set microstrip substrate thickness
    public void svs_setRFCMICROSUBTHICK(int channel, int trace, int marker, int port, int reg, double value)
    {
        AC_MiddleTierPublic.PostProcessing.IRFCalibrator rfc;
        rfc = svs_rfcalibratorptr(channel);
        // Thickness lives on the same MicrostripParam object as the dielectric, so both values for
        // a channel are set independently on one calibrator.
        rfc.MicrostripParam.SubstrateThickness = value;
    }
    // Get microstrip substrate thicknes result
    public double svs_getRFCMICROSUBTHICK(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0;
        AC_MiddleTierPublic.PostProcessing.IRFCalibrator rfc;
        rfc = svs_rfcalibratorptr(channel);
        ret = rfc.MicrostripParam.SubstrateThickness;
        return ret;
    }
    // Set active segment horizontal stop pos
    public void svs_setACTIVSEGHORIZSTOPPOS(int channel, int trace, int marker, int port, int reg, double value)
    {
        // Calls the three-argument form of svs_ActiveSegmentHorizontalStopPos. The getter calls
        // the two-argument form, so one helper name serves both directions, told apart by whether
        // a value is passed.
        svs_ActiveSegmentHorizontalStopPos(channel, trace, value);
    }
    // Get active segment horizontal pos result
    public double svs_getACTIVSEGHORIZSTOPPOS(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0;
        ret = svs_ActiveSegmentHorizontalStopPos(channel, trace);
        return ret;
    }
    /// <summary>
    /// Start-position counterpart of svs_setACTIVSEGHORIZSTOPPOS, keyed by channel and trace only,
    /// using the value-taking form of svs_ActiveSegmentHorizontalStartPos.
    /// </summary>
    public void svs_setACTIVSEGHORIZSTARTPOS(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_ActiveSegmentHorizontalStartPos(channel, trace, value);
    }
    // Get active segment horizontal pos result
    public double svs_getACTIVSEGHORIZSTARTPOS(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0;
        ret = svs_ActiveSegmentHorizontalStartPos(channel, trace);
        return ret;
    }
    // Power sweep frequency
    public void svs_setPWRSWPFREQ(int channel, int trace, int marker, int port, int reg, double value)
    {
        // The write goes through svs_set_sweptpwrfreq with channel and value. The read in
        // svs_getPWRSWPFREQ takes a different path, so it returns whatever
        // LinearPowerSweep.FrequencyUsed reports.
        svs_set_sweptpwrfreq(channel, value);
    }
    // Power sweep frequency
    public double svs_getPWRSWPFREQ(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0;
        AC_MiddleTierPublic.IChannelAccessPoint app;
        app = svs_appaccessptr(channel);
        // The value comes from the channel access point's LinearPowerSweep, not from any object
        // the setter's helper is shown to touch.
        ret = app.LinearPowerSweep.FrequencyUsed;
        return ret;
    }
    /// <summary>
    /// Read-only, and no argument is used, channel included. The high frequency comes from
    /// ExtTestSetInfo in the mts configuration, so every channel gets the same result.
    /// </summary>
    public double svs_getFOURPTSFREQHI(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0;
        ret = mts.Configuration.ExtTestSetInfo.HighFreq;
        return ret;
    }
    /// <summary>
    /// Low-frequency counterpart of svs_getFOURPTSFREQHI. It likewise ignores all arguments and
    /// reads from the same ExtTestSetInfo.
    /// </summary>
    public double svs_getFOURPTSFREQLO(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0;
        ret = mts.Configuration.ExtTestSetInfo.LowFreq;
        return ret;
    }
    // SnP Passivity Tolerance
    public void svs_setSNPPASSIVITYTOLERANCE(int channel, int trace, int marker, int port, int reg, double value)
    {
        // CurrentApplication is read on each call, so the SnP setup written is whichever object
        // that property returns at the moment of the call.
        svs_channelptr(channel).CurrentApplication.SnPSetups.PassivityTolerance = value;
    }
    // SnP Passivity Tolerance
    public double svs_getSNPPASSIVITYTOLERANCE(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        ret = svs_channelptr(channel).CurrentApplication.SnPSetups.PassivityTolerance;
        return ret;
    }
    // BB cal breakpoint freq
    public void svs_setBBCalBPFREQ(int channel, int trace, int marker, int port, int reg, double value)
    {
        // Port is 1-based, so port 1 selects CalNum value 0 and port 2 selects value 1. A C# enum
        // cast does no range check, so port 0 becomes -1 and reaches the CalSubSets indexer
        // unchanged.
        svs_rfcalibratorptr(channel).BroadbandCalParams.CalSubSets[(MTEnum.CalNum)(port - 1)].BreakPointFreq = value;
    }
    // BB cal breakpoint freq
    public double svs_getBBCalBPFREQ(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        // Uses the same port-to-CalNum shift as the setter, so get and set for one port address
        // the same sub-set.
        ret = svs_rfcalibratorptr(channel).BroadbandCalParams.CalSubSets[(MTEnum.CalNum)(port - 1)].BreakPointFreq;
        return ret;
    }
    // LRL singleton short l0
    public void svs_setLRLSINGSHORTL0(int channel, int trace, int marker, int port, int reg, double value)
    {
        ((ILineRelfectCalSubSetCollection)((ITRXCal)svs_rfcalibratorptr(channel).LRXParams).LRXSubSetCollections).SingletonSetup.ShortModel.Inductance0 = value;
    }
    /// <summary>
    /// Reads the Inductance0 that svs_setLRLSINGSHORTL0 writes, through the same chain: LRXParams
    /// as ITRXCal, its LRXSubSetCollections as ILineRelfectCalSubSetCollection, then the singleton
    /// setup's short model. An explicit reference cast that fails throws InvalidCastException.
    /// </summary>
    public double svs_getLRLSINGSHORTL0(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        ret = ((ILineRelfectCalSubSetCollection)((ITRXCal)svs_rfcalibratorptr(channel).LRXParams).LRXSubSetCollections).SingletonSetup.ShortModel.Inductance0;
        return ret;
    }
    // LRL singleton short l1
    public void svs_setLRLSINGSHORTL1(int channel, int trace, int marker, int port, int reg, double value)
    {
        ((ILineRelfectCalSubSetCollection)((ITRXCal)svs_rfcalibratorptr(channel).LRXParams).LRXSubSetCollections).SingletonSetup.ShortModel.Inductance1 = value;
    }
    /// <summary>
    /// Same cast chain as the L0 getter, reading ShortModel.Inductance1. Only channel selects the
    /// calibrator.
    /// </summary>
    public double svs_getLRLSINGSHORTL1(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        ret = ((ILineRelfectCalSubSetCollection)((ITRXCal)svs_rfcalibratorptr(channel).LRXParams).LRXSubSetCollections).SingletonSetup.ShortModel.Inductance1;
        return ret;
    }
    // LRL singleton short l2
    public void svs_setLRLSINGSHORTL2(int channel, int trace, int marker, int port, int reg, double value)
    {
        ((ILineRelfectCalSubSetCollection)((ITRXCal)svs_rfcalibratorptr(channel).LRXParams).LRXSubSetCollections).SingletonSetup.ShortModel.Inductance2 = value;
    }
    /// <summary>
    /// Same chain again, reading ShortModel.Inductance2.
    /// </summary>
    public double svs_getLRLSINGSHORTL2(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        ret = ((ILineRelfectCalSubSetCollection)((ITRXCal)svs_rfcalibratorptr(channel).LRXParams).LRXSubSetCollections).SingletonSetup.ShortModel.Inductance2;
        return ret;
    }
    // LRL singleton short l3
    public void svs_setLRLSINGSHORTL3(int channel, int trace, int marker, int port, int reg, double value)
    {
        ((ILineRelfectCalSubSetCollection)((ITRXCal)svs_rfcalibratorptr(channel).LRXParams).LRXSubSetCollections).SingletonSetup.ShortModel.Inductance3 = value;
    }
    /// <summary>
    /// Same chain again, reading ShortModel.Inductance3, the last of the four inductance terms
    /// exposed here.
    /// </summary>
    public double svs_getLRLSINGSHORTL3(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        ret = ((ILineRelfectCalSubSetCollection)((ITRXCal)svs_rfcalibratorptr(channel).LRXParams).LRXSubSetCollections).SingletonSetup.ShortModel.Inductance3;
        return ret;
    }
    // LRL singleton short offset
    public void svs_setLRLSINGSHORTOFFS(int channel, int trace, int marker, int port, int reg, double value)
    {
        ((ICalModel)((ILineRelfectCalSubSetCollection)((ITRXCal)svs_rfcalibratorptr(channel).LRXParams).LRXSubSetCollections).SingletonSetup.ShortModel).Length = value;
    }
    /// <summary>
    /// Length is read through the ICalModel view of the short model, not through the short model's
    /// own type. The offset setter above uses the identical cast.
    /// </summary>
    public double svs_getLRLSINGSHORTOFFS(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        ret = ((ICalModel)((ILineRelfectCalSubSetCollection)((ITRXCal)svs_rfcalibratorptr(channel).LRXParams).LRXSubSetCollections).SingletonSetup.ShortModel).Length;
        return ret;
    }
    // LRL singleton open c0
    public void svs_setLRLSINGOPENC0(int channel, int trace, int marker, int port, int reg, double value)
    {
        ((ILineRelfectCalSubSetCollection)((ITRXCal)svs_rfcalibratorptr(channel).LRXParams).LRXSubSetCollections).SingletonSetup.OpenModel.Capacitance0 = value;
    }
    /// <summary>
    /// Open-standard counterpart of the short getters. It uses the same chain down to
    /// SingletonSetup, then reads OpenModel.Capacitance0.
    /// </summary>
    public double svs_getLRLSINGOPENC0(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        ret = ((ILineRelfectCalSubSetCollection)((ITRXCal)svs_rfcalibratorptr(channel).LRXParams).LRXSubSetCollections).SingletonSetup.OpenModel.Capacitance0;
        return ret;
    }
    // LRL singleton open c1
    public void svs_setLRLSINGOPENC1(int channel, int trace, int marker, int port, int reg, double value)
    {
        ((ILineRelfectCalSubSetCollection)((ITRXCal)svs_rfcalibratorptr(channel).LRXParams).LRXSubSetCollections).SingletonSetup.OpenModel.Capacitance1 = value;
    }
    /// <summary>
    /// Reads OpenModel.Capacitance1 through the same singleton chain.
    /// </summary>
    public double svs_getLRLSINGOPENC1(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        ret = ((ILineRelfectCalSubSetCollection)((ITRXCal)svs_rfcalibratorptr(channel).LRXParams).LRXSubSetCollections).SingletonSetup.OpenModel.Capacitance1;
        return ret;
    }
    // LRL singleton open c2
    public void svs_setLRLSINGOPENC2(int channel, int trace, int marker, int port, int reg, double value)
    {
        ((ILineRelfectCalSubSetCollection)((ITRXCal)svs_rfcalibratorptr(channel).LRXParams).LRXSubSetCollections).SingletonSetup.OpenModel.Capacitance2 = value;
    }
    /// <summary>
    /// Reads OpenModel.Capacitance2 through the same singleton chain.
    /// </summary>
    public double svs_getLRLSINGOPENC2(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        ret = ((ILineRelfectCalSubSetCollection)((ITRXCal)svs_rfcalibratorptr(channel).LRXParams).LRXSubSetCollections).SingletonSetup.OpenModel.Capacitance2;
        return ret;
    }
    // LRL singleton open c3
    public void svs_setLRLSINGOPENC3(int channel, int trace, int marker, int port, int reg, double value)
    {
        ((ILineRelfectCalSubSetCollection)((ITRXCal)svs_rfcalibratorptr(channel).LRXParams).LRXSubSetCollections).SingletonSetup.OpenModel.Capacitance3 = value;
    }
    /// <summary>
    /// Reads OpenModel.Capacitance3 through the same singleton chain.
    /// </summary>
    public double svs_getLRLSINGOPENC3(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        ret = ((ILineRelfectCalSubSetCollection)((ITRXCal)svs_rfcalibratorptr(channel).LRXParams).LRXSubSetCollections).SingletonSetup.OpenModel.Capacitance3;
        return ret;
    }
    // LRL singleton open offset
    public void svs_setLRLSINGOPENOFFS(int channel, int trace, int marker, int port, int reg, double value)
    {
        ((ICalModel)((ILineRelfectCalSubSetCollection)((ITRXCal)svs_rfcalibratorptr(channel).LRXParams).LRXSubSetCollections).SingletonSetup.OpenModel).Length = value;
    }
    /// <summary>
    /// Offset of the open standard, read through the ICalModel view of OpenModel in the same way as
    /// the short offset.
    /// </summary>
    public double svs_getLRLSINGOPENOFFS(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        ret = ((ICalModel)((ILineRelfectCalSubSetCollection)((ITRXCal)svs_rfcalibratorptr(channel).LRXParams).LRXSubSetCollections).SingletonSetup.OpenModel).Length;
        return ret;
    }
    // SysVar DIELODD - dielectric odd
    public void svs_setDIELODD(int channel, int trace, int marker, int port, int reg, double value)
    {
        // Writes the single, non-indexed odd dielectric on the channel's EmbeddingDeembedding. The
        // DIELODDIDX pair below instead addresses one entry chosen by trace.
        svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.DielectricOdd = value;
    }
    public double svs_getDIELODD(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        // Returns the non-indexed property. It is not routed through GetDielectric, so it is a
        // separate value from the indexed entries.
        ret = svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.DielectricOdd;
        return ret;
    }
    // SysVar DIELODDIDX - dielectric odd indexed
    public void svs_setDIELODDIDX(int channel, int trace, int marker, int port, int reg, double value)
    {
        // Trace serves as a 1-based index: trace 1 sets entry 0 and trace 3 sets entry 2.
        // OddEvenType.Odd picks the odd-mode value.
        svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.SetDielectric(trace - 1, value, MTEnum.OddEvenType.Odd);
    }
    public double svs_getDIELODDIDX(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        // Uses the same trace-1 shift and Odd selector as the setter, so both address one entry.
        ret = svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.GetDielectric(trace - 1, MTEnum.OddEvenType.Odd);
        return ret;
    }
    // SysVar DIELEVEN - dielectric even
    public void svs_setDIELEVEN(int channel, int trace, int marker, int port, int reg, double value)
    {
        // Even-mode counterpart of DIELODD, written directly to the DielectricEven property.
        svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.DielectricEven = value;
    }
    public double svs_getDIELEVEN(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        ret = svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.DielectricEven;
        return ret;
    }
    // SysVar DIELEVENIDX - dielectric even indexed
    public void svs_setDIELEVENIDX(int channel, int trace, int marker, int port, int reg, double value)
    {
        // Same trace-1 indexing as DIELODDIDX, with OddEvenType.Even selecting the even-mode
        // value.
        svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.SetDielectric(trace - 1, value, MTEnum.OddEvenType.Even);
    }
    public double svs_getDIELEVENIDX(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        ret = svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.GetDielectric(trace - 1, MTEnum.OddEvenType.Even);
        return ret;
    }
    // SysVar IMPDEVEN - impedance even
    public void svs_setIMPDEVEN(int channel, int trace, int marker, int port, int reg, double value)
    {
        // Non-indexed even impedance. Indexed even impedances go through SetImpedance in the
        // IMPDEVENIDX pair.
        svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.ImpedanceEven = value;
    }
    public double svs_getIMPDEVEN(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        ret = svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.ImpedanceEven;
        return ret;
    }
    // SysVar IMPDEVENIDX - impedance even indexed
    public void svs_setIMPDEVENIDX(int channel, int trace, int marker, int port, int reg, double value)
    {
        // Trace 2 writes entry 1 of the even impedances. The mode is chosen by the enum argument,
        // not by a separate method.
        svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.SetImpedance(trace - 1, value, MTEnum.OddEvenType.Even);
    }
    public double svs_getIMPDEVENIDX(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        // Reads the entry that svs_setIMPDEVENIDX writes for the same trace.
        ret = svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.GetImpedance(trace - 1, MTEnum.OddEvenType.Even);
        return ret;
    }
    // SysVar IMPDODD - impedance odd
    public void svs_setIMPDODD(int channel, int trace, int marker, int port, int reg, double value)
    {
        // Non-indexed odd impedance on the same EmbeddingDeembedding object as the even one.
        svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.ImpedanceOdd = value;
    }
    public double svs_getIMPDODD(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        ret = svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.ImpedanceOdd;
        return ret;
    }
    // SysVar IMPDODDIDX - impedance odd indexed
    public void svs_setIMPDODDIDX(int channel, int trace, int marker, int port, int reg, double value)
    {
        // Odd-mode indexed impedance. Trace 1 maps to entry 0, as in the other indexed pairs.
        svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.SetImpedance(trace - 1, value, MTEnum.OddEvenType.Odd);
    }
    public double svs_getIMPDODDIDX(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        ret = svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.GetImpedance(trace - 1, MTEnum.OddEvenType.Odd);
        return ret;
    }
    // SysVar TRANSFORMRESISTANCE - impedance transform port resistance
    public void svs_setTRANSFORMRESISTANCE(int channel, int trace, int marker, int port, int reg, double value)
    {
        // Port is 1-based and cast to PortNumberEnum, so port 1 gives enum value 0, with no range
        // check. Resistive and Reactive of one ImpedancePorts entry are set by separate sysvars,
        // so a complex port impedance takes two calls.
        svs_appaccessptr(channel).ImpedanceTransformation.ImpedancePorts[(MTEnum.PortNumberEnum)(port - 1)].Resistive = value;
    }
    public double svs_getTRANSFORMRESISTANCE(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        ret = svs_appaccessptr(channel).ImpedanceTransformation.ImpedancePorts[(MTEnum.PortNumberEnum)(port - 1)].Resistive;
        return ret;
    }
    // SysVar TRANSFORMREACTANCE - impedance transform port reactance
    public void svs_setTRANSFORMREACTANCE(int channel, int trace, int marker, int port, int reg, double value)
    {
        // Writes the reactive part of the same port entry that TRANSFORMRESISTANCE addresses,
        // using the same port-1 shift.
        svs_appaccessptr(channel).ImpedanceTransformation.ImpedancePorts[(MTEnum.PortNumberEnum)(port - 1)].Reactive = value;
    }
    public double svs_getTRANSFORMREACTANCE(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        ret = svs_appaccessptr(channel).ImpedanceTransformation.ImpedancePorts[(MTEnum.PortNumberEnum)(port - 1)].Reactive;
        return ret;
    }
    // SysVar TRANSFORMDIFFPORTPAIRRESISTANCE - diff port pair resistance impedance transform
    public void svs_setTRANSFORMDIFFPORTPAIRRESISTANCE(int channel, int trace, int marker, int port, int reg, double value)
    {
        // The raw 1-based port number goes to a dedicated helper. How a port number maps to a port
        // pair is decided inside that helper, not here.
        svs_set_ImpedanceTransformPortPairDifferentialModeResistance(channel, port, value);
    }
    public double svs_getTRANSFORMDIFFPORTPAIRRESISTANCE(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        // Reads through the matching get helper with the same channel and port.
        ret = svs_get_ImpedanceTransformPortPairDifferentialModeResistance(channel, port);
        return ret;
    }
    // SysVar TRANSFORMCOMMPORTPAIRRESISTANCE - common port pair resistance impedance transform
    public void svs_setTRANSFORMCOMMPORTPAIRRESISTANCE(int channel, int trace, int marker, int port, int reg, double value)
    {
        // Common-mode resistance counterpart, also passing the raw port number to its helper.
        svs_set_ImpedanceTransformPortPairCommonModeResistance(channel, port, value);
    }
    public double svs_getTRANSFORMCOMMPORTPAIRRESISTANCE(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        ret = svs_get_ImpedanceTransformPortPairCommonModeResistance(channel, port);
        return ret;
    }
    // SysVar TRANSFORMDIFFPORTPAIRREACTANCE - diff port pair reactance impedance transform
    public void svs_setTRANSFORMDIFFPORTPAIRREACTANCE(int channel, int trace, int marker, int port, int reg, double value)
    {
        // Differential-mode reactance, set through its own helper. Resistance and reactance of a
        // pair are separate sysvars.
        svs_set_ImpedanceTransformPortPairDifferentialModeReactance(channel, port, value);
    }
    public double svs_getTRANSFORMDIFFPORTPAIRREACTANCE(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        ret = svs_get_ImpedanceTransformPortPairDifferentialModeReactance(channel, port);
        return ret;
    }
    // SysVar TRANSFORMCOMMPORTPAIRREACTANCE - common port pair reactance impedance transform
    public void svs_setTRANSFORMCOMMPORTPAIRREACTANCE(int channel, int trace, int marker, int port, int reg, double value)
    {
        // Common-mode reactance, the fourth of the port-pair helpers used here.
        svs_set_ImpedanceTransformPortPairCommonModeReactance(channel, port, value);
    }
    public double svs_getTRANSFORMCOMMPORTPAIRREACTANCE(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        ret = svs_get_ImpedanceTransformPortPairCommonModeReactance(channel, port);
        return ret;
    }
    // Sysvar SC00027 - IFCW
    public void svs_setIFCWFREQ(int channel, int trace, int marker, int port, int reg, double value)
    {
        // MixerSetup is cast to IMixerConfig on every call. The cast throws if the object does not
        // implement it. A null MixerSetup passes the cast and then fails with
        // NullReferenceException at the member access.
        IMixerConfig mixtm = (IMixerConfig)svs_channelptr(channel).CurrentApplication.MixerSetup;
        mixtm.IFSignal.CWFreq = value;
    }
    public double svs_getIFCWFREQ(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0;
        IMixerConfig mixtm = (IMixerConfig)svs_channelptr(channel).CurrentApplication.MixerSetup;
        ret = mixtm.IFSignal.CWFreq;
        return ret;
    }
    public void svs_setIFSRTFREQ(int channel, int trace, int marker, int port, int reg, double value)
    {
        IMixerConfig mixtm = (IMixerConfig)svs_channelptr(channel).CurrentApplication.MixerSetup;
        // Start frequency of the IF signal. The same cast and null behaviour apply as in the CW
        // setter.
        mixtm.IFSignal.StartFreq = value;
    }
    public double svs_getIFSRTFREQ(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0;
        IMixerConfig mixtm = (IMixerConfig)svs_channelptr(channel).CurrentApplication.MixerSetup;
        ret = mixtm.IFSignal.StartFreq;
        return ret;
    }
    public void svs_setIFSTPFREQ(int channel, int trace, int marker, int port, int reg, double value)
    {
        IMixerConfig mixtm = (IMixerConfig)svs_channelptr(channel).CurrentApplication.MixerSetup;
        // Stop frequency of the IF signal, set independently of the start. Nothing here orders the
        // start below the stop.
        mixtm.IFSignal.StopFreq = value;
    }
    public double svs_getIFSTPFREQ(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0;
        IMixerConfig mixtm = (IMixerConfig)svs_channelptr(channel).CurrentApplication.MixerSetup;
        ret = mixtm.IFSignal.StopFreq;
        return ret;
    }
    public void svs_setLOCWFREQ(int channel, int trace, int marker, int port, int reg, double value)
    {
        // LOSignal is accessed through IMixerSignalSetup to reach CWFreq, whereas IFSignal and
        // RFSignal are used directly.
        IMixerConfig mixtm = (IMixerConfig)svs_channelptr(channel).CurrentApplication.MixerSetup;
        ((IMixerSignalSetup)mixtm.LOSignal).CWFreq = value;
    }
    public double svs_getLOCWFREQ(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0;
        IMixerConfig mixtm = (IMixerConfig)svs_channelptr(channel).CurrentApplication.MixerSetup;
        // Reads through the same IMixerSignalSetup view of LOSignal as the setter.
        ret = ((IMixerSignalSetup)mixtm.LOSignal).CWFreq;
        return ret;
    }
    public void svs_setLOSRTFREQ(int channel, int trace, int marker, int port, int reg, double value)
    {
        IMixerConfig mixtm = (IMixerConfig)svs_channelptr(channel).CurrentApplication.MixerSetup;
        ((IMixerSignalSetup)mixtm.LOSignal).StartFreq = value;
    }
    public double svs_getLOSRTFREQ(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0;
        IMixerConfig mixtm = (IMixerConfig)svs_channelptr(channel).CurrentApplication.MixerSetup;
        // Reads the LO start frequency through the same IMixerSignalSetup view.
        ret = ((IMixerSignalSetup)mixtm.LOSignal).StartFreq;
        return ret;
    }
    public void svs_setLOSTPFREQ(int channel, int trace, int marker, int port, int reg, double value)
    {
        IMixerConfig mixtm = (IMixerConfig)svs_channelptr(channel).CurrentApplication.MixerSetup;
        ((IMixerSignalSetup)mixtm.LOSignal).StopFreq = value;
    }
    public double svs_getLOSTPFREQ(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0;
        IMixerConfig mixtm = (IMixerConfig)svs_channelptr(channel).CurrentApplication.MixerSetup;
        // Reads the LO stop frequency through the same IMixerSignalSetup view.
        ret = ((IMixerSignalSetup)mixtm.LOSignal).StopFreq;
        return ret;
    }
    public void svs_setRFCWFREQ(int channel, int trace, int marker, int port, int reg, double value)
    {
        // RF signal CW frequency, reached directly from the IMixerConfig, without the extra cast
        // the LO signal uses.
        IMixerConfig mixtm = (IMixerConfig)svs_channelptr(channel).CurrentApplication.MixerSetup;
        (mixtm.RFSignal).CWFreq = value;
    }
    public double svs_getRFCWFREQ(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0;
        IMixerConfig mixtm = (IMixerConfig)svs_channelptr(channel).CurrentApplication.MixerSetup;
        ret = (mixtm.RFSignal).CWFreq;
        return ret;
    }
    public void svs_setRFSRTFREQ(int channel, int trace, int marker, int port, int reg, double value)
    {
        IMixerConfig mixtm = (IMixerConfig)svs_channelptr(channel).CurrentApplication.MixerSetup;
        // RF start frequency. The RF, IF and LO values are each stored separately and are not
        // derived from one another here.
        mixtm.RFSignal.StartFreq = value;
    }
    public double svs_getRFSRTFREQ(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0;
        IMixerConfig mixtm = (IMixerConfig)svs_channelptr(channel).CurrentApplication.MixerSetup;
        ret = mixtm.RFSignal.StartFreq;
        return ret;
    }
    public void svs_setRFSTPFREQ(int channel, int trace, int marker, int port, int reg, double value)
    {
        IMixerConfig mixtm = (IMixerConfig)svs_channelptr(channel).CurrentApplication.MixerSetup;
        // RF stop frequency. It is written as given, with no check against the RF start frequency.
        mixtm.RFSignal.StopFreq = value;
    }
    public double svs_getRFSTPFREQ(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0;
        IMixerConfig mixtm = (IMixerConfig)svs_channelptr(channel).CurrentApplication.MixerSetup;
        ret = mixtm.RFSignal.StopFreq;
        return ret;
    }
    // LRL waveguide cutoff freq
    public void svs_setLRLWGCUTOFFFREQ(int channel, int trace, int marker, int port, int reg, double value)
    {
        ((ITRXCal)svs_rfcalibratorptr(channel).LRXParams).WaveGuideParams.CutOffFreq = value;
    }
    /// <summary>
    /// Casting LRXParams to ITRXCal exposes WaveGuideParams. The setter above writes CutOffFreq
    /// through the same cast.
    /// </summary>
    public double svs_getLRLWGCUTOFFFREQ(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        ret = ((ITRXCal)svs_rfcalibratorptr(channel).LRXParams).WaveGuideParams.CutOffFreq;
        return ret;
    }
    // LRL waveguide diectric
    public void svs_setLRLWGDIELECTRIC(int channel, int trace, int marker, int port, int reg, double value)
    {
        ((ITRXCal)svs_rfcalibratorptr(channel).LRXParams).WaveGuideParams.Dieletric = value;
    }
    public double svs_getLRLWGDIELECTRIC(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        // Reads WaveGuideParams.Dieletric, the same member the setter writes.
        ret = ((ITRXCal)svs_rfcalibratorptr(channel).LRXParams).WaveGuideParams.Dieletric;
        return ret;
    }
    // limit line start freq
    public void svs_setLIMLINESTARTX(int channel, int trace, int marker, int port, int reg, double value)
    {
        // The write is delegated to svs_setLimitLineStartX with channel and trace. The getter
        // below picks the limit itself through svs_limlineidx and reads X1.
        svs_setLimitLineStartX(channel, trace, value);
    }
    public double svs_getLIMLINESTARTX(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        int idx;
        ITrace trc;
        trc = svs_traceptr(channel, trace);
        // svs_limlineidx supplies the index into the trace's LimitCollection, and X1 of that entry
        // is returned as the start X.
        idx = svs_limlineidx(channel, trace);
        ret = trc.LimitController.LimitCollection[idx].X1;
        return ret;
    }
    // limit line stop freq
    public void svs_setLIMLINESTOPX(int channel, int trace, int marker, int port, int reg, double value)
    {
        // Stop X is written by svs_setLimitLineStopX and read back from X2 of the entry that
        // svs_limlineidx selects.
        svs_setLimitLineStopX(channel, trace, value);
    }
    public double svs_getLIMLINESTOPX(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        int idx;
        ITrace trc;
        trc = svs_traceptr(channel, trace);
        idx = svs_limlineidx(channel, trace);
        // X2 is the stop end of the same LimitCollection entry whose X1 the start getter returns.
        ret = trc.LimitController.LimitCollection[idx].X2;
        return ret;
    }
    // limit line start freq
    public void svs_setLIMNLINESTARTX(int channel, int trace, int marker, int port, int reg, double value)
    {
        // The N variants take marker as a 1-based limit number instead of asking svs_limlineidx,
        // so they can address any entry of the collection.
        svs_setLimitNLineStartX(channel, trace, marker, value);
    }
    public double svs_getLIMNLINESTARTX(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        int idx;
        ITrace trc;
        trc = svs_traceptr(channel, trace);
        // Marker 1 reads LimitCollection[0] and marker 3 reads [2]. Marker 0 gives index -1, which
        // is passed to the indexer unchecked here.
        idx = marker - 1;
        ret = trc.LimitController.LimitCollection[idx].X1;
        return ret;
    }
    // limit line stop freq
    public void svs_setLIMNLINESTOPX(int channel, int trace, int marker, int port, int reg, double value)
    {
        // Stop X of the limit numbered by marker, written through svs_setLimitNLineStopX.
        svs_setLimitNLineStopX(channel, trace, marker, value);
    }
    public double svs_getLIMNLINESTOPX(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        int idx;
        ITrace trc;
        trc = svs_traceptr(channel, trace);
        // Same marker-1 shift as the start getter, so the start and stop of one limit share an
        // entry.
        idx = marker - 1;
        ret = trc.LimitController.LimitCollection[idx].X2;
        return ret;
    }

    // get time domain multiply factor
    public double svs_getTDMULTFACTOR(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        // Read-only. The multiplier comes from svs_get_tdmultiplier, keyed by channel and trace.
        ret = svs_get_tdmultiplier(channel, trace);
        return ret;
    }
    // 3739 test band start
    public void svs_setTS3739BANDSTART(int channel, int trace, int marker, int port, int reg, double value)
    {
        ((IExternalModuleTestBandEq)((IApplication)svs_channelptr(channel).TransmisionReflection).ModularSetup).BandStartFreq = value;
    }
    /// <summary>
    /// TransmisionReflection is cast to IApplication to reach ModularSetup, which is then cast to
    /// IExternalModuleTestBandEq to reach BandStartFreq. Either cast throws if the object lacks
    /// that interface.
    /// </summary>
    public double svs_getTS3739BANDSTART(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        ret = ((IExternalModuleTestBandEq)((IApplication)svs_channelptr(channel).TransmisionReflection).ModularSetup).BandStartFreq;
        return ret;
    }
    // 3739 test band stop
    public void svs_setTS3739BANDSTOP(int channel, int trace, int marker, int port, int reg, double value)
    {
        ((IExternalModuleTestBandEq)((IApplication)svs_channelptr(channel).TransmisionReflection).ModularSetup).BandStopFreq = value;
    }
    /// <summary>
    /// Band stop uses the same two casts as band start. Start and stop are set separately, with no
    /// ordering check here.
    /// </summary>
    public double svs_getTS3739BANDSTOP(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        ret = ((IExternalModuleTestBandEq)((IApplication)svs_channelptr(channel).TransmisionReflection).ModularSetup).BandStopFreq;
        return ret;
    }
    // SysVar SC01654
    // MMMODVCOOVERRNG
    public void svs_setMMMODVCOOVERRNG(int channel, int trace, int marker, int port, int reg, double value)
    {
        // Delegates to svs_modularmmVCOOverrangeValue with channel and trace. The getter instead
        // reads VCOOverrange directly from the config that svs_modularmmctrlptr returns for the
        // same pair.
        svs_modularmmVCOOverrangeValue(channel, trace, value);
    }
    public double svs_getMMMODVCOOVERRNG(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        AC_MiddleTierPublic.PostProcessing.Calibration.IModularMMExternalSourceConfig ctrl;
        // The config is looked up per channel and trace, so different traces of a channel can
        // address different VCO overrange values.
        ctrl = svs_modularmmctrlptr(channel, trace);
        ret = ctrl.VCOOverrange;
        return ret;
    }
}
}
