/*
 * Runs a two-port mixer conversion calibration on one channel. The constructor captures the two
 * port signals and maps them to physical ports. It takes each port's frequency list from the
 * channel's transmission access point by signal type and computes a frequency index. It then
 * snapshots the multiple-source band and rebuilds it as a single band. StartCal selects the active
 * port, pushes that port's sweep range or CW frequency into the instrument and, for a receiver cal
 * step, hands this object to a lazily created receiver cal helper; InformRcvrCalComplete ends that
 * step and notifies the calibrator. The activePort field decides which list and signal the Active*
 * properties return, and isModularBB switches between the current and the original lists. CleanUp
 * is meant to run last, since it nulls the lists those properties return.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.PostProcessing;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
	internal class ConversionCalHelper : IIConversionCalHelper
	{
		// Signal being used to create port 1 freq list
		private IMixerSignalSetup portxSignal;
		// Signal being used to create port 2 freq list
		private IMixerSignalSetup portySignal;
		// Port 1 Freq List
		private List<double> portxFreqList;
		// Port 2 Freq List
		private List<double> portyFreqList;
		// Original Port 1 Freq List
		private List<double> portxOrigFreqList;
		// Original Port 2 Freq List
		private List<double> portyOrigFreqList;
		// Freq Index used for sweep
		private List<int> freqIndex;
		// Number of data points
		private int datapoints;
		// Sweep mode - linear sweep or CW
		private MTEnum.SweepTypeEnum sweepType;
		// Helper function to do the receiver Cal
		private IIConversionRcvrCalHelper rcvrCalHlpr;
		// Cal type - within or to chassis
		private MTEnum.MixerMatchCalType caltype = MTEnum.MixerMatchCalType.ConversionLoss;
		// Channel
		private MTEnum.ChannelEnum channel;
		// Active Port
		private MTEnum.PortNumberEnum activePort;
		// Port Y Port
		private MTEnum.PortNumberEnum portYPort = MTEnum.PortNumberEnum.Port2;
		// Port X Port
		private MTEnum.PortNumberEnum portXPort;
		// saved multiple source band
		private IMultipleSrcBand savedMSMixerBand;
		// saved multiple source band ext module control type
		private MTEnum.ExtModuleCtrlType savedExtModuleCtrType;
		// to keep track if the gui is in the rcvr cal screen
		private bool inPerformingRcvrCal;
		// Is it a modular bb instrument? This determines some of software implementation
		private bool isModularBB;
		// power with multiple source off as well as on.
		private IMixerCalPowerSettings savedPowerSettings;

		// ------------------------------------------------------------------
		//						  Class Constructor
		// @param : IMixerSignalSetup lowerPortSignal - Lower Frequency Port Signal
		// @param : IMixerSignalSetup higherPortSignal - Higher Frequency Port Signal
		// @param : int dataPoints - Number of data points
		// @param : MTEnum.SweepTypeEnum sweepType - linear or cw sweep
		// @param : MTEnum.MixerMatchCalType calType - within or to chassis
		// @param : MTEnum.ChannelEnum ch - channel
		// @param: bool enableModularBB enables the modular bb changes
		// ------------------------------------------------------------------
		internal ConversionCalHelper(IMixerSignalSetup lowerPortSignal, 
									 IMixerSignalSetup higherPortSignal, 
									 int dataPoints,
									 MTEnum.SweepTypeEnum sweepType,
									 MTEnum.MixerMatchCalType calType,
									 MTEnum.ChannelEnum ch,
                                    bool enableModularBB)
		{
			// The assignments to datapoints and channel must come before the list generation and
			// ResetMSBand calls, which read these fields (and AppAccessPt, which depends on
			// channel).
			portxSignal = lowerPortSignal;
			portySignal = higherPortSignal;
			// The mixer port selection of each signal is turned into a physical port number;
			// PortXPort is later the only value compared against, so any other port resolves to
			// the Y signal and list.
			PortXPort = MixerHelperFunctions.GetPortNumberAssociatedWithMixerPort(portxSignal.Port);
			PortYPort = MixerHelperFunctions.GetPortNumberAssociatedWithMixerPort(portySignal.Port);
			datapoints = dataPoints;
			this.sweepType = sweepType;
			channel = ch;
			caltype = calType;
			isModularBB = enableModularBB;
			// Each port list is taken by signal type and a zero-filled index of datapoints + 1
			// entries is computed for it; the multiple-source band is snapshotted only after both
			// lists exist.
			GeneratePort1FreqList();
			GeneratePort2FreqList();
			ResetMSBand();
            savedPowerSettings = new Impl.MixerCalPowerSettings(); 
		}


		/// <summary>
		/// Every port comparison in this class tests against this value; any port not equal to it
		/// is handled as port Y.
		/// </summary>
		private MTEnum.PortNumberEnum PortXPort
		{
			get { return portXPort; }
			set { portXPort = value; }
		}

		public MTEnum.PortNumberEnum PortYPort
		{
			get { return portYPort; }
			set { portYPort = value; }
		}

		private IChannelAccessPoint AppAccessPt
		{
			// Re-resolved through the SystemControl singleton on every access, so it always
			// follows the channel's current application rather than caching one access point.
			get { return SystemControl.Instance.ChannelCollection[channel].CurrentApplication.AppAccessPoint; }
		}

		// --------------------------------------------------------------------------------------
		//							CleanUp
		// This function clears the List objects and reset them to allow garbage collection
		// @return : void 
		// --------------------------------------------------------------------------------------
		public void CleanUp()
		{
			// Each list is emptied, shrunk to zero capacity and dropped, and the receiver helper
			// is cleaned up before being released. Afterwards ActiveFreqList returns null, so
			// SetCurrentPortFreqToUse or StartCal would throw on the first list index.
			if (portxFreqList != null)
			{
				portxFreqList.Clear();
				portxFreqList.Capacity = 0;
				portxFreqList = null;
			}
			if (portxOrigFreqList != null)
			{
				portxOrigFreqList.Clear();
				portxOrigFreqList.Capacity = 0;
				portxOrigFreqList = null;
			}
			if (portyFreqList != null)
			{
				portyFreqList.Clear();
				portyFreqList.Capacity = 0;
				portyFreqList = null;
			}
			if (portyOrigFreqList != null)
			{
				portyOrigFreqList.Clear();
				portyOrigFreqList.Capacity = 0;
				portyOrigFreqList = null;
			}
			if (freqIndex != null)
			{
				freqIndex.Clear();
				freqIndex.Capacity = 0;
				freqIndex = null;
			}
			if (rcvrCalHlpr != null)
			{
				rcvrCalHlpr.CleanUp();
				rcvrCalHlpr = null;
			}
		}


		// ---------------------------------------------------------------------------------------
		//					GenerateFreqList
		// This funtion performs the freqency calculations based on the start, stop, cw values
		// These frequencyes are filled in the freqList, and freqindex is filled with the appropriate index
		// @param : ref List<double> freqList - frequency list to be populated
		// @param : ref List<int> freqIndex - frequency index to be populated
		// @param : int dataPoints - number of points
		// @param : IMixerSignalSetup signal - signal on which to base the calculations
		// @return : void
		// ---------------------------------------------------------------------------------------
		private void GenerateFreqList(ref List<double> freqList,
									  ref List<int> freqIndex,
									  int dataPoints,
									  IMixerSignalSetup signal)
		{
			const bool USE_PPC = true;
			double start, stop, stepSize = 0;
			int numpts, noofsteps, datapts;
			bool cmode = false;
			bool isReverseRange = false;

			cmode = MixerHelperFunctions.GetAppropriateCwMode(signal);
			datapts = datapoints;
			numpts = datapoints;
			stepSize = 0.0;

			if (signal.StartFreq > signal.StopFreq)
			{
				start = signal.StopFreq;
				stop = signal.StartFreq;
				isReverseRange = true;
			}
			else
			{
				start = signal.StartFreq;
				stop = signal.StopFreq;
			}

			noofsteps = numpts - 1;
			int extra_points = numpts;
			ActionClass.ActionHelper.FindStepSize(start, stop, noofsteps, ref extra_points, ref stepSize);
			freqList = new List<double>(numpts + 1);
			freqIndex = new List<int>(numpts + 1);
			List<double> ascendingFreqList = null;
			if (isReverseRange)
			{
				ascendingFreqList = new List<double>(numpts + 1);
				for (int i = 0; i < numpts + 1; i++)
				{
					freqList.Add(0.0);
					freqIndex.Add(0);
					ascendingFreqList.Add(0.0);
				}
			}
			else
			{
				for (int i = 0; i < numpts + 1; i++)
				{
					freqList.Add(0.0);
					freqIndex.Add(0);
				}
			}

			if (USE_PPC)
			{
				if (isReverseRange)
				{
					ActionClass.ActionHelper.CalculatePositionalList(
											extra_points,
											numpts,
											start,
											stop,
											stepSize,
											ascendingFreqList);
					ActionClass.ActionHelper.CalculateFreqIndex(datapts,
							   ascendingFreqList,
							   freqIndex,
							   cmode,
							   signal.CWFreq);
					int ino = numpts - 1;
					for (int i = 0; i < numpts; i++)
					{
						freqList[i] = ascendingFreqList[ino - i];
					}
				}
				else
				{
					ActionClass.ActionHelper.CalculatePositionalList(
											extra_points,
											numpts,
											start,
											stop,
											stepSize,
											freqList);
					ActionClass.ActionHelper.CalculateFreqIndex(datapts,
							   freqList,
							   freqIndex,
							   cmode,
							   signal.CWFreq);
				}
			}
			if (cmode)
			{
				stepSize = 0.0;
			}
		}


		// ------------------------------------------------------------------
		//							GeneratePort1FreqList
		// This function calculates the frequency list for port1 signal
		// @return : void
		// ------------------------------------------------------------------
		private void GeneratePort1FreqList()
		{
			// The list is chosen by the signal's type (IF, RF or LO); if the type is none of
			// these, portxFreqList keeps its previous value, which is null on the first call.
			if (portxSignal.Type == MTEnum.MixerSignals.IFFreq)
			{
				portxFreqList = ChannelAccessPointsCollection.Instance[channel].TrAccessPointObj.MixerIFFreqList;
			}
			else if (portxSignal.Type == MTEnum.MixerSignals.RFFreq)
			{
				portxFreqList = ChannelAccessPointsCollection.Instance[Channel].TrAccessPointObj.MixerRFFreqList;
			}
			else if (portxSignal.Type == MTEnum.MixerSignals.LOFreq)
			{
				portxFreqList = ChannelAccessPointsCollection.Instance[Channel].TrAccessPointObj.MixerLOFreqList;
			}
			// The original field refers to the same list object as the current one; they differ
			// only after PortXFreqList is assigned a new list through its setter.
			portxOrigFreqList = portxFreqList;
			// The index is pre-filled with zeros so CalculateFreqIndex can write by position; with
			// 201 data points it holds 202 entries.
			freqIndex = new List<int>(datapoints + 1);
			bool cmode = false;
			for (int i = 0; i < datapoints + 1; i++)
				freqIndex.Add(0);

			// The CW mode decided for this signal is passed on so the index can be built around
			// the signal's CW frequency instead of the swept list.
			cmode = MixerHelperFunctions.GetAppropriateCwMode(portxSignal);
			ActionClass.ActionHelper.CalculateFreqIndex(datapoints,
					   portxFreqList,
					   freqIndex,
					   cmode,
					   portxSignal.CWFreq);
		}


		// ------------------------------------------------------------------
		//							GeneratePort2FreqList
		// This function calculates the frequency list for port2 signal
		// @return : void
		// ------------------------------------------------------------------
		private void GeneratePort2FreqList()
		{
			// Mirrors GeneratePort1FreqList for the higher port signal; an unmatched signal type
			// leaves portyFreqList unchanged.
			if (portySignal.Type == MTEnum.MixerSignals.IFFreq)
			{
				portyFreqList = ChannelAccessPointsCollection.Instance[channel].TrAccessPointObj.MixerIFFreqList;
			}
			else if (portySignal.Type == MTEnum.MixerSignals.RFFreq)
			{
				portyFreqList = ChannelAccessPointsCollection.Instance[Channel].TrAccessPointObj.MixerRFFreqList;
			}
			else if (portySignal.Type == MTEnum.MixerSignals.LOFreq)
			{
				portyFreqList = ChannelAccessPointsCollection.Instance[Channel].TrAccessPointObj.MixerLOFreqList;
			}
			portyOrigFreqList = portyFreqList;
			// The freqIndex built for port X is replaced here, so only the port-Y index survives
			// construction.
			freqIndex = new List<int>(datapoints + 1);
			bool cmode = false;
			for (int i = 0; i < datapoints + 1; i++)
				freqIndex.Add(0);

			cmode = MixerHelperFunctions.GetAppropriateCwMode(portySignal);
			ActionClass.ActionHelper.CalculateFreqIndex(datapoints,
					   portyFreqList,
					   freqIndex,
					   cmode,
					   portySignal.CWFreq);
		}

		// ---------------- Interface Implementation ---------------------  //
		public List<double> PortXFreqList
		{
			get { return portxFreqList; }
			// Replacing this list leaves PortXOrigFreqList on the construction-time list, which
			// ActiveFreqList keeps returning in modular BB mode.
			set { portxFreqList = value; }
		}
		public List<double> PortYFreqList
		{
			get { return portyFreqList; }
			set { portyFreqList = value; }
		}
		public List<int> FreqIndex
		{
			get { return freqIndex; }
			set { freqIndex = value; }
		}
		
		public IIConversionRcvrCalHelper RcvrCalHelper
		{
			get { return rcvrCalHlpr; }
			set { rcvrCalHlpr = value; }
		}
		public void PerformRcvrCal()
		{
			// The helper is created once, with this object passed in so it can read the lists and
			// signals, and reused on later calls until CleanUp or the RcvrCalHelper setter
			// replaces it.
			if (rcvrCalHlpr == null)
			{
				rcvrCalHlpr = new ConversionRcvrCalHelper((IIApplicationAccessPoint)AppAccessPt, this);
			}
			rcvrCalHlpr.PerformRcvrCal();
		}
		public MTEnum.SweepTypeEnum SweepType
		{
			get { return sweepType; }
			internal set { sweepType = value; }
		}
		public MTEnum.MixerMatchCalType CalType
		{
			get { return caltype; }
			internal set { caltype = value; }
		}
		public MTEnum.ChannelEnum Channel
		{
			get { return channel; }
			internal set { channel = value; }
		}
		public IMixerSignalSetup PortXSignal
		{
			get { return portxSignal; }
			internal set { portxSignal = value; }
		}
		public IMixerSignalSetup PortYSignal
		{
			get { return portySignal; }
			internal set { portySignal = value; }
		}
		[SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "AC_MiddleTier.MtELWrapper.WriteErrorToEventLog(System.String,System.Exception)")]
		private void SetMSStartStop(double start, double stop, IMixerSignalSetup signal, MTEnum.PortNumberEnum p)
		{
			try
			{
				// Acts only when multiple source is on and the instrument is modular BB; otherwise
				// nothing changes. The new band is built from savedMSMixerBand, which ResetMSBand
				// fills only if multiple source was on at construction.
				if (AppAccessPt.MultipleSourceControl.IsMultipleSourceOn && isModularBB)
				{
					IMultipleSrcBand tmpBand = new BlankMultipleSrcBand();
					// One equation, taken from the saved band for the signal's equivalent source
					// at Src1, is reused for the Source, Receiver and LO entries, and for Src2
					// when the second-source option is present.
					IMSEqnInfo tmpEqn = savedMSMixerBand.MSEquations[signal.MsEqnSrcEquivalent][MTEnum.SrcEnum.Src1];
					tmpBand.SetEquation(MTEnum.MSEqnSrc.Source, MTEnum.SrcEnum.Src1, tmpEqn);
					if (SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031 && isModularBB)
					{
						((BlankMultipleSrcBand)tmpBand).SetEquation(MTEnum.MSEqnSrc.Source, MTEnum.SrcEnum.Src2, tmpEqn, savedExtModuleCtrType, ((IModularExtModuleCtrl)savedMSMixerBand.ModularBBExtModuleCtrl).SourceOn, ((IModularExtModuleCtrl)savedMSMixerBand.ModularBBExtModuleCtrl).ReceiverOn, ((IModularExtModuleCtrl)savedMSMixerBand.ModularBBExtModuleCtrl).ExtModularCtrlBitEn);
					}
					tmpBand.SetEquation(MTEnum.MSEqnSrc.Receiver, MTEnum.SrcEnum.Src1, tmpEqn);
					tmpBand.SetEquation(MTEnum.MSEqnSrc.LO, MTEnum.SrcEnum.Src1, tmpEqn);
					
					// The band keeps the saved start and stop, and the saved external-module
					// control is copied onto it before it is applied.
					tmpBand.SetStartStop(savedMSMixerBand.StartFreq, savedMSMixerBand.StopFreq);
					((BlankMultipleSrcBand)tmpBand).SetExtModControl(savedMSMixerBand.ModularBBExtModuleCtrl, savedMSMixerBand.ModularMMExtModuleCtrl); // to support old cal files.
					// Before the band is applied, every external source enum value from Source2IF
					// through Multiplay13GHzLow, stepped numerically and inclusive of both ends,
					// is marked inactive on the channel.
					if (ActiveSignal.MsEqnSrcEquivalent != MTEnum.MSEqnSrc.None) // to support old cal files
					{
						for (MTEnum.ExtSrcEnum s = MTEnum.ExtSrcEnum.Source2IF; s <= MTEnum.ExtSrcEnum.Multiplay13GHzLow; s++)
						{
							SystemControl.Instance.ChannelCollection[channel].ExternalSrcControl[s].IsActive = false;
						}
					}
					((MultipleSourceControl)(AppAccessPt.MultipleSourceControl)).SetupMixerBand(tmpBand, savedExtModuleCtrType);
				}
			}
			catch (Exception e)
			{
				// Exceptions are logged and not rethrown, so SetCurrentPortFreqToUse always goes
				// on to AdjustFreqs even when the band set-up fails.
				MtELWrapper.WriteErrorToEventLog("Exceptin caught in SetMSStartStop.", e);
			}
		}

		private void ResetMSBand()
		{
			// Runs only with multiple source on. Band 0 is copied into savedMSMixerBand together
			// with the control type, all bands are cleared, band 0 is rewritten from the copy, and
			// DoneEditing is called, leaving a single band that SetMSStartStop later rebuilds
			// from.
			if (AppAccessPt.MultipleSourceControl.IsMultipleSourceOn)
			{
				savedMSMixerBand = new BlankMultipleSrcBand();
				savedExtModuleCtrType = AppAccessPt.MultipleSourceControl.ExtModuleCtrlType;
				IMultipleSrcBand tmpMSMixerBand = AppAccessPt.MultipleSourceControl[0];
				savedMSMixerBand.SetEntireBand(tmpMSMixerBand.StartFreq, tmpMSMixerBand.StopFreq, tmpMSMixerBand.MSEquations, savedExtModuleCtrType, tmpMSMixerBand.ModularBBExtModuleCtrl, tmpMSMixerBand.ModularMMExtModuleCtrl);

                AppAccessPt.MultipleSourceControl.ClearAllBands();
                AppAccessPt.MultipleSourceControl[0].SetEntireBand(savedMSMixerBand.StartFreq, savedMSMixerBand.StopFreq, tmpMSMixerBand.MSEquations, savedExtModuleCtrType, savedMSMixerBand.ModularBBExtModuleCtrl, savedMSMixerBand.ModularMMExtModuleCtrl);
				AppAccessPt.MultipleSourceControl.DoneEditing();
			}
		}

		// ---------------------------------------------------------------------
		//					SetCurrentPortFreqToUse
		// This functions sets the freq list based on the port passed in
		// @param : MTEnum.PortNumberEnum p - port, for which to use the freq
		// @return : void
		// ---------------------------------------------------------------------

		public void SetCurrentPortFreqToUse(MTEnum.PortNumberEnum p)
		{
			// activePort must be set first, because GetAppropriateStartStopValueAndSignal reads
			// ActiveFreqList, which picks its list from activePort.
			activePort = p;
			IMixerSignalSetup signal;
			string	  msg;
			double start, stop;
			GetAppropriateStartStopValueAndSignal(p, out signal, out msg, out start, out stop);
			SystemControl.Instance.InformClientOfDisplayMessageIgnoringSuppress(msg, MTEnum.DisplayInfoType.Cal);

			// The CW digitizer app only turns CW on at the signal's CW frequency and returns,
			// skipping the multiple-source band and the calibrator frequency adjustment.
			if (AppAccessPt.IsCwDigitizerApp)
			{
				AppAccessPt.LinearFrequencySweep.CwMode.IsCwOn = true;
				AppAccessPt.LinearFrequencySweep.CwMode.CwFrequency = signal.CWFreq;

				return;
			}

			// In CW mode the range is the CW frequency to 2 above it; a CW frequency of
			// 1,000,000,000 gives start 1,000,000,000 and stop 1,000,000,002.
			if (MixerHelperFunctions.GetAppropriateCwMode(signal))
			{
				start = signal.CWFreq;
				stop = signal.CWFreq + 2;
				SetMSStartStop(start, stop, signal, p);
				((RFCalibrator)AppAccessPt.TrCalibrator).ActionClass.AdjustFreqs(start, stop);
				// A linear-stepped sweep receives the CW frequency as the power sweep's fixed
				// frequency; any other sweep type turns CW mode on instead.
				if (SweepType == MTEnum.SweepTypeEnum.LinearStepped)
				{
					AppAccessPt.LinearPowerSweep.FrequencyUsed = signal.CWFreq;
				}
				else
				{
					AppAccessPt.LinearFrequencySweep.CwMode.IsCwOn = true;
					AppAccessPt.LinearFrequencySweep.CwMode.CwFrequency = signal.CWFreq;
					// When at least one mixer signal is swept, the CW point count is copied from
					// the frequency sweep's point count.
					if (CheckIfAnySignalIsNotFixed())
					{
						AppAccessPt.LinearFrequencySweep.CwMode.NumPoints = AppAccessPt.LinearFrequencySweep.Frequency.NumPoints;
					}
				}
			}
			else
			{
				// For a swept signal the range comes from the first and last data points of the
				// active list, and CW mode is switched off if it was on.
				SetMSStartStop(start, stop, signal, p);
				((RFCalibrator)AppAccessPt.TrCalibrator).ActionClass.AdjustFreqs(start, stop);
				if (AppAccessPt.LinearFrequencySweep.CwMode.IsCwOn == true)
				{
					AppAccessPt.LinearFrequencySweep.CwMode.IsCwOn = false;
				}
			}
		}


		private bool CheckIfAnySignalIsNotFixed()
		{
			// A signal counts as fixed when its port is Fixed or its mode is SWEPT_HARMONIC or
			// SWEPT_SSB. The method returns true when at least one of LO, RF and IF is not fixed.
			// For example, a fixed LO, a swept-harmonic RF and an IF with another swept mode on a
			// non-fixed port gives true.
			bool lo = true;
			bool rf = true;
			bool If = true;

			if (((IMixerSignalSetup)AppAccessPt.ApplyMixerSetup.LOSignal).Port == MTEnum.MixerPortSelection.Fixed ||
				((IMixerSignalSetup)AppAccessPt.ApplyMixerSetup.LOSignal).MixerMode == MTEnum.MixerMode.SWEPT_HARMONIC ||
				((IMixerSignalSetup)AppAccessPt.ApplyMixerSetup.LOSignal).MixerMode == MTEnum.MixerMode.SWEPT_SSB)
			{
				lo = false;
			}
			if (AppAccessPt.ApplyMixerSetup.RFSignal.Port == MTEnum.MixerPortSelection.Fixed ||
				AppAccessPt.ApplyMixerSetup.RFSignal.MixerMode == MTEnum.MixerMode.SWEPT_HARMONIC ||
				AppAccessPt.ApplyMixerSetup.RFSignal.MixerMode == MTEnum.MixerMode.SWEPT_SSB)
			{
				rf = false;
			}
			if (AppAccessPt.ApplyMixerSetup.IFSignal.Port == MTEnum.MixerPortSelection.Fixed ||
				AppAccessPt.ApplyMixerSetup.IFSignal.MixerMode == MTEnum.MixerMode.SWEPT_HARMONIC ||
				AppAccessPt.ApplyMixerSetup.IFSignal.MixerMode == MTEnum.MixerMode.SWEPT_SSB)
			{
				If = false;
			}

			if (lo || rf || If)
			{
				return true;
			}
			return false;
		}


		private string GetAppropriatePortNumString(MTEnum.PortNumberEnum p)
		{
			return HelperFunctions.GetAppropriatePortNumString(p);
		}

		private void GetAppropriateStartStopValueAndSignal(MTEnum.PortNumberEnum p,
															out IMixerSignalSetup signal,
															out string msg,
															out double strt, out double stp)
		{
			// The signal is chosen from p, while the frequencies below come from activePort
			// through ActiveFreqList; the two agree only because callers set activePort to p
			// first.
			if (p == PortXPort)
			{
				signal = PortXSignal;
			}
			else
			{
				signal = PortYSignal;
			}
			string portNumString = GetAppropriatePortNumString(p);
			msg = "Setting FreqList to " + portNumString;
		
			// On modular BB the default message is replaced, because there the multiple-source
			// equation is what changes.
			if (isModularBB)
			{
				msg = "Setting MS equation appropriately for " + portNumString + " signal.";
			}	
			// The list needs at least datapoints entries; with 201 points the stop value is entry
			// 200. A data point count of 0 would index -1 and throw.
			strt = ActiveFreqList[0];
			stp = ActiveFreqList[datapoints - 1];
		}

		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		private void SetCommit()
		{
			SystemControl.Instance.ForceCommit(channel);
		}

		public MTEnum.PortNumberEnum ActivePort
		{
			get { return activePort; }
			internal set { activePort = value; }
		}
		public List<double>	ActiveFreqList
		{
			get 
			{
				// In modular BB mode the construction-time lists are used even if PortXFreqList or
				// PortYFreqList has since been given a new list; otherwise the current lists are
				// used.
				if (isModularBB)
				{
					if (activePort == PortXPort)
					{
						return portxOrigFreqList;
					}
					else
					{
						return portyOrigFreqList;
					}
				}
				else
				{
					if (activePort == PortXPort)
					{
						return PortXFreqList;
					}
					else
					{
						return PortYFreqList;
					}
				}
			}
		}
		public IMixerSignalSetup ActiveSignal
		{
			get
			{
				// Uses the same PortXPort test as ActiveFreqList, so the signal and the frequency
				// list always refer to the same port.
				if (activePort == PortXPort)
				{
					return PortXSignal;
				}
				else
				{
					return PortYSignal;
				}
			}
		}

		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "0#")]
		public void StartCal(MTEnum.CalMeasurementType step, MTEnum.PortNumberEnum p)
		{
			// The frequency set-up runs for every step type, but only ReceiverCal goes on to
			// perform a calibration; every other step returns after the frequencies are set.
			activePort = p;
			SetCurrentPortFreqToUse(p);
			switch (step)
			{
				case MTEnum.CalMeasurementType.ReceiverCal:
					{
						// The flag is raised before PerformRcvrCal, so it reads true for the whole
						// receiver cal until InformRcvrCalComplete clears it.
						InPerformingRcvrCal = true;
						PerformRcvrCal();
						break;
					}
				default:
					return;
			}
		}

		public void InformRcvrCalComplete()
		{
			// The flag is cleared before the calibrator is told the mixer receiver cal is done, so
			// code running during that notification already sees it as false.
			InPerformingRcvrCal = false;
			((RFCalibrator)AppAccessPt.TrCalibrator).InformMixerRcvrCalComplete();
		}

		public bool InPerformingRcvrCal
		{
			get { return inPerformingRcvrCal; }
			internal set { inPerformingRcvrCal = value; }
		}
		public List<double>	PortXOrigFreqList
		{
			get 
			{
				return portxOrigFreqList;
			}
		}
		public List<double> PortYOrigFreqList
		{
			get 
			{
				return portyOrigFreqList;
			}
		}
	}
}
