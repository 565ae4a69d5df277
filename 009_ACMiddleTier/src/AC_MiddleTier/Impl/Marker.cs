/*
 * Keeps one trace marker's state: its on and active flags, a data point index that can be
 * fractional, a cached position in the sweep's units, and the upper and lower graph values read
 * from the trace. Position and index are converted both ways through a list picked by the parent
 * collection's marker type: time, DAC, effective power or frequency. In continuous mode the index
 * is interpolated between points, and in discrete mode it is a whole point. Position and index
 * setters go through SetMrkrIndex or MarkerDataPointValue, which call UpdateMarker and recompute
 * markerPosition, and then raise a position-changed event through the parent. The search methods
 * run on the trace's graph conversion and move the marker by setting its index. Most members catch
 * exceptions and write them to the event log rather than throw.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;

using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.ActionClass;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// This class represents an implementation of a marker.
    /// </summary>
	[Serializable]
    internal class Marker : IMarker, IIMarker, ISerializable
    {
        #region Declarations

        /// <summary>
        /// Backing flag for IsOn; the IsOn setter handles the transitions, while the IsActive
        /// setter and InitializeFromClone write it directly without raising MarkerIsOnEvent.
        /// </summary>
        private bool isOn;
        /// <summary>
        /// Filled by reference from the trace's graph conversion in UpdateMarker; the public
        /// setters write it directly without refreshing the readout.
        /// </summary>
        private Single upperMarkerValue;
        private Single lowerMarkerValue;
		/// <summary>
		/// Only the constructor and MarkerLCValue write this; it is not among the serialized
		/// values, so a deserialized instance holds the float default of 0.
		/// </summary>
		private Single markerLCValue;
        /// <summary>
        /// Passed to every parent call and event argument to identify this marker; not serialized.
        /// </summary>
        private MTEnum.MarkerEnum markerNum;
        /// <summary>
        /// Almost every member reaches the trace, channel and search range through this collection
        /// without a null check, so it must be set before anything else runs.
        /// </summary>
        private IIMarkerCollection parent;
        private IMarkerDisplayInfo displayInfo;
        private bool isActive;
        /// <summary>
        /// Data point index; MarkerDataPointValue truncates it to a whole number in discrete mode
        /// and keeps the fraction in continuous mode, e.g. 12.7 stays 12.7 in continuous mode and
        /// becomes 12 in discrete mode.
        /// </summary>
        private Single mrkrIndex;
        /// <summary>
        /// Written only by SetMrkrIndex as IndexList at the truncated index and stored by
        /// serialization; MarkerDisplayIndexValue recomputes from IndexList instead of reading it.
        /// </summary>
        private Single mrkrDisplayIndex;
        /// <summary>
        /// Filled lazily by the AccessPoint property and then reused; once it is non-null it is
        /// never looked up again.
        /// </summary>
        private IIApplicationAccessPoint accessPoint;
        private IMarkerSearch markerSearch;
        /// <summary>
        /// Cached position in the units of the active list (Hz, seconds, DAC number or power);
        /// GetAppropriateMarkerPosition overwrites it each time it runs, and GetMarkerPosition
        /// returns it as stored.
        /// </summary>
        private double markerPosition;
        private IBandwidthNotchParameters notchParams;
        private IBandwidthNotchParameters bwParams;
        private IMarkerPeak markerPeak;
        private IMarkerTarget markerTarget;

        /// <summary>
        /// This event is raised when the marker turns on or off.
        /// </summary>
        public event EventHandler<AC_MiddleTierPublic.MarkerEventArgs<bool>> MarkerIsOnEvent;

        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">Parent markers</param>
        /// <param name="id">marker id</param>
        public Marker(IIMarkerCollection parent, MTEnum.MarkerEnum id)
        {
            // Everything runs inside one try, so a failure part way through leaves the later child
            // objects null while the marker is still created and returned to the caller.
            try
            {
                // The parent must be assigned first: SysCtrl below walks AccessPoint, ActionClass
                // and Parent.ParentTrace, which all depend on it.
                this.Parent = parent;
                markerNum = id;

                // Simulated is the starting value; it is replaced by whichever source below
                // answers, and it remains if that call throws into the catch.
                MTEnum.ValleNor nivmodel = MTEnum.ValleNor.Simulated;

                // SysCtrl returns null when any link from the parent to the access point is
                // missing, and the root factory is then used instead.
                if (SysCtrl != null)
                {
                    nivmodel = SysCtrl.ValleNor;
                }
                else
                {
                    nivmodel = RootFactory.Instance.GetFactory("").GetValleNor();
                }

                // Each child object receives this marker as its owner, so they can reach the
                // marker's parent and state.
                displayInfo = new MarkerDisplayInfo(this, nivmodel);
                markerSearch = new MarkerSearch(this);
                this.notchParams = new BandwidthNotchParameters(this, MTEnum.BandwidthType.Notch);
                this.bwParams = new BandwidthNotchParameters(this, MTEnum.BandwidthType.Bandwidth);
                this.markerPeak = new MarkerPeak(this);
                this.markerTarget = new MarkerTarget(this);
				markerLCValue = 0;
            }
            catch (Exception err) 
            {
                MtELWrapper.WriteErrorToEventLog("Error in Marker constructor of Marker.cs", err);
            }
        }

        #endregion

        #region Serialization
        /// <summary>
        /// Restores only the serialized values; parent, marker number, display info and LC value
        /// stay at their defaults, so members that go through Parent cannot run on this instance
        /// until a parent is set. InitializeFromClone reads only its fields and child properties.
        /// </summary>
        protected Marker(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Key names here must match the ones written in GetObjectData exactly; a mismatch
                // makes GetBoolean or GetSingle throw, and the outer catch then logs the error and
                // leaves the remaining fields at their defaults.
                this.isOn = info.GetBoolean("IsOn");
                this.upperMarkerValue = info.GetSingle("UpperMarkerValue");
                this.lowerMarkerValue = info.GetSingle("LowerMarkerValue");
                this.isActive = info.GetBoolean("IsActive");
                this.mrkrIndex = info.GetSingle("MrkrIndex");
                this.mrkrDisplayIndex = info.GetSingle("MrkrDisplayIndex");

                // Reads run in order, so a stream that has MarkerPosition but not MarkerSearch
                // keeps the position while all five child objects stay null.
                try
                {
                    /*Added For AC MT 5.10*/
                    this.markerPosition = info.GetDouble("MarkerPosition");
                    // Each child object is deserialized by the formatter through its own
                    // serialization support and cast back to its interface.
                    this.markerSearch = (IMarkerSearch)info.GetValue("MarkerSearch", typeof(IMarkerSearch));
                    this.markerTarget = (IMarkerTarget)info.GetValue("MarkerTarget", typeof(IMarkerTarget));
                    this.markerPeak = (IMarkerPeak)info.GetValue("MarkerPeak", typeof(IMarkerPeak));
                    this.bwParams = (IBandwidthNotchParameters)info.GetValue("BandwidthParams", typeof(IBandwidthNotchParameters));
                    this.notchParams = (IBandwidthNotchParameters)info.GetValue("NotchParams", typeof(IBandwidthNotchParameters));
                }
                catch (Exception)
                {
                    //ignore the variable, 4.10 objects do not have these variables.
                }
            }
            catch (Exception err)
            {
                // After a logged failure the object is still constructed, with the values read up
                // to that point.
                MtELWrapper.WriteErrorToEventLog("error in Serialization of Marker.", err);
            }
        }

        /// <summary>
        /// Functions to Serialize the Marker object.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes the same keys that the deserialization constructor reads; renaming one side
            // breaks round trips of saved markers.
            try
            {
                info.AddValue("IsOn", isOn);
                info.AddValue("UpperMarkerValue", upperMarkerValue);
                info.AddValue("LowerMarkerValue", lowerMarkerValue);
                info.AddValue("IsActive", isActive);
                info.AddValue("MrkrIndex", mrkrIndex);
                info.AddValue("MrkrDisplayIndex", mrkrDisplayIndex);
                // The position and child objects are written after the six scalar values, matching
                // the order in which the reader tolerates their absence.
                try
                {
                    // Child objects are added by reference, and the formatter serializes each one
                    // through its own GetObjectData or field layout.
                    info.AddValue("MarkerPosition", markerPosition);
                    info.AddValue("MarkerSearch", markerSearch);
                    info.AddValue("MarkerTarget", markerTarget);
                    info.AddValue("MarkerPeak", markerPeak);
                    info.AddValue("BandwidthParams", bwParams);
                    info.AddValue("NotchParams", notchParams);
                }
                catch (Exception)
                {
                    //ignore the variable, for older code these variable is not present.
                }
            }
            catch (Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("error in GetObjectData of Marker.cs", err);
            }
        }
        #endregion

        #region Internalization Cloning

        /// <summary>
        /// Used by the internalize method to update the current object with the contents of the 
        /// serilization marker.
        /// </summary>
        /// <param name="clone">Marker object serialized.</param>
        internal void InitializeFromClone(Marker clone)
        {
            // Copies state from a deserialized marker into this live one, which keeps its own
            // parent, number, display info and event subscribers; no events are raised and the
            // parent is not told of a change in the on or active state.
            try
            {
                // These assignments bypass the IsOn and IsActive setters, so SetActiveMarker,
                // SetAnyMarkerOn and UpdateMarker are not called, and the upper and lower values
                // stay as stored until the next update.
                this.isActive = clone.isActive;
                this.isOn = clone.isOn;
                this.upperMarkerValue = clone.upperMarkerValue;
                this.lowerMarkerValue = clone.lowerMarkerValue;
                this.mrkrDisplayIndex = clone.mrkrDisplayIndex;
                this.mrkrIndex = clone.mrkrIndex;
                // If a child copy below throws, the scalar values copied so far remain, and the
                // exception is logged.
                this.markerPosition = clone.markerPosition;

                ((MarkerSearch)this.markerSearch).InitializeFromClone(clone.MarkerSearch);
                ((MarkerTarget)this.markerTarget).InitializeFromClone(clone.MarkerTarget);
                ((MarkerPeak)this.markerPeak).InitializeFromClone(clone.MarkerPeak);
                ((BandwidthNotchParameters)bwParams).InitializeFromClone(clone.BandwidthParameters);
                ((BandwidthNotchParameters)notchParams).InitializeFromClone(clone.NotchParameters);
            }
            catch (Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of Marker.cs", err);
            }
        }

        #endregion

        /// <summary>
        /// Sets the marker to default state.
        /// </summary>
        internal void DefaultMarker()
        {
            // Goes through the IsOn setter, so MarkerIsOnEvent is raised and the parent's active
            // marker is cleared if it was this one; turning the marker off first also makes the
            // UpdateMarker inside the next setter skip the graph read.
            IsOn = false;
            // If the index was not already 0, this still recomputes the position and raises a
            // position-changed event even though the marker is off.
            MarkerDataPointValue = 0f;
            // Tracking and the search type are reset before the child DefaultSetup calls, and
            // Maximum is the search that PerformSearch runs next.
            this.MarkerSearch.Tracking = false;
            this.MarkerSearch.SearchType = MTEnum.MarkerSearchType.Maximum;
            ((MarkerSearch)this.MarkerSearch).DefaultSetup();
            ((MarkerTarget)this.MarkerTarget).DefaultSetup();
            ((MarkerPeak)this.MarkerPeak).DefaultSetup();
            ((BandwidthNotchParameters)bwParams).DefaultSetup();
            ((BandwidthNotchParameters)notchParams).DefaultSetup();
        }

        #region Properties
        public MTEnum.MarkerEnum MarkerNum
        {
            get { return markerNum; }
            // Changing the number changes the identity used in every later parent call and event
            // argument.
            set { markerNum = value; }
        }

        public IIMarkerCollection Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        internal MTEnum.ChannelEnum ChanNum
        {
            // Channel and trace numbers are read from the parent each time, so they follow the
            // parent if it is reassigned.
            get { return parent.ChanNum; }
        }

        internal MTEnum.TraceEnum TraceNum
        {
            get { return parent.TraceNum; }
        } 

        private MTEnum.ApplicationEnum AppName
        {
            // Constant used in most event arguments; the MarkerDisplayIndexValue setter instead
            // asks the channel's active application for its name.
            get { return MTEnum.ApplicationEnum.Network; }
        }

        /// <summary>
        /// This property sets the marker to on or off
        /// This property also forces the marker to become the active marker, upon turning it on.
        /// By now the corresponding mimic method that have different signatures are also created.
        /// This property is being accessed heavily from the mimic layer
        /// </summary>
        public bool IsOn
        {
            // The getter reads the flag only; the setter below does the parent bookkeeping and
            // always raises MarkerIsOnEvent, even when the value does not change.
            get { return isOn; }
            set
            {
                try
                {
                    // Setting the current value skips all the bookkeeping, but the finally block
                    // still runs and raises the event.
                    if (value != isOn)
                    {
                        // The flag is stored before the parent calls, so the parent and
                        // UpdateMarker already see the new state.
                        isOn = value;

                        if (value)
                        {
                            // A marker that is not active is made the parent's active marker; one
                            // that is already active only reports the turn-on to the parent.
                            if (!isActive)
                            {
                                Parent.SetActiveMarker(this.MarkerNum);
                            }
                            else
                            {
                                Parent.MarkerTurnOnOffChange(this.MarkerNum);
                            }

                            // Reads the graph values for the current index now that the marker is
                            // on.
                            UpdateMarker();
                        }
                        else
                        {
                            // Turning off the parent's active marker leaves the parent with no
                            // active marker; this marker's own isActive field is not changed here.
                            if (Parent.ActiveMarkerNum == MarkerNum)
                            {
                                Parent.SetActiveMarker(MTEnum.MarkerEnum.None);
                            }
                        }

                        // Called after either transition so the parent can recompute its
                        // any-marker-on state.
                        Parent.SetAnyMarkerOn();

                    }
                }
                catch (Exception err)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in IsOn of Marker.cs", err);
                }
                finally
                {
                    // Built in finally, so subscribers are notified with the current state even
                    // after the try logged an exception.
                    AC_MiddleTierPublic.MarkerEventArgs<bool> e = new MarkerEventArgs<bool>(this.isOn, this.markerNum, this.IsActive, this.ChanNum, this.AppName, this);
                    if (MarkerIsOnEvent != null)
                        MarkerIsOnEvent(this, e);
                }
            }

        }

        /// <summary>
        /// This function updates the marker index for which the
        /// readout and the marker value is calculated, it works
        /// by making calculating the closest index for the latest
        /// marker position specified, so it can be upper or the lower graph type
        /// 
        /// This function is being correctly invoked from all the places.
        /// </summary>
        public void UpdateMarkerIndex()
        {
            // Re-derives the index from the stored position, for example after the sweep list has
            // changed. The lock only serializes calls to this method on the same marker, because
            // no other member takes it.
            try
            {
                lock (this)
                {
                    if (this.IsOn)
                    {
                        // FindAppropriateIndex returns a whole list index, which is refined here
                        // into a fractional index in continuous mode. In discrete mode
                        // SetMrkrIndex also recomputes the position, while in continuous mode it
                        // keeps the stored position.
                        Single closestIndex = this.FindAppropriateIndex(markerPosition);
                        SetMrkrIndex(GetAppropriateMarkerIndexForContinuousMode(closestIndex, markerPosition), parent.IsDiscreteMode);

                        // In continuous mode, or while the channel is updating all markers, a
                        // stored position that has fallen outside the list's first-to-last range
                        // is replaced by the position derived from the new index.
                        if (!Parent.IsDiscreteMode || Parent.ParentChanMrkr.InUpdateAllMarker)
                        {
                            double maxPosition = 0, minPosition = 0;
                            GetMaxMinMarkerPosition(ref minPosition, ref maxPosition);
                            if (markerPosition < minPosition || markerPosition > maxPosition)
                            {
                                markerPosition = this.GetAppropriateMarkerPosition();
                            }
                        }
                        // Runs even when SetMrkrIndex skipped its update because the index was
                        // unchanged, so the graph values are refreshed from new trace data.
                        UpdateMarker();
                    }
                }
            }
            catch (Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Error in UpdateMarker of Marker.cs", err);
            }
        }

        /// <summary>
        /// Update marker point.
        /// Get the marker value from the upper and lower display buffers.
        /// </summary>
        public void UpdateMarker()
        {
            // Does nothing while the marker is off, so values read earlier stay in the fields
            // until it is turned on again.
            try
            {
                if (this.IsOn)
                {
                    
                    // The discrete read takes the value at the point, and the interpolated read
                    // blends neighbouring points for a fractional index. Both calls receive
                    // mrkrIndex by reference and may change it.
                    if (Parent.IsDiscreteMode)
                    {
                        Parent.ParentTrace.GraphTypeConversion.GetMrkrValue(ref mrkrIndex, ref upperMarkerValue, ref lowerMarkerValue);
                    }
                    else
                    {
                        Parent.ParentTrace.GraphTypeConversion.GetMrkrInterpolatedValue(ref mrkrIndex, ref upperMarkerValue, ref lowerMarkerValue);
                    }
                    // A position of exactly 0 is treated as not yet computed;
                    // GetAppropriateMarkerPosition stores its own result into markerPosition, so
                    // the discarded return value is not needed.
                    if (markerPosition == 0)
                    {
                        GetAppropriateMarkerPosition();
                    }

                    ((MarkerDisplayInfo)displayInfo).UpdateReadoutString();

                    // Statistics are refreshed only for the active marker or for the delta
                    // reference marker, whose values other markers' delta readouts subtract.
                    if ((IsActive) || (MarkerNum == MTEnum.MarkerEnum.DeltaRef))
                    {
                        Parent.UpdateStatisticInfoIfNeeded(this.MarkerNum);
                    }
                }

            }
            catch (Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Error in UpdateMarker of Marker.cs", err);
            }
        }

        /// <summary>
        /// Gets the access point of the channel, fetched once from the active action class.
        /// </summary>
        private IIApplicationAccessPoint AccessPoint
        {
            // A null result is not cached, so the lookup is retried on every read until the action
            // class and its channel components exist.
            get
            {
                if (accessPoint == null)
                {
                    try
                    {
                        if (this.ActionClass != null)
                        {
                            accessPoint = this.ActionClass.ChannelComponents;
                        }
                        else
                        {
                            accessPoint = null;
                        }
                    }
                    catch (NullReferenceException)
                    {
                        accessPoint = null;
                    }
                }
                return accessPoint;
            }
        }

        /// <summary>
        /// Gets the active action class of the marker's channel.
        /// </summary>
        private IIActionClass ActionClass
        {
            // Walks parent, trace, system control and the channel's action collection; a null
            // anywhere on the way ends as a null result through the NullReferenceException
            // handler.
            get
            {
                try
                {
                    // The cast to the concrete SystemControl is needed for
                    // ActionCollectionInstance, which is indexed by this marker's channel.
                    SystemControl sysControl = (SystemControl)Parent.ParentTrace.SysCtrl;
                    if (sysControl.ActionCollectionInstance != null)
                    {
                        return sysControl.ActionCollectionInstance[ChanNum].ActiveAppActionObj;
                    }
                    return null;
                }
                catch (NullReferenceException)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets the helper of the parent marker collection.
        /// </summary>
        private MarkerCollectionHelper HelperRoutine
        {
            // The helper methods below are one-line forwards to this object, so they can be passed
            // as Converter delegates to List.ConvertAll.
            get { return Parent.Helper; }
        }

        /// <summary>
        /// Tells whether the index has a fractional part.
        /// </summary>
        private bool IsFractionalValue(Single index)
        {
            return HelperRoutine.IsFractionalValue(index);
        }

        /// <summary>
        /// Gets the port driving the parent trace.
        /// </summary>
        private MTEnum.PortNumberEnum GetParentTraceDrivingPort()
        {
            return HelperRoutine.GetParentTraceDrivingPort();
        }

        /// <summary>
        /// Converts an unsigned value to double.
        /// </summary>
        private double UintToDouble(UInt32 value)
        {
            return HelperRoutine.UintToDouble(value);
        }

        /// <summary>
        /// Converts a float value to double.
        /// </summary>
        private double FloatToDouble(float value)
        {
            return HelperRoutine.FloatToDouble(value);
        }

        /// <summary>
        /// Gets the list of display indexes.
        /// </summary>
        private List<int> IndexList
        {
            // Maps a display data point number to the entry used in the frequency, time and power
            // lists; the DAC list is indexed directly without it.
            get { return HelperRoutine.IndexList; }
        }

        /// <summary>
        /// Gets the system control of the access point.
        /// </summary>
        public ISystemControl SysCtrl
        {
            // Returns null while the access point is not yet available; the constructor relies on
            // this to fall back to the root factory.
            get
            {
                try
                {
                    if (AccessPoint != null)
                    {
                        return AccessPoint.SysControl;
                    }
                    return null;
                }
                catch (NullReferenceException)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets or sets the marker LC value.
        /// </summary>
        public float MarkerLCValue
        {
            get { return this.markerLCValue; }
            set { this.markerLCValue = value; }
        }

        /// <summary>
        /// Gets Marker position, it directly returns the marker position without recalculation.
        /// </summary>
        public double GetMarkerPosition
        {
            // Returns the cached value without the discrete-mode recalculation that MarkerPosition
            // does.
            get
            {
                return this.markerPosition;
            }
        }

        /// <summary>
        /// Checks to calculate a proper value for the Marker.
        /// </summary>
        public double MarkerPosition
        {
            get
            {
                // In continuous mode the cached value is returned, because it can lie between
                // points and recomputing from the index would round it.
                if (!Parent.IsDiscreteMode)
                {
                    return markerPosition;
                }
                else
                {
                    // While the channel updates all markers, the cached position is kept so it can
                    // be used to find the new index; otherwise it is derived again from the index,
                    // which also refreshes the cache.
                    if (Parent.ParentChanMrkr.InUpdateAllMarker)
                    {
                        return markerPosition;
                    }
                    return GetAppropriateMarkerPosition();
                }            
            }
            set 
            {
                // The old position is recomputed from the current index, which also overwrites the
                // cache, so the later comparison is against the point-derived position and not
                // against any earlier unsnapped value.
                double oldPosition = markerPosition = GetAppropriateMarkerPosition();
                try
                {
                    // Setting a position turns the marker on through IsOn, with its parent
                    // bookkeeping and event.
                    if (!IsOn)
                    {
                        this.IsOn = true;
                    }
                    // Continuous example with a list of 1.0, 1.1 and 1.2 GHz and a value of 1.03
                    // GHz: the closest index is 0, the refined index is 0.3, SetMrkrIndex derives
                    // a position from 0.3, and because 1.03 GHz is in range the exact request is
                    // then stored.
                    int closestIndex = FindAppropriateIndex(value);
                    if (!Parent.IsDiscreteMode)
                    {
                        double newIndex = GetAppropriateMarkerIndexForContinuousMode(closestIndex, value);
                        SetMrkrIndex((float)newIndex, true);
                        double maxPosition = 0, minPosition = 0;
                        GetMaxMinMarkerPosition(ref minPosition, ref maxPosition);
                        // A value outside the first-to-last range keeps the position derived from
                        // the clamped index instead of the request.
                        if (value >= minPosition && value <= maxPosition)
                        {
                            this.markerPosition = value;
                        }
                    }
                    else
                    {
                        // Discrete mode snaps to the nearest whole point, and SetMrkrIndex stores
                        // that point's position.
                        SetMrkrIndex(closestIndex, true);
                    }
                }
                catch (Exception errMsg)
                {
                    MtELWrapper.WriteErrorToEventLog(errMsg);
                }
                finally
                {
                    // Fires whenever the request differs from the old position, even if it snapped
                    // back to the same point, e.g. asking for 1.0001 GHz when the marker is
                    // already at the 1.0 GHz point. It also fires after a logged exception.
                    if (value != oldPosition)
                    {
                        Parent.FireMarkerPositionChangedEvent(new MarkerEventArgs<double>(MarkerPosition, markerNum,
                                                                                      IsActive, ChanNum,
                                                                                      MTEnum.ApplicationEnum.Network, this));
                    }
                }
            }
        }

        /// <summary>
        /// This function calculates the index for a given position, so that the
        /// marker is set for a correct frequency.
        /// </summary>
        /// <param name="value">Frequency to be set.</param>
        private int FindAppropriateIndex(double value)
        {
            // Returns a whole index into the list chosen by marker type. For the time types a
            // missing time list throws VNAArgumentException to the caller instead of returning 0.
            int result = 0;
            switch(Parent.MarkerType)
            {
                case MTEnum.MarkerTypeEnum.MagVsTime:
                case MTEnum.MarkerTypeEnum.PhaseVsTime :
                    List<double> timeList = Parent.ParentTrace.TimeDomain.RangeSetup.TimeList;
                    if (timeList != null)
                    {
                        result = ActionHelper.FindClosestPositionalValue(value, timeList);
                    }
                    else
                    {
                        throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.VNAServerDisplayError, "No Time list Available.", "Not Ready.");
                    }
                    break;
                case MTEnum.MarkerTypeEnum.MagVsDAC:
                    List<UInt32> dacList = SysCtrl.Diagnostics.TroubleShooting.DacListControl.DacList;
                    // The DAC list is converted to doubles on every call, so the search runs on a
                    // fresh copy.
                    List<double> convertedDacList = dacList.ConvertAll<double>(new Converter<UInt32, double>(UintToDouble));
                    result = ActionHelper.FindClosestPositionalValue(value, convertedDacList);
                    break;
                case MTEnum.MarkerTypeEnum.MagVsPower:
                    List<float> powerEffList = ((PowerSweepPortPower)GetAppropriatePowerSweepPort).EffPowerList;
                    // The power search uses the float list, so the requested value is narrowed to
                    // float first.
                    result = ActionHelper.FindClosestPositionalValue((float)value, powerEffList);
                    break;
                default:
                    // Searches the frequency list with the CW flag, and the result is then refined
                    // a second time against FrequencyIndexes.
                    result = ActionHelper.FindClosestValue(value, AccessPoint.CwMode.IsCwOn, false, AccessPoint.FrequencyList, AccessPoint.FrequencyIndexes);
                    //optimization for Y scale and bandwidth display at B-Machine display update
                    result = ActionHelper.FindClosestIndexValue(result, AccessPoint.FrequencyIndexes);
                    break;
            }
            return result;
        }

        /// <summary>
        /// This is the new MDP closest index calculation method for continuous mode, and henceforth 
        /// needed to be used for all the maker calculation methods.
        /// </summary>
        /// <param name="closestIndex">The so far closest index.</param>
        /// <param name="afreq">The target position for which to calculate the mdp.</param>
        /// <returns>The correct mdp.</returns>
        private Single GetAppropriateMarkerIndexForContinuousMode(Single closestIndex, double afreq)
        {
            // Turns a whole closest index into a fractional one by linear interpolation between
            // the two list entries that bracket the requested position; in discrete mode the index
            // is returned unchanged.
            Single mdp = 0;
            try
            {
                if (Parent.IsDiscreteMode)
                {
                    return (float)closestIndex;
                }

                double targetPosition, newPosition;
                double newClosestMarkerIndex = closestIndex;
                int integralMdp = (int)closestIndex;
                // maxDis is the last display point; an index at or past the display point count is
                // clamped to it before any list lookup.
                int maxDis = Parent.ParentTrace.ActionClass.DisplayDatapoints - 1;
                if (integralMdp >= Parent.ParentTrace.ActionClass.DisplayDatapoints)
                {
                    integralMdp = Parent.ParentTrace.ActionClass.DisplayDatapoints - 1;
                }
                List<double> markerPositionList = null;

                // Selects the same list as GetAppropriateListRange, but the DAC and power branches
                // build their own converted copies here.
                switch (Parent.MarkerType)
                {
                    case MTEnum.MarkerTypeEnum.MagVsTime:
                    case MTEnum.MarkerTypeEnum.PhaseVsTime:
                        markerPositionList = Parent.ParentTrace.TimeDomain.RangeSetup.TimeList;
                        break;
                    case MTEnum.MarkerTypeEnum.MagVsDAC:
                        List<UInt32> dacList = SysCtrl.Diagnostics.TroubleShooting.DacListControl.DacList;
                        markerPositionList = dacList.ConvertAll<double>(new Converter<UInt32, double>(UintToDouble));
                        break;
                    case MTEnum.MarkerTypeEnum.MagVsPower:
                        List<float> powerEffList = ((PowerSweepPortPower)GetAppropriatePowerSweepPort).EffPowerList;
                        markerPositionList = powerEffList.ConvertAll<double>(new Converter<float, double>(FloatToDouble));
                        break;
                    default:
                        markerPositionList = AccessPoint.FrequencyList;
                        break;
                }


                // DAC lists are indexed directly by point; every other type maps the point through
                // IndexList first.
                if (this.Parent.MarkerType == MTEnum.MarkerTypeEnum.MagVsDAC)
                {
                    //no Segments, markerIndex is continous in all cases
                    newPosition = markerPositionList[integralMdp];
                    // When the request is at or beyond the closest point, the bracket is that
                    // point and the next one; at the last point both ends are the same entry.
                    if (afreq >= newPosition)
                    {
                        if (integralMdp == maxDis)
                        {
                            targetPosition = markerPositionList[integralMdp];
                        }
                        else
                        {
                            targetPosition = markerPositionList[integralMdp + 1];
                        }

                        newPosition = markerPositionList[integralMdp];
                        newClosestMarkerIndex = (double)integralMdp;
                    }
                    else
                    {
                        // When the request is before the closest point, the bracket is the
                        // previous point and this one; at point 0 both ends are entry 0.
                        targetPosition = markerPositionList[integralMdp];

                        if (integralMdp == 0)
                        {
                            newPosition = markerPositionList[0];
                            newClosestMarkerIndex = 0;
                        }
                        else
                        {
                            newPosition = markerPositionList[integralMdp - 1];
                            newClosestMarkerIndex = integralMdp - 1;
                        }
                    }
                }
                else
                {
                    // Example with entries 1.0, 1.1 and 1.2 GHz, closest index 1 and a request of
                    // 1.07 GHz: since 1.07 < 1.1, the bracket is 1.0 to 1.1 from index 0, which
                    // gives 0 + 0.07 / 0.1 = 0.7.
                    newPosition = markerPositionList[this.IndexList[integralMdp]];
                    if (afreq >= newPosition)
                    {
                        newPosition = markerPositionList[this.IndexList[integralMdp]];
                        if (integralMdp == maxDis)
                        {
                            targetPosition = markerPositionList[this.IndexList[integralMdp]];
                        }
                        else
                        {
                            targetPosition = markerPositionList[this.IndexList[integralMdp + 1]];
                        }

                        newClosestMarkerIndex = (double)integralMdp;
                    }
                    else
                    {
                        targetPosition = markerPositionList[this.IndexList[integralMdp]];

                        if (integralMdp == 0)
                        {
                            newPosition = markerPositionList[this.IndexList[0]];
                            newClosestMarkerIndex = 0d;
                        }
                        else
                        {
                            newPosition = markerPositionList[this.IndexList[integralMdp - 1]];
                            newClosestMarkerIndex = integralMdp - 1;
                        }
                    }
                }

                // A zero-width bracket, as at either end of the list, or a decreasing pair gives a
                // fraction of 0, so the index stays on the bracket's lower point.
                double denominator = (targetPosition - newPosition);
                double fraction = 0d;
                if (denominator > 0)
                {
                    fraction = ((afreq - newPosition) / denominator);
                }
                mdp = (float)(newClosestMarkerIndex + fraction);

                //adding correction for last data point
                if (mdp >= Parent.ParentTrace.ActionClass.DisplayDatapoints)
                {
                    mdp = Parent.ParentTrace.ActionClass.DisplayDatapoints - 1;
                }
                return mdp;
            }
            catch (Exception err)
            {
                // After a logged exception the method returns 0, and the caller moves the marker
                // to the first point.
                MtELWrapper.WriteErrorToEventLog("Error in GetAppropriateMarkerIndexForContinuousMode of Marker.cs", err);
           
            }
            return mdp;
        }
       
        /// <summary>
        /// Get the marker position in frequency space.
        /// </summary>
        /// <returns>Marker position in Hz</returns>
        private double GetAppropriateMarkerPosition()
        {
            // Converts the current index into a position. A fractional index in continuous mode is
            // interpolated; otherwise the index is clamped into the list and the entry at that
            // point is read. The result is stored into markerPosition even after an exception.
            double result = 0d;
            try
            {
                bool shouldFind = true;
                #region GetAppropriateMarkerPosition
                // Only continuous mode with a non-whole index interpolates; whole indexes, and
                // every index in discrete mode, use the lookup in the switch below.
                if (!Parent.IsDiscreteMode && IsFractionalValue(MarkerDataPointValue))
                {
                    double maxPosition = 0, minPosition = 0;
                    shouldFind = false;
                    // The upper bracketing point is the ceiling of the index and the lower one is
                    // the point before it; the upper one is clamped to the last display point.
                    double mdp = System.Math.Ceiling(MarkerDataPointValue);
                    double freq1 = 0, freq2 = 0;
                    double distanceToP1 = MarkerDataPointValue;
                    int target = (int)mdp;
                    if (target >= Parent.ParentTrace.ActionClass.DisplayDatapoints)
                    {
                        target = Parent.ParentTrace.ActionClass.DisplayDatapoints - 1;
                    }

                    List<double> myFreqList = GetAppropriateListRange();
                    maxPosition = myFreqList[myFreqList.Count - 1];

                    if (Parent.MarkerType == MTEnum.MarkerTypeEnum.MagVsDAC)
                    {
                        freq2 = myFreqList[target];
                        freq1 = myFreqList[target - 1];
                        maxPosition = myFreqList[Parent.ParentTrace.ActionClass.DisplayDatapoints - 1];
                    }
                    else
                    {
                        freq2 = myFreqList[this.IndexList[target]];
                        freq1 = myFreqList[this.IndexList[target - 1]];
                        maxPosition = myFreqList[this.IndexList[Parent.ParentTrace.ActionClass.DisplayDatapoints - 1]];
                    }
                    // Example with points 2 and 3 at 1.2 and 1.3 GHz and index 2.25: target 3,
                    // distance |2.25 - 2| = 0.25, result 1.2 + 0.25 × 0.1 = 1.225 GHz.
                    double distanceBetweenP2AndP1 = freq2 - freq1;
                    double distanceToP1point = target - 1;
                    double distanceToP2 = System.Math.Abs(distanceToP1 - distanceToP1point);
                    result = freq1 + distanceBetweenP2AndP1 * distanceToP2;
                    // With 100 display points and index 99.5, target is clamped to 99, the
                    // distance becomes 1.5 from point 98, and the position overshoots point 99;
                    // this cap pulls it back to the last display position.
                    if (result > maxPosition)
                    {
                        result = maxPosition;
                    }
                }
                #endregion
                if (shouldFind)
                {
                    switch (Parent.MarkerType)
                    {
                        case MTEnum.MarkerTypeEnum.MagVsTime:
                        case MTEnum.MarkerTypeEnum.PhaseVsTime:
                            List<double> timeList = Parent.ParentTrace.TimeDomain.RangeSetup.TimeList;
                            // Clamping goes through the MarkerDataPointValue setter, which itself
                            // calls UpdateMarker and this method again, and raises a
                            // position-changed event.
                            if (MarkerDataPointValue > this.IndexList.Count - 1)
                            {
                                MarkerDataPointValue = this.IndexList.Count - 1;
                            }
                            else if (MarkerDataPointValue < 0)
                            {
                                MarkerDataPointValue = 0;
                            }
                            // Without a time list the frequency list is used through IndexList
                            // instead.
                            if (timeList != null)
                            {
                                result = timeList[(int)MarkerDataPointValue];
                            }
                            else
                            {
                                result = AccessPoint.FrequencyList[this.IndexList[(int)MarkerDataPointValue]];
                            }
                            break;
                        case MTEnum.MarkerTypeEnum.MagVsDAC:
                            // DAC values are read directly by point number and converted from
                            // UInt32 to double.
                            List<UInt32> dacList = SysCtrl.Diagnostics.TroubleShooting.DacListControl.DacList;
                            if (MarkerDataPointValue > dacList.Count - 1)
                            {
                                MarkerDataPointValue = dacList.Count - 1;
                            }
                            else if (MarkerDataPointValue < 0)
                            {
                                MarkerDataPointValue = 0;
                            }
                            result = Convert.ToDouble(dacList[(int)MarkerDataPointValue]);
                            break;
                        case MTEnum.MarkerTypeEnum.MagVsPower:
                            // Power values come from the effective power list of the port that
                            // drives the parent trace.
                            List<float> powerEffList = ((PowerSweepPortPower)GetAppropriatePowerSweepPort).EffPowerList;
                            if (MarkerDataPointValue > powerEffList.Count - 1)
                            {
                                MarkerDataPointValue = powerEffList.Count - 1;
                            }
                            else if (MarkerDataPointValue < 0)
                            {
                                MarkerDataPointValue = 0;
                            }
                            result = Convert.ToDouble(powerEffList[(int)MarkerDataPointValue]);
                            break;
                        default:
                            // The default type covers frequency sweeps: the point is mapped
                            // through IndexList into the access point's frequency list.
                            if (MarkerDataPointValue > IndexList.Count - 1)
                            {
                                MarkerDataPointValue = IndexList.Count - 1;
                            }
                            else if (MarkerDataPointValue < 0)
                            {
                                MarkerDataPointValue = 0;
                            }
                            result = AccessPoint.FrequencyList[IndexList[(int)MarkerDataPointValue]];
                            break;
                    }
                }
            }
            catch (Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetAppropriateMarkerPosition of Marker.cs", err);
            }
            // Every call refreshes the cache, including calls made only to read the position.
            markerPosition = result;
            return result;
        }

        /// <summary>
        /// Get marker display index.
        /// </summary>
        /// <returns>Marker display index</returns>
        private Single GetAppropriateMarkerDisplayIndex()
        {
            // Maps the truncated index through IndexList; an index outside the list is logged and
            // gives 0.
            Single result = 0;
            try
            {
                result = IndexList[(int)MarkerDataPointValue];
            }
            catch (Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetAppropriateMarkerDisplayIndex of Marker.cs", err);
            }
            return result;
        }

        /// <summary>
        /// Gets the maximum and minimum marker position.
        /// </summary>
        /// <param name="max">Maximum position.</param>
        /// <param name="min">Minimum position.</param>
        private void GetMaxMinMarkerPosition(ref double min, ref double max)
        {
            // Has no try of its own, so an index outside a list is thrown to the caller's catch.
            // The default max is the last list entry, which the branches narrow to the last
            // display point.
            List<double> myFreqList = this.GetAppropriateListRange();
            int target = 0;
            max = myFreqList[myFreqList.Count - 1];
            if (this.Parent.MarkerType == MTEnum.MarkerTypeEnum.MagVsDAC)
            {
                // For DAC markers both limits are the DAC list positions themselves. The method
                // returns here without taking the switch.
                min = myFreqList[0];
                max = myFreqList[Parent.ParentTrace.ActionClass.DisplayDatapoints - 1];
                return;
            }
            switch (parent.MarkerType)
            {
                case MTEnum.MarkerTypeEnum.MagVsTime:
                case MTEnum.MarkerTypeEnum.PhaseVsTime:
                    // Time types take the entry at the last display point when the time list is
                    // that long, and otherwise keep the last entry.
                    min = myFreqList[0];
                    target = Parent.ParentTrace.ActionClass.DisplayDatapoints;
                    if (target <= myFreqList.Count)
                    {
                        max = myFreqList[target - 1];
                    }
                    break;
                default:
                    // Example with 201 display points over a 401-entry frequency list where
                    // IndexList[200] is 400: min is the entry at IndexList[0] and max is entry
                    // 400.
                    min = myFreqList[this.IndexList[0]];
                    target = Parent.ParentTrace.ActionClass.DisplayDatapoints;
                    if (target <= IndexList.Count && IndexList[target - 1] <= myFreqList.Count)
                    {
                        max = myFreqList[this.IndexList[Parent.ParentTrace.ActionClass.DisplayDatapoints - 1]];
                    }
                    break;
            }
        }
        

        /// <summary>
        /// Gets the Appropriate List Range Depending upon the Marker Type.
        /// </summary>
        /// <returns></returns>
        private List<double> GetAppropriateListRange()
        {
            // Returns the shared time or frequency list itself, but a newly converted copy of the
            // DAC or power list, so changes to the returned list reach the source only for time
            // and frequency.
            List<double> result = null;
            switch (Parent.MarkerType)
            {
                case MTEnum.MarkerTypeEnum.MagVsTime:
                case MTEnum.MarkerTypeEnum.PhaseVsTime:
                    result = Parent.ParentTrace.TimeDomain.RangeSetup.TimeList;
                    break;
                case MTEnum.MarkerTypeEnum.MagVsDAC:
                    List<UInt32> dacModeList = SysCtrl.Diagnostics.TroubleShooting.DacListControl.DacList;
                    result = dacModeList.ConvertAll<double>(new Converter<UInt32, double>(UintToDouble));
                    break;
                case MTEnum.MarkerTypeEnum.MagVsPower:
                    List<float> effPowerList = ((PowerSweepPortPower)GetAppropriatePowerSweepPort).EffPowerList;
                    result = effPowerList.ConvertAll<double>(new Converter<float, double>(FloatToDouble));
                    break;
                default:
                    result = AccessPoint.FrequencyList;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Method to return an appropriate power sweep port, depending upon the type of marker.
        /// Now for other than the magvspower, we depend upon the first port always.
        /// </summary>
        /// <returns>returns the out_PowerSweepPortPower power sweep port for the applicable type.</returns>
        private IPowerSweepPortPower GetAppropriatePowerSweepPort
        {
            get
            {
                // Indexes the port power collection by the port that drives the parent trace.
                return AccessPoint.PowerSweepPortPowerCollection[GetParentTraceDrivingPort()];
            }
        }
        #endregion

        #region Mimic Calls

        /// <summary>
        /// This property gets or sets the marker position in Hertz.
        /// Typically different from the Get or Set object method which
        /// accepts the position in unit or in gets the position in unit.
        /// </summary>
        public double DeltaMarkerPosition
        {
            // Example with the reference marker at 1.0 GHz and this one at 1.25 GHz: the getter
            // gives 0.25 GHz, and setting 0.1 GHz moves this marker to 1.1 GHz through the
            // MarkerPosition setter, with its snapping and events.
            get { return MarkerPosition - parent.DeltaRefMarker.MarkerPosition; }
            set { MarkerPosition = value + parent.DeltaRefMarker.MarkerPosition; }
        }

        /// <summary>
        /// This property returns the marker value in Upper Graph
        /// </summary>
        public Single UpperMarkerValue
        {
            get { return upperMarkerValue; }
            set { upperMarkerValue = value; }
        }

        /// <summary>
        /// This property returns the marker value in Lower Graph
        /// </summary>
        public Single LowerMarkerValue
        {
            get { return lowerMarkerValue; }
            set { lowerMarkerValue = value; }
        }

        /// <summary>
        /// This property return or sets whether the marker is active
        /// By now it is being accessed by the mimic layer and in middle tier only by the markerCollection routine.
        /// </summary>
        public bool IsActive
        {
            get { return isActive; }
            internal set
            {
                // Activating a marker that is off sets the flag directly instead of going through
                // IsOn, so no MarkerIsOnEvent is raised and UpdateMarker is not called; only
                // SetAnyMarkerOn runs. Deactivating does not turn the marker off.
                try
                {
                    isActive = value;

                    // Turn marker on if we are setting it to active. 
                    if (value && !IsOn)
                    {
                        isOn = true;
                        parent.SetAnyMarkerOn();
                    }

                }
                catch (Exception err)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in IsActive of Marker.cs", err);
                }

            }
        }

        /// <summary>
        /// This property will return the datapoint value.
        /// </summary>
        public Single MarkerDataPointValue
        {
            get { return (Single)mrkrIndex; }
            set
            {
                try
                {
                    // The comparison is made before clamping and truncation, so in discrete mode
                    // setting 3.8 while at 3 still stores 3, recomputes the position and fires the
                    // event.
                    if (mrkrIndex != value)
                    {
                        // Negative requests are clamped to 0 here; an index past the last point is
                        // clamped later, inside GetAppropriateMarkerPosition.
                        if (value < 0)
                        {
                            value = 0;
                        }

                        if (Parent.IsDiscreteMode)
                        {
                            mrkrIndex = (int)value;
                        }
                        else
                        {
                            mrkrIndex = value;
                        }
                        // The order matters: UpdateMarker may adjust mrkrIndex by reference, and
                        // the position is then derived from the result before the event reports
                        // it. mrkrDisplayIndex is not updated on this path.
                        UpdateMarker();
                        markerPosition = GetAppropriateMarkerPosition();

                        Parent.FireMarkerPositionChangedEvent(new MarkerEventArgs<Double>(MarkerPosition, markerNum, IsActive, ChanNum, AppName, this));
                    }
                }
                catch (Exception err)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in MarkerDataPointValue of Marker.cs", err);
                }
            }
        }

        /// <summary>
        /// Checks that the action class and its channel components are available.
        /// </summary>
        /// <returns>true if the action class can be used.</returns>
        private bool CheckActionClassValid()
        {
            // Evaluates ActionClass again for each check, each time walking from the parent to the
            // channel's action object.
            bool result = false;
            if (this.ActionClass != null && this.ActionClass.ChannelComponents != null && this.ActionClass.ChannelComponents.ApplicationConfiguration != null)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Responsible for testing if the Mimic call from the driver is from the 
        /// frequency list change, as frequency list change now holds the marker 
        /// value too, in the set method below.
        /// </summary>
        /// <returns>whether the call came from list change, or the driver.</returns>
        private bool CheckIfCallFromFreqListChange()
        {
            // True while the channel's action has the UpdateFreqList flag set; SetMrkrIndex then
            // refreshes even when the index is unchanged, because the list behind the index has
            // changed.
            bool result = false;
            if (this.CheckActionClassValid() && this.ActionClass.LocalAction.AnyOn(ActionBitField.Flag.UpdateFreqList))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Set the marker datapoints value, findPosition tells whether 
        /// the position find is required.
        /// </summary>
        /// <param name="index">Marker data point value</param>
        /// <param name="findPosition">Whether the positiona find is required or not.</param>
        private void SetMrkrIndex(Single index, bool findPosition)
        {
            try
            {
                // The index is stored as given, with no truncation; the callers pass whole numbers
                // in discrete mode. No position-changed event is raised here, so callers raise
                // their own.
                if (index != mrkrIndex || CheckIfCallFromFreqListChange())
                {
                    mrkrIndex = index;
                    // An index outside IndexList throws here, after mrkrIndex was already changed,
                    // and the rest of the update is skipped and logged.
                    mrkrDisplayIndex = IndexList[(int)index];
                    UpdateMarker();
                    if (findPosition)
                    {
                        // When findPosition is false the cached position is kept;
                        // UpdateMarkerIndex uses this in continuous mode to keep a position that
                        // lies between points.
                        markerPosition = GetAppropriateMarkerPosition();
                    }
                }
            }
            catch (Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetMrkrIndex of Marker.cs", err);
            }
        }

        /// <summary>
        /// Set the marker datapoints value and find its position.
        /// </summary>
        /// <param name="index">Marker data point value</param>
        private void SetMrkrIndex(Single index)
        {
            try
            {
                // Always recomputes the position after storing the index.
                SetMrkrIndex(index, true);
            }
            catch (Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetMrkrIndex of Marker.cs", err);
            }
        }

        /// <summary>
        /// This properties is used to specify the marker display information as mimic 
        /// into the marker.
        /// </summary>
        public IMarkerDisplayInfo MarkerDisplayInfo
        {
            get { return displayInfo; }
            set { displayInfo = value; }
        }

        /// <summary>
        /// Gets the delta marker lower value as mimic code.
        /// </summary>
        public float DeltaRefLowerMarkerValue
        {
            // Example with this marker's lower value at -3.2 and the reference's at -1.0: the
            // result is -2.2.
            get { return this.lowerMarkerValue - this.Parent.DeltaRefMarker.LowerMarkerValue; }
        }

        /// <summary>
        /// Gets the marker upper reference value as mimic code.
        /// </summary>
        public float DeltaRefUpperMarkerValue
        {
            get { return this.upperMarkerValue - Parent.DeltaRefMarker.UpperMarkerValue; }
        }

        /// <summary>
        /// Moves the marker to center frequency value, and turns it on if not already on.
        /// </summary>
        public void MarkerToCenter()
        {
            try
            {
                double centerFreq = 0;
                // The centre comes from the time range, from the midpoint of the power sweep, or
                // from the frequency sweep. It is then snapped to a whole point. Unlike what the
                // summary says, this never turns the marker on.
                if (this.UseTimeList())
                {
                    // The time-domain centre comes from the range setup, while the power midpoint
                    // is taken from the effective start and stop powers, e.g. -10 and 0 dBm give
                    // -5 dBm.
                    centerFreq = this.Parent.ParentTrace.TimeDomain.RangeSetup.Center;
                }
                else
                {
                    if (this.Parent.MarkerType == MTEnum.MarkerTypeEnum.MagVsPower)
                    {
                        centerFreq = (this.GetAppropriatePowerSweepPort.EffStopPower +
                                        this.GetAppropriatePowerSweepPort.EffStartPower) / 2;
                    }
                    else
                    {
                        centerFreq = this.AccessPoint.FrequencySweep.CenterFreq;
                    }
                }

                // The centre is snapped to a whole point, so in continuous mode any fractional
                // index is dropped.
                int markerIndexValue = this.GetAppropriateClosestIndex(centerFreq);

                // When the marker is already at that point nothing is updated and no event is
                // raised.
                if (this.MarkerDataPointValue != markerIndexValue)
                {
                    this.SetMrkrIndex(markerIndexValue);
                    // SetMrkrIndex has already called UpdateMarker when the index changed, so this
                    // is a second read of the same values.
                    this.UpdateMarker();    
                    this.Parent.FireMarkerPositionChangedEvent(new MarkerEventArgs<double>(MarkerPosition, markerNum, IsActive, ChanNum, AppName, this));
                }
            }
            catch (Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Error in MarkerToCenter of Marker.cs", err);
            }
        }

        /// <summary>
        /// Moves the active marker to the ref marker state.
        /// </summary>
        public void MarkerToRef()
        {
            try
            {
                // The reference marker's index is copied exactly, including a fractional part,
                // without snapping to a point.
                if (MarkerDataPointValue != this.Parent.DeltaRefMarker.MarkerDataPointValue)
                {
                    this.SetMrkrIndex(this.Parent.DeltaRefMarker.MarkerDataPointValue);
                    this.UpdateMarker();
                    this.Parent.FireMarkerPositionChangedEvent(new MarkerEventArgs<double>(MarkerPosition, 
                                                                markerNum, IsActive, ChanNum, AppName, this));
                }
            }
            catch (Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Error in MarkerToRef of Marker.cs", err);
            }
        }

        /// <summary>
        /// Tells wheather to use TimeList or not.
        /// </summary>
        /// <returns> true if TimeList has to be used , false otherwise.</returns>
        private bool UseTimeList()
        {
            if (this.Parent.MarkerType == MTEnum.MarkerTypeEnum.MagVsTime || this.Parent.MarkerType == MTEnum.MarkerTypeEnum.PhaseVsTime)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Gets the closest index to the value as per the type of list
        /// specified.
        /// </summary>
        /// <param name="value">The position.</param>
        /// <returns>The closest index.</returns>
        private int GetAppropriateClosestIndex(double value)
        {
            // Finds a whole index for a position; unlike FindAppropriateIndex there is no DAC
            // branch, so DAC markers use the frequency branch, and no second refinement against
            // the index list is done.
            int result = 0;
            if (this.UseTimeList())
            {
                result = ActionHelper.FindClosestPositionalValue(value,
                                this.Parent.ParentTrace.TimeDomain.RangeSetup.TimeList);
            }
            else if (parent.MarkerType == MTEnum.MarkerTypeEnum.MagVsPower)
            {
                // For power the single-power flag takes the place that the CW flag has in the
                // frequency search, and the effective power list is converted to doubles.
                result = ActionHelper.FindClosestValue((Single)value,
                        this.GetAppropriatePowerSweepPort.IsSinglePowerOn, 
                        false, 
                        ((PowerSweepPortPower)GetAppropriatePowerSweepPort).EffPowerList.ConvertAll(p => (double)p),
                        this.GetAppropriatePowerSweepPort.PowerIndexList); 
            }
            else
            {
                result = ActionHelper.FindClosestValue(value,
                        AccessPoint.CwMode.IsCwOn,
                        false,
                        AccessPoint.FrequencyList,
                        AccessPoint.FrequencyIndexes);
            }
            return result;
        }

        /// <summary>
        /// Moves the marker to the start frequency and turns it on if not already on.
        /// </summary>
        public void MarkerToStart()
        {
            try
            {
                double startFreq = 0;
                // The marker moves to the closest whole point to the sweep or range start; it is
                // not turned on, so when it is off UpdateMarker reads no values.
                if (this.UseTimeList())
                {
                    startFreq = this.Parent.ParentTrace.TimeDomain.RangeSetup.Start;
                }
                else
                {
                    if (this.Parent.MarkerType == MTEnum.MarkerTypeEnum.MagVsPower)
                    {
                        startFreq = this.GetAppropriatePowerSweepPort.EffStartPower;
                    }
                    else
                    {
                        startFreq = this.AccessPoint.FrequencySweep.StartFreq;
                    }
                }

                // Equal to the current index means no update and no event.
                int markerIndexValue = GetAppropriateClosestIndex(startFreq);
                
                if (this.MarkerDataPointValue != markerIndexValue)
                {
                    this.SetMrkrIndex(markerIndexValue);
                    this.UpdateMarker();
                    this.Parent.FireMarkerPositionChangedEvent(new MarkerEventArgs<double>(MarkerPosition, markerNum, IsActive, ChanNum, AppName, this));
                } 
            }
            catch (Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Error in MarkerToStart of Marker.cs", err);
            }
        }

        /// <summary>
        /// Moves the marker to the stop frequency and turns it on if not already on.
        /// </summary>
        public void MarkerToStop()
        {
            try
            {
                double stopFreq = 0;
                if (this.UseTimeList())
                {
                    stopFreq = this.Parent.ParentTrace.TimeDomain.RangeSetup.Stop;
                }
                else
                {
                    if (this.Parent.MarkerType == MTEnum.MarkerTypeEnum.MagVsPower)
                    {
                        stopFreq = this.GetAppropriatePowerSweepPort.EffStopPower;
                    }
                    else
                    {
                        stopFreq = this.AccessPoint.FrequencySweep.StopFreq;
                    }
                }
                // Same steps as MarkerToStart, using the stop of the range, the power sweep or the
                // frequency sweep.
                int markerIndexValue = GetAppropriateClosestIndex(stopFreq);
                
                if (this.MarkerDataPointValue != markerIndexValue)
                {
                    this.SetMrkrIndex(markerIndexValue);
                    this.UpdateMarker();
                    this.Parent.FireMarkerPositionChangedEvent(new MarkerEventArgs<double>(MarkerPosition, markerNum, IsActive, ChanNum, AppName, this));
                }
            }
            catch (Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Error in MarkerToStop of Marker.cs", err);
            }
        }

        ///<summary>
        /// Sets the ref value of the parent trace to the value of the Markr
        ///</summary>
        public void SetRefValueToMarkerVal()
        {
            try
            {
                // Chooses the upper or lower graph value according to the parent trace's graph
                // type and writes it as the trace's reference level.
                float upperGraphValue = UpperMarkerValue;
                bool UseUpper = HelperFunctions.CheckIfUseUpperPerRectGraphType(this.parent.ParentTrace.GraphType);
                if (UseUpper)
                {
                    upperGraphValue = UpperMarkerValue;
                }
                else
                {
                    upperGraphValue = LowerMarkerValue;
                }
                this.Parent.ParentTrace.Scaling.ReferenceValue = upperGraphValue;
            }
            catch (VNAException.VNAArgumentException ex)
            {
                // Argument errors from the scaling setter go back to the caller, while other
                // exceptions are only logged.
                throw ex;
            }
            catch (Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetStartToMarkerVal of Marker.cs", err);
            }
        }

        /// <summary>
        /// Sets the start frequency of the VNA to the marker value.
        /// </summary>
        public void SetStartToMarkerVal()
        {
            try
            {
                // The position is read once before the sweep is changed, so every branch uses the
                // marker's position as it was before the call.
                double currentPosition = MarkerPosition;
                if (this.UseTimeList())
                {
                    this.Parent.ParentTrace.TimeDomain.RangeSetup.Start = currentPosition;
                    // After the range start moves to the marker, the marker sits at the first
                    // point, so its index is reset to 0.
                    MarkerDataPointValue = 0;
                }
                else
                {
                    
                    switch (Parent.MarkerType)
                    {
                        case MTEnum.MarkerTypeEnum.ImVsReal:
                            AccessPoint.CwMode.CwFrequency = currentPosition;
                            break;
                        case MTEnum.MarkerTypeEnum.MagVsDAC:
                            // The DAC start number is the marker position truncated to UInt32.
                            SysCtrl.Diagnostics.TroubleShooting.DacListControl.StartDacNumber = (UInt32)MarkerPosition;
                            MarkerDataPointValue = 0;
                            break;
                        case MTEnum.MarkerTypeEnum.CartesianTopScreen:
                            // Uses the marker's display index, truncated, as the start index of
                            // the index-based segmented sweep.
                            AccessPoint.LinearSegmentedSweep.IndexBased.StartIndex = (int)(MarkerDisplayIndexValue);
                            break;
                        case MTEnum.MarkerTypeEnum.MagVsFrequency:
                            AccessPoint.FrequencySweep.StartFreq = currentPosition;
                            MarkerDataPointValue = 0;
                            break;
                        case MTEnum.MarkerTypeEnum.MagVsPower:
                            // Power markers set the start power of the port that drives the parent
                            // trace; marker types not listed here change nothing.
                            AccessPoint.LinearPowerSweep.PowerSweepPortPowerCollection[GetParentTraceDrivingPort()].StartPower = (Single) currentPosition;
                            break;
                        case MTEnum.MarkerTypeEnum.CalkitStartStop:
                            AccessPoint.LinearPowerSweep.PowerSweepPortPowerCollection[GetParentTraceDrivingPort()].SinglePowerValue = (float)currentPosition;
                            break;
                    }
                }
            }
            catch (VNAException.VNAArgumentException ex)
            {
                throw ex;
            }
            catch (Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetStartToMarkerVal of Marker.cs", err);
            } 
        }

        /// <summary>
        /// Sets the stop frequency of the VNA to the marker value.
        /// </summary>
        public void SetStopToMarkerVal()
        {
            try
            {
                // As in SetStartToMarkerVal, the position is taken before the sweep is changed.
                double currentPosition = MarkerPosition;
                if (this.UseTimeList())
                {
                    this.Parent.ParentTrace.TimeDomain.RangeSetup.Stop = currentPosition;
                    // The index is moved to the last entry of the time list as read after the new
                    // stop was set.
                    MarkerDataPointValue = Parent.ParentTrace.TimeDomain.RangeSetup.TimeList.Count-1;
                }
                else
                {
                    switch (Parent.MarkerType)
                    {
                        case MTEnum.MarkerTypeEnum.ImVsReal:
                            AccessPoint.CwMode.CwFrequency = currentPosition;
                            break;
                        case MTEnum.MarkerTypeEnum.MagVsDAC:
                            SysCtrl.Diagnostics.TroubleShooting.DacListControl.StopDacNumber = (UInt32)MarkerPosition;
                            // The index is set to the DAC control's TotalDataPoints.
                            MarkerDataPointValue = SysCtrl.Diagnostics.TroubleShooting.DacListControl.TotalDataPoints;
                            break;
                        case MTEnum.MarkerTypeEnum.CartesianTopScreen:
                            AccessPoint.LinearSegmentedSweep.IndexBased.StopIndex = (int)MarkerDisplayIndexValue;
                            break;
                        case MTEnum.MarkerTypeEnum.MagVsFrequency:
                            // Unlike the start case, the marker index is not reset after the stop
                            // frequency changes.
                            AccessPoint.FrequencySweep.StopFreq = currentPosition;
                            break;
                        case MTEnum.MarkerTypeEnum.MagVsPower:
                            AccessPoint.LinearPowerSweep.PowerSweepPortPowerCollection[GetParentTraceDrivingPort()].StopPower = (Single) currentPosition;
                            break;
                        case MTEnum.MarkerTypeEnum.CalkitStartStop:
                            AccessPoint.LinearPowerSweep.PowerSweepPortPowerCollection[GetParentTraceDrivingPort()].SinglePowerValue = (float)currentPosition;
                            break;
                    }
                }
            }
            catch (VNAException.VNAArgumentException ex)
            {
                throw ex;
            }
            catch (Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetStartToMarkerVal of Marker.cs", err);
            } 
        }

        /// <summary>
        /// Sets the center frequency of the VNA to the marker value.
        /// </summary>
        public void SetCenterToMarkerVal()
        {
            try
            {
                // Centres the sweep on the marker; the marker index is then looked up again in the
                // time and DAC cases.
                double currentPosition = MarkerPosition;
                if (this.UseTimeList())
                {
                    this.Parent.ParentTrace.TimeDomain.RangeSetup.Center = currentPosition;
                    MarkerDataPointValue = GetAppropriateClosestIndex(currentPosition);
                }
                else
                {
                    switch (Parent.MarkerType)
                    {
                        case MTEnum.MarkerTypeEnum.ImVsReal:
                            accessPoint.CwMode.CwFrequency = currentPosition;
                            break;
                        case MTEnum.MarkerTypeEnum.MagVsDAC:
                            // The stop is set so that start and stop are symmetric about the
                            // marker, e.g. start 100 with the marker at 250 gives a stop of |2 ×
                            // 250 - 100| = 400.
                            SysCtrl.Diagnostics.TroubleShooting.DacListControl.StopDacNumber = 
                                (UInt32)System.Math.Abs((Int64)
                                (2 * (UInt32)MarkerPosition - SysCtrl.Diagnostics.TroubleShooting.DacListControl.StartDacNumber));
                            MarkerDataPointValue = GetAppropriateClosestIndex(currentPosition);
                            break;
                        case MTEnum.MarkerTypeEnum.CartesianTopScreen:
                            // Same mirroring for the index-based sweep, e.g. start index 10 with
                            // display index 60 gives a stop index of 110.
                            AccessPoint.LinearSegmentedSweep.IndexBased.StopIndex =
                                System.Math.Abs(2 * (int)MarkerDisplayIndexValue -
                                accessPoint.LinearSegmentedSweep.IndexBased.StartIndex);
                            break;
                        case MTEnum.MarkerTypeEnum.MagVsFrequency:
                            // Power types are not handled here, so a power marker leaves the sweep
                            // unchanged.
                            AccessPoint.FrequencySweep.CenterFreq = currentPosition;
                            break;
                    }
                }
            }
            catch (VNAException.VNAArgumentException ex)
            {
                throw ex;
            }
            catch (Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetCenterToMarkerVal of Marker.cs", err);
            } 
        }

        /// <summary>
        /// Gets or sets the datapoint value for this marker as compared to the Delta reference
        /// marker.
        /// </summary>
        public float DeltaMarkerDataPointValue
        {
            // Example with the reference at index 10.5 and this marker at 12: 1.5. Setting 2 moves
            // this marker to 12.5 through MarkerDataPointValue, which truncates to 12 in discrete
            // mode.
            get { return (float)(mrkrIndex - parent.DeltaRefMarker.MarkerDataPointValue); }
            set 
            {
                try
                {
                    MarkerDataPointValue = value + Parent.DeltaRefMarker.MarkerDataPointValue;
           	    }
                catch (Exception err)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in DeltaMarkerDataPointValue of Marker.cs", err);
                }               
                
            }
        }

        /// <summary>
        /// Gets or sets the display index reference as compared to the Delta Reference
        /// marker.
        /// </summary>
        public float DeltaMarkerDisplayIndexValue
        {
            // The setter goes through MarkerDisplayIndexValue, so it turns the marker on and snaps
            // to the closest entry of IndexList.
            get { return (float)(MarkerDisplayIndexValue - parent.DeltaRefMarker.MarkerDisplayIndexValue); }
            set 
            {
                try
                {
                    MarkerDisplayIndexValue = value + Parent.DeltaRefMarker.MarkerDisplayIndexValue;
                }
                catch (Exception err)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in DeltaMarkerDisplayIndexValue of Marker.cs", err);
                }           
            }
        }

        /// <summary>
        /// Gets a value indicating if to Draw the Marker on the Screen or not.
        /// That is whether the displaymarker value is true and the marker is on.
        /// </summary>
        public bool DrawMkr
        {
            get
            {
                // The parent's display switch overrides the on state; both must be true to draw.
                if (!this.Parent.DisplayMarkerAndReadout)
                {
                    return false;
                }
                return this.IsOn;
            }
        }

        #endregion

        #region COM

        /// <summary>
        /// This method accepts the index and the items, from it extracts the peak index
        /// arguments and set it into the marker.
        /// </summary>
        /// <param name="index">The Ciurrent index.</param>
        /// <param name="items">The result container, includes all the peak results.</param>
        private void SetAppropriateIndexForPeakSearch(int index, IMarkerSearchItemCollection items)
        {
            // Places the marker at the chosen item's PeakIndex through the MarkerDataPointValue
            // setter, with its clamping, recalculation and event.
            MarkerDataPointValue = items.SearchItems[index].PeakIndex;
        }

        /// <summary>
        /// Finds the peak between a given array.
        /// </summary>
        public bool SearchPeak(MTEnum.MarkerSearchDirection direction, int start, int stop)
        {
            // Runs the trace's peak search over a point range chosen by direction and moves the
            // marker to the selected peak. A missing result is reported to the client as a log
            // message, and the method returns false.
            bool found = false;
            int tstart = start;
            int tstop = stop;
            IMarkerSearchItemCollection items = new MarkerSearchItemCollection();

            switch (direction)
            {
                case MTEnum.MarkerSearchDirection.Left:
                    // Searching left when the marker lies strictly inside the range runs from the
                    // marker's whole index back to start; for example start 0, stop 200 and marker
                    // 50.6 give tstart 50 and tstop 0. A marker outside the range keeps the given
                    // bounds.
                    if (MarkerDataPointValue > start && MarkerDataPointValue < stop)
                    {
                        tstart = (int)MarkerDataPointValue;
                        tstop = start;
                    }
                    // Equal bounds give an empty range, so no search runs and found stays false.
                    if (tstart != tstop)
                    {
                        Parent.ParentTrace.GraphTypeConversion.GetPeakIndex(tstart, tstop, MarkerPeak, ref items, ref found);
                    }
                    break;

                case MTEnum.MarkerSearchDirection.Right:
                    // Searching right starts at the marker's whole index and keeps the stop, or
                    // uses the full range when the marker is outside it.
                    if (MarkerDataPointValue > start && MarkerDataPointValue < stop)
                    {
                        tstart = (int)MarkerDataPointValue;
                    }
                    if (tstart != tstop)
                    {
                        Parent.ParentTrace.GraphTypeConversion.GetPeakIndex(tstart, tstop, MarkerPeak, ref items, ref found);
                    }
                    break;

                case MTEnum.MarkerSearchDirection.Both:
                    if (tstart != tstop)
                    {
                        Parent.ParentTrace.GraphTypeConversion.GetPeakIndex(tstart, tstop, MarkerPeak, ref items, ref found);
                    }
                    break;
            }

            if (found)
            {
                switch (direction)
                {
                    case MTEnum.MarkerSearchDirection.Left:
                    case MTEnum.MarkerSearchDirection.Right:
                        // The left and right searches take the first item that GetPeakIndex
                        // returned.
                        SetAppropriateIndexForPeakSearch(0, items);
                        break;
                    case MTEnum.MarkerSearchDirection.Both:
                        //find the peakIndex satisfying the IMarkerPeak condition.
                        if (items.Count > 0)
                        {
                            int result = 0;
                            float specVal;
                            float target = items[0].PeakVal;
                            result = 0;
                            specVal = target;
                            // For positive or both polarities the highest PeakVal wins, and
                            // otherwise the lowest; with values -3, -1 and -7 that is item 1 or
                            // item 2. Strict comparisons keep the earliest item on a tie.
                            if (MarkerPeak.Polarity == MTEnum.TransitionEnum.Positive ||
                                MarkerPeak.Polarity == MTEnum.TransitionEnum.Both)
                            {
                                for (int i = 0; i < items.Count; i++)
                                {
                                    specVal = items[i].PeakVal;
                                    if (specVal > target)
                                    {
                                        target = specVal;
                                        result = i;
                                    }
                                }
                            }
                            else
                            {
                                for (int i = 0; i < items.Count; i++)
                                {
                                    specVal = items[i].PeakVal;
                                    if (specVal < target)
                                    {
                                        target = specVal;
                                        result = i;
                                    }
                                }
                            }
                            SetAppropriateIndexForPeakSearch(result, items);
                        }
                        else
                        {
                            found = false;
                            AccessPoint.InformClientOfDisplayMessage("Peak Value not found for " + markerNum.ToString() + ".", MTEnum.DisplayInfoType.Log);
                        }
                        break;
                }
            }
            else
            {
                found = false;
                AccessPoint.InformClientOfDisplayMessage("Peak Value not found for " + markerNum.ToString() + ".", MTEnum.DisplayInfoType.Log);
            }
            return found;
        }

        /// <summary>
        /// Remove the points in coordination with the SearchRange.
        /// Any point with minIdx less than Start are those on the left.
        /// Any point with maxIdx greater than the Stop are thos on the right.
        /// As Search Range excludes the start and stop points, so we would want
        /// exactly equal minIndex not to be removed.
        /// </summary>
        /// <param name="items">The items to be cut off.</param>
        private void RemoveInvalidPoint(ref IMarkerSearchItemCollection items)
        {
            // Trims items from both ends of the list, assuming they are ordered by index, and
            // stops at the first item whose crossing lies inside the search range; items in the
            // middle are never examined.
            if (items.Count <= 0)
            {
                return;
            }

            int result = 0;

            for (int i = 0; i < items.Count; i++)
            {
                // Example: search start 10.3 and an item with MinIndex 10, MinVal -5, MaxVal -1
                // and target -3 give 10 + 2 / 4 = 10.5, which is above 10.3, so the item stays. A
                // crossing exactly at the start value is removed, because the test is <=.
                float index = PtIndexInterpolate(items[i].MinIndex, items[i].MinVal, items[i].MaxVal, MarkerTarget.TargetValue);
                if (index <= Parent.SearchRange.StartDataPointValue)
                {
                    result++;
                    continue;
                }
                break;
            }

            items.SearchItems.RemoveRange(0, result);
            if (items.Count <= 0)
            {
                return;
            }

            result = 0;
            // The same scan runs from the end against the stop value, counting trailing items
            // whose crossing is at or past it.
            for (int i = items.Count - 1; i >= 0; i--)
            {
                float index = PtIndexInterpolate(items[i].MinIndex, items[i].MinVal, items[i].MaxVal, MarkerTarget.TargetValue);
                if (index >= Parent.SearchRange.StopDataPointValue)
                {
                    result++;
                    continue;
                }
                break;
            }

            // Removes the counted tail; a count of 0 removes nothing.
            items.SearchItems.RemoveRange((items.Count - result), result);
        }

        /// <summary>
        /// From the min index, min value and max value calculate the point at which the 
        /// target occurs in the continous space.
        /// </summary>
        /// <param name="stIndex">start index.</param>
        /// <param name="min">The min value.</param>
        /// <param name="max">The max value.</param>
        /// <returns>The fractional pt index value.</returns>
        private float PtIndexInterpolate(int stIndex, float min, float max, float target)
        {
            // The fraction is the distance from min to the target over the min–max span, added to
            // the start index. A flat pair puts the crossing halfway, at stIndex + 0.5. A target
            // outside [min, max] gives a fraction above 1.
            float ptIndex = min;
            float distOrigin = (float)System.Math.Abs(min - target);
            if (System.Math.Abs(max - min) <= float.Epsilon)
            {
                ptIndex = stIndex + (float)0.5;
            }
            else
            {
                ptIndex = stIndex + distOrigin / (float)System.Math.Abs(max - min);
            }
            return ptIndex;
        }

        /// <summary>
        /// Finds the Target between a given array.
        /// </summary>
        public bool SearchTarget(MTEnum.MarkerSearchDirection direction, int start, int stop)
        {
            // Finds where the trace crosses the marker's target value and moves the marker to the
            // crossing chosen by direction, relative to the marker's current index.
            bool found = false;
            int tstart = start;
            int tstop = stop;

            bool useSearchRange = false;
            // The search range is applied only in continuous mode; the bounds are widened to whole
            // points, e.g. 10.3 to 50.6 becomes 10 to 51, and crossings outside the fractional
            // bounds are trimmed afterwards.
            if (Parent.SearchRange.ApplySearchRange && !this.Parent.IsDiscreteMode)
            {
                useSearchRange = true;
                tstart = (int)Math.Floor(Parent.SearchRange.StartDataPointValue); 
                tstop = (int)Math.Ceiling(Parent.SearchRange.StopDataPointValue);
            }

            IMarkerSearchItemCollection items = new MarkerSearchItemCollection();
            if (tstart != tstop)
            {
                Parent.ParentTrace.GraphTypeConversion.GetTargetIndex(tstart, tstop, MarkerTarget, ref items, ref found);

                //remove those points which are out of the bounds.
                if (useSearchRange)
                {
                    this.RemoveInvalidPoint(ref items);
                    if (items.Count <= 0)
                    {
                        found = false;
                    } 
                }
            }
            if (found)
            {
                int result = 0;
                switch (direction)
                {
                    case MTEnum.MarkerSearchDirection.Left:
                        if (items.Count > 0)
                        {
                            // -1 means that no item contains the marker.
                            result = -1;
                            // A left search needs at least one crossing at or before the marker's
                            // whole index; the first item is checked because the items are in
                            // index order.
                            if (items[0].PeakIndex <= (int)MarkerDataPointValue)
                            {
                                for (int i = 0; i < items.Count; i++)
                                {
                                    if (MarkerDataPointValue >= items[i].MinIndex 
                                        && MarkerDataPointValue <= items[i].MaxIndex)
                                    {
                                        // The item containing the marker is skipped and the one
                                        // before it is chosen, unless it is the first item, which
                                        // is then kept.
                                        result = i == 0 ? i : i - 1;
                                        break;
                                    }
                                }
                                // When no item contains the marker and the last crossing lies
                                // wholly to its left, that last crossing is the nearest one on the
                                // left.
                                if (result == -1 && items[items.Count-1].PeakIndex < (int)MarkerDataPointValue)
                                {
                                    result = items.Count - 1;
                                }
                                this.SetAppropriateIndexForTargetSearch(result, items);
                            }
                            else
                            {
                                found = false;
                                AccessPoint.InformClientOfDisplayMessage("Target Value not found for "
                                + markerNum.ToString() + ".", MTEnum.DisplayInfoType.Log);
                            }
                        }
                        break;

                    case MTEnum.MarkerSearchDirection.Right:

                        if (items.Count > 0)
                        {
                            // A right search needs the last crossing at or after the ceiling of
                            // the marker index; for example a marker at 40.2 needs a PeakIndex of
                            // at least 41.
                            if(items[items.Count-1].PeakIndex >= (int)Math.Ceiling(MarkerDataPointValue))
                            {
                                for (int i = items.Count - 1; i >= 0; i--)
                                {
                                    if (MarkerDataPointValue >= items[i].MinIndex
                                        && MarkerDataPointValue <= items[i].MaxIndex)
                                    {
                                        // The item containing the marker is skipped in favour of
                                        // the next one, unless it is the last; if none contains
                                        // the marker, result stays 0 and the first item is used.
                                        result = i < (items.Count - 1) ? i + 1 : i;
                                        break;
                                    }
                                }
                                this.SetAppropriateIndexForTargetSearch(result, items);
                            }
                            else
                            {
                                found = false;
                                AccessPoint.InformClientOfDisplayMessage("Target Value not found for "
                                + markerNum.ToString() + ".", MTEnum.DisplayInfoType.Log);
                            }

                        }
                        break;

                    case MTEnum.MarkerSearchDirection.Both:
                        if (items.Count > 0)
                        {
                            float targetDiff = 0;
                            float prevTargetDiff = float.MaxValue;
                            for (int i = 0; i < items.Count; i++)
                            {
                                // Searching both ways picks the item whose PeakVal is closest to
                                // the target, and strict comparison keeps the earlier one on a
                                // tie.
                                targetDiff = Math.Abs(items[i].PeakVal - MarkerTarget.TargetValue);

                                if (targetDiff < prevTargetDiff)
                                {
                                    prevTargetDiff = targetDiff;
                                    result = i;
                                }
                            }
                            this.SetAppropriateIndexForTargetSearch(result, items);
                        }
                        else
                        {
                            found = false;
                            AccessPoint.InformClientOfDisplayMessage("Target Value not found for "
                                + markerNum.ToString() + ".", MTEnum.DisplayInfoType.Log);
                        }
                        break;
                }
            }
            else
            {
                found = false;
                AccessPoint.InformClientOfDisplayMessage("Target Value not found for "
                    + markerNum.ToString() + ".", MTEnum.DisplayInfoType.Log);
            }
            return found;
        }

        /// <summary>
        /// This method accepts the setindex at which the marker is to be placed, while finding 
        /// the position it calculates the fraction part, so to know by how much distance the 
        /// marker is to be moved from its place.
        /// </summary>
        /// <param name="index">The current index at which marker is to be placed.</param>
        /// <param name="items">The result container.</param>
        private void SetAppropriateIndexForTargetSearch(int index, IMarkerSearchItemCollection items)
        {
            // Places the marker on the chosen crossing; discrete mode picks one of its end points
            // and continuous mode interpolates between them.
            int minIndex = 0;
            int maxIndex = 0;
            float maxVal = 0;
            float minVal = 0;
            maxVal = items.SearchItems[index].MaxVal;
            minVal = items.SearchItems[index].MinVal;
            minIndex = items.SearchItems[index].MinIndex;
            maxIndex = items.SearchItems[index].MaxIndex;

            if (this.Parent.IsDiscreteMode)
            {
                float maxTarget = 0;
                float minTarget = 0;
                maxTarget = System.Math.Abs(maxVal - this.MarkerTarget.TargetValue);
                minTarget = System.Math.Abs(minVal - this.MarkerTarget.TargetValue);
                // Example: min -5 at point 10, max -1 at point 11 and target -2 give distances 3
                // and 1, so the marker goes to 11; equal distances choose the min index.
                if (maxTarget < minTarget)
                {
                    MarkerDataPointValue = maxIndex;
                }
                else
                {
                    MarkerDataPointValue = minIndex;
                }
                return;
            }

            //now for the continuous marker position
            MarkerDataPointValue = this.Parent.Helper.GetAppropriateMarkerIndexForContinuousMode((Single)minIndex, minVal, 
                                            (Single)maxIndex, maxVal, this.markerTarget.TargetValue);
        }

        /// <summary>
        /// Calculates the appropriate index by the interpolation process.
        /// </summary>
        /// <param name="result">The search result structure containing the optimized left
        ///  and right index.</param>
        /// <param name="searchVal">The search value at which we need the index value</param>
        /// <returns>The appropriate index or double.</returns>
        private float FindAppropriateIndex(ISearchResult result, float searchVal)
        {
            // Converts a left/right search result into a fractional index where the trace reaches
            // searchVal, using the collection helper's interpolation between the two bracketing
            // points.
            double appIndex = 0;
            int leftIndex = result.MinIndex;
            int rightIndex = result.MaxIndex;
            float leftVal = result.MinVal;
            float rightVal = result.MaxVal;

            appIndex = Parent.Helper.GetAppropriateMarkerIndexForContinuousMode(leftIndex, leftVal, rightIndex, rightVal, searchVal);

            return (Single)appIndex;
        }

        #endregion

        #region Bandwidth Notch 
        
        
        /// <summary>
        /// Performs bandwidth or notch search as per the parameter.
        /// </summary>
        /// <param name="type">Bandwidth or Notch</param>
        public void PerformBwNotchSearch(MTEnum.BandwidthType type)
        {
            try
            {
                // Without a search range the whole display is searched, from 0 to the last point;
                // the range bounds are truncated, e.g. 10.7 to 50.2 gives 10 to 50.
                int start = 0;
				int stop = this.ActionClass.DisplayDatapoints - 1;
                if (Parent.SearchRange.ApplySearchRange)
                {
                    start = (int)Parent.SearchRange.StartDataPointValue;
                    stop = (int)Parent.SearchRange.StopDataPointValue;
                }

                if (type == MTEnum.BandwidthType.Bandwidth)
                {
                    SearchBandwidth(start, stop);
                }
                else
                {
                    SearchNotch(start, stop);
                }
            }
            catch (Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Error in PerformBwNotchSearch of Marker.cs", err);
            }
        }

        /// <summary>
        /// Searches the notch between the supplied markers, performed when this is found.
        /// The protocol used here to find the value is that the nearest index for which
        /// the loss achieved is stored in the index, thus all left and right nearest value 
        /// are collected.
        /// </summary>
        /// <param name="start">The start index.</param>
        /// <param name="stop">The stop index.</param>
        internal void SearchNotch(int start, int stop)
        {
            try
            {
                // Finds the points on either side of the marker where the trace falls by
                // DefinedValue from the marker's value, stores the fractional cut-off indexes and
                // the loss in the notch parameters, and optionally computes a shape factor.
                float loss = 0;
                ISearchLeftRightProp prop = new SearchLeftRightProp();
                bool useUpper = HelperFunctions.CheckIfUseUpperPerRectGraphType(Parent.ParentTrace.GraphType);
                if (useUpper)
                {
                    loss = this.UpperMarkerValue;
                }
                else
                {
                    loss = this.LowerMarkerValue;
                }
                IBandwidthNotchParameters par = this.NotchParameters;
                // Example: a marker value of -20 with DefinedValue 3 searches for -23. The search
                // starts at the point at or right of the marker index.
                prop.SearchValue = loss - par.DefinedValue;
                prop.MinRange = start;
                prop.MaxRange = stop;
                prop.StartIndex = (int)(System.Math.Ceiling(this.MarkerDataPointValue));
                List<float> bufferViewToUse = Parent.ParentTrace.GraphTypeConversion.GetAppropriateDataBufferToUse();
                bool found = false;
                ISearchLeftRightResult result = new SearchLeftRightResult();
                // The notch search uses the traversing-left variant of the left/right search,
                // while SearchBandwidth uses the plain one.
                Parent.ParentTrace.GraphTypeConversion.FindAppropriateLeftRightIndexTraversingLeft(bufferViewToUse, prop, ref result, ref found);

                if (found)
                {
                    ((BandwidthNotchParameters)par).LowerCutOffPositionPointValue = this.FindAppropriateIndex(result.LeftResult, prop.SearchValue);
                    ((BandwidthNotchParameters)par).HigherCutOffPositionPointValue = this.FindAppropriateIndex(result.RightResult, prop.SearchValue);
                    ((BandwidthNotchParameters)par).Loss = loss;

                    if (par.IncludeShapeFactorInSearch)
                    {
                        bool foundHigh = false, foundLow = false;
                        ISearchLeftRightResult resultHigh = new SearchLeftRightResult();
                        ISearchLeftRightResult resultLow = new SearchLeftRightResult();
                        float searchHigh = loss - par.HighShapeFactor;
                        float searchLow = loss - par.LowShapeFactor;
                        prop.SearchValue = searchHigh;
                        // The second level is searched only if the first was found; both are
                        // needed for a result.
                        Parent.ParentTrace.GraphTypeConversion.FindAppropriateLeftRightIndexTraversingLeft(bufferViewToUse, prop, ref resultHigh, ref foundHigh);
                        if (foundHigh)
                        {
                            prop.SearchValue = searchLow;
                            Parent.ParentTrace.GraphTypeConversion.FindAppropriateLeftRightIndexTraversingLeft(bufferViewToUse, prop, ref resultLow, ref foundLow);
                        }

                        if (foundHigh && foundLow)
                        {
                            float lowerIndex = FindAppropriateIndex(resultHigh.LeftResult, searchHigh);
                            float upperIndex = FindAppropriateIndex(resultHigh.RightResult, searchHigh);
                            float lowerHighIndex = FindAppropriateIndex(resultLow.LeftResult, searchLow);
                            float upperHighIndex = FindAppropriateIndex(resultLow.RightResult, searchLow);
                            double result1 = 0;
                            // ImVsReal markers compare index widths directly; the other types
                            // first convert each index to a position through the collection
                            // helper, which receives the index by reference.
                            if (this.Parent.MarkerType == MTEnum.MarkerTypeEnum.ImVsReal)
                            {
                                result1 = (upperHighIndex - lowerHighIndex) / (upperIndex - lowerIndex);
                            }
                            else
                            {
                                double lowerFreq = this.Parent.Helper.GetAppropriateMarkerPosition(false, ref lowerIndex);
                                double upperFreq = this.Parent.Helper.GetAppropriateMarkerPosition(false, ref upperIndex);
                                double lowerHighFreq = this.Parent.Helper.GetAppropriateMarkerPosition(false, ref lowerHighIndex);
                                double upperHighFreq = this.Parent.Helper.GetAppropriateMarkerPosition(false, ref upperHighIndex);

                                // Shape factor = width at loss - LowShapeFactor divided by width
                                // at loss - HighShapeFactor, e.g. 0.3 GHz over 0.1 GHz gives 3.0.
                                result1 = (upperHighFreq - lowerHighFreq) / (upperFreq - lowerFreq);
                            }
                            ((BandwidthNotchParameters)par).ShapeFactorResult = result1;
                            found = true;
                        }
                        else
                        {
                            // When a requested shape factor cannot be found, the whole search
                            // reports failure even though the cut-offs and loss above were already
                            // stored.
                            found = false;
                        }
                    }

                }

                if (found)
                {
                    ((BandwidthNotchParameters)par).FoundVal = true;
                }
                else
                {
                    ((BandwidthNotchParameters)par).FoundVal = false;
                    AccessPoint.InformClientOfDisplayMessage("Notch not found for " + this.TraceNum.ToString() + ".", MTEnum.DisplayInfoType.Log);
                }
                // The parent is asked to refresh the notch display whether or not the search
                // succeeded.
                Parent.UpdateBwNotchInfoIfNeeded(markerNum, MTEnum.BandwidthType.Notch);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SearchNotch of marker.cs", ex);
            }
        }

        /// <summary>
        /// Searches the bandwidth between the markers.
        /// This method internally calculates the loss at which the bandwidth is to be calculated,
        /// then trace the points upto the nearest index at which the defined loss is achieved,
        /// left or right to the marker.
        /// </summary>
        /// <param name="start">The start index.</param>
        /// <param name="stop">The stop index.</param>
        internal void SearchBandwidth(int start, int stop)
        {
            try
            {
                // Same procedure as SearchNotch, but the results go into the bandwidth parameters
                // and the plain left/right search is used.
                float loss = 0;
                ISearchLeftRightProp prop = new SearchLeftRightProp();
                bool useUpper = HelperFunctions.CheckIfUseUpperPerRectGraphType(Parent.ParentTrace.GraphType);

                if (useUpper)
                {
                    loss = this.UpperMarkerValue;
                }
                else
                {
                    loss = this.LowerMarkerValue;
                }
                IBandwidthNotchParameters par = this.BandwidthParameters;
                prop.SearchValue = loss - par.DefinedValue;
                prop.MinRange = start;
                prop.MaxRange = stop;
                prop.StartIndex = (int)(System.Math.Ceiling(this.MarkerDataPointValue));
                List<float> bufferViewToUse = Parent.ParentTrace.GraphTypeConversion.GetAppropriateDataBufferToUse();
                bool found = false;
                ISearchLeftRightResult result = new SearchLeftRightResult();
                // Searches outwards from the point at or right of the marker for the level loss -
                // DefinedValue, within start to stop.
                Parent.ParentTrace.GraphTypeConversion.FindAppropriateLeftRightIndex(bufferViewToUse, prop, ref result, ref found);

                if (found)
                {
                    ((BandwidthNotchParameters)par).LowerCutOffPositionPointValue = this.FindAppropriateIndex(result.LeftResult, prop.SearchValue);
                    ((BandwidthNotchParameters)par).HigherCutOffPositionPointValue = this.FindAppropriateIndex(result.RightResult, prop.SearchValue);
                    ((BandwidthNotchParameters)par).Loss = loss;

                    if (par.IncludeShapeFactorInSearch)
                    {
                        bool foundHigh = false, foundLow = false;
                        ISearchLeftRightResult resultHigh = new SearchLeftRightResult();
                        ISearchLeftRightResult resultLow = new SearchLeftRightResult();
                        float searchHigh = loss - par.HighShapeFactor;
                        float searchLow = loss - par.LowShapeFactor;
                        prop.SearchValue = searchHigh;
                        Parent.ParentTrace.GraphTypeConversion.FindAppropriateLeftRightIndex(bufferViewToUse, prop, ref resultHigh, ref foundHigh);
                        if (foundHigh)
                        {
                            prop.SearchValue = searchLow;
                            Parent.ParentTrace.GraphTypeConversion.FindAppropriateLeftRightIndex(bufferViewToUse, prop, ref resultLow, ref foundLow);
                        }

                        if (foundHigh && foundLow)
                        {
                            //high-low/high-low. 
                            //this->Find the appropriate indexes.
                            float lowerIndex = FindAppropriateIndex(resultHigh.LeftResult, searchHigh);
                            float upperIndex = FindAppropriateIndex(resultHigh.RightResult, searchHigh);
                            float lowerHighIndex = FindAppropriateIndex(resultLow.LeftResult, searchLow);
                            float upperHighIndex = FindAppropriateIndex(resultLow.RightResult, searchLow);
                            double result1 = 0;
                            if (this.Parent.MarkerType == MTEnum.MarkerTypeEnum.ImVsReal)
                            {
                                result1 = (upperHighIndex - lowerHighIndex) / (upperIndex - lowerIndex);
                            }
                            else
                            {
                                double lowerFreq = this.Parent.Helper.GetAppropriateMarkerPosition(false, ref lowerIndex);
                                double upperFreq = this.Parent.Helper.GetAppropriateMarkerPosition(false, ref upperIndex);
                                double lowerHighFreq = this.Parent.Helper.GetAppropriateMarkerPosition(false, ref lowerHighIndex);
                                double upperHighFreq = this.Parent.Helper.GetAppropriateMarkerPosition(false, ref upperHighIndex);

                                // Same ratio as in the notch search: the width at the
                                // LowShapeFactor level over the width at the HighShapeFactor
                                // level.
                                result1 = (upperHighFreq - lowerHighFreq) / (upperFreq - lowerFreq);
                            }
                            ((BandwidthNotchParameters)par).ShapeFactorResult = result1;
                            found = true;
                        }
                        else
                        {
                            found = false;
                        }
                    }
                }
                if (found)
                {
                    ((BandwidthNotchParameters)par).FoundVal = true;
                }
                else
                {
                    ((BandwidthNotchParameters)par).FoundVal = false;
                    AccessPoint.InformClientOfDisplayMessage("BandWidth not found for " + this.TraceNum.ToString() + ".", MTEnum.DisplayInfoType.Log);
                }
                // Refreshes the bandwidth display after every search, whether or not it found
                // anything.
                Parent.UpdateBwNotchInfoIfNeeded(markerNum, MTEnum.BandwidthType.Bandwidth);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SearchBandwidth of marker.cs", ex);
            }
        }

        #endregion

        #region Mimic calls
        /// <summary>
        /// This function returns the status tells if the search is
        /// performed with success or not, plus acceoringly sets the
        /// marker to an appropriate position.For the font end to find out
        /// which function is called just mimic it.
        /// </summary>
        /// <returns>The status of the seatch.</returns>
        public bool PerformSearch()
        {
            // Chooses the search bounds, then runs the search that the marker's search type
            // selects. Maximum and minimum always report true, while peak and target report
            // whether they found something.
            bool type = true;

            // Do not perform search when vna is in preset state to avoid null reference
            // in AccessPoint property of this marker.
            if ((this.AccessPoint != null) && (((SystemControl)this.AccessPoint.SysControl).IsInPresetState))
            {
                type = false;
                return type;
            }

            try
            {
                int start = 0;
                int stop = 0;
                int toset = 0;
				// Without a search range the bounds are 0 to the last display point; with one,
				// they shrink to the whole points inside it, e.g. 10.3 to 50.6 gives 11 to 50.
				int tstop = this.ActionClass.DisplayDatapoints - 1;
                if (Parent.SearchRange.ApplySearchRange)
                {
                    toset = (int)Math.Ceiling(Parent.SearchRange.StartDataPointValue);
                    tstop = (int)Math.Floor(Parent.SearchRange.StopDataPointValue);
                    stop = toset;
                    start = toset;
                }

                switch (this.MarkerSearch.SearchType)
                {
                    case MTEnum.MarkerSearchType.Maximum:
                        // GetMinMaxIndex writes the index of the largest value into start and of
                        // the smallest into stop; start and stop are seeded with the lower bound
                        // first.
                        Parent.ParentTrace.GraphTypeConversion.GetMinMaxIndex(ref start, ref stop, toset, tstop);
                        MarkerDataPointValue = start;
                        break;
                    case MTEnum.MarkerSearchType.Minimum:
                        Parent.ParentTrace.GraphTypeConversion.GetMinMaxIndex(ref start, ref stop, toset, tstop);
                        MarkerDataPointValue = stop;
                        break;
                    case MTEnum.MarkerSearchType.Peak:
                        // Peak and target searches reuse the direction of their last search, as
                        // recorded in the peak and target settings.
                        type = SearchPeak(HelperFunctions.GetAppropriatePeakDirection(this.MarkerPeak.LastSearchType), toset, tstop);
                        break;
                    case MTEnum.MarkerSearchType.Target:
                        type = SearchTarget(HelperFunctions.GetAppropriateTargetDirection(this.MarkerTarget.LastSearchType), toset, tstop);
                        break;
                }
                return type;
            }
            catch (Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Error in PerformSearch of Marker.cs", err);
            }
            // After a logged exception the method returns the value of type at that point, which
            // is true unless a search had already returned false.
            return type;
        }

        /// <summary>
        /// Gets or sets the index associated to the display data.
        /// </summary>
        public float MarkerDisplayIndexValue
        {
            // Derived from the current index through IndexList each time.
            get { return GetAppropriateMarkerDisplayIndex(); }

            set
            {
                // The old value is read before the marker is turned on, so the later comparison
                // uses the index from before this call.
                float oldIndex = MarkerDisplayIndexValue;
                try
                {
                    if (!IsOn)
                    {
                        //sets the index to zero, if not On 
                        IsOn = true;
                    }
                    // Finds the entry of IndexList closest to the requested display index and
                    // moves to it with a position recomputation.
                    int closestIndex = ActionHelper.FindClosestIndexValue((int)value, IndexList);
                    SetMrkrIndex(closestIndex);
                }
                catch (Exception errMsg)
                {
                    MtELWrapper.WriteErrorToEventLog(errMsg);
                }
                finally
                {
                    if (value != oldIndex)
                    {
                        // Raised whenever the request differs from the old display index, even
                        // when the closest match is the point the marker was already on; the
                        // application name comes from the channel's active action object.
                        Parent.FireMarkerPositionChangedEvent(new MarkerEventArgs<Double>(MarkerPosition, markerNum,
                                                                                      IsActive, ChanNum,
                                                                                      AC_MiddleTier.Impl.ActionClass.ActionsCollection.Instance[ChanNum].ActiveAppActionObj.AppName,
                                                                                      this));
                    }
                }
            }
        }
        /// <summary>
        /// Gets the marker search parameter.
        /// </summary>
        public IMarkerSearch MarkerSearch
        {
            get { return markerSearch; }
        }

        /// <summary>
        /// Gets the marker peak parameters.
        /// </summary>
        public IMarkerPeak MarkerPeak
        {
            get{ return markerPeak; }
        }

        /// <summary>
        /// Gets the marker target parameters.
        /// </summary>
        public IMarkerTarget MarkerTarget
        {
            get { return markerTarget; }
        }

        /// <summary>
        /// Gets the bandwidth notch parameter class.
        /// </summary>
        public AC_MiddleTierPublic.IBandwidthNotchParameters NotchParameters
        {
            get { return notchParams; }
        }

        /// <summary>
        /// Gets the bandwidth notch parameter class.
        /// </summary>
        public AC_MiddleTierPublic.IBandwidthNotchParameters BandwidthParameters
        {
            get { return bwParams; }
        }

          #endregion

        /// <summary>
        /// Starts at USE_TRACE, which makes the search-range helpers below use the parent's own
        /// search range.
        /// </summary>
        private MTEnum.BandedSearchRangeSelectionEnum searchRangeSelection = MTEnum.BandedSearchRangeSelectionEnum.USE_TRACE;
        public event EventHandler<MarkerEventArgs<MTEnum.BandedSearchRangeSelectionEnum>> MarkerSearchRangeSelectionChangeEvent;

        /// <summary>The banded search range the marker searches in; USE_TRACE searches the whole trace.</summary>
        public MTEnum.BandedSearchRangeSelectionEnum SearchRangeSelection
        {
            get { return this.searchRangeSelection; }
            set
            {
                // The event is raised on every set, including when the value does not change.
                this.searchRangeSelection = value;
                if (MarkerSearchRangeSelectionChangeEvent != null)
                {
                    MarkerSearchRangeSelectionChangeEvent(this, new MarkerEventArgs<MTEnum.BandedSearchRangeSelectionEnum>(value, this.markerNum, this.IsActive, this.ChanNum, this.AppName, this));
                }
            }
        }
        /// <summary>
        /// A maximum (or, for the minimum search types, minimum) search on the given data instead
        /// of the trace: the marker goes to the index of the largest (smallest) value.
        /// </summary>
        public void PerformSearch(List<float> data, MTEnum.MarkerSearchType searchType)
        {
            // Scans the given list rather than the trace; an empty or null list leaves the marker
            // where it is.
            if (data == null || data.Count == 0)
                return;
            // Three search types count as minimum; any other type, peak and target included, runs
            // a maximum scan.
            bool minimum = searchType == MTEnum.MarkerSearchType.Min || searchType == MTEnum.MarkerSearchType.Minimum
                           || searchType == MTEnum.MarkerSearchType.SEARCHTYPE_Min;
            int found = 0;
            // Strict comparison keeps the first occurrence, e.g. [-3, -1, -1, -7] gives 1 for
            // maximum and 3 for minimum; the marker moves through MarkerDataPointValue, with its
            // events.
            for (int i = 1; i < data.Count; i++)
            {
                if (minimum ? data[i] < data[found] : data[i] > data[found])
                    found = i;
            }
            MarkerDataPointValue = found;
        }

        /// <summary>
        /// A peak search on the given data instead of the trace, with the marker's peak settings
        /// (threshold, excursion, polarity, last search type). The peaks found are added to
        /// searchItems and the marker goes to the first; true when one was found.
        /// </summary>
        public bool PerformSearchPeak(List<float> data, IMarkerSearchItemCollection searchItems)
        {
            bool found = false;
            // Fewer than two values cannot form a peak, so false is returned without a search.
            if (data == null || data.Count < 2)
                return found;
            // A collection supplied by the caller receives the peaks found, so the caller can read
            // them afterwards.
            IMarkerSearchItemCollection items = searchItems ?? new MarkerSearchItemCollection();
            Parent.ParentTrace.GraphTypeConversion.FindPeakIndex(data, MarkerPeak, 0, data.Count - 1, ref items, ref found);
            if (found && items.Count > 0)
                SetAppropriateIndexForPeakSearch(0, items);
            return found;
        }


        /// <summary>
        /// The banded search range this marker selects, or null when it uses the trace's range
        /// (USE_TRACE) or the selected band does not exist. Bands are in the application's
        /// collection for the trace's domain (distance with time domain applied, else frequency);
        /// RANGEn is the band whose RangeNum is n - 1.
        /// </summary>
        private IBandedMarkerSearchRange GetSelectedBandedSearchRange()
        {
            // Maps the selection to a band: the number after "RANGE" is parsed from the enum name
            // and matched against RangeNum minus one, e.g. RANGE3 selects the band whose RangeNum
            // is 2.
            if (this.searchRangeSelection == MTEnum.BandedSearchRangeSelectionEnum.USE_TRACE)
                return null;
            int rangeNumber;
            string name = this.searchRangeSelection.ToString();
            if (!name.StartsWith("RANGE") || !int.TryParse(name.Substring(5), out rangeNumber))
                return null;
            // The application is read through the SystemControl singleton's channel collection and
            // not through the parent chain used elsewhere in this class.
            IApplication app = SystemControl.Instance.ChannelCollection[this.ChanNum].CurrentApplication;
            MTEnum.BandedSearchRangeDomainEnum domain = Parent.ParentTrace.TimeDomainIsApply
                ? MTEnum.BandedSearchRangeDomainEnum.DIST : MTEnum.BandedSearchRangeDomainEnum.FREQ;
            IBandedMarkerSearchRangeCollection bands;
            if (app == null || app.BandedSearchRangeCollection == null || !app.BandedSearchRangeCollection.TryGetValue(domain, out bands))
                return null;
            IEnumerator<IBandedMarkerSearchRange> e = bands.GetEnumerator();
            // Linear scan; the first band with a matching number is returned.
            while (e.MoveNext())
            {
                if ((int)e.Current.RangeNum == rangeNumber - 1)
                    return e.Current;
            }
            return null;
        }

        internal double GetAppropriateStartPositionForSearchRange()
        {
            IBandedMarkerSearchRange band = GetSelectedBandedSearchRange();
            // Falls back to the parent's search range whenever no band is selected or found.
            return band != null ? band.StartPosition : Parent.SearchRange.StartPosition;
        }

        internal double GetAppropriateStopPositionForSearchRange()
        {
            IBandedMarkerSearchRange band = GetSelectedBandedSearchRange();
            // Same fallback for the stop position.
            return band != null ? band.StopPosition : Parent.SearchRange.StopPosition;
        }

        // A band holds positions only; the data point values are the trace's search range.
        internal float GetAppropriateStartPointValueForSearchRange()
        {
            return Parent.SearchRange.StartDataPointValue;
        }

        internal void SetAppropriateStartPointValueForSearchRange(float value)
        {
            // Writes the parent's shared search range, so the change applies to every marker that
            // reads that range, whatever band this marker selects.
            Parent.SearchRange.StartDataPointValue = value;
        }

        internal float GetAppropriateStopPointValueForSearchRange()
        {
            return Parent.SearchRange.StopDataPointValue;
        }

        internal void SetAppropriateStopPointValueForSearchRange(float value)
        {
            // Same shared write for the stop data point value.
            Parent.SearchRange.StopDataPointValue = value;
        }
    }
}
