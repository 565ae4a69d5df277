/*
 * Runs one pass of the transmission/reflection channel's pending actions. Flags requested in
 * parent.ActionFlag are moved into parent.LocalAction, and a fixed order of flag-gated steps sends
 * lists, configs, calibration data, and hold, stop and start commands to the DSP channel, then
 * drains the post-processing queue, clearing each flag once it is handled. After setup, each step
 * checks CommandPendingFlag, so a newer command cuts the pass short. The finally block moves any
 * flags still set back into ActionFlag for the next pass. Many handlers set needUpdateDac through
 * a ref argument, and that value later forces a start sweep. BusyObject is held busy for the whole
 * pass and released at the end.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using RalleRa;
using AC_MiddleTier;
using AC_MiddleTier.Impl;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.PostProcessing;
using AC_MiddleTier.Impl.Sweep;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using Mobius_USB_Interface;
using Mobius_USB_Interface_KittyHawk;

namespace AC_MiddleTier.Impl.ActionClass.KittyHawk
{
internal partial class TransmissionReflectionActionClass : IITransmissionReflectionActionClass
{
	/// <summary>
	/// Owning action object; it supplies the flag fields, DSP channels, system control and most of
	/// the handlers called here.
	/// </summary>
	private TransmissionReflectionAction parent;

	/// <summary>
	/// Device interface used only to send the TD key; when it is null, a key request is cleared
	/// without sending.
	/// </summary>
	private IMobius mobius2;

	public TransmissionReflectionActionClass(TransmissionReflectionAction parent, IMobius mobius2)
	{
		this.parent = parent;
		this.mobius2 = mobius2;
	}

	public void Execute()
	{
		MtELWrapper.WriteInfoToEventLog("Entering TRAction.");
		// Takes all requested flags and clears the shared field in one call. Requests that arrive
		// during this pass build up in ActionFlag instead of being lost, and finally merges the
		// leftovers back.
		parent.LocalAction.SetMask(parent.ActionFlag.GetAndClearField());
		bool needUpdateDac = false;
		try
		{
			((ActionBusyObject)parent.BusyObject).IsBusy = true;
			// Busy is reset here and set again in finally, so threads waiting on it stay blocked
			// until the pass ends, including on the failure path.
			parent.BusyObject.Busy.Reset();
			// Steps run only when a command was pending on entry; otherwise the pass does only the
			// finally work and puts the flags back.
			if (parent.CommandPendingFlag)
			{
				// Cleared before the parent state is read. A command arriving after this point
				// sets it again, which makes every remaining !CommandPendingFlag check skip its
				// step and leave its flag for the next pass.
				parent.CommandPendingFlag = false;
				parent.AssignLocalVariables();
				Thread.Sleep(1);
				if (parent.LocalAction.AnyOn(ActionBitField.Flag.LocalPassThru))
				{
					parent.LocalAction.SetOff(ActionBitField.Flag.LocalPassThru);
				}
				// The flag is cleared even when UpdatePowerList throws, so a failing update is
				// logged once and not retried on each pass.
				if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.UpdatePowerList))
				{
					try
					{
						((LinearPowerSweep)(object)parent.ChannelComponents.LinearPowerSweep).UpdatePowerList();
						parent.LocalAction.SetOff(ActionBitField.Flag.UpdatePowerList);
					}
					catch (System.Exception ex)
					{
						MtELWrapper.WriteErrorToEventLog("Exception occurred in UpdatePowerList of ActionClass.", ex);
						parent.LocalAction.SetOff(ActionBitField.Flag.UpdatePowerList);
					}
				}
				if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.UpdateFreqList))
				{
					parent.handleUpdateFreqListAction();
				}
				if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.UpdateRcvrFreqList))
				{
					parent.handleUpdateRcvrFreqListAction();
				}
				if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.UpdatePwrSlopeList))
				{
					((LinearFrequencySweep)(object)parent.ChannelComponents.LinearFrequencySweep).UpdatePowerSlopeList();
					parent.LocalAction.SetOff(ActionBitField.Flag.UpdatePwrSlopeList);
				}
				if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendStopSweep))
				{
					try
					{
						parent.DspChannel.Execute.Stop(DspConst.STOP_FUNCTION.DEFAULT_STOP);
					}
					catch (System.Exception ex2)
					{
						// Stop errors are ignored only in simulation mode. On hardware the
						// exception propagates, SendStopSweep stays set, and finally returns it to
						// ActionFlag.
						if (!parent.SysCtrl.IsSimulationMode)
						{
							throw ex2;
						}
					}
					parent.LocalAction.SetOff(ActionBitField.Flag.SendStopSweep);
					MtELWrapper.WriteInfoToEventLog("Send Channel Stop Sweep");
				}
				// Hold is deferred while all SendStopStartSweep bits are set; the flag stays on
				// and may be sent later by the start-function step.
				if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendHoldSweep) && !parent.LocalAction.AllOn(ActionBitField.Flag.SendStopStartSweep))
				{
					parent.DspChannel.Execute.Hold(parent.HoldFunction);
					if (parent.HoldFunction == DspConst.HOLD_FUNCTION.RF || parent.HoldFunction == DspConst.HOLD_FUNCTION.RF_CW)
					{
						// For RF hold functions, when the hold setup does not keep RF on, the RF
						// power-off state is applied after the hold.
						if (!parent.SysCtrl.HoldSetup.HoldCondition.RF)
						{
							parent.SysCtrl.HandleRFPowerOffState();
						}
					}
					parent.LocalAction.SetOff(ActionBitField.Flag.SendHoldSweep);
					MtELWrapper.WriteInfoToEventLog("Send Hold Sweep -- Channel.");
				}
				if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.ClearDataBuffer))
				{
					parent.ClearDataBuffers();
					parent.LocalAction.SetOff(ActionBitField.Flag.ClearDataBuffer);
					MtELWrapper.WriteInfoToEventLog("Clear Data Buffer");
				}
				if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.GetNIOSQuery))
				{
					// Works on a copy of NiosQueryBit's mask. The Key bit is cleared on the shared
					// field whether or not mobius2 exists, so a null device drops the request.
					UShortBitFieldClass niosQueryBit = new UShortBitFieldClass(parent.SysCtrl.NiosQueryBit.Mask);
					if (niosQueryBit.AnyOn(UShortBitFieldClass.Flag.Key))
					{
						if (mobius2 != null)
						{
							MtELWrapper.WriteInfoToEventLog("SetTDKey send");
							bool widthTD = false;
							mobius2.SetTDKey(parent.SysCtrl.TdKey, ref widthTD);
						}
						parent.SysCtrl.NiosQueryBit.SetOff(UShortBitFieldClass.Flag.Key);
					}
					parent.LocalAction.SetOff(ActionBitField.Flag.GetNIOSQuery);
				}
				if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.PerformIFNormalization))
				{
					DspConst.IF_GR_CONFIG ifGrConfig = parent.GetIFGRConfig();
					parent.DspChannel.Config.SetIfNormalize(ifGrConfig);
					parent.LocalAction.SetOff(ActionBitField.Flag.PerformIFNormalization);
				}
				if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendMeasTranslationConfig))
				{
					parent.handleSendMeasTranslationTableConfigAction(ref needUpdateDac);
				}
				// Either of the two measurement-config flags triggers a single measurement-config
				// send.
				if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendMeasConfig | ActionBitField.Flag.SendMeasurementConfig))
				{
					parent.handleSendMeasConfigAction(ref needUpdateDac);
				}
				if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendSegSweepConfig))
				{
					parent.handleSendSegSweepConfigAction(ref needUpdateDac);
				}
				if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendFreqList))
				{
					// The discrete path is taken for segment-in-progress, special and discrete
					// sweeps, or while segment config is still fully requested. For example, a
					// linear sweep with SendSegSweepConfig off takes the plain list path.
					if (parent.SweepType == DspConst.SWEEP_TYPE.SEGMENT_IN_PROGRESS || parent.SweepType == DspConst.SWEEP_TYPE.SPECIAL || parent.SweepType == DspConst.SWEEP_TYPE.DISCRETE || parent.LocalAction.AllOn(ActionBitField.Flag.SendSegSweepConfig))
					{
						handleSendDiscreteFreqListAction(ref needUpdateDac);
					}
					else
					{
						handleSendFreqListAction(ref needUpdateDac);
					}
				}
				if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendFreqIndex))
				{
					if (parent.SweepType == DspConst.SWEEP_TYPE.SEGMENT_IN_PROGRESS || parent.SweepType == DspConst.SWEEP_TYPE.SPECIAL || parent.SweepType == DspConst.SWEEP_TYPE.DISCRETE || parent.LocalAction.AllOn(ActionBitField.Flag.SendSegSweepConfig))
					{
						handleSendDiscreteFreqIndexAction(ref needUpdateDac);
					}
					else
					{
						parent.handleSendFreqIndexAction(ref needUpdateDac);
					}
				}
				if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.ReconfigureDataBuffer))
				{
					parent.handleReconfigureDataBufferAction();
				}
				if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendPowerList))
				{
					// Linear/log frequency sweeps send power slope data in place of a plain power
					// list; the index step below makes the same choice.
					if (!parent.IsLinearLogFreq())
					{
						parent.handleSendPowerListAction(ref needUpdateDac);
					}
					else
					{
						parent.handleSendPowerSlopeListAction(ref needUpdateDac);
					}
				}
				if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendPowerIndex))
				{
					if (!parent.IsLinearLogFreq())
					{
						parent.handlePowerIndexAction(ref needUpdateDac);
					}
					else
					{
						parent.handlePowerSlopeIndexAction(ref needUpdateDac);
					}
				}
				if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.UpdateTimeList))
				{
					parent.handleUpdateTimeListAction();
				}
				if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendAllFlatnessCalCoefficient))
				{
					SystemPath sysPath = (SystemPath)(object)parent.ISysCtrl.SystemPath;
					// Each file in the FlatPowerCal folder under the dependencies path holds one
					// calibration. Its name is decoded into port and channel numbers, and files
					// whose names do not decode are skipped.
					string pathName = sysPath.DependenciesFolderPath + "\\FlatPowerCal";
					int chNum = 0;
					int PortNum = 0;
					// When the folder is missing nothing is sent, but the flag is still cleared
					// below.
					if (System.IO.Directory.Exists(pathName))
					{
						string[] Files = System.IO.Directory.GetFiles(pathName);
						for (int i = 0; i < Files.Length; i++)
						{
							string[] fileNames = Files[i].Split('\\');
							if (parent.decodePowerCalFileName(fileNames[fileNames.Length - 1], ref PortNum, ref chNum))
							{
								IFlatTestPortCalControl ctrl = parent.Diagnostics.HardwareCal.FlatTestPortCalCtrl;
								// Only displayed channels are sent, and IsAlreadySent keeps a
								// channel/port pair from being sent twice across passes.
								if (parent.ISysCtrl.ChannelCollection[chNum].IsDisplay && !((FlatTestPortCalControl)(object)ctrl).IsAlreadySent[chNum, PortNum])
								{
									IFlatTestPortCalibration cal = parent.ISysCtrl.ChannelCollection[chNum].CurrentApplication.LinearFrequencySweep.PortPowerCollection[(MTEnum.PortNumberEnum)PortNum].FlatTestPort;
									((FlatTestPortCalibration)(object)cal).LoadedCalCompleteEvent.Reset();
									// StartFunction is reused to carry the channel and port, so
									// DSPPort and DSPChannel resolve to this file's target.
									parent.StartFunction.ChannelEnum = chNum;
									parent.StartFunction.Port = PortNum;
									// LoadedCalCompleteEvent was reset just before this send. The
									// pass then blocks with no timeout until the calibration
									// object signals the load, so files are sent one at a time.
									parent.DspChannel.Config.FlatPowerCalConfig(parent.GetFlatPowerCalConfig(Files[i]), parent.StartFunction.DSPPort, parent.StartFunction.DSPChannel);
									MtELWrapper.WriteInfoToEventLog("Send Flat power config in T/R action for channel : " + chNum.ToString() + " for port: " + PortNum.ToString() + ".");
									((FlatTestPortCalibration)(object)cal).LoadedCalCompleteEvent.WaitOne();
									((FlatTestPortCalControl)(object)ctrl).IsAlreadySent[chNum, PortNum] = true;
								}
							}
						}
					}
					parent.LocalAction.SetOff(ActionBitField.Flag.SendAllFlatnessCalCoefficient);
				}
				if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendAllLinearCalCoefficient))
				{
					SystemPath sysPath2 = (SystemPath)(object)parent.ISysCtrl.SystemPath;
					// Same scheme as the flatness step, but for files in LinearPowerCal and the
					// linear power calibration objects of the T/R power sweep.
					string pathName2 = sysPath2.DependenciesFolderPath + "\\LinearPowerCal";
					int chNum2 = 0;
					int PortNum2 = 0;
					if (System.IO.Directory.Exists(pathName2))
					{
						string[] Files2 = System.IO.Directory.GetFiles(pathName2);
						for (int j = 0; j < Files2.Length; j++)
						{
							string[] fileNames2 = Files2[j].Split('\\');
							if (parent.decodePowerCalFileName(fileNames2[fileNames2.Length - 1], ref PortNum2, ref chNum2))
							{
								ILinearPowerCalControl ctrl2 = parent.ISysCtrl.Diagnostics.HardwareCal.LinearPowerCalCtrl;
								if (parent.ISysCtrl.ChannelCollection[chNum2].IsDisplay && !((LinearPowerCalControl)(object)ctrl2).IsAlreadySent[chNum2, PortNum2])
								{
									ILinearPowerCalibration cal2 = parent.ISysCtrl.ChannelCollection[chNum2].TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[(MTEnum.PortNumberEnum)PortNum2].LinearPowerCal;
									((LinearPowerCal)(object)cal2).LoadedCalCompleteEvent.Reset();
									parent.StartFunction.ChannelEnum = chNum2;
									parent.StartFunction.Port = PortNum2;
									parent.DspChannel.Config.LinearPowerCalConfig(parent.GetLinearPowerCalConfig(Files2[j]), parent.StartFunction.DSPPort, parent.StartFunction.DSPChannel);
									MtELWrapper.WriteInfoToEventLog("Send Linear power config in T/R action for channel : " + chNum2.ToString() + " for port: " + PortNum2.ToString() + ".");
									((LinearPowerCal)(object)cal2).LoadedCalCompleteEvent.WaitOne();
									((LinearPowerCalControl)(object)ctrl2).IsAlreadySent[chNum2, PortNum2] = true;
								}
							}
						}
					}
					parent.LocalAction.SetOff(ActionBitField.Flag.SendAllLinearCalCoefficient);
				}
				if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendGenChannelConfig))
				{
					parent.handleSendGenChannelConfigAction(ref needUpdateDac);
				}
				if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendPassThrougMode))
				{
					// Pass-through and trigger requests are only acknowledged here: their flags
					// are cleared with no DSP command.
					parent.LocalAction.SetOff(ActionBitField.Flag.SendPassThrougMode);
				}
				if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendTriggerSweep))
				{
					parent.LocalAction.SetOff(ActionBitField.Flag.SendTriggerSweep);
				}
				if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendIFGainRangingConfig))
				{
					parent.handleSendIFGainRangingConfig(ref needUpdateDac);
				}
				if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.CollectQData))
				{
					DspConst.QDATA_CAL_CONFIG cfg = parent.GetQdataCalConfig();
					parent.DspChannel.Config.Collect_QData(cfg);
					parent.LocalAction.SetOff(ActionBitField.Flag.CollectQData);
				}
				// Checked on every pass, whatever flags are set. A needed DAC list is generated,
				// sent to the system channel, and forces a start sweep through needUpdateDac.
				if (!parent.CommandPendingFlag)
				{
					TSDacListControl dclCtrl = (TSDacListControl)(object)parent.Diagnostics.TroubleShooting.DacListControl;
					if (dclCtrl.NeedToUpdateDacList())
					{
						parent.GenerateDacList(dclCtrl);
						parent.DspSystemChannel.TbsConfig.DacNumberList(parent.GetDacList());
						MtELWrapper.WriteInfoToEventLog("Send Dac List to DSP.");
						needUpdateDac = true;
					}
				}
				if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendTBSWriteLatchInfoConfig))
				{
					parent.handleSendTBSWriteLatchInfoConfigAction(ref needUpdateDac);
				}
				if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendTBSFreqTableConfig))
				{
					parent.handleSendTBSFreqTableConfigAction(ref needUpdateDac);
				}
				if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendTBSAllFreqTableConfig))
				{
					parent.DspSystemChannel.TbsConfig.AllFrequencyTable(parent.GetAllTBSFreqTableConfig());
					parent.LocalAction.SetOff(ActionBitField.Flag.SendTBSAllFreqTableConfig);
					MtELWrapper.WriteInfoToEventLog("Send TBS All Freq Table to DSP.");
					needUpdateDac = true;
				}
				if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendTBSInitFreqTableConfig))
				{
					parent.DspSystemChannel.TbsConfig.InitFrequencyTable(parent.GetTBSInitFreqTableConfig());
					parent.LocalAction.SetOff(ActionBitField.Flag.SendTBSInitFreqTableConfig);
					MtELWrapper.WriteInfoToEventLog("send TBS Init Freq table to DSP.");
					needUpdateDac = true;
				}
				if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendTBSALCConfig))
				{
					parent.DspSystemChannel.TbsConfig.Alc(parent.GetTBSALCconfig());
					parent.LocalAction.SetOff(ActionBitField.Flag.SendTBSALCConfig);
					MtELWrapper.WriteInfoToEventLog("SendTBSAlc config to DSP.");
					needUpdateDac = true;
				}
				// Not gated by CommandPendingFlag, so a requested stop function is sent even when
				// a newer command has cut the pass short.
				if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendStopFunction))
				{
					// Abort-cal-state goes through the single-argument Stop and clears
					// DSPStopFunction; other stop functions use the two-argument Stop and clear
					// SendStopFunction.
					if (parent.StopFunction == DspConst.STOP_FUNCTION.ABORT_CAL_STATE)
					{
						parent.DspChannel.Execute.Stop(parent.StopFunction);
						parent.LocalAction.SetOff(ActionBitField.Flag.DSPStopFunction);
						MtELWrapper.WriteInfoToEventLog("Send abort cal state.");
					}
					else
					{
						parent.DspChannel.Execute.Stop(parent.StopFunction, 10);
						parent.LocalAction.SetOff(ActionBitField.Flag.SendStopFunction);
						MtELWrapper.WriteInfoToEventLog("Send channel Stop Function");
					}
				}
				if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendExtAnalogOutConfig))
				{
					parent.DspChannel.Config.ExtAnalogOutInputConfig(parent.GetExtAnalogOutConfig());
					parent.LocalAction.SetOff(ActionBitField.Flag.SendExtAnalogOutConfig);
				}
				if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendUnHoldSweep) && !parent.LocalAction.AllOn(ActionBitField.Flag.SendStopStartSweep))
				{
					parent.DspChannel.Execute.UnHold(parent.UnHoldFunction);
					parent.LocalAction.SetOff(ActionBitField.Flag.SendUnHoldSweep);
					MtELWrapper.WriteInfoToEventLog("SendUnHoldSweep -- Channel.");
				}
				// Entered for an explicit start function, for a start sweep request, or when any
				// earlier step set needUpdateDac.
				if (!parent.CommandPendingFlag && (parent.LocalAction.AnyOn(ActionBitField.Flag.SendStartFunction) || parent.LocalAction.AnyOn(ActionBitField.Flag.SendStartSweep) || needUpdateDac))
				{
					bool SendStart = false;
					if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendStartFunction))
					{
						// A hold deferred earlier by SendStopStartSweep is sent here, ahead of the
						// start function, when the function re-registers and holds a point.
						if (parent.StartFunction.Function == DspConst.START_FUNCTION.REREGISTER_AND_HOLD_POINT && parent.LocalAction.AnyOn(ActionBitField.Flag.SendHoldSweep))
						{
							parent.DspChannel.Execute.Hold(parent.HoldFunction);
							parent.LocalAction.SetOff(ActionBitField.Flag.SendHoldSweep);
							MtELWrapper.WriteInfoToEventLog("Send Hold Sweep -- Channel.");
						}
						parent.ConfigureStartFunction(parent.StartFunction.Function, parent.StartFunction.HardwareCalType);
						SendStart = true;
						parent.LocalAction.SetOff(ActionBitField.Flag.SendStartFunction);
						MtELWrapper.WriteInfoToEventLog("Send Start Function");
					}
					if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendStartSweep) || needUpdateDac)
					{
						// No separate start sweep is sent during initialization or when the start
						// function was just configured; in every case SendStartSweep is cleared.
						// In troubleshooting state the configured start function is sent again in
						// place of the measure-state start.
						if (!parent.ISysCtrl.InitializationPhase && !SendStart)
						{
							if (parent.ISysCtrl.IsInTroubleshootingState)
							{
								parent.ConfigureStartFunction(parent.StartFunction.Function, parent.StartFunction.HardwareCalType);
							}
							else
							{
								parent.DspChannel.Execute.Start(DspConst.START_FUNCTION.START_MEASURE_STATE);
								MtELWrapper.WriteInfoToEventLog("Channel StartSweep Sent");
							}
						}
						parent.LocalAction.SetOff(ActionBitField.Flag.SendStartSweep);
					}
				}
				if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.RegeneratePCFromZero))
				{
					// Held across the whole drain so that no other code synchronised on the
					// post-processing parameters runs while blocks are dequeued and re-executed.
					lock (parent.ChannelComponents.PostProcessingParam.SynchObject)
					{
						while (parent.ProcessingQueue.Count > 0)
						{
							IIPostProcessingControl PPInQueue = parent.ProcessingQueue.Dequeue();
							PPInQueue.IsAddToProcessingQueue = false;
							if (parent.WaitForRegeneratePC)
							{
								parent.WaitForRegeneratePC = false;
							}
							// Whole-sweep processing runs when the point count has shrunk below
							// the block's last processed index, for phase hold, or when
							// RegenerateWholeSweep is set. For example, Datapoints 201 and
							// LastProcessedIndex 300 reprocesses points 0 to 200.
							if (parent.Datapoints < PPInQueue.LastProcessedIndex || parent.ISysCtrl.HoldSetup[parent.ChannelNumber].Function == MTEnum.HoldFunctionEnum.PHASE || parent.RegenerateWholeSweep)
							{
								if (parent.ISysCtrl.HoldSetup[parent.ChannelNumber].Function == MTEnum.HoldFunctionEnum.TIME)
								{
									// Time hold resets the final data sweep count to -1 before
									// full regeneration.
									parent.ChannelComponents.PostProcessingParam.FinalDataSweepCount = -1;
								}
								SetPerformTDIfNeedTo(PPInQueue);
								PPInQueue.Execute(0, parent.Datapoints - 1);
								if (parent.AnyTraceInGroupDelay())
								{
									parent.SendRestartSweepAction(false);
								}
							}
							else if (parent.AnyTraceInGroupDelay())
							{
								// With a group-delay trace the block is not reprocessed here; a
								// restart sweep is requested instead.
								parent.SendRestartSweepAction(false);
							}
							else
							{
								// Otherwise the block redoes points from zero up to its own last
								// processed index.
								PPInQueue.Execute(0, PPInQueue.LastProcessedIndex);
							}
						}
					}
					// Reset after the drain, so the next regeneration is partial unless something
					// sets it again.
					parent.RegenerateWholeSweep = false;
					parent.LocalAction.SetOff(ActionBitField.Flag.RegeneratePCFromZero);
					MtELWrapper.WriteInfoToEventLog("RegeneratePCFromZero");
				}
				if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.ActionComplete))
				{
					parent.LocalAction.SetOff(ActionBitField.Flag.ActionComplete);
				}
			}
		}
		catch (System.Exception ex3)
		{
			// Logs and rethrows; finally still restores the flags and the busy state.
			MtELWrapper.WriteErrorToEventLog("Error in Execute of Transmission.", ex3);
			throw ex3;
		}
		finally
		{
			MtELWrapper.WriteInfoToEventLog("About to exit TRAction.");
			// Handled in finally, so an average-count reset is requested even when a step threw or
			// a newer command cut the pass short.
			if (parent.LocalAction.AnyOn(ActionBitField.Flag.ResetAvgCount))
			{
				((SParameterProcessing)(object)parent.ChannelComponents.ApplicationConfiguration.Averaging).SetNeedToResetAvgCount();
				parent.LocalAction.SetOff(ActionBitField.Flag.ResetAvgCount);
			}
			// Puts every flag still set back into ActionFlag, merged with any that arrived during
			// the pass, so skipped or failed steps run again later.
			parent.ActionFlag.SetMask(parent.LocalAction.GetAndClearField());
			((ActionBusyObject)parent.BusyObject).IsBusy = false;
			parent.BusyObject.Busy.Set();
			// The DSP channel's StartSweep is called on every exit, including after an exception.
			parent.DspChannel.StartSweep();
			MtELWrapper.WriteInfoToEventLog("Exiting TRAction.");
			// The channel's abort-pending state is cleared last, after busy has been released.
			Channel chann = (Channel)(object)parent.ISysCtrl.ChannelCollection[(int)parent.ChannelNumber];
			chann.ClearAbortPending();
		}
	}
}
}
