/*
 * Worker handlers for the transmission/reflection action. They send power lists, frequency lists
 * and frequency indexes to the DSP, adjust which config flags a sweep type requests, and mark
 * time-domain blocks for reprocessing. Each sender reads its data from parent, sends it through
 * parent.DspChannel.Config, clears its LocalAction flag on success, and sets the caller's ref flag
 * so Execute later issues a start sweep. The frequency handlers do device work only when the
 * config object is the KittyHawk DspConfig. The list handlers call an index handler themselves
 * when an index is also pending, which clears SendFreqIndex before Execute's own index step.
 */
using System;
using System.Collections.Generic;
using RalleRa;
using AC_MiddleTier;
using AC_MiddleTier.Impl;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.PostProcessing;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl.ActionClass.KittyHawk
{
internal partial class TransmissionReflectionActionClass : IITransmissionReflectionActionClass
{
	/// <summary>
	/// Sends the slope list for one port to that port's DSP port; neither ref argument is read or
	/// changed.
	/// </summary>
	public void handleSendPowerSlopeListActionWorker(ref bool SendStart, ref PortPower temp)
	{
		DspConst.POWER_LIST powerSlopeList = parent.GetPowerSlopeList(temp.PortNum);
		parent.DspChannel.Config.PowerList(powerSlopeList, ActionHelper.GetDSPPort(temp.PortNum));
	}

	/// <summary>
	/// Requests the config that carries the point count: generator channel config for power sweeps,
	/// and segment sweep config for segment-in-progress and special sweeps. Other sweep types
	/// request nothing.
	/// </summary>
	public void setApplicationNumPoints()
	{
		if (parent.SweepType == DspConst.SWEEP_TYPE.POWER_SWEEP)
		{
			if (!parent.LocalAction.AllOn(ActionBitField.Flag.SendGenChannelConfig))
			{
				parent.LocalAction.SetOn(ActionBitField.Flag.SendGenChannelConfig);
			}
		}
		else if ((parent.SweepType == DspConst.SWEEP_TYPE.SEGMENT_IN_PROGRESS || parent.SweepType == DspConst.SWEEP_TYPE.SPECIAL) && !parent.LocalAction.AllOn(ActionBitField.Flag.SendSegSweepConfig))
		{
			parent.LocalAction.SetOn(ActionBitField.Flag.SendSegSweepConfig);
		}
	}

	/// <summary>
	/// Acts only when the TimeDomain_002 option is present. A start-trace block uses its parent
	/// trace's time-domain settings and a time-domain block uses its own; PerformTD is set when
	/// time domain is applied, and other block types are left unchanged.
	/// </summary>
	private void SetPerformTDIfNeedTo(IIPostProcessingControl postProcessingBlock)
	{
		if (parent.ISysConfig.OptionsAvailable.TimeDomain_002)
		{
			if (((object)postProcessingBlock) is StartTracePostProcessingBlock)
			{
				IIParentTrace trace = ((StartTracePostProcessingBlock)(object)postProcessingBlock).ParentTrace;
				if (trace.TimeDomain.IsApply)
				{
					AC_MiddleTier.Impl.PostProcessing.TimeDomain timeDomain = (AC_MiddleTier.Impl.PostProcessing.TimeDomain)(object)trace.TimeDomain;
					if (!timeDomain.PerformTD)
					{
						timeDomain.PerformTD = true;
					}
				}
			}
			else if (((object)postProcessingBlock) is AC_MiddleTier.Impl.PostProcessing.TimeDomain)
			{
				AC_MiddleTier.Impl.PostProcessing.TimeDomain timeDomain = (AC_MiddleTier.Impl.PostProcessing.TimeDomain)(object)postProcessingBlock;
				if (timeDomain.IsApply && !timeDomain.PerformTD)
				{
					timeDomain.PerformTD = true;
				}
			}
		}
	}

	/// <summary>
	/// Sends power lists for the ports that need them, then in finally sends any pending power
	/// indexes even if the list step threw. List errors are rethrown once finally completes, while
	/// index errors are only logged.
	/// </summary>
	private void handleSendPowerListAction(ref bool SendStart)
	{
		try
		{
			foreach (IPowerSweepPortPower collection in parent.ChannelComponents.PowerSweepPortPowerCollection)
			{
				PowerSweepPortPower powerSweepPortPower = (PowerSweepPortPower)(object)collection;
				if (powerSweepPortPower.NeedToSendPowerList)
				{
					DspConst.POWER_LIST list = parent.GetPowerList(powerSweepPortPower.PortNum);
					parent.DspChannel.Config.PowerList(list, ActionHelper.GetDSPPort(powerSweepPortPower.PortNum));
					MtELWrapper.WriteInfoToEventLog("Send PowerList for " + powerSweepPortPower.PortNum);
					// Per-port flags are cleared as each port is sent, so a retry after a failure
					// resends only the ports still marked.
					powerSweepPortPower.NeedToSendPowerList = false;
				}
			}
			// The shared flag is cleared only after every port was sent without error.
			parent.LocalAction.SetOff(ActionBitField.Flag.SendPowerList);
		}
		catch (System.Exception ex)
		{
			MtELWrapper.WriteErrorToEventLog("Error in GetPowerList", ex);
			throw ex;
		}
		finally
		{
			try
			{
				if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendPowerIndex))
				{
					foreach (IPowerSweepPortPower collection in parent.ChannelComponents.PowerSweepPortPowerCollection)
					{
						PowerSweepPortPower powerSweepPortPower = (PowerSweepPortPower)(object)collection;
						if (powerSweepPortPower.NeedToSendPowerIndex)
						{
							DspConst.POWER_INDEX powerIndex = parent.GetPowerIndex(powerSweepPortPower.PortNum);
							parent.DspChannel.Config.PowerIndex(powerIndex, ActionHelper.GetDSPPort(powerSweepPortPower.PortNum));
							MtELWrapper.WriteInfoToEventLog("Send PowerIndexList for " + powerSweepPortPower.PortNum);
							powerSweepPortPower.NeedToSendPowerIndex = false;
						}
					}
					parent.LocalAction.SetOff(ActionBitField.Flag.SendPowerIndex);
				}
				// Set in finally, so it becomes true even when the list step failed, unless the
				// index step throws first.
				SendStart = true;
			}
			catch (System.Exception ex2)
			{
				MtELWrapper.WriteErrorToEventLog("Error in GetPowerIndex : " + ex2.Message);
			}
		}
	}

	private void handleSendDiscreteFreqListAction(ref bool SendStart)
	{
		try
		{
			// Created on first use so the size and copy helpers below never receive null.
			if (parent.LastSendFreqList == null)
			{
				parent.LastSendFreqList = new List<double>();
			}
			List<double> chanFreqList = parent.ChannelComponents.FrequencyList;
			HelperFunctions.ComputeNewListSize<double>(chanFreqList.Count, parent.LastSendFreqList, 20.0);
			ActionHelper.CopyList<double>(parent.LastSendFreqList, chanFreqList);
			// Without a KittyHawk DspConfig nothing is sent, yet the flag is still cleared and
			// SendStart set.
			if (parent.DspChannel.Config is Mobius_USB_Interface_KittyHawk.DspConfig)
			{
				DspConst.FREQ_LIST list = parent.GetFrequencyList();
				DspConst.FREQ_INDEX freqIndex = parent.GetFrequencyIndex();
				((Mobius_USB_Interface_KittyHawk.DspConfig)parent.DspChannel.Config).SaveFreqList(list);
				if (parent.SweepType == DspConst.SWEEP_TYPE.SEGMENT_IN_PROGRESS || parent.SweepType == DspConst.SWEEP_TYPE.SPECIAL)
				{
					// Without expanded segment support only samples per point are updated. With
					// it, samples and power level are updated here only when no index is pending,
					// because the index handler does both.
					if (!parent.SysCtrl.IsExpandedSegSweepSupported)
					{
						DspConst.SEGMENT_SWEEP_CONFIG config = parent.GetSegmentSweepConfig();
						((Mobius_USB_Interface_KittyHawk.DspConfig)parent.DspChannel.Config).UpdateSegSweepSamplesPerPoint(config, freqIndex, list);
					}
					else if (!parent.LocalAction.AnyOn(ActionBitField.Flag.SendFreqIndex))
					{
						DspConst.SEGMENT_SWEEP_CONFIG config2 = parent.GetSegmentSweepConfig();
						((Mobius_USB_Interface_KittyHawk.DspConfig)parent.DspChannel.Config).UpdateSegSweepSamplesPerPoint(config2, freqIndex, list);
						((Mobius_USB_Interface_KittyHawk.DspConfig)parent.DspChannel.Config).UpdateSegSweepPowerLevel(config2, freqIndex);
					}
				}
				else
				{
					DspConst.MEAS_CONFIG config3 = parent.GetMeasConfig();
					((Mobius_USB_Interface_KittyHawk.DspConfig)parent.DspChannel.Config).UpdateLinearSweepSamplesPerPoint(config3, freqIndex, list);
				}
				// A pending index is sent through the index handler, which also clears
				// SendFreqIndex; otherwise the current index goes out directly.
				if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendFreqIndex))
				{
					handleSendDiscreteFreqIndexAction(ref SendStart);
				}
				else
				{
					((Mobius_USB_Interface_KittyHawk.DspConfig)parent.DspChannel.Config).DiscreteFrequencyIndex(freqIndex);
				}
			}
			parent.LocalAction.SetOff(ActionBitField.Flag.SendFreqList);
			MtELWrapper.WriteInfoToEventLog("Send DiscreteFreqlist");
			SendStart = true;
		}
		catch (System.Exception ex)
		{
			// Errors are logged and rethrown with SendFreqList still set.
			MtELWrapper.WriteErrorToEventLog("Error in GetDiscreteFrequencyList", ex);
			throw ex;
		}
	}

	private void handleSendFreqListAction(ref bool SendStart)
	{
		try
		{
			if (parent.LastSendFreqList == null)
			{
				parent.LastSendFreqList = new List<double>();
			}
			List<double> chanFreqList = parent.ChannelComponents.FrequencyList;
			HelperFunctions.ComputeNewListSize<double>(chanFreqList.Count, parent.LastSendFreqList, 20.0);
			ActionHelper.CopyList<double>(parent.LastSendFreqList, chanFreqList);
			if (parent.DspChannel.Config is Mobius_USB_Interface_KittyHawk.DspConfig)
			{
				DspConst.FREQ_LIST list = parent.GetFrequencyList();
				((Mobius_USB_Interface_KittyHawk.DspConfig)parent.DspChannel.Config).SaveFreqList(list);
				DspConst.MEAS_CONFIG config = parent.GetMeasConfig();
				DspConst.FREQ_INDEX freqIndex = parent.GetFrequencyIndex();
				((Mobius_USB_Interface_KittyHawk.DspConfig)parent.DspChannel.Config).UpdateLinearSweepSamplesPerPoint(config, freqIndex, list);
				// With an index pending, the parent's index handler sends it. Otherwise a CwMode
				// of 0 sends the full list, and any other value sends only the index.
				if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendFreqIndex))
				{
					parent.handleSendFreqIndexAction(ref SendStart);
				}
				else if (freqIndex.Attr.CwMode == 0)
				{
					parent.DspChannel.Config.FrequencyList(list);
				}
				else
				{
					parent.DspChannel.Config.FrequencyIndex(freqIndex);
				}
			}
			parent.LocalAction.SetOff(ActionBitField.Flag.SendFreqList);
			MtELWrapper.WriteInfoToEventLog("Send Freqlist");
			SendStart = true;
		}
		catch (System.Exception ex)
		{
			MtELWrapper.WriteErrorToEventLog("Error in GetFrequencyList", ex);
			throw ex;
		}
	}

	private void handleSendDiscreteFreqIndexAction(ref bool SendStart)
	{
		try
		{
			DspConst.FREQ_INDEX freqIndex = parent.GetFrequencyIndex();
			DspConst.FREQ_LIST list = parent.GetFrequencyList();
			if (parent.DspChannel.Config is Mobius_USB_Interface_KittyHawk.DspConfig)
			{
				((Mobius_USB_Interface_KittyHawk.DspConfig)parent.DspChannel.Config).SaveFreqIndexes(freqIndex);
				// Segment samples and power level are refreshed only for segment-in-progress and
				// special sweeps when expanded segment support is on.
				if (parent.SysCtrl.IsExpandedSegSweepSupported && (parent.SweepType == DspConst.SWEEP_TYPE.SEGMENT_IN_PROGRESS || parent.SweepType == DspConst.SWEEP_TYPE.SPECIAL))
				{
					DspConst.SEGMENT_SWEEP_CONFIG config = parent.GetSegmentSweepConfig();
					((Mobius_USB_Interface_KittyHawk.DspConfig)parent.DspChannel.Config).UpdateSegSweepSamplesPerPoint(config, freqIndex, list);
					((Mobius_USB_Interface_KittyHawk.DspConfig)parent.DspChannel.Config).UpdateSegSweepPowerLevel(config, freqIndex);
				}
				((Mobius_USB_Interface_KittyHawk.DspConfig)parent.DspChannel.Config).DiscreteFrequencyIndex(freqIndex);
			}
			parent.LocalAction.SetOff(ActionBitField.Flag.SendFreqIndex);
			MtELWrapper.WriteInfoToEventLog("SendDiscreteFreqIndex to DSP");
			SendStart = true;
		}
		catch (System.Exception ex)
		{
			// Errors are logged and swallowed. SendFreqIndex stays set and SendStart is unchanged,
			// so Execute returns the flag to ActionFlag for a later pass.
			MtELWrapper.WriteErrorToEventLog("Exception caught in sending discrete freq index.", ex);
		}
	}
}
}
