/*
 * Reads and writes instrument settings identified by sysvarlbs codes: eye-diagram readout position
 * and offsets, IMD setup, and pulse setup for a channel's current application. Setters write to
 * the define-mode copy of the IMD or pulse setup when one is open (GetIMDPointer/GetIPL) and
 * otherwise to the live setup. Most setters throw when a restricted code arrives outside define
 * mode, and after a write made in define mode they call svs_create_imd_status or
 * svs_create_pulse_status with false. Integer codes become enums either by a direct cast or
 * through paired Set/Get helpers, and getters return 0 or "" for codes they do not handle.
 */
using System;
using System.Windows.Forms;

using CenterSpace.NMath.Core;
using BrireZo;
using AC_MiddleTierPublic;


namespace SystemVariables
{
	public partial class SYSVars
	{
		// Eye Diagram

		void svs_SetEYEMarkerLocation(int channel, int trace, int value)
		{
			// The readout position lives on the trace's eye-diagram statistics object, which is
			// separate from the trace's marker collection used by svs_SetMarkerLocationOffset.
			IEyeStatistic eyeStatInfo = svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo;

			// Codes 1 to 5 pick a corner or Custom, and any other value, including 0 or a
			// negative, turns the readout Off; svs_GetEYEMarkerLocation applies the inverse
			// mapping.
			switch (value)
			{
			case 1 :  eyeStatInfo.DisplayReadoutPosition = MTEnum.MarkerLocation.UpperLeft; break;
			case 2 :  eyeStatInfo.DisplayReadoutPosition = MTEnum.MarkerLocation.UpperRight; break;
			case 3 :  eyeStatInfo.DisplayReadoutPosition = MTEnum.MarkerLocation.BottomLeft; break;
			case 4 :  eyeStatInfo.DisplayReadoutPosition = MTEnum.MarkerLocation.BottomRight; break;
			case 5 :  eyeStatInfo.DisplayReadoutPosition = MTEnum.MarkerLocation.Custom; break;
			default :  eyeStatInfo.DisplayReadoutPosition = MTEnum.MarkerLocation.Off; break;
			}
		} // svs_SetEYEMarkerLocation


		int svs_GetEYEMarkerLocation(int channel, int trace)
		{
			IEyeStatistic eyeStatInfo = svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo;
			MTEnum.MarkerLocation loc = eyeStatInfo.DisplayReadoutPosition;

			switch (loc)
			{
			// The default label shares the Off case, so any position outside the five listed reads
			// back as 0, the same code the setter treats as Off.
			default :
			case MTEnum.MarkerLocation.Off:         return 0;
			case MTEnum.MarkerLocation.UpperLeft :  return 1;
			case MTEnum.MarkerLocation.UpperRight : return 2;
			case MTEnum.MarkerLocation.BottomLeft : return 3;
			case MTEnum.MarkerLocation.BottomRight: return 4;
			case MTEnum.MarkerLocation.Custom :     return 5;
			}
		} // svs_GetEYEMarkerLocation


		void svs_SetMarkerLocationOffset(int channel, int trace, bool isXOffset, float value)
		{
			IMarkerCollection mCollection = svs_traceptr(channel, trace).MarkerCollection;

			// Offsets change only while the readout position is Custom, otherwise a
			// VNASystemException is thrown. The caller passes a percentage that is stored as a
			// fraction, so 25 becomes 0.25.
			if (mCollection.DisplayReadoutPosition == MTEnum.MarkerLocation.Custom)
				if (isXOffset) mCollection.MarkerLocationX = value / 100;
				else mCollection.MarkerLocationY = value / 100;
			else
				throw new AC_MiddleTierPublic.VNAException.VNASystemException(AC_MiddleTierPublic.VNAException.ExceptionEnum.apiSoftwareError, 
					"Command only valid when marker location is set to custom and trace is set to non-Eye Diagram.  ", 
						"Not Allowed");
		} // svs_SetMarkerLocationOffset


		float svs_GetMarkerLocationOffset(int channel, int trace, bool isXOffset)
		{
			float val;
			IMarkerCollection mCollection = svs_traceptr(channel, trace).MarkerCollection;

			// The stored fraction is scaled back to a percentage, so 0.25 reads as 25; reading
			// needs no Custom position.
			if (isXOffset) val = mCollection.MarkerLocationX * 100;
			else val = mCollection.MarkerLocationY * 100;
			return val;
		} // svs_GetMarkerLocationOffset

		void svs_SetEYEMarkerLocationOffset(int channel, int trace, bool isXOffset, float value)
		{
			IEyeStatistic eyeStatInfo = svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo;
			// Same Custom rule and percent scaling as svs_SetMarkerLocationOffset, but on the eye
			// statistics object, so the two pairs of offsets are independent of each other.
			if (eyeStatInfo.DisplayReadoutPosition == MTEnum.MarkerLocation.Custom)
				if (isXOffset) eyeStatInfo.MarkerLocationX = value / 100;
				else eyeStatInfo.MarkerLocationY = value / 100;
			else
				throw new AC_MiddleTierPublic.VNAException.VNASystemException(AC_MiddleTierPublic.VNAException.ExceptionEnum.apiSoftwareError, 
					"Command only valid when marker location is set to custom and trace is set to Eye Diagram  ", 
						"Not Allowed");
		} // svs_SetEYEMarkerLocationOffset


		float svs_GetEYEMarkerLocationOffset(int channel, int trace, bool isXOffset)
		{
			float val;
			IEyeStatistic eyeStatInfo = svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo;
			if (isXOffset) val = eyeStatInfo.MarkerLocationX * 100;
			else val = eyeStatInfo.MarkerLocationY * 100;
			return val;
		} // svs_GetEYEMarkerLocationOffset


		// IMD Methods

		void svs_SetIMDIntegers(sysvarlbs which, int channel, int trace, int value)
		{
			// In define mode this is the pending define-mode setup, so writes below change that
			// copy and not the live one.
			IIMDView IMDPtr = GetIMDPointer(channel);
			bool defineMode = CheckIMDDefine(channel);
			// rc starts as the define-mode state, and only branches allowed outside define mode
			// force it to true; a false rc makes the method throw at the end.
			bool rc = defineMode;
			// no define mode check
			if (which == sysvarlbs.IMDMODE)
			{
				// The sweep mode is accepted in any mode, and the integer is cast straight to the
				// enum, so callers use the enum's numeric values.
				rc = true;
				IMDPtr.SweepModeAndType = (MTEnum.IMDSweepModeWithSweepTypeEnum) value;
			}
			else if (rc)
			{
				// This switch runs only in define mode. A code it does not list writes nothing and
				// raises no error there.
				switch (which)
				{
				case sysvarlbs.IMDTONE1SOURCE:
					IMDPtr.Tone1Source = SetToneSource(value);
					break;
				case sysvarlbs.IMDTONE2SOURCE:
					IMDPtr.Tone2Source = SetToneSource(value);
					break;
				case sysvarlbs.IMDTONEIFBW:
					IMDPtr.MainToneIFBW = value;
					break;
				case sysvarlbs.IMDPRODUCTIFBW:
					IMDPtr.ProductIFBW = value;
					break;
				case sysvarlbs.IMDMANUALGAINRANGING:
					IMDPtr.GainRangingSettings.ManualGainRangingValue = (MTEnum.ManualGainRangingEnum) value;
					break;
				case sysvarlbs.IMDRCVRPORTSELECT:
					// The receiver port is applied to every response setup. t++ steps through the
					// underlying integers, so every value from CH1YTR1 to CH1YTR16 inclusive is
					// visited.
					for (MTEnum.TraceEnum t = MTEnum.TraceEnum.CH1YTR1; t <= MTEnum.TraceEnum.CH1YTR16; t++)
					{
						IMDPtr.ResponseSetups[t].PortSelection = (MTEnum.PortNumberEnum) value;
					}
					break;
				case sysvarlbs.IMDSPECHIGHORDER:
					IMDPtr.SpectrumView.MaxOrder = (MTEnum.IMDResponseIMOrderEnum) value;
					break;
				case sysvarlbs.IMDPOINTS:
					// The cast to uint is unchecked, so a negative value such as -1 becomes
					// 4294967295.
					IMDPtr.ModeSelectedNumberOfPoints = (uint) value;
					break;
				case sysvarlbs.IMDRESPONSEIMTYPE:
					// trace is 1-based, so trace 1 selects TraceEnum value 0. IsTouched is set
					// after each per-trace response change.
					IMDPtr.ResponseSetups[(MTEnum.TraceEnum) (trace - 1)].ResponseType = SetResponseType(value);
					IMDPtr.ResponseSetups[(MTEnum.TraceEnum) (trace - 1)].IsTouched = true;
					break;
				case sysvarlbs.IMDRESPONSEIMORDER:
					IMDPtr.ResponseSetups[(MTEnum.TraceEnum) (trace - 1)].Order = 
						(MTEnum.IMDResponseIMOrderEnum) value;
					IMDPtr.ResponseSetups[(MTEnum.TraceEnum) (trace - 1)].IsTouched = true;
					break;
				case sysvarlbs.IMDRESPONSEIMSIDE:
					IMDPtr.ResponseSetups[(MTEnum.TraceEnum) (trace - 1)].Side = (MTEnum.IMDResponseIMSideEnum) value;
					IMDPtr.ResponseSetups[(MTEnum.TraceEnum) (trace - 1)].IsTouched = true;
					break;
				case sysvarlbs.IMDRESPONSEREFPLANE:
					IMDPtr.ResponseSetups[(MTEnum.TraceEnum) (trace - 1)].ReferencePlane = 
						(MTEnum.IMDResponseRefPlaneEnum) value;
					IMDPtr.ResponseSetups[(MTEnum.TraceEnum) (trace - 1)].IsTouched = true;
					break;
				case sysvarlbs.IMDRESPONSEREFTYPE:
					IMDPtr.ResponseSetups[(MTEnum.TraceEnum) (trace - 1)].ReferenceType = 
						(MTEnum.IMDResponseRefTypeEnum) value;
					IMDPtr.ResponseSetups[(MTEnum.TraceEnum) (trace - 1)].IsTouched = true;
					break;
				}// switch				
			}//else
			// The throw comes before the status refresh, so a rejected write never refreshes
			// status.
			if (!rc) throw new Exception("Must be in IMD Define mode to set this value");
			// defineMode was captured before the switch. An IMDMODE write outside define mode
			// therefore skips the refresh.
			if (defineMode) svs_create_imd_status(channel, false);
		} // svs_SetIMDIntegers


		//
		// Set Tone source.  CAUTION.. choices cannot always be accessed directly.. some must be greyed out.
		// because of 2nd source option
		MTEnum.IMDToneSource SetToneSource(int value)
		{
			// Port1 is both the result for code 0 and the fallback for any unlisted code,
			// including 7. GetToneSource returns 7 for CM_IF_Bandwidth, so that value does not
			// round-trip.
			MTEnum.IMDToneSource src = MTEnum.IMDToneSource.Port1;
			switch (value)
			{
			case 0 : src = MTEnum.IMDToneSource.Port1;  
				break;
			case 1 : src = MTEnum.IMDToneSource.Fundamental_Drive_Source1;
				break;
			// Code 2 depends on the SecondSource_031 option, giving Fundamental_Drive_Source2 with
			// the option and Port3 without it; GetToneSource maps both back to 2.
			case 2 : if (mts.Configuration.OptionsAvailable.SecondSource_031)
						src = MTEnum.IMDToneSource.Fundamental_Drive_Source2;
					else
						src = MTEnum.IMDToneSource.Port3;  // so old apps still work
				break;
			case 3 : src = MTEnum.IMDToneSource.IM3_Low_Tone;
				break;
			case 4 : src = MTEnum.IMDToneSource.IM3_High_Tone;
				break;
			case 5 : src = MTEnum.IMDToneSource.IM5_Low_Tone;
				break;
			case 6 : src = MTEnum.IMDToneSource.IM5_High_Tone;
				break;
			// Codes 8 and 9 choose the AM_CP variants when the option is present and the CP
			// variants otherwise. The getter folds each pair back to the same code.
			case 8 : if (mts.Configuration.OptionsAvailable.SecondSource_031) src = MTEnum.IMDToneSource.Fundamental_Drive_Source1_AM_CP;
					else src = MTEnum.IMDToneSource.Fundamental_Drive_Source1_CP; 
				break;
			case 9 : if (mts.Configuration.OptionsAvailable.SecondSource_031) src = MTEnum.IMDToneSource.Fundamental_Drive_Source2_AM_CP;
					else src = MTEnum.IMDToneSource.Fundamental_Drive_Source2_CP; 
				break;
			} // switch				
			return src;
		} // SetToneSource


		int GetToneSource(MTEnum.IMDToneSource toneSrc)
		{
			// A tone source not listed below reads as 0, the same code as Port1.
			int value = 0;
			switch (toneSrc)
			{
			case MTEnum.IMDToneSource.Port1:
				value = 0;
				break;
			case MTEnum.IMDToneSource.Fundamental_Drive_Source1:
				value = 1;
				break;
			case MTEnum.IMDToneSource.Port3:
			case MTEnum.IMDToneSource.Fundamental_Drive_Source2:
				value = 2;
				break;
			case MTEnum.IMDToneSource.IM3_Low_Tone:
				value = 3;
				break;
			case MTEnum.IMDToneSource.IM3_High_Tone:
				value = 4;
				break;
			case MTEnum.IMDToneSource.IM5_Low_Tone:
				value = 5;
				break;
			case MTEnum.IMDToneSource.IM5_High_Tone:
				value = 6;
				break;
			case MTEnum.IMDToneSource.CM_IF_Bandwidth:
				value = 7;
				break;
			case MTEnum.IMDToneSource.Fundamental_Drive_Source1_CP:
			case MTEnum.IMDToneSource.Fundamental_Drive_Source1_AM_CP:
				value = 8;
				break;
			case MTEnum.IMDToneSource.Fundamental_Drive_Source2_CP:
			case MTEnum.IMDToneSource.Fundamental_Drive_Source2_AM_CP:
				value = 9;
				break;
			} // switch		
			return value;
		} // GetToneSource


		//
		// Set response type 
		//
		MTEnum.IMDResponseIMTypeEnum SetResponseType(int value)
		{
			// An unlisted code returns VerticalSpuriousFree (code 2), but GetResponseType returns
			// 0 for an unlisted type; codes 0 to 4 round-trip exactly.
			MTEnum.IMDResponseIMTypeEnum t = MTEnum.IMDResponseIMTypeEnum.VerticalSpuriousFree;

			switch (value)
			{
			case 0 : t = MTEnum.IMDResponseIMTypeEnum.Magnitude;  
				break;
			case 1 : t = MTEnum.IMDResponseIMTypeEnum.HorizontalSpuriousFree;
				break;
			case 2 : t = MTEnum.IMDResponseIMTypeEnum.VerticalSpuriousFree;
				break;
			case 3 : t = MTEnum.IMDResponseIMTypeEnum.PhaseRelativeToPort1;
				break;
			case 4 : t = MTEnum.IMDResponseIMTypeEnum.GroupDelay;
				break;
			} // switch				
			return t;
		} // SetResponseType


		int GetResponseType(MTEnum.IMDResponseIMTypeEnum respType)
		{
			int value = 0;
			switch (respType)
			{
			case MTEnum.IMDResponseIMTypeEnum.Magnitude:
				value = 0;
				break;
			case MTEnum.IMDResponseIMTypeEnum.HorizontalSpuriousFree:
				value = 1;
				break;
			case MTEnum.IMDResponseIMTypeEnum.VerticalSpuriousFree:
				value = 2;
				break;
			case MTEnum.IMDResponseIMTypeEnum.PhaseRelativeToPort1:
				value = 3;
				break;
			case MTEnum.IMDResponseIMTypeEnum.GroupDelay:
				value = 4;
				break;
			} // switch		
			return value;
		} // GetResponseType


		// Pulse Methods

		void svs_SetPulseIntegers(sysvarlbs which, int channel, int trace, int value)
		{
			// GetIPL picks the define-mode pulse setup when define mode is open, so reads and
			// writes here follow the same copy.
			IPulse ipl = GetIPL(channel);

			// Pulse mode, receiver type and point counts are accepted in any mode. Sync type,
			// generator mode and burst count need define mode.
			bool rc = CheckPulseDefine(channel);

			// no define mode check
			switch (which)
			{
			case sysvarlbs.PULSEMMODE:
				rc = true; 
				ipl.PulseMode  = (MTEnum.PulseMode) value;
				break;

			case sysvarlbs.PULSESYNCTYPE:
				// Outside define mode nothing is written and rc stays false, so the method throws
				// after the switch.
				if (rc) ipl.SyncType = (MTEnum.PulseSyncType) value;
				break;

			case sysvarlbs.PULSERCVTYPE:
				rc = true;
				ipl.ActiveRcvrSelection = (MTEnum.PulseReceiverType) value;
				break;

			case sysvarlbs.PULSEGENMODE:
				// trace is the 1-based generator number, so trace 1 selects PulseGeneratorName
				// value 0.
				if (rc) ipl.PulseGenerators[(MTEnum.PulseGeneratorName) (trace - 1)].Mode = 
					(MTEnum.PulseGeneratorMode) value;
				break;

			case sysvarlbs.NUMOFBURSTS:
				if (rc) ipl.PulseGenerators[(MTEnum.PulseGeneratorName) (trace - 1)].BurstSetup.NumberOfBursts = 
					(uint) value;
				break;

			case sysvarlbs.PULSECONTPROFPOINTS:
				rc = true;
				ipl.CProfilingNumPoints = (uint) value;
				break;

			case sysvarlbs.PULSENUMOFPOINTS:
			// Both codes write the same property, so a later write through either code replaces
			// the earlier one.
			case sysvarlbs.PULSENUMOFPULSES:
				rc = true;
				ipl.ModeSelectedNumberOfPointsOrPulses = (uint) value;
				break;
			} // switch
			// An unlisted code throws outside define mode, because rc stays false, but is ignored
			// inside it.
			if (!rc) throw new Exception("Must be in Pulse Define mode to set this value");
			// Define mode is queried again after the write, unlike the IMD setters, which use the
			// state captured before the switch.
			if (CheckPulseDefine(channel)) svs_create_pulse_status(channel, false);
		} // svs_SetPulseIntegers


		bool CheckPulseDefine(int channel)
		{
			return svs_channelptr(channel).CurrentApplication.DefinePulseSetup.IsInDefineMode;
		}//CheckPulseDefine


		bool CheckIMDDefine(int channel)
		{
			return svs_channelptr(channel).CurrentApplication.DefineIMDViewSetup.IsInDefineMode;
		} // CheckIMDDefine


		IPulse GetIPL(int channel)
		{
			IApplication app = svs_channelptr(channel).CurrentApplication;

			IPulse ipl = app.PulseSetup;
			// Returns the define-mode copy while define mode is open and the live PulseSetup
			// otherwise; GetIMDPointer applies the same rule to the IMD setup.
			if (app.DefinePulseSetup.IsInDefineMode) ipl = app.DefinePulseSetup;
			return ipl;
		} // GetIPL


		IIMDView GetIMDPointer(int channel)
		{
			IApplication app = svs_channelptr(channel).CurrentApplication;

			IIMDView ipl = app.IMDViewSetup;
			if (app.DefineIMDViewSetup.IsInDefineMode) ipl = app.DefineIMDViewSetup;
			return ipl;
		} // GetIMDPointer
		

		int svs_GetPulseIntegers(sysvarlbs which, int channel, int trace)
		{
			// Unlisted codes return 0. Enum settings are returned as their numeric values and uint
			// counts are cast to int.
			int value = 0;
			IPulse ipl = GetIPL(channel);

			switch (which)
			{
			case sysvarlbs.PULSEMMODE:
				value  = (int) ipl.PulseMode;
				break;

			case sysvarlbs.PULSESYNCTYPE:
				value = (int) ipl.SyncType;
				break;

			case sysvarlbs.PULSERCVTYPE:
				value = (int) ipl.ActiveRcvrSelection;
				break;

			case sysvarlbs.PULSEGENMODE:
				value = (int) ipl.PulseGenerators[(MTEnum.PulseGeneratorName)(trace - 1)].Mode;
				break;

			case sysvarlbs.NUMOFBURSTS:
				value = (int) ipl.PulseGenerators[(MTEnum.PulseGeneratorName) (trace - 1)].BurstSetup.NumberOfBursts;
				break;

			case sysvarlbs.PULSECONTPROFPOINTS:
				value = (int) ipl.CProfilingNumPoints;
				break;

			case sysvarlbs.PULSENUMOFPOINTS:
			case sysvarlbs.PULSENUMOFPULSES:
				value = (int) ipl.ModeSelectedNumberOfPointsOrPulses;
				break;
			} // switch
			return value;

		}// svs_GetPulseIntegers


		//-----------------------
		// Spectrum View methods.
		//-----------------------
		void svs_SetIMDFloats(sysvarlbs which, int channel, int trace, float value)
		{
			IIMDView IMDPtr = GetIMDPointer(channel);
			bool defineMode = CheckIMDDefine(channel);
			// Unlike svs_SetIMDIntegers, every listed code here forces rc to true, so only an
			// unlisted code outside define mode throws.
			bool rc = defineMode;

			switch (which)
			{
			case sysvarlbs.IMDSPECFREQ:
				rc = true;
				// The float argument holds only about seven significant digits, so a frequency of
				// 1,000,000,001 arrives as 1,000,000,000 before the cast to long truncates it.
				IMDPtr.SpectrumView.CenterFrequency = (long) value;
				break;

			case sysvarlbs.IMDSPECDELTA:
				rc = true;
				IMDPtr.SpectrumView.MainToneDeltaOnDisplay = (long) value;
				break;

			case sysvarlbs.IMDSPECTONE1POWER:
				rc = true;
				// ToneSetup index 0 holds tone 1 and index 1 holds tone 2; the swept-frequency
				// cases below follow the same layout.
				IMDPtr.SpectrumView.ToneSetup[0].ActivePowerUsed = value;
				break;

			case sysvarlbs.IMDSPECTONE2POWER:
				rc = true;
				IMDPtr.SpectrumView.ToneSetup[1].ActivePowerUsed = value;
				break;

			case sysvarlbs.IMDSWEPFREQSTART:
				rc = true;
				IMDPtr.SweptFrequency.CenterStartFreq = (long) value;
				break;

			case sysvarlbs.IMDSWEPFREQSTOP:
				rc = true;
				IMDPtr.SweptFrequency.CenterStopFreq = (long) value;
				break;

			case sysvarlbs.IMDSWEPDELTA:
				rc = true;
				IMDPtr.SweptFrequency.MainToneDeltaOnDisplay = (long) value;
				break;

			case sysvarlbs.IMDSWEPTONE1POWER:
				rc = true;
				IMDPtr.SweptFrequency.ToneSetup[0].ActivePowerUsed = value;
				break;

			case sysvarlbs.IMDSWEPTONE2POWER:
				rc = true;
				IMDPtr.SweptFrequency.ToneSetup[1].ActivePowerUsed = value;
				break;
			} // switch
			if (!rc) throw new Exception("Must be in IMD Define mode to set this value");
			if (defineMode) svs_create_imd_status(channel, false);
		} // svs_SetIMDFloats


		void svs_SetPulseDoubles(sysvarlbs which, int channel, int trace, int marker, double value)
		{
			IPulse ipl = GetIPL(channel);

			// Most codes here work in any mode. Only the burst and pulse-info codes, which go
			// through the trace-selected generator, need define mode.
			bool rc = CheckPulseDefine(channel);
			// no define mode check

			switch (which)
			{
			case sysvarlbs.PULSEPRI:
				rc = true;
				ipl.PRI = value;
				break;

			case sysvarlbs.PULSEPRF:
				rc = true;
				ipl.PRF = value;
				break;

			case sysvarlbs.PULSEMEASWIDTH:
				rc = true;
				// Measurement settings are indexed by the active receiver selection, so
				// PULSERCVTYPE must be set first to target a given receiver.
				ipl.PulseMeasurements[ipl.ActiveRcvrSelection].MeasurementWidth = value;
				break;

			case sysvarlbs.PULSEMEASSTARTDELAY:
				rc = true;
				ipl.PulseMeasurements[ipl.ActiveRcvrSelection].StartDelay = value;
				break;

			case sysvarlbs.PULSEMEASSTOPDELAY:
				rc = true;
				ipl.PulseMeasurements[ipl.ActiveRcvrSelection].StopDelay = value;
				break;

			case sysvarlbs.PULSERESOLUTION:
				rc = true;
				// Resolution is taken as a time step and stored as its reciprocal ADC frequency,
				// truncated to ulong. For example, 2^-10 (0.0009765625) stores 1024, and a step
				// whose reciprocal is 2.7 stores 2.
				ipl.ADCFreq = (ulong) (1 / value);
				break;

			case sysvarlbs.PULSEDESCAPDUR:
				rc = true;
				ipl.DesiredCaptureDuration = value;
				break;

			case sysvarlbs.BURSTPERIOD:
				if (rc) ipl.PulseGenerators[(MTEnum.PulseGeneratorName)(trace - 1)].BurstSetup.Period = value;
				break;

			case sysvarlbs.BURSTDELAY:
				if (rc) ipl.PulseGenerators[(MTEnum.PulseGeneratorName)(trace - 1)].BurstSetup.Delay = (float)value;
				break;

			case sysvarlbs.BURSTWIDTH:
				if (rc) ipl.PulseGenerators[(MTEnum.PulseGeneratorName)(trace - 1)].BurstSetup.Width = (float)value;
				break;

			case sysvarlbs.PULSEINFODELAY:
				// marker is the 1-based pulse index within the generator. Delay and width are
				// stored as float, so the double value is narrowed.
				if (rc) ipl.PulseGenerators[(MTEnum.PulseGeneratorName)(trace - 1)].PulseInfo[marker - 1].Delay = (float)value;
				break;

			case sysvarlbs.PULSEINFOWIDTH:
				if (rc) ipl.PulseGenerators[(MTEnum.PulseGeneratorName)(trace - 1)].PulseInfo[marker - 1].Width = (float)value;
				break;
			} // switch
			if (!rc) throw new Exception("Must be in Pulse Define mode to set this value");
			// The status refresh runs only when define mode is open after the write, whatever code
			// was set.
			if (CheckPulseDefine(channel)) svs_create_pulse_status(channel, false);
		} // svs_SetPulseDoubles
	
 
		float svs_GetIMDFloats(sysvarlbs which, int channel, int trace)
		{
			// Unlisted codes return this 0.
			float value = 0; // default.
			IIMDView IMDPtr = GetIMDPointer(channel);
			bool defineMode = CheckIMDDefine(channel);

			switch (which)
			{
			case sysvarlbs.IMDSPECFREQ:
				// A long frequency converted to float loses precision above 2^24, so 16,777,217
				// reads back as 16,777,216.
				value = IMDPtr.SpectrumView.CenterFrequency;
				break;

			case sysvarlbs.IMDSPECDELTA:
				value = IMDPtr.SpectrumView.MainToneDeltaOnDisplay;
				break;

			case sysvarlbs.IMDSPECTONE1POWER:
				value = (float) IMDPtr.SpectrumView.ToneSetup[0].ActivePowerUsed;
				break;

			case sysvarlbs.IMDSPECTONE2POWER:
				value = (float) IMDPtr.SpectrumView.ToneSetup[1].ActivePowerUsed;
				break;

			case sysvarlbs.IMDSWEPFREQSTART:
				value = IMDPtr.SweptFrequency.CenterStartFreq;
				break;

			case sysvarlbs.IMDSWEPFREQSTOP:
				value = IMDPtr.SweptFrequency.CenterStopFreq;
				break;

			case sysvarlbs.IMDSWEPDELTA:
				value = IMDPtr.SweptFrequency.MainToneDeltaOnDisplay;
				break;

			case sysvarlbs.IMDSWEPTONE1POWER:
				value = (float) IMDPtr.SweptFrequency.ToneSetup[0].ActivePowerUsed;
				break;

			case sysvarlbs.IMDSWEPTONE2POWER:
				value = (float) IMDPtr.SweptFrequency.ToneSetup[1].ActivePowerUsed;
				break;
			} // switch
			return value;
		} // svs_GetIMDFloats


		double svs_GetPulseDoubles(sysvarlbs which, int channel, int trace, int marker)
		{
			double value = 0; // default.
			IPulse ipl = GetIPL(channel);
			bool defineMode = CheckPulseDefine(channel);

			switch (which)
			{
			case sysvarlbs.PULSEPRI:
				value = ipl.PRI;
				break;

			case sysvarlbs.PULSEPRF:
				value = ipl.PRF;
				break;

			case sysvarlbs.PULSEMEASWIDTH:
				value = ipl.PulseMeasurements[ipl.ActiveRcvrSelection].MeasurementWidth;
				break;

			case sysvarlbs.PULSEMEASSTARTDELAY:
				value = ipl.PulseMeasurements[ipl.ActiveRcvrSelection].StartDelay;
				break;

			case sysvarlbs.PULSEMEASSTOPDELAY:
				value = ipl.PulseMeasurements[ipl.ActiveRcvrSelection].StopDelay;
				break;

			case sysvarlbs.PULSECALCAPDUR:
				// The calculated capture duration is only read here; the matching setter writes
				// the desired duration (PULSEDESCAPDUR) instead.
				value = ipl.CaptureDuration;
				break;

			case sysvarlbs.PULSEDESCAPDUR:
				value = ipl.DesiredCaptureDuration;
				break;

			case sysvarlbs.BURSTPERIOD:
				value = ipl.PulseGenerators[(MTEnum.PulseGeneratorName) (trace - 1)].BurstSetup.Period;
				break;

			case sysvarlbs.BURSTDELAY:
				value = ipl.PulseGenerators[(MTEnum.PulseGeneratorName) (trace - 1)].BurstSetup.Delay;
				break;

			case sysvarlbs.BURSTWIDTH:
				value = ipl.PulseGenerators[(MTEnum.PulseGeneratorName) (trace - 1)].BurstSetup.Width;
				break;

			case sysvarlbs.PULSEINFODELAY:
				value = ipl.PulseGenerators[(MTEnum.PulseGeneratorName)(trace - 1)].PulseInfo[marker - 1].Delay;
				break;

			case sysvarlbs.PULSEINFOWIDTH:
				value = ipl.PulseGenerators[(MTEnum.PulseGeneratorName) (trace - 1)].PulseInfo[marker - 1].Width;
				break;

			case sysvarlbs.PULSEDUTYCYCLE:
				value = ipl.PulseGenerators[(MTEnum.PulseGeneratorName) (trace - 1)].DutyCycle;
				break;

			case sysvarlbs.PULSERESOLUTION:
				// Reverses the setter's reciprocal: an ADCFreq of 1024 reads as 0.0009765625. An
				// ADCFreq of 0 yields positive infinity under double division.
				value = 1.0 / ipl.ADCFreq;
				break;
			} // switch
			return value;
		} // svs_GetPulseDoubles


		void svs_SetPulseStrings(sysvarlbs which, int channel, int trace, string value)
		{
			IPulse ipl = GetIPL(channel);
			// The generator label needs define mode, but the acquisition type is accepted in any
			// mode.
			bool rc = CheckPulseDefine(channel); 

			switch (which)
			{
			case sysvarlbs.PULSEGENLABEL:
				if (rc) ipl.PulseGenerators[(MTEnum.PulseGeneratorName) (trace - 1)].Label = value;
				break;

			case sysvarlbs.PULSECONTACQTYPE:
				// The match ignores case and accepts "SYNC", "TIM" or "TIME". Any other string
				// leaves the setting unchanged without error, because rc is still set to true. A
				// null value throws from ToUpper.
				switch (value.ToUpper())
				{
				case "SYNC" : 
					ipl.ContinuousAcquisitionControlType = MTEnum.ContinuousAcquisitionControlType.Sync;
					break;
				case "TIM" : case "TIME" :
					ipl.ContinuousAcquisitionControlType = MTEnum.ContinuousAcquisitionControlType.TimerControlled;
					break;
				} // switch
				rc = true;
				break;
			} // switch
			if (!rc) throw new Exception("Must be in Pulse Define mode to set this value");
			if (CheckPulseDefine(channel)) svs_create_pulse_status(channel, false);
		} // svs_SetPulseStrings


		string svs_GetPulseStrings(sysvarlbs which, int channel, int trace)
		{
			string val = "";
			IPulse ipl = GetIPL(channel);

			switch (which)
			{
			case sysvarlbs.PULSEGENLABEL:
				val = ipl.PulseGenerators[(MTEnum.PulseGeneratorName) (trace - 1)].Label;
				break;

			case sysvarlbs.PULSECONTACQTYPE:
				// Returns the first four letters of the enum name in upper case: Sync gives "SYNC"
				// and TimerControlled gives "TIME", both of which the setter accepts.
				val = ipl.ContinuousAcquisitionControlType.ToString().Substring(0, 4).ToUpper();
				break;
			} // switch
			return val;
		} // svs_GetPulseStrings


		string svs_GetIMDConfigStatus(int channel)
		{
			string val = "";
			IIMDView IMDPtr = GetIMDPointer(channel);

			// An empty or all-whitespace result from the last configure-and-validate pass is
			// reported as "Valid".
			val = IMDPtr.LastConfigureAndValidateSetupResult.Trim();
			if (val == string.Empty) val = "Valid";
			return val;
		} // svs_GetIMDConfigStatus


		void svs_SetIMDBooleans(sysvarlbs which, int channel, int trace, bool value)
		{
			IIMDView IMDPtr = GetIMDPointer(channel);
			bool defineMode = CheckIMDDefine(channel);

			bool rc = defineMode;
			bool close = false;
			if (which == sysvarlbs.IMDCONFIG)
			{
				// IMDCONFIG opens or closes IMD define mode directly. Closing sets close, so the
				// status call below passes true.
				svs_channelptr(channel).CurrentApplication.DefineIMDViewSetup.IsInDefineMode = value;
				defineMode = value;
				rc = true;
				if (!defineMode) close = true;
			}
			else if (which == sysvarlbs.IMDRESPONSETRACEON)
			{
				// Turning a response trace's display on or off works in any mode; trace is 1-based
				// as in the other per-trace codes.
				IMDPtr.ResponseSetups[(MTEnum.TraceEnum) (trace - 1)].IsDisplay = value;
				rc = true;
			}
			else if (rc)
			{
				// These boolean settings are written only in define mode; outside it rc stays
				// false and the method throws.
				switch (which)
				{
				case sysvarlbs.IMDAUTOGAINRANGING:
					IMDPtr.GainRangingSettings.AutoGainRangingEnabled = value;
					break;
				case sysvarlbs.IMDSPECSEGMSECONDORDER:
					IMDPtr.SpectrumView.IncludeSecondOrder = value;
					break;
				case sysvarlbs.IMDAVOIDSPUR:
					IMDPtr.EnableSpurReduction = value;
					break;
				case sysvarlbs.IMDCOUPLEPWR:
					IMDPtr.CoupleInternalSrcPower = value;
					break;
				} // switch				
			}//else
			if (!rc) throw new Exception("Must be in IMD Define mode to set this value");
			// Status is refreshed while define mode is open, including right after IMDCONFIG opens
			// it (with false), and once more when IMDCONFIG closes it (with true).
			if (defineMode || close) svs_create_imd_status(channel, close);
		} // svs_SetIMDBooleans


	} // SYSVars
} // SystemVariables
