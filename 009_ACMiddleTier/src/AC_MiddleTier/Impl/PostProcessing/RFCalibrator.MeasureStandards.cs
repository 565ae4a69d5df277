/*
 * Guards each calibration-standard measurement (loads, opens, shorts, offset shorts, sliding
 * loads, transmission, isolation and LRX devices) and then passes it to the active calibration
 * object. Each public Measure method validates the port, then calls CheckSetupSaved so the display
 * setup is saved before the first measurement, then calls InternalActiveCal. MeasureThruUpdate
 * restores the channel's sweep from the existing calibration, recalls the base calibration and
 * marks ports included before measuring a thru again. The inThruUpdate flag is shared: the first
 * MeasureThruUpdate sets it, and any measurement that goes through the parameterless
 * CheckSetupSaved clears it. The remaining members keep the common calibration parameters in step
 * with the channel on frequency changes, rebuild interpolated coefficients, and clear CalStatus
 * when the common parameter object reports a change.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using AC_MiddleTier.Impl.PostProcessing.Calibration;
using AC_MiddleTier.Impl.Sweep;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl.PostProcessing
{
	internal partial class RFCalibrator : PostProcessingControlBase, IRFCalibrator, IIPostProcessingControl, IIRFCalibratorCalAction, ISerializable, IDisposable
	{
		/// <summary>
		/// The display setup is saved only while commonRFCalAcces reports SetupAlreadySave as
		/// false. Later calls in the same session therefore do nothing except the optional clearing
		/// of inThruUpdate. Passing true ends a thru-update sequence; MeasureThruUpdate passes
		/// false so its sequence keeps running.
		/// </summary>
		private void CheckSetupSaved(bool setThruUpdate)
		{
			if (setThruUpdate)
			{
				inThruUpdate = false;
			}
			if (!commonRFCalAcces.SetupAlreadySave)
			{
				commonRFCalAcces.SaveDisplaySetup();
				// A fresh setup save invalidates any isolation result taken so far.
				IsolationMeasured = false;
				if (SysCtrl.ValleNor == ValleNor.Demo || SysCtrl.ValleNor == ValleNor.Normal)
				{
					// Q data is written only when a thru update is possible, the existing cal is
					// high sensitivity and mobius2 is present. The file name is built from the
					// channel number, so channel 3 writes "3QData.XML" in the serialization
					// folder.
					if (CanMeasureThruUpdate() && ((IICommonRFCalParamAccess)ExistingCal).HighSensitivity && (object)mobius2 != null)
					{
						string path = Utlities.getPath(Utlities.PATHCONSTANTS.SERIALIZATION) + ChanNum + "QData.XML";
						mobius2.SerializeQData(path);
					}
				}
			}
		}

		/// <summary>
		/// Only the calibration kind is checked, not the port value. A non-LRX calibration is
		/// rejected with OutOfRange.
		/// </summary>
		private void ValidateProperLRXPort(TransmissionPort port)
		{
			try
			{
				if (!isLRXCal())
				{
					throw new VNAArgumentException(ExceptionEnum.OutOfRange, "This method is only available for LRX calibration.", "Not Available.");
				}
			}
			catch (VNAArgumentException vNAArgumentException)
			{
				throw vNAArgumentException;
			}
		}

		private void ValidateProperLRXPort(PortNumberEnum port)
		{
			try
			{
				if (!isLRXCal())
				{
					throw new VNAArgumentException(ExceptionEnum.OutOfRange, "This method is only available for LRX calibration.", "Not Available.");
				}
			}
			catch (VNAArgumentException vNAArgumentException)
			{
				throw vNAArgumentException;
			}
		}

		/// <summary>
		/// Validation is skipped entirely when the active calibration is acCal. Otherwise ports 3
		/// and 4 need the external port test set, and the requested flag must be set in that port's
		/// needed-measurement bits, indexed by (int)port.
		/// </summary>
		private void ValidateProperPort(PortNumberEnum port, CalMeasurementBitField.Flag mask)
		{
			if ((object)InternalActiveCal == acCal)
			{
				return;
			}
			try
			{
				if (!SysConfig.IsExternalPortsTestSetOn && (port == PortNumberEnum.Port3 || port == PortNumberEnum.Port4))
				{
					throw new VNAArgumentException(ExceptionEnum.OutOfRange, "Invalid port selection.  Port not allowed without multiport test set.", "Not allowed.");
				}
				if (!measurementNeededBitField[(int)port].AnyOn(mask))
				{
					bool rejectPort = true;
					// A Load request that is not flagged as needed is still accepted for NMATypeA,
					// LRRM and MQSOLT. Every other unflagged request is rejected as NoCalibration.
					if (mask == CalMeasurementBitField.Flag.Load)
					{
						switch (CalType)
						{
						case CalType.NMATypeA:
						case CalType.LRRM:
						case CalType.MQSOLT:
							rejectPort = false;
							break;
						}
					}
					if (rejectPort)
					{
						throw new VNAArgumentException(ExceptionEnum.NoCalibration, "Wrong port selection for current caltype or calmethod.", "Not Allowed.");
					}
				}
			}
			catch (VNAArgumentException vNAArgumentException)
			{
				throw vNAArgumentException;
			}
		}

		/// <summary>
		/// Without the external test set only TransmissionPort.THRU passes. The needed-transmission
		/// bits are always read from element 0, whatever the port.
		/// </summary>
		private void ValidateProperPort(TransmissionPort port, CalTransMeasurementBitField.Flag mask)
		{
			if ((object)InternalActiveCal == acCal)
			{
				return;
			}
			try
			{
				if (!SysConfig.IsExternalPortsTestSetOn && port != TransmissionPort.THRU)
				{
					throw new VNAArgumentException(ExceptionEnum.OutOfRange, "Invalid transmission port selection.  Port not allowed without multiport test set.", "Not allowed.");
				}
				if (!transMeasurementNeededBitField[0].AnyOn(mask))
				{
					// Isolation flags never cause a rejection here. An isolation measurement
					// passes even when the bit field does not mark it as needed.
					bool isIsolationMask = mask == CalTransMeasurementBitField.Flag.Isol12 || mask == CalTransMeasurementBitField.Flag.Isol13 || mask == CalTransMeasurementBitField.Flag.Isol14 || mask == CalTransMeasurementBitField.Flag.Isol23 || mask == CalTransMeasurementBitField.Flag.Isol24 || mask == CalTransMeasurementBitField.Flag.Isol34;
					bool rejectPort = !isIsolationMask;
					if (rejectPort)
					{
						throw new VNAArgumentException(ExceptionEnum.NoCalibration, "Wrong port selection for current caltype or calmethod.", "Not Allowed.");
					}
				}
			}
			catch (VNAArgumentException vNAArgumentException)
			{
				throw vNAArgumentException;
			}
		}

		/// <summary>
		/// Under remote GPIB control, a measurement issued outside the RF cal state enters that
		/// state first. This lets a remote session start a calibration implicitly. It then saves
		/// the setup and ends any thru update.
		/// </summary>
		private void CheckSetupSaved()
		{
			try
			{
				if (SysCtrl.GpibInRemote && !InRFCalState)
				{
					SetRFCalState(true);
				}
				CheckSetupSaved(true);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Validation runs before the setup save, so a rejected port never triggers
		/// SaveDisplaySetup.
		/// </summary>
		public void MeasureLoad(PortNumberEnum port)
		{
			try
			{
				ValidateProperPort(port, CalMeasurementBitField.Flag.Load);
				CheckSetupSaved();
				InternalActiveCal.MeasureLoad(port);
			}
			catch (VNAArgumentException ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// MeasureLoad2 and MeasureLoad3 are checked against the same Load flag as MeasureLoad.
		/// </summary>
		public void MeasureLoad2(PortNumberEnum port)
		{
			try
			{
				ValidateProperPort(port, CalMeasurementBitField.Flag.Load);
				CheckSetupSaved();
				InternalActiveCal.MeasureLoad2(port);
			}
			catch (VNAArgumentException ex)
			{
				throw ex;
			}
		}

		public void MeasureLoad3(PortNumberEnum port)
		{
			try
			{
				ValidateProperPort(port, CalMeasurementBitField.Flag.Load);
				CheckSetupSaved();
				InternalActiveCal.MeasureLoad3(port);
			}
			catch (VNAArgumentException ex)
			{
				throw ex;
			}
		}

		public void MeasureTransmission(TransmissionPort port)
		{
			try
			{
				// The flag to check comes from DetermineThruRecipBitToSet, applied to the
				// transmission port after it is converted to a calibration port.
				ValidateProperPort(port, DetermineThruRecipBitToSet(HelperFunctions.ConvertTransmissionPortToCalPort(port)));
				CheckSetupSaved();
				// In Vesuvius mode a stop-sweep action is raised and applied before the
				// measurement starts.
				if (SysCtrl.ValleNor == ValleNor.Vesuvius)
				{
					ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStopSweep);
					ActionClass.SettingChanges();
				}
				InternalActiveCal.MeasureTransmission(port);
			}
			catch (VNAArgumentException ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Returns true only when a calibration exists, its type requires a thru/reciprocal, and
		/// its sweep type equals the channel's current sweep type. Any mismatch makes
		/// MeasureThruUpdate throw.
		/// </summary>
		private bool CanMeasureThruUpdate()
		{
			bool result = false;
			if (CalExist && RFCalibratorHelper.RequireThruRecip(ExistingCal.CalType) && ExistingCal.CalSweepType == ChannelSweepType)
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// The channel is brought back to the existing calibration's conditions before a thru is
		/// measured again. That means the cal method first, then the sweep settings per sweep type,
		/// then the included ports.
		/// </summary>
		public void MeasureThruUpdate(TransmissionPort port)
		{
			try
			{
				if (CanMeasureThruUpdate())
				{
					// If the method differs, it is copied from the existing cal. Action 53 is then
					// flagged, needed actions are rechecked and listeners receive the new method.
					if (commonRFCalAcces.CalMethod != ExistingCal.CalMethod)
					{
						commonRFCalAcces.CalMethod = ExistingCal.CalMethod;
						CalActionNeeded.SetOn((ushort)53);
						CheckNeededAction();
						if (calMethodEvent != null)
						{
							calMethodEvent(this, new ThreeParamEventArgs<CalMethod>(CalMethod, ActionClass.ChannelNumber, ActionClass.AppName));
						}
					}
					switch (ChannelSweepType)
					{
					case SweepTypeEnum.LinearFrequencySweep:
					case SweepTypeEnum.LogFrequencySweep:
					case SweepTypeEnum.PointSweep:
						// In CW mode the CW state, the frequency and the CW point count are
						// restored one by one, and only where each differs.
						if (ExistingCal.CwMode)
						{
							if (ChannelComponents.CwMode.IsCwOn != ExistingCal.CwMode)
							{
								ChannelComponents.CwMode.IsCwOn = ExistingCal.CwMode;
							}
							if (ChannelComponents.CwMode.CwFrequency != ExistingCal.CwFrequency)
							{
								ChannelComponents.CwMode.CwFrequency = ExistingCal.CwFrequency;
							}
							if (ActionClass.Datapoints != ExistingCal.CalPoints)
							{
								ChannelComponents.LinearFrequencySweep.CwMode.NumPoints = ExistingCal.CalPoints;
							}
						}
						// Start and stop frequencies are always reapplied for linear, log and
						// point sweeps. The normal point count is restored only outside CW mode.
						ChannelComponents.FrequencySweep.ConfigureStartStopFreq(ExistingCal.StartFrequency, ExistingCal.StopFrequency);
						if (!ExistingCal.CwMode && ActionClass.Datapoints != ExistingCal.CalPoints)
						{
							ChannelComponents.LinearFrequencySweep.Frequency.NumPoints = ExistingCal.CalPoints;
						}
						break;
					// Segmented and index sweeps take their setup from the saved segment table.
					// The maximum point count is adjusted only when interpolation is off.
					case SweepTypeEnum.SegFrequencySweep:
					case SweepTypeEnum.Index:
						RecallSegmentedSweepCalSetup();
						if (!Interpolation)
						{
							ActionClass.AdjustMaxPoints(ExistingCal.CalPoints);
						}
						break;
					case SweepTypeEnum.PowerSweep:
					{
						// The power-sweep point count is only lowered, never raised. For example,
						// 401 channel points against a 201-point cal become 201, while 101 points
						// stay 101.
						if (!ExistingCal.PowerSweepSetup.AllValidPortInSinglePower && ActionClass.Datapoints > ExistingCal.CalPoints)
						{
							ChannelComponents.LinearPowerSweep.NumPoints = ExistingCal.CalPoints;
						}
						if (Interpolation)
						{
							Interpolation = false;
						}
						IRFPowerSweepPortPowerCollection powerSweepSetup = ExistingCal.PowerSweepSetup;
						// The coupling of port power is forced to the calibration's requirement
						// only when more than one port was used during the cal.
						if (powerSweepSetup.NumPortUsedDuringCal > 1 && powerSweepSetup.MustBeCoupled != ChannelComponents.LinearFrequencySweep.PortPowerCollection.CouplePwrItems)
						{
							ChannelComponents.LinearFrequencySweep.PortPowerCollection.CouplePwrItems = powerSweepSetup.MustBeCoupled;
						}
						((PowerSweepPortPowerCollection)PowerSweep.PowerSweepPortPowerCollection).AssignCalibrationPorts(powerSweepSetup, true);
						// Interpolation was switched off just above, so this branch depends only
						// on AllValidPortInSinglePower being false.
						if (!Interpolation && !ExistingCal.PowerSweepSetup.AllValidPortInSinglePower)
						{
							ActionClass.AdjustMaxPoints(ExistingCal.CalPoints);
						}
						break;
					}
					}
					// A reciprocal thru used without the external test set is remembered, along
					// with its port.
					if (!SysConfig.IsExternalPortsTestSetOn && TransmissionPorts[port].UseReciprocal)
					{
						savedReciprocalStatus = true;
						savedReciprocalPort = port;
					}
					// false keeps inThruUpdate set, unlike the parameterless overload.
					CheckSetupSaved(false);
					// Only the first call of a sequence commits the channel, recalls the base cal
					// and clears the included state of every transmission port without
					// reconfiguring bits. Later calls just commit, so each remeasured port adds to
					// the included set.
					if (!inThruUpdate)
					{
						inThruUpdate = true;
						ChannelComponents.ForceCommit(ChanNum);
						RecallBaseCal();
						foreach (KeyValuePair<TransmissionPort, IThruRecipModel> transmissionPort in TransmissionPorts)
						{
							((ThruRecipModel)transmissionPort.Value).SetIsIncludeWithOutConfiguringBits(false);
						}
					}
					else
					{
						ChannelComponents.ForceCommit();
					}
					if (!TransmissionPorts[port].IsIncluded)
					{
						TransmissionPorts[port].IsIncluded = true;
					}
					if (SysCtrl.ValleNor == ValleNor.Vesuvius)
					{
						ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStopSweep);
						ActionClass.SettingChanges();
					}
					InternalActiveCal.MeasureTransmission(port);
					return;
				}
				// Reached only when CanMeasureThruUpdate is false.
				throw new VNAArgumentException(ExceptionEnum.ApplicationError, "Incorrect Calibration or calibration not present.", "NoCalibration");
			}
			catch (VNAArgumentException ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// MeasureTransmission2 through 4 do no port validation; they only save the setup and pass
		/// the call on.
		/// </summary>
		public void MeasureTransmission2(TransmissionPort port)
		{
			try
			{
				CheckSetupSaved();
				InternalActiveCal.MeasureTransmission2(port);
			}
			catch (VNAArgumentException ex)
			{
				throw ex;
			}
		}

		public void MeasureTransmission3(TransmissionPort port)
		{
			try
			{
				CheckSetupSaved();
				InternalActiveCal.MeasureTransmission3(port);
			}
			catch (VNAArgumentException ex)
			{
				throw ex;
			}
		}

		public void MeasureTransmission4(TransmissionPort port)
		{
			try
			{
				CheckSetupSaved();
				InternalActiveCal.MeasureTransmission4(port);
			}
			catch (VNAArgumentException ex)
			{
				throw ex;
			}
		}

		public void MeasureOpen(PortNumberEnum port)
		{
			try
			{
				// The flag to check comes from DetermineBitToSet for an Open on this port's
				// calibration port.
				ValidateProperPort(port, DetermineBitToSet(CalMeasurementType.Open, HelperFunctions.ConvertPortNumToCalPort(port)));
				CheckSetupSaved();
				InternalActiveCal.MeasureOpen(port);
			}
			catch (VNAArgumentException ex)
			{
				throw ex;
			}
		}

		public void MeasureShort(PortNumberEnum port)
		{
			try
			{
				ValidateProperPort(port, DetermineBitToSet(CalMeasurementType.Short, HelperFunctions.ConvertPortNumToCalPort(port)));
				CheckSetupSaved();
				InternalActiveCal.MeasureShort(port);
			}
			catch (VNAArgumentException ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Offset short 1 is checked against the plain Short flag, while offset shorts 2 and 3 use
		/// Short2 and Short3.
		/// </summary>
		public void MeasureOffsetShort1(PortNumberEnum port)
		{
			try
			{
				ValidateProperPort(port, DetermineBitToSet(CalMeasurementType.Short, HelperFunctions.ConvertPortNumToCalPort(port)));
				CheckSetupSaved();
				InternalActiveCal.MeasureOffsetShort1(port);
			}
			catch (VNAArgumentException ex)
			{
				throw ex;
			}
		}

		public void MeasureOffsetShort2(PortNumberEnum port)
		{
			try
			{
				ValidateProperPort(port, DetermineBitToSet(CalMeasurementType.Short2, HelperFunctions.ConvertPortNumToCalPort(port)));
				CheckSetupSaved();
				InternalActiveCal.MeasureOffsetShort2(port);
			}
			catch (VNAArgumentException ex)
			{
				throw ex;
			}
		}

		public void MeasureOffsetShort3(PortNumberEnum port)
		{
			try
			{
				ValidateProperPort(port, DetermineBitToSet(CalMeasurementType.Short3, HelperFunctions.ConvertPortNumToCalPort(port)));
				CheckSetupSaved();
				InternalActiveCal.MeasureOffsetShort3(port);
			}
			catch (VNAArgumentException ex)
			{
				throw ex;
			}
		}

		public void MeasureIsolation(TransmissionPort port)
		{
			try
			{
				// The isolation flag comes from DeterminIsolBitToSet. Isolation flags always pass
				// ValidateProperPort, so only the test-set rule can reject here.
				ValidateProperPort(port, DeterminIsolBitToSet(HelperFunctions.ConvertTransmissionPortToCalPort(port)));
				CheckSetupSaved();
				InternalActiveCal.MeasureIsolation(port);
			}
			catch (VNAArgumentException ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Each sliding-load position has its own flag, SlidingL1 through SlidingL6.
		/// </summary>
		public void MeasureSlidingLoad1(PortNumberEnum port)
		{
			try
			{
				ValidateProperPort(port, CalMeasurementBitField.Flag.SlidingL1);
				CheckSetupSaved();
				InternalActiveCal.MeasureSlidingLoad1(port);
			}
			catch (VNAArgumentException ex)
			{
				throw ex;
			}
		}

		public void MeasureSlidingLoad2(PortNumberEnum port)
		{
			try
			{
				ValidateProperPort(port, CalMeasurementBitField.Flag.SlidingL2);
				CheckSetupSaved();
				InternalActiveCal.MeasureSlidingLoad2(port);
			}
			catch (VNAArgumentException ex)
			{
				throw ex;
			}
		}

		public void MeasureSlidingLoad3(PortNumberEnum port)
		{
			try
			{
				ValidateProperPort(port, CalMeasurementBitField.Flag.SlidingL3);
				CheckSetupSaved();
				InternalActiveCal.MeasureSlidingLoad3(port);
			}
			catch (VNAArgumentException ex)
			{
				throw ex;
			}
		}

		public void MeasureSlidingLoad4(PortNumberEnum port)
		{
			try
			{
				ValidateProperPort(port, CalMeasurementBitField.Flag.SlidingL4);
				CheckSetupSaved();
				InternalActiveCal.MeasureSlidingLoad4(port);
			}
			catch (VNAArgumentException ex)
			{
				throw ex;
			}
		}

		public void MeasureSlidingLoad5(PortNumberEnum port)
		{
			try
			{
				ValidateProperPort(port, CalMeasurementBitField.Flag.SlidingL5);
				CheckSetupSaved();
				InternalActiveCal.MeasureSlidingLoad5(port);
			}
			catch (VNAArgumentException ex)
			{
				throw ex;
			}
		}

		public void MeasureSlidingLoad6(PortNumberEnum port)
		{
			try
			{
				ValidateProperPort(port, CalMeasurementBitField.Flag.SlidingL6);
				CheckSetupSaved();
				InternalActiveCal.MeasureSlidingLoad6(port);
			}
			catch (VNAArgumentException ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// The LRX device line and match measurements are gated only by the LRX calibration check.
		/// </summary>
		public void MeasureDevice1Line(TransmissionPort port)
		{
			try
			{
				ValidateProperLRXPort(port);
				CheckSetupSaved();
				InternalActiveCal.MeasureDevice1Line(port);
			}
			catch (VNAArgumentException ex)
			{
				throw ex;
			}
		}

		public void MeasureDevice1Match(PortNumberEnum port)
		{
			try
			{
				ValidateProperLRXPort(port);
				CheckSetupSaved();
				InternalActiveCal.MeasureDevice1Match(port);
			}
			catch (VNAArgumentException ex)
			{
				throw ex;
			}
		}

		public void MeasureDevice2Line(TransmissionPort port)
		{
			try
			{
				ValidateProperLRXPort(port);
				CheckSetupSaved();
				InternalActiveCal.MeasureDevice2Line(port);
			}
			catch (VNAArgumentException ex)
			{
				throw ex;
			}
		}

		public void MeasureDevice2Match(PortNumberEnum port)
		{
			try
			{
				ValidateProperLRXPort(port);
				CheckSetupSaved();
				InternalActiveCal.MeasureDevice2Match(port);
			}
			catch (VNAArgumentException ex)
			{
				throw ex;
			}
		}

		public void MeasureDevice3Line(TransmissionPort port)
		{
			try
			{
				ValidateProperLRXPort(port);
				CheckSetupSaved();
				InternalActiveCal.MeasureDevice3Line(port);
			}
			catch (VNAArgumentException ex)
			{
				throw ex;
			}
		}

		public void MeasureDevice3Match(PortNumberEnum port)
		{
			try
			{
				ValidateProperLRXPort(port);
				CheckSetupSaved();
				InternalActiveCal.MeasureDevice3Match(port);
			}
			catch (VNAArgumentException ex)
			{
				throw ex;
			}
		}

		public void MeasureDevice4Line(TransmissionPort port)
		{
			try
			{
				ValidateProperLRXPort(port);
				CheckSetupSaved();
				InternalActiveCal.MeasureDevice4Line(port);
			}
			catch (VNAArgumentException ex)
			{
				throw ex;
			}
		}

		public void MeasureDevice4Match(PortNumberEnum port)
		{
			try
			{
				ValidateProperLRXPort(port);
				CheckSetupSaved();
				InternalActiveCal.MeasureDevice4Match(port);
			}
			catch (VNAArgumentException ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// The setup is always saved, but the measurement runs only when acCal is the active
		/// calibration; otherwise nothing is measured.
		/// </summary>
		public void MeasureTrueThru()
		{
			CheckSetupSaved();
			if ((object)InternalActiveCal == acCal)
			{
				acCal.MeasureTrueThru();
			}
		}

		/// <summary>
		/// Makes the same acCal.MeasureTrueThru call as MeasureTrueThru.
		/// </summary>
		public void MeasureAfterSwap()
		{
			CheckSetupSaved();
			if ((object)InternalActiveCal == acCal)
			{
				acCal.MeasureTrueThru();
			}
		}

		/// <summary>
		/// The interpolated coefficient table is sized as error terms times points, and CW mode
		/// forces one point; for example, 201 points with CW on give a one-point table. A null
		/// BaseCal is skipped, and failures are logged rather than thrown.
		/// </summary>
		private void PerformInterpCalOnRecall()
		{
			try
			{
				int numPoints = ChannelComponents.LinearFrequencySweep.Frequency.NumPoints;
				if (ChannelComponents.LinearFrequencySweep.CwMode.IsCwOn)
				{
					numPoints = 1;
				}
				((RFCalCoefficientCollection)InterpolativeCoefficientCollection).CreateCoefficientTable(CommonRFAccess.GetMaxErrorTermsNeeded(), numPoints);
				AssignFreqListToCoeff(InterpolativeCoefficientCollection);
				if ((object)BaseCal != null)
				{
					BaseCal.PerformInterpCal(CoefficientsCollection, InterpolativeCoefficientCollection);
				}
			}
			catch (Exception e)
			{
				MtELWrapper.WriteErrorToEventLog("Error in PerformInterpCal call.", e);
			}
		}

		/// <summary>
		/// Unlike the recall variant, this needs a non-null BaseCal and recalls the base cal
		/// afterwards. Any exception, including from a null BaseCal, is only logged.
		/// </summary>
		internal void PerformInterpCal()
		{
			try
			{
				int numPoints = ChannelComponents.LinearFrequencySweep.Frequency.NumPoints;
				if (ChannelComponents.LinearFrequencySweep.CwMode.IsCwOn)
				{
					numPoints = 1;
				}
				((RFCalCoefficientCollection)InterpolativeCoefficientCollection).CreateCoefficientTable(CommonRFAccess.GetMaxErrorTermsNeeded(), numPoints);
				AssignFreqListToCoeff(InterpolativeCoefficientCollection);
				BaseCal.PerformInterpCal(CoefficientsCollection, InterpolativeCoefficientCollection);
				RecallBaseCal();
			}
			catch (Exception e)
			{
				MtELWrapper.WriteErrorToEventLog("Error in PerformInterpCal call.", e);
			}
		}

		private ILinearSegmentedSweep SegSweep
		{
			get
			{
				return ChannelComponents.LinearSegmentedSweep;
			}
		}

		private ILinearPowerSweep PowerSweep
		{
			get
			{
				return ChannelComponents.LinearPowerSweep;
			}
		}

		/// <summary>
		/// While acCal is busy, frequency changes are ignored. Otherwise the common parameters are
		/// refreshed first, so that interpolation and validation see the new sweep.
		/// </summary>
		private void InformCalOfFreqChange()
		{
			bool calBusy = false;
			if ((object)InternalActiveCal == acCal)
			{
				calBusy = acCal.isACCalBusy;
			}
			if (calBusy)
			{
				return;
			}
			try
			{
				SetCommonParams();
				if ((object)BaseCal != null)
				{
					// Interpolated coefficients are rebuilt only for a valid, interpolating
					// calibration that was not taken on an index sweep. CalInitiated is saved and
					// restored around the rebuild so that it keeps its value.
					if (CalStatus && Interpolation && ExistingCal.CalSweepType != SweepTypeEnum.Index)
					{
						bool calInitiated = CalInitiated;
						PerformInterpCal();
						CalInitiated = calInitiated;
					}
					ValidateProcessingParam();
					BaseCal.AppFreqChanged();
				}
				else
				{
					// With no base calibration, the channel's own base cal module is notified
					// instead. Errors here are logged and then rethrown to the caller.
					ChannelComponents.BaseCalModule.AppFreqChanged();
				}
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Exception in RFCalibrator.InformCalOfFreqChange: ", ex);
				throw ex;
			}
		}

		/// <summary>
		/// Clamps the processing indices to the current point counts. For example, with 11 display
		/// points an index of 12 resets to 0 while 10 is kept. TotalNumPoints is cut down to
		/// ApplicationNumPoints.
		/// </summary>
		private void ValidateProcessingParam()
		{
			if (ProcessingParams.PwrSwpFreqIndex > ProcessingParams.DisplayNumPoints - 1)
			{
				ProcessingParams.PwrSwpFreqIndex = 0;
			}
			if (ProcessingParams.TotalNumPoints > ProcessingParams.ApplicationNumPoints)
			{
				processingParams.TotalNumPoints = ProcessingParams.ApplicationNumPoints;
			}
		}

		/// <summary>
		/// Copies the channel's sweep description into the common calibration parameters. Sweep
		/// types not listed leave those parameters unchanged.
		/// </summary>
		private void SetCommonParams()
		{
			switch (ChannelSweepType)
			{
			default:
				return;
			case SweepTypeEnum.LinearFrequencySweep:
			case SweepTypeEnum.LogFrequencySweep:
			case SweepTypeEnum.PointSweep:
				// The CW and non-CW branches differ only in the CwMode value; frequencies and
				// sweep type are copied the same way.
				if (!ChannelComponents.CwMode.IsCwOn)
				{
					CommonRFAccess.CwMode = false;
					CommonRFAccess.CwFrequency = ChannelComponents.CwMode.CwFrequency;
					CommonRFAccess.StartFrequency = ChannelComponents.FrequencySweep.StartFreq;
					CommonRFAccess.StopFrequency = ChannelComponents.FrequencySweep.StopFreq;
					CommonRFAccess.CalSweepType = ChannelSweepType;
				}
				else
				{
					CommonRFAccess.CwMode = true;
					CommonRFAccess.CwFrequency = ChannelComponents.CwMode.CwFrequency;
					CommonRFAccess.StartFrequency = ChannelComponents.FrequencySweep.StartFreq;
					CommonRFAccess.StopFrequency = ChannelComponents.FrequencySweep.StopFreq;
					CommonRFAccess.CalSweepType = ChannelSweepType;
				}
				break;
			case SweepTypeEnum.SegFrequencySweep:
				CommonRFAccess.CwMode = false;
				CommonRFAccess.StartFrequency = ((ISweep)SegSweep).Start;
				CommonRFAccess.StopFrequency = ((ISweep)SegSweep).Stop;
				// For segmented and index sweeps the stored sweep type is the application's active
				// sweep type, not ChannelSweepType.
				CommonRFAccess.CalSweepType = ChannelComponents.ApplicationConfiguration.ActiveSweepType;
				break;
			case SweepTypeEnum.Index:
			{
				CommonRFAccess.CwMode = false;
				double FreqStop = 0.0;
				double FreqStart = 0.0;
				((IndexBaseSegmentedSweep)SegSweep.IndexBased).GetMaxMinFreqInList(ref FreqStop, ref FreqStart);
				CommonRFAccess.StartFrequency = FreqStart;
				CommonRFAccess.StopFrequency = FreqStop;
				CommonRFAccess.CalSweepType = ChannelComponents.ApplicationConfiguration.ActiveSweepType;
				break;
			}
			case SweepTypeEnum.PowerSweep:
				CommonRFAccess.CwMode = false;
				// A power sweep runs at one frequency, so start and stop are both FrequencyUsed.
				CommonRFAccess.StartFrequency = PowerSweep.FrequencyUsed;
				CommonRFAccess.StopFrequency = PowerSweep.FrequencyUsed;
				CommonRFAccess.CalSweepType = SweepTypeEnum.PowerSweep;
				break;
			}
		}

		internal void SetActionNeeded(ushort action)
		{
			CalActionNeeded.SetOn(action);
			CheckNeededAction();
		}

		/// <summary>
		/// Assigning a non-null object subscribes both of its events to RFCalMeasurementChange and
		/// hands it this calibrator's ActionClass.
		/// </summary>
		internal IICommonRFCalParamAccess CommonRFAccess
		{
			get
			{
				return commonRFCalAcces;
			}
			set
			{
				commonRFCalAcces = value;
				if (commonRFCalAcces != null)
				{
					commonRFCalAcces.RFCalMeasurementStateEvent += RFCalMeasurementChange;
					commonRFCalAcces.RFCalStateChangeEvent += RFCalMeasurementChange;
					commonRFCalAcces.ActionClass = ActionClass;
				}
			}
		}

		/// <summary>
		/// The event data must be a OneParamEventArg&lt;bool&gt;. A true value marks the
		/// calibration invalid, while false leaves CalStatus untouched. A failed cast is only
		/// logged.
		/// </summary>
		private void RFCalMeasurementChange(object sender, EventArgs e)
		{
			try
			{
				OneParamEventArg<bool> oneParamEventArg = (OneParamEventArg<bool>)e;
				if (oneParamEventArg.Arg1)
				{
					CalStatus = false;
				}
			}
			catch (Exception e2)
			{
				MtELWrapper.WriteErrorToEventLog("Error in RFCalibrator RFCalMeasurementChange. ", e2);
			}
		}
	}
}
