/*
 * Holds two per-channel pulse setups, an active one (PulseSetups) and an editing copy
 * (DefinePulseSetups), and moves settings between them. DoneEditing copies the edited copy into
 * the active setup, and RevertBack copies the active setup back over the edits. Both pause the
 * scheduler first when the channel is in Capture mode. Timing-limit queries and IF board
 * parameters are passed through to the digitizer controller given at construction.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
	[Serializable()]
	internal class PulseController : IPulseController, ISerializable
	{
		private IDictionary<MTEnum.ChannelEnum, IPulse> pulseSetup;
		private IDictionary<MTEnum.ChannelEnum, IPulse> definePulseSetup;
		private IIFDigitizerController parent;

		#region Constructor
		public PulseController(IIFDigitizerController digitizerController)
		{
			try
			{
				pulseSetup = new Dictionary<MTEnum.ChannelEnum, IPulse>();
				definePulseSetup = new Dictionary<MTEnum.ChannelEnum, IPulse>();
				parent = digitizerController;
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("error in Constructor of PulseController.", ex);
			}
		}
		#endregion

		#region Deserialization
		/// <summary>
		/// Serialization happens only at the program exit
		/// No deserialization
		/// So revert back to default
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected PulseController(SerializationInfo info, StreamingContext context)
		{
		}
		#endregion

		#region ISerialize
		/// <summary>
		/// Writes nothing, and the deserialization constructor sets no fields, so a deserialized
		/// instance starts with null dictionaries and no parent.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
		}
		#endregion

		internal void InitializeFromClone(IPulseController clone)
		{
		}

		/// <summary>
		/// set the data structure to default values.
		/// </summary>
		internal void SetToDefault()
		{
		}

        public IDictionary<MTEnum.ChannelEnum, IPulse> PulseSetups
		{
			get
			{
				return pulseSetup;
			}
			internal set
			{
				pulseSetup = value;
			}
		}
		public IDictionary<MTEnum.ChannelEnum, IPulse> DefinePulseSetups
		{
			get
			{
				return definePulseSetup;
			}
			internal set
			{
				definePulseSetup = value;
			}
		}

		//set all editable values to the editing ch parameter
		internal void DoneEditing(MTEnum.ChannelEnum ch)
		{
			// Any exception is caught and dropped, including a channel absent from a dictionary or
			// a setup that is not a Pulse. The finally block still asks the channel to refresh its
			// UI, marker and limit state.
			try
			{
				#region Fix
				if (SystemControl.Instance.ChannelCollection[ch].ApplicationMeasurementType == MTEnum.ApplicationMeasurementEnum.Capture)
				{
					SystemControl.Instance.PCSchedular.Pause();
				}
				#endregion
				#region Peak Jitter
				// Aligns the editing copy's CW frequency with the active one before the active
				// setup is initialised from that copy.
				if (DefinePulseSetups[ch].CwFreq != PulseSetups[ch].CwFreq)
				{
					((Pulse)DefinePulseSetups[ch]).SetCWFreq(PulseSetups[ch].CwFreq);
				}
				((Pulse)PulseSetups[ch]).InitializeFromClone(DefinePulseSetups[ch]);
				#endregion
				// Capture-mode channels also reset their averaging count after the new settings
				// are applied.
				if (SystemControl.Instance.ChannelCollection[ch].ApplicationMeasurementType == MTEnum.ApplicationMeasurementEnum.Capture)
				{
					((Pulse)PulseSetups[ch]).SetToResetAvgCnt();
				}
			}
			catch (Exception ex)
			{
			}
			finally
			{
				((Channel)SystemControl.Instance.ChannelCollection[ch]).InformUIToUpdateChannelInfo();
				((ApplicationBase)SystemControl.Instance.ChannelCollection[ch].CurrentApplication).InformMarkerModeChange();
				((ApplicationBase)SystemControl.Instance.ChannelCollection[ch].CurrentApplication).InformLimitModeChange();
			}
		}

		//Revert back the PulseSetup to DefinePulseSetup - ~Measurement~Start
		internal void RevertBack(MTEnum.ChannelEnum ch)
		{
			// Failures are caught and dropped, and unlike DoneEditing no UI refresh follows.
			try
			{
				if (SystemControl.Instance.ChannelCollection[ch].ApplicationMeasurementType == MTEnum.ApplicationMeasurementEnum.Capture)
				{
					SystemControl.Instance.PCSchedular.Pause();
				}
				((Pulse)DefinePulseSetups[ch]).InitializeFromClone(PulseSetups[ch]);
			}
			catch (Exception ex)
			{
			}
		}

		#region IPulseController

		/// <summary>
		/// Each member in this region forwards straight to the digitizer controller passed to the
		/// constructor.
		/// </summary>
		public IHardwareIFBoardParameters IFBoardParameters
		{
			get
			{
				return parent.IFBoardParameters;
			}
		}

		public double GetMaxPRIAllowedGivenClockFreq(ulong adcFreq)
		{
			return parent.GetMaxPRIAllowedGivenClockFreq(adcFreq);
		}

		public double GetMinPRIAllowed(MTEnum.PulseMode mode, MTEnum.ContinuousAcquisitionControlType type)
		{
			return parent.GetMinPRIAllowed(mode, type);
		}

		public double GetMaxCaptureDurationAllowedGivenClockFreq(ulong adcFreq)
		{
			return parent.GetMaxCaptureDurationAllowedGivenClockFreq(adcFreq);
		}

		#endregion
	}//PulseController
}
