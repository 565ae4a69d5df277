/*
 * Tracks ripple limit tests per channel and across the system, and reports their results.
 * ChannelRippleLimitController copies each trace's limit controller into a list when its
 * TraceCollection is assigned, sends state changes up to the system controller, and serializes
 * only that list. SystemRippleLimitController goes through the displayed channels of the system
 * control to decide whether any test is on and which channels are active or failed. ProcessLimit
 * gathers the failures, raises LimitTestResult, and sends the result to the rear panel only when
 * that output is on and something has changed. RippleLimitResultRearPanelOutput holds the on/off
 * and polarity state, and the system controller listens for polarity changes to force a resend.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl;
using System.Runtime.Serialization;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    internal abstract class ChannelRippleLimitController : IChannelRippleLimitController, ISerializable, IDeserializationCallback
    {
        /// <summary>
        /// The list order follows the order of the trace collection, and the TraceEnum indexer
        /// depends on that order; 16 is only the starting capacity.
        /// </summary>
        private List<IRippleLimitController> limitControllerList = new List<IRippleLimitController>(16);

        public static object accessLock = new Object();

        private TraceCollection traceCollection;

        private SystemRippleLimitController systemLimitController;

        internal ChannelRippleLimitController()
        {
        }

        public SystemRippleLimitController SystemRippleLimitController
        {
            get { return this.systemLimitController; }
            set { this.systemLimitController = value; }
        }

        public System.Collections.Generic.List<IRippleLimitController> LimitControllerList
        {
            get { return this.limitControllerList; }
            set { this.limitControllerList = value; }
        }

        public IEnumerator<IRippleLimitController> GetEnumerator()
        {
            return this.limitControllerList.GetEnumerator();
        }

        public void UpdateAllLimits()
        {
            // Each item is cast to RippleLimitController, so any other IRippleLimitController
            // implementation in the list throws InvalidCastException here.
            foreach (RippleLimitController limitController in this.LimitControllerList)
            {
                limitController.UpdateLimits();
            }
        }

        /// <summary>
        /// Returns the list entry at the enum's integer value, for example the third entry for a
        /// key whose value is 2; a key at or beyond the list count throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public IRippleLimitController this[MTEnum.TraceEnum key]
        {
            get
            {
                // this is base on the fact that the trace enum mapping to list can never change
                return this.limitControllerList[(int)key];
            }
        }

        public TraceCollection TraceCollection
        {
            get { return this.traceCollection; }
            set
            {
                // Assigning a new collection throws away all the previous controllers, so the list
                // only ever matches the most recently assigned trace collection.
                this.traceCollection = value;
                // since the limit controller collection is a variable length list
                // it is simply cleared and then re-loaded during this event
                this.limitControllerList.Clear();

                foreach (Trace trace in this.TraceCollection)
                {
                    IRippleLimitController rippleLimitController = trace.RippleLimitController;
                    this.limitControllerList.Add(rippleLimitController);
                }
            }
        }

        /// <summary>
        /// SystemRippleLimitController must be assigned before any limit controller reports a
        /// change, otherwise this call dereferences null.
        /// </summary>
        internal void ReportLimitTestStateChanged(RippleLimitController limitController)
        {
            this.SystemRippleLimitController.ReportLimitTestStateChanged(this, limitController);
        }

        /// <summary>
        /// Only stores the info; the list is read back in OnDeserialization, once the object graph
        /// has been fully deserialized.
        /// </summary>
        protected ChannelRippleLimitController(SerializationInfo info, StreamingContext context)
        {
            try
            {
                this.dsInfo = info;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Only the controller list is written, so TraceCollection and SystemRippleLimitController
        /// have to be assigned again after deserialization.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("RippleLimitControllers", this.limitControllerList);
        }

        SerializationInfo dsInfo;

        public void OnDeserialization(Object sender)
        {
            // Depends on the deserialization constructor having stored dsInfo; releasing it
            // afterwards means the SerializationInfo is not kept alive.
            this.limitControllerList = (List<IRippleLimitController>)this.dsInfo.GetValue("RippleLimitControllers", typeof(List<IRippleLimitController>));

            // we are done with the info
            this.dsInfo = null;
        }

        public void ClearAllLimitsInChannel()
        {
            // Uses the same RippleLimitController cast as UpdateAllLimits, so the same
            // InvalidCastException risk applies.
            foreach (RippleLimitController limits in LimitControllerList)
            {
                limits.ClearAll();
            }
        }
    }

	/// <summary>
	/// Holds the rear panel output switch and its polarity, and raises a change event for each of
	/// them.
	/// </summary>
	internal class RippleLimitResultRearPanelOutput : IRippleLimitResultRearPanelOutput
	{
		private bool isOn;

		private OutputPolarityEnum polarity = OutputPolarityEnum.ActiveHigh;

		public void SetDefault()
		{
			// Goes through the properties rather than the fields, so both change events fire even
			// when the values are already the defaults.
			this.IsOn = false;
			this.Polarity = OutputPolarityEnum.ActiveHigh;
		}

		public bool IsOn
		{
			get { return this.isOn; }
			// The event fires on every assignment, including one that leaves the value the same.
			set
			{
				this.isOn = value;

				if (this.RearPanelOutputOnOffChanged != null)
				{
					this.RearPanelOutputOnOffChanged(this, new TwoParamEventArgs<bool, object>(value, new Object()));
				}
			}
		}

		public OutputPolarityEnum Polarity
		{
			get { return this.polarity; }
			set
			{
				this.polarity = value;

				if (this.RearPanelOutputPolarityChanged != null)
				{
					this.RearPanelOutputPolarityChanged(this, new TwoParamEventArgs<OutputPolarityEnum, object>(value, new Object()));
				}
			}
		}

		#region IRippleLimitResultRearPanelOutput Members

		public event EventHandler<TwoParamEventArgs<bool, object>> RearPanelOutputOnOffChanged;
		public event EventHandler<TwoParamEventArgs<OutputPolarityEnum, object>> RearPanelOutputPolarityChanged;

		#endregion	
	}

    [Serializable]
    internal abstract class SystemRippleLimitController : MTObjectsWithSystemControl,
        ISystemRippleLimitController
	{
		/// <summary>
		/// Set by the polarity handler and cleared in ProcessLimit once a result has been sent,
		/// which forces one resend after a polarity change.
		/// </summary>
		private bool isRearPanelOutputPolarityChanged;
		private List<IChannelRippleLimitController> channelRippleLimitControllers = new List<IChannelRippleLimitController>(16);
		private bool isFailSignShowing;
		private List<MTEnum.ChannelEnum> failedChannels = new List<MTEnum.ChannelEnum>(16);
		private List<MTEnum.ChannelEnum> activeLimitChannels = new List<MTEnum.ChannelEnum>(16);
		private bool enableLimitBeep;
		private IRippleLimitResultRearPanelOutput rearPanelOut = new RippleLimitResultRearPanelOutput();
		/// <summary>
		/// Starts as true and is only updated when a result is actually sent to the rear panel.
		/// </summary>
		private bool isSuccess = true;
		private System.Drawing.Color limitLineColor = System.Drawing.Color.Red;

		internal SystemRippleLimitController(SystemControl sysCtrl)
            : base(sysCtrl)
		{
			// Only polarity is watched here; switching the output on or off does not trigger a
			// resend by itself.
			this.rearPanelOut.RearPanelOutputPolarityChanged += new EventHandler<TwoParamEventArgs<OutputPolarityEnum, object>>(rearPanelOut_RearPanelOutputPolarityChanged);
		}

		private void rearPanelOut_RearPanelOutputPolarityChanged(object sender, TwoParamEventArgs<OutputPolarityEnum, object> e)
		{
			// used only to know when to update an otherwise stale limit
			this.isRearPanelOutputPolarityChanged = true;
		}

		public void SetRearPanelOutputToDefault()
		{
			RippleLimitResultRearPanelOutput rearPanelOut = (RippleLimitResultRearPanelOutput)this.rearPanelOut;
			rearPanelOut.SetDefault();
		}

		#region ISystemRippleLimitController Members

		public List<MTEnum.ChannelEnum> FailedChannels
		{
			get { return this.failedChannels; }
		}

		public List<MTEnum.ChannelEnum> ActiveLimitChannels
		{
			get { return this.activeLimitChannels; }
		}

		/// <summary>
		/// Only displayed channels are checked, and each channel's CurrentApplication must be an
		/// ApplicationBase. The break ends only the inner loop, but the result stays true once any
		/// testing controller has been found.
		/// </summary>
		public Boolean IsAnyLimitTestOn()
		{
			IChannelCollection channels = this.SysCtrl.ChannelCollection;
			bool isTestOn = false;

			foreach (IChannel channel in channels)
			{
				if (channel.IsDisplay)
				{
					List<IRippleLimitController> limitControllers = ((ApplicationBase)channel.CurrentApplication).ChannelRippleLimitController.LimitControllerList;

					foreach (RippleLimitController item in limitControllers)
					{
						if (item.IsTesting)
						{
							isTestOn = true;
							break;
						}
					}
				}
			}

			return isTestOn;
		}

		/// <summary>
		/// Rebuilds the list from scratch; the break makes sure each displayed channel with at
		/// least one testing controller is added once.
		/// </summary>
		public void UpdateActiveLimitChannels()
		{
			IChannelCollection channels = this.SysCtrl.ChannelCollection;
			this.activeLimitChannels.Clear();

			foreach (IChannel channel in channels)
			{
				if (channel.IsDisplay)
				{
					List<IRippleLimitController> limitControllers = ((ApplicationBase)channel.CurrentApplication).ChannelRippleLimitController.LimitControllerList;

					foreach (RippleLimitController item in limitControllers)
					{
						if (item.IsTesting)
						{
							this.activeLimitChannels.Add(channel.ChannelNumber);
							break;
						}
					}
				}
			}
		}

		public event EventHandler<TwoParamEventArgs<Boolean, object>> LimitTestStateChanged;

		internal void ReportLimitTestStateChanged(ChannelRippleLimitController chLimitController, RippleLimitController limitController)
		{
			// The bool carried by the event is true when any limit test is on.
			bool bAllOff = this.IsAnyLimitTestOn();
			if (LimitTestStateChanged != null)
			{
				LimitTestStateChanged(this, new TwoParamEventArgs<bool, object>(bAllOff, new Object()));
			}
		}

		#endregion

		#region ISystemRippleLimitController Members

		/// <summary>
		/// Returns a copy, so callers can change the list without affecting the internal
		/// failed-channel state.
		/// </summary>
		public List<MTEnum.ChannelEnum> GetLimitTestFailedChannels()
		{
			List<MTEnum.ChannelEnum> failedChannelsCopy = new List<MTEnum.ChannelEnum>(16);

			foreach (MTEnum.ChannelEnum failedChannel in this.failedChannels)
			{
				failedChannelsCopy.Add(failedChannel);
			}

			return failedChannelsCopy;
		}

		/// <summary>
		/// A channel counts as failed when any of its testing controllers fails either the upper or
		/// the lower limit collection; the break adds it only once.
		/// </summary>
		public void GatherFailedChannels(IChannelCollection channels)
		{
			if (this.failedChannels == null)
			{
				this.failedChannels = new List<MTEnum.ChannelEnum>(16);
			}

			this.failedChannels.Clear();

			foreach (IChannel channel in channels)
			{
				if (channel.IsDisplay)
				{
					List<IRippleLimitController> limitControllers = ((ApplicationBase)channel.CurrentApplication).ChannelRippleLimitController.LimitControllerList;

					foreach (RippleLimitController item in limitControllers)
					{
						if (item.IsTesting)
						{
							if (!(item.LimitCollection.IsTestPass && item.LowerTraceLimitCollection.IsTestPass))
							{
								this.failedChannels.Add(channel.ChannelNumber);
								break;
							}
						}
					}
				}
			}
		}

		public bool OverallLimitTestResult
		{
			get { return this.isSuccess; }
		}

		internal virtual void ProcessLimit(IChannelCollection channels)
		{
			// When no test is on, the method returns early, so FailedChannels and the last sent
			// result keep their previous values.
			if (!this.IsAnyLimitTestOn())
			{
				return;
			}

			this.GatherFailedChannels(channels);
			bool result = true;

			if (this.failedChannels.Count > 0)
			{
				result = false;
			}

            if (this.LimitTestResult != null)
            {
                // deal with all the audio panels
                this.LimitTestResult(this, new TwoParamEventArgs<bool,List<MTEnum.ChannelEnum>>(result, this.FailedChannels));
            }

			// Sends only when the output is on and either the result has changed or the polarity
			// was changed. For example, if the last sent result was true and now it is false, the
			// result is sent and stored; a second false result with no polarity change sends
			// nothing.
			if ((this.RearPanelOutput.IsOn == true) && ((isSuccess != result) || this.isRearPanelOutputPolarityChanged))
			{
				// need to keep track of last time result is send in order 
				// not of send it only when there are new result
				isSuccess = result;

				this.isRearPanelOutputPolarityChanged = false;

				// deal with rear panel output
				this.SysCtrl.SendLimitTestResult();

				// and the front panel display...
				this.SysCtrl.ChannelCollection[MTEnum.ChannelEnum.ChOne].CurrentApplication.Commit();
			}
		}

		public List<IChannelRippleLimitController> ChannelRippleLimitControllers
		{
			get { return this.channelRippleLimitControllers; }
		}

		public Boolean IsFailSignShowing
		{
			get { return this.isFailSignShowing; }
		}

		/// <summary>
		/// The change event fires on every assignment, even when the value stays the same.
		/// </summary>
		public Boolean EnableLimitBeep
		{
			get { return this.enableLimitBeep; }
			set
			{
				this.enableLimitBeep = value;

				if (this.LimitBeepStateChanged != null)
				{
					this.LimitBeepStateChanged(this, new TwoParamEventArgs<bool, object>(this.enableLimitBeep, new Object()));
				}
			}
		}

		public IRippleLimitResultRearPanelOutput RearPanelOutput
		{
			get { return this.rearPanelOut; }
		}

		public void ShowFailSign()
		{
			this.isFailSignShowing = true;

			if (this.ShowFailSignStateChanged != null)
			{
				this.ShowFailSignStateChanged(this, new TwoParamEventArgs<bool, object>(true, new Object()));
			}
		}

		public event EventHandler<TwoParamEventArgs<Boolean, object>> ShowFailSignStateChanged;
		public event EventHandler<TwoParamEventArgs<Boolean, object>> LimitBeepStateChanged;
		/// <summary>
		/// Always reports false, mirroring ShowFailSign, which always reports true.
		/// </summary>
		public void HideFailSign()
		{
			this.isFailSignShowing = false;

			if (this.ShowFailSignStateChanged != null)
			{
				this.ShowFailSignStateChanged(this, new TwoParamEventArgs<bool, object>(this.isFailSignShowing, new Object()));
			}
		}

        public event EventHandler<TwoParamEventArgs<bool, List<MTEnum.ChannelEnum>>> LimitTestResult;

		#endregion

		/// <summary>
		/// The new color is pushed to every limit controller of each channel controller in
		/// ChannelRippleLimitControllers, using the same RippleLimitController cast as elsewhere.
		/// </summary>
		public System.Drawing.Color LimitLineColor
		{
			get
			{
				return this.limitLineColor;
			}
			set
			{
				this.limitLineColor = value;

				foreach (ChannelRippleLimitController channelLimitController in this.ChannelRippleLimitControllers)
				{
					foreach (RippleLimitController limitController in channelLimitController.LimitControllerList)
					{
						RippleLimitController ch = limitController;
						ch.LimitLineColor = value;
					}
				}
			}
		}	
    }
    
    /// <summary>
    /// A concrete system controller that uses the base behavior without any overrides.
    /// </summary>
    [Serializable]
    internal class BasicSystemRippleLimitController : SystemRippleLimitController
    {
        internal BasicSystemRippleLimitController(SystemControl sysCtrl)
            : base(sysCtrl)
        {
        }
    }
}
