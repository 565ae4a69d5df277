using System;
using System.IO;

using CenterSpace.NMath.Core;

using System.Windows.Forms;
using System.Timers;
using BrireZo;

namespace SystemVariables
{    
	//************************************************************************
	public partial class SYSVars
	{
		// Phase Local Uncertainties - Port Extension
		// OSm
		// S11m
		public bool svs_getPLOCGREFLISMEAS (int channel, int trace,
			int marker, int port, int reg)
		{
			// Every argument except the channel is ignored. The query always asks about the
			// OpenShortMatchSoft extraction type, whatever the trace, marker or port.
			return svs_IsPhaseLocalizedReflectDataMeasured (channel,
				trace, AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.OpenShortMatchSoft);
		}

		// Phase Local Uncertainties - Transmission (D)
		// Thru
		// S21d
		public bool svs_getPLOCDTHRUISMEAS (int channel, int trace, int marker,
			int port, int reg)
		{
			// The trace, marker and port arguments are ignored. Only the channel picks which
			// calibrator is asked whether its type D setup has a measured Thru.
			return ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)
				svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeD).
				IsMeasured (AC_MiddleTierPublic.MTEnum.PhaseLocalizedStandard.Thru);
		}

		// Phase Local Uncertainties - Transmission (F)
		// Thru
		// S21F
		public bool svs_getPLOCFTHRUISMEAS (int channel, int trace, int marker,
			int port, int reg)
		{
			// Same query as the type D form, made against the type F setup. The trace, marker and
			// port arguments are ignored.
			return ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)
				svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeF).
				IsMeasured (AC_MiddleTierPublic.MTEnum.PhaseLocalizedStandard.Thru);
		}

		// Phase Local Uncertainties - Transmission (G)
		// Thru
		// S21g
		public bool svs_getPLOCGTHRUISMEAS (int channel, int trace, int marker,
			int port, int reg)
		{
			// Same query made against the type G setup. Only the channel argument matters.
			return ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)
				svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG).
				IsMeasured (AC_MiddleTierPublic.MTEnum.PhaseLocalizedStandard.Thru);
		}
		// G-Crosstalk
		// ****************************************************************
		public void svs_setPLOCGCTALKUSEREF (int channel, int trace,
			int marker, int port, int reg, bool value)
		{
			((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)
				svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeGCrossTalk).
				UseRefImpedanceforInnerPlane = value;
		}

		/// <summary>
		/// Reads back the flag that svs_setPLOCGCTALKUSEREF writes on the same G crosstalk setup of
		/// the channel's calibrator.
		/// </summary>
		public bool svs_getPLOCGCTALKUSEREF (int channel, int trace,
			int marker, int port, int reg)
		{
			// The cast exposes UseRefImpedanceforInnerPlane through IPhaseLocalizedType, the same
			// interface the setter writes through.
			return ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)
				svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeGCrossTalk).
				UseRefImpedanceforInnerPlane;
		}

		/// <summary>
		/// Sets ZeroMatchTerms on the G crosstalk setup. This is separate from the
		/// channel-independent svs_zeromatch field.
		/// </summary>
		public void svs_setPLOCGCTALKZEROMATCH (int channel, int trace,
			int marker, int port, int reg, bool value)
		{
			((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)
				svs_rfcalibratorptr(channel).NtwkExtraction.
				PhaseLocalizedTypeGCrossTalk).ZeroMatchTerms = value;
		}

		/// <summary>
		/// Reads back the value svs_setPLOCGCTALKZEROMATCH stores on the same G crosstalk setup.
		/// </summary>
		public bool svs_getPLOCGCTALKZEROMATCH (int channel, int trace, int marker,
			int port, int reg)
		{
			// Reads through IPhaseLocalizedType, as the setter writes, so both touch one property.
			return ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)
				svs_rfcalibratorptr(channel).NtwkExtraction.
				PhaseLocalizedTypeGCrossTalk).ZeroMatchTerms;
		}

		/// <summary>
		/// UsePreviousNWMeasurement is reached without the interface cast used by the other G
		/// crosstalk members.
		/// </summary>
		public void svs_setPLOCGCTALKPREVMEASON (int channel, int trace,
			int marker, int port, int reg, bool value)
		{
			svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeGCrossTalk.
				UsePreviousNWMeasurement = value;
		}

		/// <summary>
		/// Reads back the value the previous setter stores for the same channel's G crosstalk
		/// setup.
		/// </summary>
		public bool svs_getPLOCGCTALKPREVMEASON (int channel, int trace, int marker,
			int port, int reg)
		{
			// No cast is applied, which matches the setter above.
			return svs_rfcalibratorptr(channel).NtwkExtraction.
				PhaseLocalizedTypeGCrossTalk.UsePreviousNWMeasurement;
		}

		// Generalized B setup
		// ********************************************************************
		public void svs_setGENBOSCL (int channel, int trace,
			int marker, int port, int reg, bool value)
		{
			// Chooses between the classical OS model and the alternative for the Generalized B
			// setup of this channel.
			svs_rfcalibratorptr(channel).NtwkExtraction.
				GeneralizedBSetup.IsClassicalOSModel = value;
		}

		/// <summary>
		/// Reads back the value svs_setGENBOSCL stores for the same channel.
		/// </summary>
		public bool svs_getGENBOSCL (int channel, int trace, int marker,
			int port, int reg)
		{
			// Trace, marker and port are ignored. Only the channel selects the setup.
			return svs_rfcalibratorptr(channel).NtwkExtraction.
				GeneralizedBSetup.IsClassicalOSModel;
		}

		// ******************************************************************
		public bool svs_getGENBMEAS (int channel, int trace, int marker,
			int port, int reg)
		{
			// The trace argument is reused as a 1-based standard number. Trace 1 maps to
			// GeneralizedBStandardNumKey value 0, trace 2 to value 1, and so on.
			return svs_rfcalibratorptr(channel).NtwkExtraction.GeneralizedBSetup.
				StandardCollection[(AC_MiddleTierPublic.MTEnum.GeneralizedBStandardNumKey)
				(trace - 1)].IsMeasured;
		}

		// ********************************
		public void svs_setMSTDDZEROMATCH (int channel, int trace,
			int marker, int port, int reg, bool value)
		{
			// Sets the type D multi-standard ZeroMatchTerms. Types F and G are set through
			// IMultiStandardNetworkExtractionSetup, but type D is set directly.
			svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.
				ZeroMatchTerms = value;
		}

		/// <summary>
		/// Reads back the value svs_setMSTDDZEROMATCH stores.
		/// </summary>
		public bool svs_getMSTDDZEROMATCH (int channel, int trace,
			int marker, int port, int reg)
		{
			// Only the channel argument matters.
			return svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.
				ZeroMatchTerms;
		}

		// ********************************
		public void svs_setMSTDFZEROMATCH (int channel, int trace,
			int marker, int port, int reg, bool value)
		{
			((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)
				svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).ZeroMatchTerms = value;
		}

		/// <summary>
		/// Reads ZeroMatchTerms through the interface, as the F setter writes it.
		/// </summary>
		public bool svs_getMSTDFZEROMATCH (int channel, int trace,
			int marker, int port, int reg)
		{
			// The cast matches the setter, so both touch the same property of MultiStandardTypeF.
			return ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)
				svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).ZeroMatchTerms;
		}

		//********************************

		public void svs_setMSTDGZEROMATCH (int channel, int trace,
			int marker, int port, int reg, bool value)
		{
			((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)
				svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).
				ZeroMatchTerms = value;
		}

		/// <summary>
		/// Type G counterpart of the F query above.
		/// </summary>
		public bool svs_getMSTDGZEROMATCH (int channel, int trace,
			int marker, int port, int reg)
		{
			// Reads through the same interface the G setter uses.
			return ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)
				svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).ZeroMatchTerms;
		}

		//********************************

		public void svs_setMSTDGZEROCOUPLINGTERMS (int channel, int trace,
			int marker, int port, int reg, bool value)
		{
			((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)
				svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).
				ZeroCouplingTerms = value;
		}

		/// <summary>
		/// Reads back the coupling flag that svs_setMSTDGZEROCOUPLINGTERMS stores on the type G
		/// setup. This is separate from the channel-independent svs_zerocouplingterms field.
		/// </summary>
		public bool svs_getMSTDGZEROCOUPLINGTERMS (int channel, int trace,
			int marker, int port, int reg)
		{
			// Only type G exposes ZeroCouplingTerms among these multi-standard setters.
			return ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)
				svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).ZeroCouplingTerms;
		}

		//********************************

		public void svs_setMSTDDLINESTATE (int channel, int trace,
			int marker, int port, int reg, bool value)
		{
			// The trace argument is a 1-based line number, passed on as 0-based (trace 3 becomes
			// line 2). Type D passes the setup's current ExtractionType instead of a fixed enum
			// value.
			svs_set_line_state (channel, (trace-1), svs_rfcalibratorptr(channel).
				NtwkExtraction.MultiStandardTypeD2P.ExtractionType, value);
		}

		/// <summary>
		/// Reads back the line state with the same index conversion and extraction type the setter
		/// uses.
		/// </summary>
		public bool svs_getMSTDDLINESTATE (int channel, int trace,
			int marker, int port, int reg)
		{
			// The index is trace - 1 and the type is read from the setup, so the lookup matches
			// svs_setMSTDDLINESTATE.
			return svs_get_line_state (channel,
				(trace-1), svs_rfcalibratorptr(channel).NtwkExtraction.
				MultiStandardTypeD2P.ExtractionType);
		}

		//********************************
		public void svs_setMSTDFLINESTATE (int channel, int trace,
			int marker, int port, int reg, bool value)
		{
			// Unlike type D, the extraction type is always LineShortF here, whatever the setup
			// holds. The line index is trace - 1.
			svs_set_line_state (channel, (trace-1),
				AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.LineShortF, value);
		}

		/// <summary>
		/// Reads back the state written by svs_setMSTDFLINESTATE for line trace - 1.
		/// </summary>
		public bool svs_getMSTDFLINESTATE (int channel, int trace,
			int marker, int port, int reg)
		{
			// Uses the fixed LineShortF type, matching the setter.
			return svs_get_line_state (channel, (trace-1),
				AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.LineShortF);
		}

		//********************************

		public void svs_setMSTDGLINESTATE (int channel, int trace,
			int marker, int port, int reg, bool value)
		{
			// Always passes LineShortG. The 1-based trace becomes a 0-based line index.
			svs_set_line_state (channel, (trace-1),
				AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.LineShortG, value);
		}

		/// <summary>
		/// Reads back the value svs_setMSTDGLINESTATE writes for the same line.
		/// </summary>
		public bool svs_getMSTDGLINESTATE (int channel, int trace,
			int marker, int port, int reg)
		{
			// Uses the fixed LineShortG type, matching the setter.
			return svs_get_line_state (channel, (trace-1),
				AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.LineShortG);
		}

		/// <summary>
		/// The trace argument is a 1-based line number. Trace 1 reads Line[0].
		/// </summary>
		public bool svs_getMSTDDMEASLINE (int channel, int trace,
			int marker, int port, int reg)
		{
			// The subtraction is done in int and then cast to uint. A trace of 0 therefore becomes
			// uint.MaxValue rather than -1.
			return svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.
				Line[(uint)(trace - 1)].IsMeasured;
		}

		// Line Short F
		// SCPI : Valid for Channel.x.Setup.MTF.Line.TrX
		// ******************************************
		public bool svs_getMSTDFMEASLINE (int channel, int trace, int marker, int port, int reg)
		{
			// Same 1-based to 0-based line indexing as type D, reached through the multi-standard
			// interface.
			return ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)
				svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).
				Line[(uint)(trace - 1)].IsMeasured;
		}

		/// <summary>
		/// Type G form of the measured-line query. Trace 1 reads Line[0].
		/// </summary>
		public bool svs_getMSTDGMEASLINE (int channel, int trace, int marker, int port, int reg)
		{
			// The cast to uint happens after the subtraction, as in the D and F forms.
			return ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)
				svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).
				Line[(uint)(trace - 1)].IsMeasured;
		}

		/// <summary>
		/// Turns the use of the reflect setup on or off for type D. MultiStandardTypeD.ReflectSetup
		/// is reported by svs_getMSTDDMEASREFL.
		/// </summary>
		public void svs_setMSTDDREFLSTATE (int channel, int trace,
			int marker, int port, int reg, bool value)
		{
			svs_rfcalibratorptr(channel).
				NtwkExtraction.MultiStandardTypeD2P.UseReflectSetup = value;
		}

		/// <summary>
		/// Reads back the value svs_setMSTDDREFLSTATE stores.
		/// </summary>
		public bool svs_getMSTDDREFLSTATE (int channel, int trace,
			int marker, int port, int reg)
		{
			// Only the channel argument matters.
			return svs_rfcalibratorptr(channel).NtwkExtraction.
				MultiStandardTypeD2P.UseReflectSetup;
		}

		//********************************
		public void svs_setMSTDFREFLSTATE (int channel, int trace,
			int marker, int port, int reg, bool value)
		{
			((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)
				svs_rfcalibratorptr(channel).NtwkExtraction.
				MultiStandardTypeF).UseReflectSetup = value;
		}

		/// <summary>
		/// Reads back the type F reflect flag through the same interface the setter uses.
		/// </summary>
		public bool svs_getMSTDFREFLSTATE (int channel, int trace,
			int marker, int port, int reg)
		{
			// The cast matches svs_setMSTDFREFLSTATE.
			return ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)
				svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).UseReflectSetup;
		}

		//********************************
		public void svs_setMSTDGREFLSTATE (int channel, int trace,
			int marker, int port, int reg, bool value)
		{
			((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)
				svs_rfcalibratorptr(channel).NtwkExtraction.
				MultiStandardTypeG).UseReflectSetup = value;
		}

		/// <summary>
		/// Type G counterpart of the F query.
		/// </summary>
		public bool svs_getMSTDGREFLSTATE (int channel, int trace,
			int marker, int port, int reg)
		{
			// The cast matches svs_setMSTDGREFLSTATE.
			return ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)
				svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).UseReflectSetup;
		}

		/// <summary>
		/// Reports whether the reflect standard of type D has been measured. The flag set by
		/// svs_setMSTDDREFLSTATE is not consulted.
		/// </summary>
		public bool svs_getMSTDDMEASREFL (int channel, int trace, int marker, int port, int reg)
		{
			// Trace, marker and port are ignored.
			return svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.ReflectSetup.IsMeasured;
		}

		/// <summary>
		/// Type F form. It reads ReflectSetup through the multi-standard interface.
		/// </summary>
		public bool svs_getMSTDFMEASREFL (int channel, int trace, int marker, int port, int reg)
		{
			// Only the channel selects the calibrator.
			return ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).ReflectSetup.IsMeasured;
		}

		/// <summary>
		/// Type G form of the reflect measured query.
		/// </summary>
		public bool svs_getMSTDGMEASREFL (int channel, int trace, int marker, int port, int reg)
		{
			// Only the channel selects the calibrator.
			return ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).ReflectSetup.IsMeasured;
		}

		//********************************
		public void svs_setZEROMATCH (int channel, int trace, int marker, int port, int reg, bool value)
		{
			// Stored in a single field, so the channel, trace, marker and port arguments have no
			// effect. One value is shared by all channels.
			svs_zeromatch = value;
		}

		//********************************
		public bool svs_getZEROMATCH (int channel, int trace, int marker, int port, int reg)
		{
			// Returns the shared field, whichever channel is named.
			return svs_zeromatch;
		}

		//********************************
		public void svs_setZEROCOUPLINGTERMS (int channel, int trace, int marker, int port, int reg, bool value)
		{
			// Kept in one field for all channels. The arguments other than value are ignored.
			svs_zerocouplingterms = value;
		}

		//********************************
		public bool svs_getZEROCOUPLINGTERMS (int channel, int trace, int marker, int port, int reg)
		{
			// Returns the shared field, whichever channel is named.
			return svs_zerocouplingterms;
		}

		//********************************
		public void svs_setSAMPLERBOUNCE (int channel, int trace, int marker, int port, int reg, bool value)
		{
			// Stored per channel, unlike the zero-match and zero-coupling fields above.
			svs_channelptr (channel).SamplerBounce = value;
		}

		//********************************
		public bool svs_getSAMPLERBOUNCE (int channel, int trace, int marker, int port, int reg)
		{
			// Reads the same per-channel property the setter writes.
			return svs_channelptr (channel).SamplerBounce;
		}

		//********************************
		public void svs_setRPFDEPMSUP (int channel, int trace, int marker, int port, int reg, bool value)
		{
			// Forwards to the three-argument overload. Only channel, port and value are passed on,
			// so trace and marker are dropped.
			svs_setRPFDEPMSUP (channel, port, value);
		}


		//********************************

		public bool svs_getRPFDEPMSUP (int channel, int trace, int marker, int port, int reg)
		{
			///<SuppressMismatch summary="2.8.1.4.33 Q, State of the Suppress Mismatch checkbox."/>
			return ((AC_MiddleTierPublic.PostProcessing.IReferencePlaneSetup)
				svs_channelptr(channel).CurrentApplication.ReferencePlane.
				ReferencePortCollection[(AC_MiddleTierPublic.MTEnum.PortNumberEnum)
				(port - 1)]).SuppressMismatch;
		}

		/// <summary>
		/// Trace-based variant. It forwards channel, trace and value and drops the port, whereas
		/// the port-based form drops the trace.
		/// </summary>
		public void svs_setTRRPFDEPMSUP (int channel, int trace, int marker, int port, int reg, bool value)
		{
			// The overload takes the 1-based trace. svs_getTRRPFDEPMSUP maps it through
			// svs_getTraceEnum.
			svs_setTRRPFDEPMSUP (channel, trace, value);
		}

		//********************************

		public bool svs_getTRRPFDEPMSUP (int channel, int trace, int marker, int port, int reg)
		{
			///<SuppressMismatch summary="3.2.5.14 Q, State of the Suppress Mismatch checkbox."/>
			return ((AC_MiddleTierPublic.PostProcessing.IReferencePlaneSetup)
				svs_channelptr(channel).CurrentApplication.ReferencePlane.
				ReferenceTraceCollection[svs_getTraceEnum (channel, trace)]).SuppressMismatch;
		}

		/// <summary>
		/// Showing or hiding a trace goes through svs_enabletrace rather than a single property
		/// write.
		/// </summary>
		public void svs_setTRACDISP (int channel, int trace, int marker, int port, int reg, bool value)
		{
			// The getter reads the state back through svs_displaytrace, not through the same
			// member.
			svs_enabletrace (channel, trace, value);
		}

		/// <summary>
		/// Reports the display state of the trace named by channel and trace.
		/// </summary>
		public bool svs_getTRACDISP (int channel, int trace, int marker, int port, int reg)
		{
			// Marker, port and reg are ignored.
			return svs_displaytrace (channel, trace);
		}


		// IF Path Deembed
		//***********************************************
		public void svs_setNXNDEEMIF (int channel, int trace, int marker, int port, int reg, bool value)
		{
			///<IFPath.IsIFPathDeembed summary="2.3.4.7.6.1 SCPI : Channel.X.App.FmXtr.IFPath.IsIFPathDeembed, For extensions, deembedding the IF path involves extending the port from the IF output (Deembedded), IF Output (non-Deembedded) or IF input and BNC AUX. This box determines whether the path is deembedded."/>	
			svs_channelptr(channel).CurrentApplication.NByNApp.
				IFPath.IsIFPathDeembed = value;
		}


		//********************************

		public bool svs_getNXNDEEMIF (int channel, int trace, int marker, int port, int reg)
		{
			///<IFPath.IsIFPathDeembed summary="2.3.4.7.6.1 SCPI : Channel.X.App.FmXtr.IFPath.IsIFPathDeembed, For extensions, deembedding the IF path involves extending the port from the IF output (Deembedded), IF Output (non-Deembedded) or IF input and BNC AUX. This box determines whether the path is deembedded."/>				
			return svs_channelptr(channel).CurrentApplication.NByNApp.IFPath.IsIFPathDeembed;
		}


		//********************************

		public void svs_setIFBWENHANCE (int channel, int trace, int marker, int port, int reg, bool value)
		{
			///<IsIFBWEnhancer summary="2.2.1.5.2 Is IF bandwidth enhancer on. "/>
			mts.IsIFBWEnhancer = value;
		}


		//****************************

		public bool svs_getIFBWENHANCE (int channel, int trace, int marker, int port, int reg)
		{
			///<IsIFBWEnhancer summary="2.2.1.5.2 Is IF bandwidth enhancer on. "/>
			return mts.IsIFBWEnhancer;
		}

		//********************************

		public void svs_setFACTRFCALON (int channel, int trace, int marker, int port, int reg, bool value)
		{
			///<ApplyCal summary="2.2.4.17 Apply Calibration."/>
			mts.FactoryCal.RFCal.ApplyCal = value;
		}
		//********************************

		public bool svs_getFACTRFCALON (int channel, int trace, int marker, int port, int reg)
		{
			///<ApplyCal summary="2.2.4.17 Apply Calibration."/>
			return mts.FactoryCal.RFCal.ApplyCal;	
		}

		//********************************

		public void svs_setFACTRCVRCALON (int channel, int trace, int marker, int port, int reg, bool value)
		{
			///<ApplyCal summary="2.23.4.15 Apply calibration."/>
			mts.FactoryCal.RcvrCalModule.ApplyCal = value;
		}

		//********************************

		public bool svs_getFACTRCVRCALON (int channel, int trace, int marker, int port, int reg)
		{
			///<ApplyCal summary="2.23.4.15 Apply calibration."/>
			return mts.FactoryCal.RcvrCalModule.ApplyCal;
		}

		//********************************

		public void svs_setMKRSRCHTRACK (int channel, int trace, int marker, int port, int reg, bool value)
		{
			// Set per marker, through channel, trace and marker. The port and reg arguments are
			// ignored.
			svs_markerptr(channel,trace,marker).MarkerSearch.Tracking = value;
		}

		//********************************

		public bool svs_getMKRSRCHTRACK (int channel, int trace, int marker, int port, int reg)
		{
			///<Tracking summary="2.8.7.5.1 Q, Is marker tracking on."/>
			return svs_markerptr(channel,trace,marker).MarkerSearch.Tracking;
		}

		//********************************

		public void svs_setMKRSRCHTRACKANDCNTR (int channel, int trace, int marker, int port, int reg, bool value)
		{
			///<TrackAndCenter summary="2.8.7.6.1 C, Track and Center only. If in tracking mode when the last Marker Search occurred and the Stimulus Start value or Stimulus Stop value have changed, try to reposition the stimulus range to set the current marker search point to be the midpoint of the new range. Command only. This feature is not available when the channel operates in Segmented mode. "/>
			svs_markerptr(channel,trace,marker).MarkerSearch.TrackAndCenter = value;
		}

		//********************************

		public bool svs_getMKRSRCHTRACKANDCNTR (int channel, int trace, int marker, int port, int reg)
		{
			///<TrackAndCenter summary="2.8.7.6.1 C, Track and Center only. If in tracking mode when the last Marker Search occurred and the Stimulus Start value or Stimulus Stop value have changed, try to reposition the stimulus range to set the current marker search point to be the midpoint of the new range. Command only. This feature is not available when the channel operates in Segmented mode. "/>
			return svs_markerptr(channel,trace,marker).MarkerSearch.TrackAndCenter;
		}

		//********************************

		public void svs_setAPPLYSEARCHRANGE (int channel, int trace, int marker, int port, int reg, bool value)
		{
			///<ApplySearchRange summary="2.8.7.6.2 Apply Search Range, Command only. Apply the search range to the current trace to limit the search. The range remains until ApplySearchRange is set to FALSE, or the ChangeSSRange or TrackAndCenter Marker Search commands are issued. This feature is not available when the channel operates in Segmented mode. "/>	
			svs_traceptr(channel,trace).MarkerCollection.SearchRange.ApplySearchRange = value;
		}


		//********************************

		public bool svs_getAPPLYSEARCHRANGE (int channel, int trace, int marker, int port, int reg)
		{
			///<ApplySearchRange summary="2.8.7.6.2 Apply Search Range, Command only. Apply the search range to the current trace to limit the search. The range remains until ApplySearchRange is set to FALSE, or the ChangeSSRange or TrackAndCenter Marker Search commands are issued. This feature is not available when the channel operates in Segmented mode. "/>	
			return svs_traceptr(channel,trace).MarkerCollection.SearchRange.ApplySearchRange;
		}

		//********************************

		public void svs_setCOUPLESEARCHRANGE (int channel, int trace, int marker, int port, int reg, bool value)
		{
			///<CoupleSearchRange summary="2.8.7.6.3 Is channel level search range Marker coupling turned on. "/>
			svs_channelptr(channel).CurrentApplication.Markers.CoupleSearchRange = value;
		}


		//********************************

		public bool svs_getCOUPLESEARCHRANGE (int channel, int trace, int marker, int port, int reg)
		{
			///<CoupleSearchRange summary="2.8.7.6.3 Is channel level search range Marker coupling turned on. "/>
			return svs_channelptr(channel).CurrentApplication.Markers.CoupleSearchRange;
		}

		//********************************
	
		public void svs_setAPPLYBANDWSEARCH (int channel, int trace, int marker, int port, int reg, bool value)
		{
			///<ApplyBandwidthSearch summary="2.8.7.5.2 Q, Applies the bandwidth search if zero or more of the bandwidth values change. Use the GetMKRBWPoint command to get the search results."/>
			svs_traceptr(channel,trace).MarkerCollection.ApplyBandwidthSearch = value;
		}


		//********************************

		public bool svs_getAPPLYBANDWSEARCH (int channel, int trace, int marker, int port, int reg)
		{
			///<ApplyBandwidthSearch summary="2.8.7.5.2 Q, Applies the bandwidth search if zero or more of the bandwidth values change. Use the GetMKRBWPoint command to get the search results."/>
			return svs_traceptr(channel,trace).MarkerCollection.ApplyBandwidthSearch;
		}

		//********************************

		public void svs_setINCBANDWSHAPE (int channel, int trace, int marker, int port, int reg, bool value)
		{
			///<IncludeShapeFactorInSearch summary="2.8.7.5.4 Is bandwidth to be included in shape factor search."/>
			svs_markerptr(channel,trace,marker).BandwidthParameters.
				IncludeShapeFactorInSearch = value;
		}

		//********************************

		public bool svs_getINCBANDWSHAPE (int channel, int trace, int marker, int port, int reg)
		{
			///<IncludeShapeFactorInSearch summary="2.8.7.5.4 Is bandwidth to be included in shape factor search."/>
			return svs_markerptr(channel,trace,marker).BandwidthParameters.
				IncludeShapeFactorInSearch;
		}

		//********************************

		public bool svs_getBANDWFOUND (int channel, int trace, int marker, int port, int reg)
		{
			///<FoundVal summary="2.8.7.5.7 Q, True if a bandwidth was found. "/>
			return svs_markerptr(channel,trace,marker).BandwidthParameters.FoundVal;
		}

		//********************************

		public void svs_setAPPLYNOTCHSEARCH (int channel, int trace, int marker, int port, int reg, bool value)
		{
			///<ApplyNotchSearch summary="2.8.7.5.9 Apply notch search. Applies the notch search if zero or more of the notch values change. Use the GetMKRNotchPoint command to get the search results. "/>
			svs_traceptr(channel,trace).MarkerCollection.ApplyNotchSearch = value;
		}

		//********************************

		public bool svs_getAPPLYNOTCHSEARCH (int channel, int trace, int marker, int port, int reg)
		{
			///<ApplyNotchSearch summary="2.8.7.5.9 Q, Is notch search to be applied. Applies the notch search if zero or more of the notch values change. Use the QryMKRNotchPoint command to get the search results. "/>
			return svs_traceptr (channel,	trace).MarkerCollection.ApplyNotchSearch;
		}
	
		//********************************

		public void svs_setINCNOTCHSHAPE (int channel, int trace, int marker, int port, int reg, bool value)
		{
			///<IncludeShapeFactorInSearch summary="2.8.7.5.11 Q, Is shape factor attempted to be found in notch search. "/>
			svs_markerptr(channel,trace,marker).NotchParameters.IncludeShapeFactorInSearch = value;
		}
		
		//********************************

		public bool svs_getINCNOTCHSHAPE (int channel, int trace, int marker, int port, int reg)
		{
			///<IncludeShapeFactorInSearch summary="2.8.7.5.11 Q, Is shape factor attempted to be found in notch search. "/>
			return svs_markerptr (	channel,trace,marker).NotchParameters.IncludeShapeFactorInSearch;
		}
	
		//********************************

		public bool svs_getNOTCHFOUND (int channel, int trace, int marker, int port, int reg)
		{
			///<FoundVal summary="2.8.7.5.14 Q, True if notch found. "/>
			return svs_markerptr(channel,trace,marker).NotchParameters.FoundVal;
		}

		//*******************************

		public void svs_setTSCREENENABLE (int channel, int trace, int marker, int port, int reg, bool value)
		{
			// Stored once on mts, so every channel, trace and marker argument is ignored.
			mts.TouchScreenEnable = value;
		}

		//********************************

		public bool svs_getTSCREENENABLE (int channel, int trace, int marker, int port, int reg)
		{
			// Returns the single setting held on mts.
			return mts.TouchScreenEnable;		
		}

		//********************************

		public void svs_setTREXTEDGE (int channel, int trace, int marker, int port, int reg, bool value)
		{
			///<Trigger.TriggerPostiveEdge summary="2.2.5.4.4 Trigger External Edge Positive edge trigger. If FALSE, negative edge trigger."/>     
			mts.Trigger.TriggerPostiveEdge = value;       
		}


		//********************************

		public bool svs_getTREXTEDGE (int channel, int trace, int marker, int port, int reg)
		{
			///<Trigger.TriggerPostiveEdge summary="2.2.5.4.4 Trigger External Edge Positive edge trigger. If FALSE, negative edge trigger."/>     
			return mts.Trigger.TriggerPostiveEdge;   
		}

		//********************************

		public void svs_setTREXTSHAKE (int channel, int trace, int marker, int port, int reg, bool value)
		{
			///<Trigger.IsTriggerHandshakeOn summary="2.2.5.4.3 External triggering handshake on or off."/>      	
			mts.Trigger.IsTriggerHandshakeOn = value;
		}


		//********************************

		public bool svs_getTREXTSHAKE (int channel, int trace, int marker, int port, int reg)
		{
			///<Trigger.IsTriggerHandshakeOn summary="2.2.5.4.3 External triggering handshake on or off."/>      	
			return mts.Trigger.IsTriggerHandshakeOn;   
		}

		//********************************

		public void svs_setEMBON (int channel, int trace, int marker, int port, int reg, bool value)
		{
			// Goes through svs_setembeddingdeembeddingon rather than writing IsOn directly. The
			// getter reads IsOn back through IPostProcessing.
			svs_setembeddingdeembeddingon (channel, value);
		}

		//********************************

		public bool svs_getEMBON (int channel, int trace, int marker, int port, int reg)
		{
			///<IsOn summary="2.8.1.7.2 Get whether embedding/deembedding is on or off. "/>	   	
			return ((AC_MiddleTierPublic.PostProcessing.IPostProcessing)
				svs_channelptr(channel).TransmisionReflection.
				EmbeddingDeembedding).IsOn;    
		}


		//********************************

		public void svs_setEMBSWAP (int channel, int trace, int marker, int port, int reg, bool value)
		{
			///<IsSwapPort summary="2.8.1.7.4 Query or Set whether to swap port states. "/>	
			svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.IsSwapPort = value;
		}

		//********************************

		public bool svs_getEMBSWAP (int channel, int trace, int marker, int port, int reg)
		{
			///<IsSwapPort summary="2.8.1.7.4 Query or Set whether to swap port states. "/>	
			return svs_channelptr(channel).TransmisionReflection.
				EmbeddingDeembedding.IsSwapPort;   
		}

		//********************************

		public void svs_setEMBSWAPIDX (int channel, int trace, int marker, int port, int reg, bool value)
		{
			///<IsSwapPort summary="2.8.1.7.5 Get or set whether to swap port states for a specific standard"/>	
			svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.SetIsSwapPort((trace -1), value);
		}


		//********************************

		public bool svs_getEMBSWAPIDX (int channel, int trace, int marker, int port, int reg)
		{
			///<IsSwapPort summary="2.8.1.7.5 Get or set whether to swap port states for a specific standard"/>			
			return svs_channelptr(channel).TransmisionReflection.
				EmbeddingDeembedding.GetIsSwapPort((trace -1));   
		}

		//********************************

		public void svs_setMSPHASEINVERT (int channel, int trace, int marker, int port, int reg, bool value)
		{
			///<InvertPhase summary="2.5.6.3 SCPI : [Sense[Channel]]:FSWeeP:POWer[:MSPard]:APPLication:MSPower:InvertPhase, Gets the state of the Multiple Source Power Parameters Invert Phase."/>
			svs_channelptr(channel).CurrentApplication.MultipleSource.InvertPhase = value;
		}

		//********************************

		public bool svs_getMSPHASEINVERT (int channel, int trace, int marker, int port, int reg)
		{
			///<InvertPhase summary="2.5.6.3 SCPI : [Sense[Channel]]:FSWeeP:POWer[:MSPard]:APPLication:MSPower:InvertPhase, Gets the state of the Multiple Source Power Parameters Invert Phase."/>
			return svs_channelptr(channel).CurrentApplication.MultipleSource.InvertPhase;
		}

		//********************************

		public void svs_setBBMODSTARTDELAYENABLE (int channel, int trace, int marker, int port, int reg, bool value)
		{
			// The setter goes through svs_modularbbDelayEnabling with the 1-based trace. The
			// getter reads DelayOn from svs_modularbbctrlptr called with true.
			svs_modularbbDelayEnabling (channel, trace, value);
		}

		//********************************

		public bool svs_getBBMODSTARTDELAYENABLE (int channel, int trace, int marker, int port, int reg)
		{
			///<DelayOn summary="2.4.4.12.11 If the IExtModuleCtrl interface is valid for the application the module is configured for. the module supports a time delay start trigger."/>
			return ((AC_MiddleTierPublic.IModularExtModuleCtrl)svs_modularbbctrlptr (channel,	trace,	true)).DelayOn;
		}

		//********************************

		public void svs_setBBMODRCVRENABLE (int channel, int trace, int marker, int port, int reg, bool value)
		{
			// The receiver is switched through a helper. The getter reads ReceiverOn from the
			// module control returned for this channel and trace.
			svs_modularbbRcvrEnabling (channel, trace, value);
		}


		//********************************

		public bool svs_getBBMODRCVRENABLE (int channel, int trace, int marker, int port, int reg)
		{
			///<ReceiverOn summary="2.4.4.12.14 Qr. If the IExtModuleCtrl interface is valid for the application the module is configured for, the modules reciever is on."/>

			return ((AC_MiddleTierPublic.IModularExtModuleCtrl)svs_modularbbctrlptr (channel,	trace,	true)).ReceiverOn;
		}

		//********************************

		public void svs_setBBMODSRCENABLE (int channel, int trace, int marker, int port, int reg, bool value)
		{
			// The source is switched through a helper. The getter reads SourceOn from the same
			// module control.
			svs_modularbbSrcEnabling (channel, trace, value);
		}

		//********************************

		public bool svs_getBBMODSRCENABLE (int channel, int trace, int marker, int port, int reg)
		{
			///<SourceOn summary="2.4.4.12.17 Qr. If the IExtModuleCtrl interface is valid for the application the module is configured for, the modules source is on."/>
			return ((AC_MiddleTierPublic.IModularExtModuleCtrl)svs_modularbbctrlptr (channel,	trace,	true)).SourceOn;
		}

		//********************************

		public void svs_setMSBANDEXTMODCTRL (int channel, int trace, int marker, int port, int reg, bool value)
		{
			// Enabling or disabling goes through svs_extmodulecontrol. The query is answered by
			// svs_qryextmodulecontrol.
			svs_extmodulecontrol (channel, trace, value);
		}

		//********************************

		public bool svs_getMSBANDEXTMODCTRL (int channel, int trace, int marker, int port, int reg)
		{
			// Read back through a separate query helper for the same channel and trace.
			return svs_qryextmodulecontrol (channel, trace);
		}

		// SPA Setup
		// SPA IMAGE REJ
		//********************************

		public void svs_setSPAIMAGEREJ (int channel, int trace, int marker, int port, int reg, bool value)
		{
			///<IsImageRejectionOn summary="2.1.5.3.14 SCPI : Channel.1.App.SA.IsImageRejectionOn, Command only. Enables (TRUE) or disables (FALSE) the image rejection filter when the channel is operating in the spectrum analysis application."/>

			svs_channelptr(channel).CurrentApplication.SpectrumAnalysisSetup.IsImageRejectionOn = value;
		}

		//********************************

		public bool svs_getSPAIMAGEREJ (int channel, int trace, int marker, int port, int reg)
		{
			///<IsImageRejectionOn summary="2.1.5.3.14 SCPI : Channel.1.App.SA.IsImageRejectionOn, Command only. Enables (TRUE) or disables (FALSE) the image rejection filter when the channel is operating in the spectrum analysis application."/>
			return svs_channelptr(channel).CurrentApplication.
				SpectrumAnalysisSetup.IsImageRejectionOn;
		}

		//********************************

		public void svs_setSPARBWAUTO (int channel, int trace, int marker, int port, int reg, bool value)
		{
			///<IsAutoRBW summary="2.1.5.3.12.3 SCPI : Channel.1.App.SA.RBW.IsAutoRBW, Determines whether the instrument automatically selects IF filter based on the IFBW. This is stored for each channel."/>	
			svs_channelptr(	channel).CurrentApplication.SpectrumAnalysisSetup.RBWSetup.IsAutoRBW = value;
		}

		//********************************

		public bool svs_getSPARBWAUTO (int channel, int trace, int marker, int port, int reg)
		{
			///<IsAutoRBW summary="2.1.5.3.12.3 SCPI : Channel.1.App.SA.RBW.IsAutoRBW, Determines whether the instrument automatically selects IF filter based on the IFBW. This is stored for each channel."/>		
			return svs_channelptr(channel).CurrentApplication.
				SpectrumAnalysisSetup.RBWSetup.IsAutoRBW;
		}

		//********************************

		public void svs_setMSEQNCWFLAG (int channel, int trace, int marker, int port, int reg, bool value)
		{
			///<CwFlag summary="2.7.3.3.4 Q, F, P, M Yes if CW flag is checked."/>
			///<CwFlag summary="2.8.4.4.6 Q, F, P, M Yes if the CW Flag is checked."/>
			svs_msbandeqn (channel, trace, marker, port, false).CwFlag= value;
		}

		//********************************

		public bool svs_getMSEQNCWFLAG (int channel, int trace, int marker, int port, int reg)
		{
			///<CwFlag summary="2.7.3.3.4 Q, F, P, M Yes if CW flag is checked."/>
			///<CwFlag summary="2.8.4.4.6 Q, F, P, M Yes if the CW Flag is checked."/>
			return svs_msbandeqn (channel, trace, marker, port, true).CwFlag;
		}

		//********************************

		public void svs_setMSISFASTTRIGGER (int channel, int trace, int marker, int port, int reg, bool value)
		{
			// The flag is held once per channel on ExternalSrcControl, not per external source.
			svs_channelptr(channel).ExternalSrcControl.IsFastTriggerMode = value;
		}

		//********************************

		public bool svs_getMSISFASTTRIGGER (int channel, int trace, int marker, int port, int reg)
		{
			///<ExternalSrcControl.IsFastTriggerMode summary="2.7.5.2.4 Check this box to turn the external source fast coupler trigger mode on or off."/>
			return svs_channelptr(channel).ExternalSrcControl.IsFastTriggerMode;
		}

		//********************************

		public void svs_setMSSRCISACTIVE (int channel, int trace, int marker, int port, int reg, bool value)
		{
			// The trace argument is a 1-based external source number. Trace 1 maps to ExtSrcEnum
			// value 0.
			svs_channelptr(channel).ExternalSrcControl[(AC_MiddleTierPublic.MTEnum.ExtSrcEnum)(trace-1)].IsActive = value;
		}

		//********************************

		public bool svs_getMSSRCISACTIVE (int channel, int trace, int marker, int port, int reg)
		{
			///<ExternalSrcControl.IsActive summary="2.7.5.2.1 Tab title, Shows the SCPI designation of the external source and determines if it is active."/>
			return svs_channelptr(channel).ExternalSrcControl[(AC_MiddleTierPublic.MTEnum.ExtSrcEnum)(trace-1)].IsActive;
		}

		//********************************

		public void svs_setMSSRCISRFON (int channel, int trace, int marker, int port, int reg, bool value)
		{
			// Same 1-based source numbering as IsActive. Trace 2 addresses ExtSrcEnum value 1.
			svs_channelptr(channel).ExternalSrcControl[(AC_MiddleTierPublic.MTEnum.ExtSrcEnum)(trace-1)].IsRFOn = value;
		}

		//********************************

		public bool svs_getMSSRCISRFON (int channel, int trace, int marker, int port, int reg)
		{
			///<ExternalSrcControl.IsRFOn summary="2.7.5.2.2 Determines if the external source is turned on."/>
			return svs_channelptr(channel).ExternalSrcControl[(AC_MiddleTierPublic.MTEnum.ExtSrcEnum)(trace-1)].IsRFOn;
		}

		//********************************

		public void svs_setISBBAND (int channel, int trace, int marker, int port, int reg, bool value)
		{
			// Selection goes through svs_select_BBMMW. The getter asks svs_return_BBMMW, so the
			// two helpers must agree.
			svs_select_BBMMW (channel, value);
		}

		//********************************

		public bool svs_getISBBAND (int channel, int trace, int marker, int port, int reg)
		{
			// Reads back the value svs_select_BBMMW sets for the channel.
			return svs_return_BBMMW (channel);
		}

		// flag = 3 BBandMMWInput
		//********************************

		public void svs_setISMMWBBAND (int channel, int trace, int marker, int port, int reg, bool value)
		{
			// Always addresses the MMWandUAInput configuration type. Only the channel and value
			// are used.
			svs_setrcvrstatus (channel,	AC_MiddleTierPublic.MTEnum.AppConfigType.MMWandUAInput,	value);
		}

		//********************************

		public bool svs_getISMMWBBAND (int channel, int trace,
			int marker, int port, int reg)
		{
			// Queries the same configuration type the setter writes.
			return svs_reportrcvrstatus (channel,
				AC_MiddleTierPublic.MTEnum.AppConfigType.MMWandUAInput);
		}

		// flag = 4 FundPwCorr
		//********************************

		public void svs_setLINFUNDPWRCORR (int channel, int trace,
			int marker, int port, int reg, bool value)
		{
			// Passes false as the second argument of svs_setfundpwrcorr. The getter always reads
			// port 1's LinearPowerCal.
			svs_setfundpwrcorr (channel, false,	value);
		}

		//********************************

		public bool svs_getLINFUNDPWRCORR (int channel, int trace,
			int marker, int port, int reg)
		{
			///<IsFundPowerRequired summary="2.5.3.1 Command/Query, check box state."/>

			return svs_pswpportptr (channel, 1).LinearPowerCal.IsFundPowerRequired;
		}

		// flag = 5 PwrSensorUsb
		//********************************

		public void svs_setLINUSEUSBPS (int channel, int trace,
			int marker, int port, int reg, bool value)
		{
			///<IsUSBPowerSensorRequired summary="2.5.3.2 Command/Query, check box state."/>
			svs_pswpportptr (channel,	1).LinearPowerCal.IsUSBPowerSensorRequired = value;
		}

		//********************************

		public bool svs_getLINUSEUSBPS (int channel, int trace,
			int marker, int port, int reg)
		{
			///<IsUSBPowerSensorRequired summary="2.5.3.2 Command/Query, check box state."/>
			return svs_pswpportptr(channel,	1).LinearPowerCal.IsUSBPowerSensorRequired;
		}

		// flag = 6 EricksonPwrSensor
		//********************************

		public void svs_setLINUSEUSBERICKSONPS (int channel, int trace,
			int marker, int port, int reg, bool value)
		{
			// Passes false as the second argument, like svs_setfundpwrcorr. The getter reads the
			// flag from port 1 only.
			svs_setEricksonPwrSensor (channel,	false,	value);
		}

		//********************************

		public bool svs_getLINUSEUSBERICKSONPS (int channel, int trace,
			int marker, int port, int reg)
		{
			///<IsUSBEricksonPowerSensorRequired summary="2.5.3.3 Command/Query, check box state. "/>
			return svs_pswpportptr(channel, 1).LinearPowerCal.IsUSBEricksonPowerSensorRequired;
		}

		// flag 9
		// SCPI : Sense{Channel}:FSWeeP:POWer:PORT<N>
		//********************************

		public void svs_setSINGPOWON (int channel, int trace,
			int marker, int port, int reg, bool value)
		{
			// The port is passed to svs_pswpportptr unchanged. The linear power calibration
			// members above always pass 1 instead.
			svs_pswpportptr (channel, port).IsSinglePowerOn = value;
		}

		//********************************

		public bool svs_getSINGPOWON (int channel, int trace, int marker,
			int port, int reg)
		{
			// Reads the flag for the port given, with no index shift here.
			return svs_pswpportptr (channel,	port).IsSinglePowerOn;
		}

		// flag 10
		//********************************

		public void svs_setNWEDEMBON (int channel, int trace,
			int marker, int port, int reg, bool value)
		{
			///<IsDeembedOn summary="2.1.5.3.26.1 C, Q, Deembed option only used for network extraction."/>
			svs_pswpportptr (channel, port).NWExtractPowerCal.IsDeembedOn = value;
		}

		//********************************

		public bool svs_getNWEDEMBON (int channel, int trace, int marker,
			int port, int reg)
		{
			///<IsDeembedOn summary="2.1.5.3.26.1 C, Q, Deembed option only used for network extraction."/>
			return svs_pswpportptr (channel, port).NWExtractPowerCal.IsDeembedOn;
		}

		// flag 11
		//********************************

		public void svs_setNWEEMBON (int channel, int trace,
			int marker, int port, int reg, bool value)
		{
			///<IsEmbedOn summary="2.1.5.3.26.2 C, Q, IsEmbeded option only used for network extraction."/>
			svs_pswpportptr (channel, port).NWExtractPowerCal.IsEmbedOn = value;
		}

		//********************************

		public bool svs_getNWEEMBON (int channel, int trace, int marker, int port, int reg)
		{
			///<IsEmbedOn summary="2.1.5.3.26.2 C, Q, IsEmbeded option only used for network extraction."/>
			return svs_pswpportptr (channel, port).NWExtractPowerCal.IsEmbedOn;
		}
	
		// flag = 12 FSNWEDEMBON
		//********************************

		public void svs_setFSNWEDEMBON (int channel, int trace,
			int marker, int port, int reg, bool value)
		{
			///<NWExtractPowerCal.IsDeembedOn summary="2.2.8.2.2 Deembed option only used for network extraction."/>
			svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.
				PortPowerCollection[(AC_MiddleTierPublic.MTEnum.PortNumberEnum)
				(port - 1)].NWExtractPowerCal.IsDeembedOn = value;
		}

		//********************************

		public bool svs_getFSNWEDEMBON (int channel,
			int trace, int marker, int port, int reg)
		{
			///<NWExtractPowerCal.IsDeembedOn summary="2.2.8.2.2 Deembed option only used for network extraction."/>
			return svs_channelptr(channel).CurrentApplication.
				LinearFrequencySweep.PortPowerCollection[(AC_MiddleTierPublic.
				MTEnum.PortNumberEnum)
				(port - 1)].NWExtractPowerCal.IsDeembedOn;
		}

		// flag = 13 FSNWEEMBON
		//********************************

		public void svs_setFSNWEEMBON (int channel, int trace,
			int marker, int port, int reg, bool value)
		{
			///<NWExtractPowerCal.IsEmbedOn summary="2.2.8.2.3 C;Q, IsEmbedded option only used for network extraction."/>
			svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.
				PortPowerCollection[(AC_MiddleTierPublic.MTEnum.PortNumberEnum)
				(port - 1)].NWExtractPowerCal.IsEmbedOn = value;
		}
	} // end of sysvars class
} // end of system variables namespace
