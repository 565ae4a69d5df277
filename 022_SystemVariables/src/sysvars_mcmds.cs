/*
 * Maps integer-coded settings onto instrument state. It covers reference planes, trace coupling,
 * marker searches, triggers, embedding/de-embedding, multiple-source bands, spectrum analysis,
 * test-set bands, power sweeps and segments. Each setting has a set method returning void and/or a
 * get method returning int, all sharing one argument list (channel, trace, marker, port, reg, plus
 * value for setters); each method reads only the arguments its target needs, and reg is not read
 * by any of them. Setters mostly cast the incoming int to the target enum and assign it, and
 * getters cast the stored enum back to int, so the two form inverse conversions. Some settings
 * instead go through svs_ helper methods defined elsewhere in SYSVars, and several settings are
 * read-only or write-only.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using BrireZo;
using AC_SerialIO;
using CenterSpace.NMath.Core;

namespace SystemVariables
{
   public partial class SYSVars
   {

   #region cmds
      /// <summary>
      /// Reaches the multi-standard type G settings through svs_rfcalibratorptr(channel) rather
      /// than svs_channelptr, so only channel selects the target. The cast to
      /// MultiStandardDominantPath accepts any int, whether or not it names a defined member.
      /// </summary>
      public void svs_setMSTDGDPATHV2(int channel, int trace, int marker, int port, int reg, int value)
      {
         svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG.DominantPathV2 = (MTEnum.MultiStandardDominantPath)value;
      }

      /// <summary>
      /// Returns the underlying integer of the stored DominantPathV2, the inverse of the setter's
      /// cast.
      /// </summary>
      public int svs_getMSTDGDPATHV2(int channel, int trace, int marker, int port, int reg)
      {
          int ret = (int)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG.DominantPathV2;
          return (ret);
      }

      /// <summary>
      /// The write goes through svs_SetRPDielectricType, but the getter below reads
      /// ReferencePlane.DielectricType directly. Anyone changing where the helper stores the value
      /// must keep the getter reading the same place.
      /// </summary>
      public void svs_setRPDIELTYPE(int channel, int trace, int marker, int port, int reg, int value)
      {
          svs_SetRPDielectricType(channel, value);
      }

      /// <summary>
      /// Reads the dielectric type from the channel's current application reference plane.
      /// </summary>
      public int svs_getRPDIELTYPE(int channel, int trace, int marker, int port, int reg)
      {
          int ret = (int)svs_channelptr(channel).CurrentApplication.ReferencePlane.DielectricType;
          return (ret);
      }

      /// <summary>
      /// Same split as the dielectric type: the write goes through svs_SetRPLineType, while the
      /// read comes straight from ReferencePlane.LineType.
      /// </summary>
      public void svs_setRPLINETYPE(int channel, int trace, int marker, int port, int reg, int value)
      {
          svs_SetRPLineType(channel, value);
      }

      public int svs_getRPLINETYPE(int channel, int trace, int marker, int port, int reg)
      {
          int ret = (int)svs_channelptr(channel).CurrentApplication.ReferencePlane.LineType;
          return (ret);
      }

      /// <summary>
      /// Unlike the dielectric and line types, SelectBy is assigned directly with no helper in
      /// between.
      /// </summary>
      public void svs_setREFSELTYPE(int channel, int trace, int marker, int port, int reg, int value)
      {
          svs_channelptr(channel).CurrentApplication.ReferencePlane.SelectBy = (MTEnum.RefPlaneSelectBy)value;
      }

      public int svs_getREFSELTYPE(int channel, int trace, int marker, int port, int reg)
      {
          int ret = (int)svs_channelptr(channel).CurrentApplication.ReferencePlane.SelectBy;
          return (ret);
      }

      /// <summary>
      /// port is one-based here and is shifted to the zero-based PortNumberEnum key. For example,
      /// port 1 selects ReferencePortCollection[(PortNumberEnum)0] and port 2 selects element 1.
      /// </summary>
      public void svs_setREFSELTERMINATORTYPE(int channel, int trace, int marker, int port, int reg, int value)
      {
          svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferencePortCollection[(MTEnum.PortNumberEnum)(port-1)].TerminatorType = (MTEnum.ReferencePlaneTerminatorType)value;
      }

      /// <summary>
      /// Uses the same port-1 shift as the setter, so both address the same collection entry for a
      /// given port.
      /// </summary>
      public int svs_getREFSELTERMINATORTYPE(int channel, int trace, int marker, int port, int reg)
      {
          int ret = (int)svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferencePortCollection[(MTEnum.PortNumberEnum)(port-1)].TerminatorType;
          return (ret);
      }

      /// <summary>
      /// Picks the reference entry by trace, not by port. The key comes from
      /// svs_getTraceEnum(channel, trace) rather than from arithmetic on trace, so numbering
      /// follows whatever that helper maps.
      /// </summary>
      public void svs_setREFSELTERMINATORTYPEBYTRACE(int channel, int trace, int marker, int port, int reg, int value)
      {
          svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferenceTraceCollection[svs_getTraceEnum(channel,trace)].TerminatorType = (MTEnum.ReferencePlaneTerminatorType)value;
      }

      /// <summary>
      /// Reads through the same svs_getTraceEnum key as the setter.
      /// </summary>
      public int svs_getREFSELTERMINATORTYPEBYTRACE(int channel, int trace, int marker, int port, int reg)
      {
          int ret = (int)svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferenceTraceCollection[svs_getTraceEnum(channel,trace)].TerminatorType;
          return (ret);
      }

      /// <summary>
      /// The write is delegated to svs_setTraceCoupling with channel, trace and value, while the
      /// getter reads TraceCouplingGroup off the trace directly.
      /// </summary>
      public void svs_setTRACECOUPLING(int channel, int trace, int marker, int port, int reg, int value)
      {
         svs_setTraceCoupling(channel, trace, value);
      }

      public int svs_getTRACECOUPLING(int channel, int trace, int marker, int port, int reg)
      {
         int ret = (int)svs_traceptr(channel, trace).TraceCouplingGroup;
         return (ret);
      }

      /// <summary>
      /// Sets the IF path direction of the N-by-N application in the channel's current application.
      /// </summary>
      public void svs_setNXNIFDIR(int channel, int trace, int marker, int port, int reg, int value)
      {
         svs_channelptr(channel).CurrentApplication.NByNApp.IFPath.IFPathDirection = (MTEnum.ApplicationDirection)value;
      }

      public int svs_getNXNIFDIR(int channel, int trace, int marker, int port, int reg)
      {
         int ret = (int)svs_channelptr(channel).CurrentApplication.NByNApp.IFPath.IFPathDirection;
         return (ret);
      }

      /// <summary>
      /// Selects one marker through svs_markerptr(channel, trace, marker) and assigns its search
      /// type.
      /// </summary>
      public void svs_setMKRSRCHTYPE(int channel, int trace, int marker, int port, int reg, int value)
      {
         svs_markerptr(channel, trace, marker).MarkerSearch.SearchType = (MTEnum.MarkerSearchType)value;
      }

      public int svs_getMKRSRCHTYPE(int channel, int trace, int marker, int port, int reg)
      {
         int ret = (int)svs_markerptr(channel, trace, marker).MarkerSearch.SearchType;
         return (ret);
      }

      /// <summary>
      /// Assigns the banded search range choice on the selected marker.
      /// </summary>
      public void svs_setMKRSRCHRANGENUM(int channel, int trace, int marker, int port, int reg, int value)
      {
         svs_markerptr(channel, trace, marker).SearchRangeSelection = (MTEnum.BandedSearchRangeSelectionEnum)value;
      }

      public int svs_getMKRSRCHRANGENUM(int channel, int trace, int marker, int port, int reg)
      {
         int ret = (int)svs_markerptr(channel, trace, marker).SearchRangeSelection;
         return (ret);
      }

      /// <summary>
      /// Writing here runs a target search immediately, with value choosing the search kind;
      /// nothing is stored by this method itself. Writing the same value twice runs the search
      /// twice. The getter reports MarkerTarget.LastSearchType instead of a stored setting.
      /// </summary>
      public void svs_setTMKRSRCH(int channel, int trace, int marker, int port, int reg, int value)
      {
         svs_markerptr(channel, trace, marker).MarkerTarget.Search((MTEnum.MarkerTargetSearchType)value);
      }

      /// <summary>
      /// Returns the kind of the most recent target search as recorded by
      /// MarkerTarget.LastSearchType.
      /// </summary>
      public int svs_getTMKRSRCH(int channel, int trace, int marker, int port, int reg)
      {
         int ret = (int)svs_markerptr(channel, trace, marker).MarkerTarget.LastSearchType;
         return (ret);
      }

      /// <summary>
      /// A plain property assignment, unlike TMKRSRCH above, which starts a search.
      /// </summary>
      public void svs_setTMKRSRCHTYPE(int channel, int trace, int marker, int port, int reg, int value)
      {
         svs_markerptr(channel, trace, marker).MarkerTarget.TargetType = (MTEnum.TargetSearchType)value;
      }

      public int svs_getTMKRSRCHTYPE(int channel, int trace, int marker, int port, int reg)
      {
         int ret = (int)svs_markerptr(channel, trace, marker).MarkerTarget.TargetType;
         return (ret);
      }

      /// <summary>
      /// Sets what the marker target search is measured relative to, on the single selected marker.
      /// </summary>
      public void svs_setTMKRRELATIVETOTYPE(int channel, int trace, int marker, int port, int reg, int value)
      {
         svs_markerptr(channel, trace, marker).MarkerTarget.RelativeType = (MTEnum.TargetRelativeToType)value;
      }

      public int svs_getTMKRRELATIVETOTYPE(int channel, int trace, int marker, int port, int reg)
      {
         int ret = (int)svs_markerptr(channel, trace, marker).MarkerTarget.RelativeType;
         return (ret);
      }

      /// <summary>
      /// Sets the transition for one marker's target search. The multi-target variant below uses
      /// the same TransitionEnum, so the integer codes match.
      /// </summary>
      public void svs_setTMKRSRCHTRAN(int channel, int trace, int marker, int port, int reg, int value)
      {
         svs_markerptr(channel, trace, marker).MarkerTarget.Transition = (MTEnum.TransitionEnum)value;
      }

      public int svs_getTMKRSRCHTRAN(int channel, int trace, int marker, int port, int reg)
      {
         int ret = (int)svs_markerptr(channel, trace, marker).MarkerTarget.Transition;
         return (ret);
      }

      /// <summary>
      /// Applies to the trace's MarkerCollection.MultiTarget as a whole, so the marker argument is
      /// not read.
      /// </summary>
      public void svs_setMTMKRSRCHTRAN(int channel, int trace, int marker, int port, int reg, int value)
      {
         svs_traceptr(channel, trace).MarkerCollection.MultiTarget.Transition = (MTEnum.TransitionEnum)value;
      }

      public int svs_getMTMKRSRCHTRAN(int channel, int trace, int marker, int port, int reg)
      {
         int ret = (int)svs_traceptr(channel, trace).MarkerCollection.MultiTarget.Transition;
         return (ret);
      }

      /// <summary>
      /// As with TMKRSRCH, writing runs a peak search of the given kind at once, and the getter
      /// reports MarkerPeak.LastSearchType.
      /// </summary>
      public void svs_setPMKRSRCHTYPE(int channel, int trace, int marker, int port, int reg, int value)
      {
         svs_markerptr(channel, trace, marker).MarkerPeak.Search((MTEnum.MarkerPeakSearchType)value);
      }

      public int svs_getPMKRSRCHTYPE(int channel, int trace, int marker, int port, int reg)
      {
         int ret = (int)svs_markerptr(channel, trace, marker).MarkerPeak.LastSearchType;
         return (ret);
      }

      /// <summary>
      /// Peak polarity is typed as TransitionEnum, so it shares integer codes with the target
      /// transition settings.
      /// </summary>
      public void svs_setPMKRSRCHPOLAR(int channel, int trace, int marker, int port, int reg, int value)
      {
         svs_markerptr(channel, trace, marker).MarkerPeak.Polarity = (MTEnum.TransitionEnum)value;
      }

      public int svs_getPMKRSRCHPOLAR(int channel, int trace, int marker, int port, int reg)
      {
         int ret = (int)svs_markerptr(channel, trace, marker).MarkerPeak.Polarity;
         return (ret);
      }

      /// <summary>
      /// Trace-wide multi-peak polarity, reached through the trace's MarkerCollection. The marker
      /// argument is not read.
      /// </summary>
      public void svs_setMPMKRSRCHPOLAR(int channel, int trace, int marker, int port, int reg, int value)
      {
         svs_traceptr(channel, trace).MarkerCollection.MultiPeak.Polarity = (MTEnum.TransitionEnum)value;
      }

      public int svs_getMPMKRSRCHPOLAR(int channel, int trace, int marker, int port, int reg)
      {
         int ret = (int)svs_traceptr(channel, trace).MarkerCollection.MultiPeak.Polarity;
         return (ret);
      }

      /// <summary>
      /// Bandwidth and notch parameters use the same two enum types for reference type and start
      /// position. The same integer means the same choice in the BANDW and NOTCH setters.
      /// </summary>
      public void svs_setBANDWREFTYPE(int channel, int trace, int marker, int port, int reg, int value)
      {
         svs_markerptr(channel, trace, marker).BandwidthParameters.ReferenceType = (MTEnum.BandwidthNotchReferenceType)value;
      }

      public int svs_getBANDWREFTYPE(int channel, int trace, int marker, int port, int reg)
      {
         int ret = (int)svs_markerptr(channel, trace, marker).BandwidthParameters.ReferenceType;
         return (ret);
      }

      /// <summary>
      /// Sets where the bandwidth reference value starts, on the selected marker.
      /// </summary>
      public void svs_setBANDWSTARTPOSITION(int channel, int trace, int marker, int port, int reg, int value)
      {
         svs_markerptr(channel, trace, marker).BandwidthParameters.RefValueStartPosition = (MTEnum.BandwidthNotchReferenceValueStartPosition)value;
      }

      public int svs_getBANDWSTARTPOSITION(int channel, int trace, int marker, int port, int reg)
      {
         int ret = (int)svs_markerptr(channel, trace, marker).BandwidthParameters.RefValueStartPosition;
         return (ret);
      }

      /// <summary>
      /// Notch counterpart of BANDWREFTYPE, stored in NotchParameters instead of
      /// BandwidthParameters.
      /// </summary>
      public void svs_setNOTCHREFTYPE(int channel, int trace, int marker, int port, int reg, int value)
      {
         svs_markerptr(channel, trace, marker).NotchParameters.ReferenceType = (MTEnum.BandwidthNotchReferenceType)value;
      }

      public int svs_getNOTCHREFTYPE(int channel, int trace, int marker, int port, int reg)
      {
         int ret = (int)svs_markerptr(channel, trace, marker).NotchParameters.ReferenceType;
         return (ret);
      }

      /// <summary>
      /// Notch counterpart of BANDWSTARTPOSITION.
      /// </summary>
      public void svs_setNOTCHSTARTPOSITION(int channel, int trace, int marker, int port, int reg, int value)
      {
         svs_markerptr(channel, trace, marker).NotchParameters.RefValueStartPosition = (MTEnum.BandwidthNotchReferenceValueStartPosition)value;
      }

      public int svs_getNOTCHSTARTPOSITION(int channel, int trace, int marker, int port, int reg)
      {
         int ret = (int)svs_markerptr(channel, trace, marker).NotchParameters.RefValueStartPosition;
         return (ret);
      }

      /// <summary>
      /// Trigger types live on mts.Trigger, so all arguments except value are ignored. A write
      /// affects every channel rather than one.
      /// </summary>
      public void svs_setTREXTTYPE(int channel, int trace, int marker, int port, int reg, int value)
      {
         mts.Trigger.ExternalTriggerType = (MTEnum.TriggerType)value;
      }

      public int svs_getTREXTTYPE(int channel, int trace, int marker, int port, int reg)
      {
         int ret = (int)mts.Trigger.ExternalTriggerType;
         return (ret);
      }

      /// <summary>
      /// Same shared mts.Trigger object as the external trigger type, but for the GPIB trigger.
      /// </summary>
      public void svs_setTRGPIBTYPE(int channel, int trace, int marker, int port, int reg, int value)
      {
         mts.Trigger.GPIBTriggerType = (MTEnum.TriggerType)value;
      }

      public int svs_getTRGPIBTYPE(int channel, int trace, int marker, int port, int reg)
      {
         int ret = (int)mts.Trigger.GPIBTriggerType;
         return (ret);
      }

      /// <summary>
      /// Manual trigger type on the shared mts.Trigger object. Like the other two trigger types it
      /// casts to MTEnum.TriggerType.
      /// </summary>
      public void svs_setTRMANTYPE(int channel, int trace, int marker, int port, int reg, int value)
      {
         mts.Trigger.ManualTriggerType = (MTEnum.TriggerType)value;
      }

      public int svs_getTRMANTYPE(int channel, int trace, int marker, int port, int reg)
      {
         int ret = (int)mts.Trigger.ManualTriggerType;
         return (ret);
      }

      /// <summary>
      /// Trigger mode is handled entirely by svs_SetupTriggerMode and svs_QueryTriggerMode, and all
      /// location arguments are ignored.
      /// </summary>
      public void svs_setTRIGMODE(int channel, int trace, int marker, int port, int reg, int value)
      {
         svs_SetupTriggerMode(value);
      }

      public int svs_getTRIGMODE(int channel, int trace, int marker, int port, int reg)
      {
         return (svs_QueryTriggerMode());
      }

      /// <summary>
      /// Read-only: reports how many embedding/de-embedding items the channel holds, with no
      /// matching setter.
      /// </summary>
      public int svs_getEMBCOUNT(int channel, int trace, int marker, int port, int reg)
      {
         int ret = svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.ItemCount;
         return (ret);
      }

      /// <summary>
      /// Sets the single, non-indexed calPort. The EMBPORTIDX pair further down addresses one item
      /// by index instead.
      /// </summary>
      public void svs_setEMBPORT(int channel, int trace, int marker, int port, int reg, int value)
      {
          svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.calPort = (MTEnum.CalPort)value;
      }

      public int svs_getEMBPORT(int channel, int trace, int marker, int port, int reg)
      {
         int ret = (int)svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.calPort;
         return (ret);
      }

      /// <summary>
      /// Non-indexed circuit type. EMBCKTTYPEIDX is the per-item counterpart.
      /// </summary>
      public void svs_setEMBCKTTYPE(int channel, int trace, int marker, int port, int reg, int value)
      {
          svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.circuitType = (MTEnum.CircuitType)value;
      }

      public int svs_getEMBCKTTYPE(int channel, int trace, int marker, int port, int reg)
      {
         int ret = (int)svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.circuitType;
         return (ret);
      }

      /// <summary>
      /// Non-indexed embed type. EMBTYPEIDX is the per-item counterpart.
      /// </summary>
      public void svs_setEMBTYPE(int channel, int trace, int marker, int port, int reg, int value)
      {
          svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.embedType = (MTEnum.EmbedType)value;
      }

      public int svs_getEMBTYPE(int channel, int trace, int marker, int port, int reg)
      {
         int ret = (int)svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.embedType;
         return (ret);
      }


      /// <summary>
      /// The narrowing to UInt16 wraps in an unchecked context, the C# default, keeping only the
      /// low 16 bits. For example, 65536 becomes 0 and -1 becomes 65535.
      /// </summary>
      public void svs_setEMBS4PTERM(int channel, int trace, int marker, int port, int reg, int value)
      {
         svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.S4PTransmissionTermSetTo = (UInt16)value;
      }

      /// <summary>
      /// Widens the stored UInt16 back to int, so reads are always in 0..65535.
      /// </summary>
      public int svs_getEMBS4PTERM(int channel, int trace, int marker, int port, int reg)
      {
         int ret = svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.S4PTransmissionTermSetTo;
         return (ret);
      }

      /// <summary>
      /// The trace argument is reused as a one-based embedding item number and passed zero-based.
      /// For example, trace 1 addresses item 0 and trace 3 addresses item 2.
      /// </summary>
      public void svs_setEMBPORTIDX(int channel, int trace, int marker, int port, int reg, int value)
      {
          svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.SetcalPort(trace-1, (MTEnum.CalPort)value);
      }

      /// <summary>
      /// Uses the same trace-1 index as the setter.
      /// </summary>
      public int svs_getEMBPORTIDX(int channel, int trace, int marker, int port, int reg)
      {
          int ret = (int)svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.GetcalPort(trace-1);
         return (ret);
      }

      /// <summary>
      /// Indexed circuit type, using the same trace-1 item numbering as EMBPORTIDX.
      /// </summary>
      public void svs_setEMBCKTTYPEIDX(int channel, int trace, int marker, int port, int reg, int value)
      {
          svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.SetcircuitType(trace - 1, (MTEnum.CircuitType)value);
      }

      public int svs_getEMBCKTTYPEIDX(int channel, int trace, int marker, int port, int reg)
      {
          int ret = (int)svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.GetcircuitType(trace - 1);
         return (ret);
      }

      /// <summary>
      /// Indexed embed type, using the same trace-1 item numbering.
      /// </summary>
      public void svs_setEMBTYPEIDX(int channel, int trace, int marker, int port, int reg, int value)
      {
          svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.SetembedType(trace - 1, (MTEnum.EmbedType)value);
      }

      public int svs_getEMBTYPEIDX(int channel, int trace, int marker, int port, int reg)
      {
          int ret = (int)svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.GetembedType(trace - 1);
         return (ret);
      }

      /// <summary>
      /// Read-only band count of the multiple-source setup.
      /// </summary>
      public int svs_getMSNUMBANDS(int channel, int trace, int marker, int port, int reg)
      {
         int ret = svs_channelptr(channel).CurrentApplication.MultipleSource.NumBands;
         return (ret);
      }

      /// <summary>
      /// The write goes through svs_chklitercvrmode, while the getter reads
      /// CurrentApplication.AppConfigType directly.
      /// </summary>
      public void svs_setRCVRTYPE(int channel, int trace, int marker, int port, int reg, int value)
      {
          svs_chklitercvrmode(channel, value);
      }

      public int svs_getRCVRTYPE(int channel, int trace, int marker, int port, int reg)
      {
         int ret = (int)svs_channelptr(channel).CurrentApplication.AppConfigType;
         return (ret);
      }

      /// <summary>
      /// The write is delegated to svs_modularbbSrcLeveling. The getter reaches the controller
      /// through svs_modularbbctrlptr with a third argument of true.
      /// </summary>
      public void svs_setBBMODLEVTYPE(int channel, int trace, int marker, int port, int reg, int value)
      {
          svs_modularbbSrcLeveling(channel, trace, value);
      }

      public int svs_getBBMODLEVTYPE(int channel, int trace, int marker, int port, int reg)
      {
        int ret = (int)svs_modularbbctrlptr(channel, trace, true).SourceLevelingType;
        return (ret);
      }

      /// <summary>
      /// The write goes through svs_extmodulecontroltype, and the getter reads
      /// MultipleSource.ExtModuleCtrlType.
      /// </summary>
      public void svs_setMSBANDEXTMODCTRLTYPE(int channel, int trace, int marker, int port, int reg, int value)
      {
        svs_extmodulecontroltype(channel, value);
      }

      public int svs_getMSBANDEXTMODCTRLTYPE(int channel, int trace, int marker, int port, int reg)
      {
        int ret = (int)svs_channelptr(channel).CurrentApplication.MultipleSource.ExtModuleCtrlType;
        return (ret);
      }

      /// <summary>
      /// The write goes through svs_extmoduleRFSubChoiceType, and the read comes from
      /// MultipleSource.ExtModRFVNALevelingUsage.
      /// </summary>
      public void svs_setMSBANDEXTMODRFSUBCHOICE(int channel, int trace, int marker, int port, int reg, int value)
      {
         svs_extmoduleRFSubChoiceType(channel, value);
      }

      public int svs_getMSBANDEXTMODRFSUBCHOICE(int channel, int trace, int marker, int port, int reg)
      {
        int ret = (int)svs_channelptr(channel).CurrentApplication.MultipleSource.ExtModRFVNALevelingUsage;
        return (ret);
      }

      /// <summary>
      /// port is cast straight to IntSrcEnum with no minus-one shift, unlike the reference-plane
      /// port methods. For example, port 1 selects (IntSrcEnum)1, not element 0.
      /// </summary>
      public void svs_setINTSRCSTATE(int channel, int trace, int marker, int port, int reg, int value)
      {
        svs_channelptr(channel).InternalSrcControl[(MTEnum.IntSrcEnum)port].IntSrcState = (MTEnum.IntSrcStateEnum)value;
      }

      public int svs_getINTSRCSTATE(int channel, int trace, int marker, int port, int reg)
      {
        int ret = (int)svs_channelptr(channel).InternalSrcControl[(MTEnum.IntSrcEnum)port].IntSrcState;
        return (ret);
      }

      /// <summary>
      /// Reads and writes the same InternalSrcControl entry as INTSRCSTATE, so the two names reach
      /// one shared state.
      /// </summary>
      public void svs_setSPAINTSRCSTATE(int channel, int trace, int marker, int port, int reg, int value)
      {
          svs_channelptr(channel).InternalSrcControl[(MTEnum.IntSrcEnum)port].IntSrcState = (MTEnum.IntSrcStateEnum)value;
      }

      public int svs_getSPAINTSRCSTATE(int channel, int trace, int marker, int port, int reg)
      {
          int ret = (int)svs_channelptr(channel).InternalSrcControl[(MTEnum.IntSrcEnum)port].IntSrcState;
          return (ret);
      }

      /// <summary>
      /// Sets the spectrum analysis sweep mode on the channel's current application.
      /// </summary>
      public void svs_setSPAMODE(int channel, int trace, int marker, int port, int reg, int value)
      {
        svs_channelptr(channel).CurrentApplication.SpectrumAnalysisSetup.SweepMode = (MTEnum.SAMode)value;
      }

      public int svs_getSPAMODE(int channel, int trace, int marker, int port, int reg)
      {
        int ret = (int)svs_channelptr(channel).CurrentApplication.SpectrumAnalysisSetup.SweepMode;
        return (ret);
      }

      /// <summary>
      /// Sets the classical detection mode under the same SpectrumAnalysisSetup.
      /// </summary>
      public void svs_setCLASSICALDETMODE(int channel, int trace, int marker, int port, int reg, int value)
      {
        svs_channelptr(channel).CurrentApplication.SpectrumAnalysisSetup.ClassicalDetectionMode = (MTEnum.SADetectionMode)value;
      }

      public int svs_getCLASSICALDETMODE(int channel, int trace, int marker, int port, int reg)
      {
        int ret = (int)svs_channelptr(channel).CurrentApplication.SpectrumAnalysisSetup.ClassicalDetectionMode;
        return (ret);
      }

      /// <summary>
      /// RBWRatio takes the int as is, with no enum cast and no range check in this method.
      /// </summary>
      public void svs_setSPARBWRATIO(int channel, int trace, int marker, int port, int reg, int value)
      {
        svs_channelptr(channel).CurrentApplication.SpectrumAnalysisSetup.RBWSetup.RBWRatio = value;
      }

      public int svs_getSPARBWRATIO(int channel, int trace, int marker, int port, int reg)
      {
        int ret = svs_channelptr(channel).CurrentApplication.SpectrumAnalysisSetup.RBWSetup.RBWRatio;
        return (ret);
      }

      /// <summary>
      /// Sets the multiple-source control format state.
      /// </summary>
      public void svs_setCONTROLFORMATSTATE(int channel, int trace, int marker, int port, int reg, int value)
      {
        svs_channelptr(channel).CurrentApplication.MultipleSource.ControlFormat = (MTEnum.ControlFormatState)value;
      }

      public int svs_getCONTROLFORMATSTATE(int channel, int trace, int marker, int port, int reg)
      {
        int ret = (int)svs_channelptr(channel).CurrentApplication.MultipleSource.ControlFormat;
        return (ret);
      }

      /// <summary>
      /// svs_msbandeqn is called with false here but with true in the getter, so keep that flag as
      /// it stands when editing either side.
      /// </summary>
      public void svs_setMSEQNDIVISOR(int channel, int trace, int marker, int port, int reg, int value)
      {
          svs_msbandeqn(channel, trace, marker, port, false).Divisor = value;
 
      }

      /// <summary>
      /// Passes true to svs_msbandeqn, unlike the setter.
      /// </summary>
      public int svs_getMSEQNDIVISOR(int channel, int trace, int marker, int port, int reg)
      {
        int ret = svs_msbandeqn(channel, trace, marker, port, true).Divisor;
        return (ret);
      }

      /// <summary>
      /// Same false/true flag split as MSEQNDIVISOR.
      /// </summary>
      public void svs_setMSEQNMULTIPLIER(int channel, int trace, int marker, int port, int reg, int value)
      {
          svs_msbandeqn(channel, trace, marker, port, false).Multiplier = value;
 
      }

      public int svs_getMSEQNMULTIPLIER(int channel, int trace, int marker, int port, int reg)
      {
        int ret = (int)svs_msbandeqn(channel, trace, marker, port, true).Multiplier;
        return (ret);
      }

      /// <summary>
      /// Sets the power calibration reference plane of the multiple-source setup.
      /// </summary>
      public void svs_setPWRCALMULTSRCREFPLANE(int channel, int trace, int marker, int port, int reg, int value)
      {
        svs_channelptr(channel).CurrentApplication.MultipleSource.PowerCalRefPlane = (MTEnum.PowerCalRefPlane)value;
      }

      public int svs_getPWRCALMULTSRCREFPLANE(int channel, int trace, int marker, int port, int reg)
      {
        int ret = (int)svs_channelptr(channel).CurrentApplication.MultipleSource.PowerCalRefPlane;
        return (ret);
      }

      /// <summary>
      /// TestSet is cast to IExternalModuleTestBandEq. An explicit cast throws InvalidCastException
      /// when the channel's current test set does not implement that interface, and this applies to
      /// all four RF/LO multiplier and divider methods.
      /// </summary>
      public void svs_setTESTSETRFMULT(int channel, int trace, int marker, int port, int reg, int value)
      {
        ((IExternalModuleTestBandEq)svs_channelptr(channel).TransmisionReflection.TestSet).RFMult = value;
      }

      public int svs_getTESTSETRFMULT(int channel, int trace, int marker, int port, int reg)
      {
        int ret = ((IExternalModuleTestBandEq)svs_channelptr(channel).TransmisionReflection.TestSet).RFMult;
        return (ret);
      }

      /// <summary>
      /// RF divider, reached through the same interface cast as RFMult.
      /// </summary>
      public void svs_setTESTSETRFDIV(int channel, int trace, int marker, int port, int reg, int value)
      {
        ((IExternalModuleTestBandEq)svs_channelptr(channel).TransmisionReflection.TestSet).RFDiv = value;
      }

      public int svs_getTESTSETRFDIV(int channel, int trace, int marker, int port, int reg)
      {
        int ret = ((IExternalModuleTestBandEq)svs_channelptr(channel).TransmisionReflection.TestSet).RFDiv;
        return (ret);
      }

      /// <summary>
      /// LO multiplier, reached through the same interface cast.
      /// </summary>
      public void svs_setTESTSETLOMULT(int channel, int trace, int marker, int port, int reg, int value)
      {
        ((IExternalModuleTestBandEq)svs_channelptr(channel).TransmisionReflection.TestSet).LOMult = value;
      }

      public int svs_getTESTSETLOMULT(int channel, int trace, int marker, int port, int reg)
      {
        int ret = ((IExternalModuleTestBandEq)svs_channelptr(channel).TransmisionReflection.TestSet).LOMult;
        return (ret);
      }

      /// <summary>
      /// LO divider, reached through the same interface cast.
      /// </summary>
      public void svs_setTESTSETLODIV(int channel, int trace, int marker, int port, int reg, int value)
      {
        ((IExternalModuleTestBandEq)svs_channelptr(channel).TransmisionReflection.TestSet).LODiv = value;
      }

      public int svs_getTESTSETLODIV(int channel, int trace, int marker, int port, int reg)
      {
        int ret = ((IExternalModuleTestBandEq)svs_channelptr(channel).TransmisionReflection.TestSet).LODiv;
        return (ret);
      }

      /// <summary>
      /// Band selection goes through IExternalModuleTestBandSetup, a separate interface from the
      /// multiplier/divider one. The cast throws if the test set lacks it.
      /// </summary>
      public void svs_setTSBANDID(int channel, int trace, int marker, int port, int reg, int value)
      {
        ((IExternalModuleTestBandSetup)svs_channelptr(channel).TransmisionReflection.TestSet).BandId = (TestSetConst.TestSetBand)value;
      }

      public int svs_getTSBANDID(int channel, int trace, int marker, int port, int reg)
      {
        int ret = (int)((IExternalModuleTestBandSetup)svs_channelptr(channel).TransmisionReflection.TestSet).BandId;
        return (ret);
      }

      /// <summary>
      /// Writes the same BandId as TSBANDID, so both names read and change one value.
      /// </summary>
      public void svs_setTSBANDIDOML(int channel, int trace, int marker, int port, int reg, int value)
      {
        ((IExternalModuleTestBandSetup)svs_channelptr(channel).TransmisionReflection.TestSet).BandId = (TestSetConst.TestSetBand)value;
      }

      public int svs_getTSBANDIDOML(int channel, int trace, int marker, int port, int reg)
      {
        int ret = (int)((IExternalModuleTestBandSetup)svs_channelptr(channel).TransmisionReflection.TestSet).BandId;
        return (ret);
      }

      /// <summary>
      /// VDIBandId is a separate property with its own enum. Setting it does not change BandId
      /// through this code.
      /// </summary>
      public void svs_setTSBANDIDVDI(int channel, int trace, int marker, int port, int reg, int value)
      {
        ((IExternalModuleTestBandSetup)svs_channelptr(channel).TransmisionReflection.TestSet).VDIBandId = (TestSetConst.VDITestSetBand)value;
      }

      public int svs_getTSBANDIDVDI(int channel, int trace, int marker, int port, int reg)
      {
        int ret = (int)((IExternalModuleTestBandSetup)svs_channelptr(channel).TransmisionReflection.TestSet).VDIBandId;
        return (ret);
      }

      /// <summary>
      /// Read-only: the result of svs_lincal for the given channel and port, converted to int.
      /// </summary>
      public int svs_getLINPERFORM(int channel, int trace, int marker, int port, int reg)
      {
          int ret = (int)svs_lincal(channel, port);
        return (ret);
      }

      /// <summary>
      /// Point count is written through svs_SetPowerSweepPoints, and the getter reads
      /// LinearPowerSweep.NumPoints from the access point.
      /// </summary>
      public void svs_setPSWEEPPOINTS(int channel, int trace, int marker, int port, int reg, int value)
      {
          svs_SetPowerSweepPoints(channel, value);
      }

      public int svs_getPSWEEPPOINTS(int channel, int trace, int marker, int port, int reg)
      {
        int ret = svs_channelptr(channel).CurrentApplication.AppAccessPoint.LinearPowerSweep.NumPoints;
        return (ret);
      }

      /// <summary>
      /// port is passed to svs_pswpportptr unchanged, with no minus-one shift applied here.
      /// </summary>
      public void svs_setPSWEEPREFATTEN(int channel, int trace, int marker, int port, int reg, int value)
      {
          svs_pswpportptr(channel, port).Attenuation.RefAttenuator = value;
      }

      public int svs_getPSWEEPREFATTEN(int channel, int trace, int marker, int port, int reg)
      {
          int ret = svs_pswpportptr(channel, port).Attenuation.RefAttenuator;
        return (ret);
      }

      /// <summary>
      /// Test attenuator on the same per-port object as the reference attenuator.
      /// </summary>
      public void svs_setPSWEEPTESTATTEN(int channel, int trace, int marker, int port, int reg, int value)
      {
          svs_pswpportptr(channel, port).Attenuation.TestAttenuator = value;
      }

      public int svs_getPSWEEPTESTATTEN(int channel, int trace, int marker, int port, int reg)
      {
          int ret = svs_pswpportptr(channel, port).Attenuation.TestAttenuator;
        return (ret);
      }

      /// <summary>
      /// Sets the polar chart type on the channel's PolarSetup.
      /// </summary>
      public void svs_setPOLARCHART(int channel, int trace, int marker, int port, int reg, int value)
      {
        svs_channelptr(channel).PolarSetup.ChartType = (MTEnum.PolarChartMode)value;
      }

      public int svs_getPOLARCHART(int channel, int trace, int marker, int port, int reg)
      {
        int ret = (int)svs_channelptr(channel).PolarSetup.ChartType;
        return (ret);
      }

      /// <summary>
      /// Read-only value produced by svs_getlight_swptype for the channel.
      /// </summary>
      public int svs_getLIGHTSWPTYPE(int channel, int trace, int marker, int port, int reg)
      {
        int ret = svs_getlight_swptype(channel);
        return (ret);
      }

      /// <summary>
      /// Gain compression reference is kept per trace, so marker and port are not read.
      /// </summary>
      public void svs_setGCSETREF(int channel, int trace, int marker, int port, int reg, int value)
      {
        svs_traceptr(channel,trace).GainCompression.GainCompressRefEnum = (MTEnum.GainCompressionRef)value;
      }

      public int svs_getGCSETREF(int channel, int trace, int marker, int port, int reg)
      {
        int ret = (int)svs_traceptr(channel, trace).GainCompression.GainCompressRefEnum;
        return (ret);
      }

      /// <summary>
      /// Sets the measurement parameter of the trace's MFGC settings, typed as ResponseEnum.
      /// </summary>
      public void svs_setMFGCMEASPARAM(int channel, int trace, int marker, int port, int reg, int value)
      {
          svs_traceptr(channel, trace).MFGC.MeasurementParam = (MTEnum.ResponseEnum)value;
      }

      public int svs_getMFGCMEASPARAM(int channel, int trace, int marker, int port, int reg)
      {
          int ret = (int)svs_traceptr(channel, trace).MFGC.MeasurementParam;
          return (ret);
      }

      /// <summary>
      /// Read-only value produced by svs_getautocaltype.
      /// </summary>
      public int svs_getAUTOCALTYPE(int channel, int trace, int marker, int port, int reg)
      {
          int ret = svs_getautocaltype(channel);
        return (ret);
      }

      /// <summary>
      /// The write goes through svs_set_active_segment, and the getter reports svs_alsnum(channel,
      /// trace).
      /// </summary>
      public void svs_setACTIVSEGMENT(int channel, int trace, int marker, int port, int reg, int value)
      {
          svs_set_active_segment(channel, trace, value);
      }

      public int svs_getACTIVSEGMENT(int channel, int trace, int marker, int port, int reg)
      {
          int ret = svs_alsnum(channel, trace);
          return (ret);
      }

      /// <summary>
      /// Write-only: there is no matching getter for the segment setting handled by
      /// svs_set_segments.
      /// </summary>
      public void svs_setSETSEGMENTS(int channel, int trace, int marker, int port, int reg, int value)
      {
          svs_set_segments(channel, trace, value);
      }

      /// <summary>
      /// svs_ActiveSegmentDisplay is overloaded: the three-argument form with value sets, and the
      /// two-argument form returns the current setting.
      /// </summary>
      public void svs_setACTIVSEGMENTDISP(int channel, int trace, int marker, int port, int reg, int value)
      {
          svs_ActiveSegmentDisplay(channel, trace, value);
      }

      public int svs_getACTIVSEGMENTDISP(int channel, int trace, int marker, int port, int reg)
      {
          int ret = svs_ActiveSegmentDisplay(channel, trace);
          return (ret);
      }

   #endregion
    }  
}
