/*
 * Holds one banded marker search range as a start and stop position. Setting either end through
 * its property keeps the stop at least two minimum steps above the start. Each setter stores the
 * value and may move the other end by calling the other setter with checking turned off, so the
 * two setters cannot recurse into each other. A finally block then raises a change notification,
 * so one assignment can raise two notifications. The minimum step and the outward notice both go
 * through the owning collection when one is set, and serialization carries only the two positions.
 */
using System;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTier.Impl.ActionClass;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    internal class BandedMarkerSearchRange : ISerializable, IBandedMarkerSearchRange
    {
        /// <summary>
        /// Lower end of the range. The stop setter never moves it below zero, but the start setter
        /// stores whatever value it is given.
        /// </summary>
        private double startPosition;
        private double stopPosition;
        /// <summary>
        /// Channel components that supply ChanNum. The local event is raised only while this is
        /// non-null.
        /// </summary>
        private IIApplicationAccessPoint accessPoint;
        private readonly MTEnum.BandedSearchRangeEnum rangeNum;
        /// <summary>
        /// Owning collection, which supplies the minimum step and relays changes. The
        /// deserialization constructor does not set it, so it is null on a deserialized instance.
        /// </summary>
        private readonly MarkerBandedSearchRangeCollection parent;

        /// <summary>
        /// Event arguments carry which end changed, the channel and the active application.
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<MTEnum.MarkerSearchRangeEnum>> SearchRangeChangeEvent;


        #region Constructors and Destructors

        internal BandedMarkerSearchRange( MTEnum.BandedSearchRangeEnum rangeNum, IIApplicationAccessPoint channelComp, MarkerBandedSearchRangeCollection parent)
        {
            // Only stores its arguments and does no checking; both positions begin at 0.
            try
            {
                this.parent = parent;
                this.rangeNum = rangeNum;
                accessPoint = channelComp;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SearchRange constructor of BandedMarkerSearchRange.cs", ex);
            }
        }
        #endregion 

        #region ISerializable Members

        /// <summary>
        /// Implement a constructor for the object, used during deserilization.
        /// </summary>
        /// <param name="info">Information we need to deserilize.</param>
        /// <param name="context">Information about the stream.</param>
        protected BandedMarkerSearchRange(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Entries are matched by name, so unknown entries are ignored and a missing entry
                // leaves its position at 0. rangeNum, parent and accessPoint are not restored and
                // keep their default values.
                SerializationInfoEnumerator infoEnum = info.GetEnumerator();
                while (infoEnum.MoveNext())
                {
                    SerializationEntry serializationEntry = infoEnum.Current;
                    switch (serializationEntry.Name)
                    {
                        case "StartPosition":
                        startPosition =
                            (double)serializationEntry.Value;
                        break;
                        case "StopPosition":
                        stopPosition =
                            (double)serializationEntry.Value;
                        break;
                    }
                }
            }
            catch (Exception exp)
            {
                // The failure is logged and not rethrown, so the object may come back partly
                // filled.
                MtELWrapper.WriteErrorToEventLog("error in DeSerialization of BandedMarkerSearchRange.", exp);
            }
        }

        /// <summary>
        /// Method called during the Serialization process. 
        /// </summary>
        /// <param name="info">Store the info we need to serialize.</param>
        /// <param name="context">Information about the stream.</param>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Only the two positions are written; the range number and the links to the parent
                // and channel are not.
                info.AddValue("StartPosition", startPosition);
                info.AddValue("StopPosition", stopPosition);
            }
            catch (Exception exp)
            {
                MtELWrapper.WriteErrorToEventLog("error in GetObjectData of BandedMarkerSearchRange.cs", exp);
            }
        }

        #endregion

        #region IMarkerSearchRange Members

        #region Properties
        #region Private Properties
        private IIApplicationAccessPoint AccessPoint
        {
            get
            {
                if (accessPoint == null)
                {
                    accessPoint = ActionsCollection.Instance[ChanNum].ActiveAppActionObj.ChannelComponents;
                }

                return accessPoint;
            }
        }
        #endregion

        #region Internal Properties


        internal MTEnum.ChannelEnum ChanNum
        {
            // Reads the field directly, so it needs accessPoint to be set.
            get { return accessPoint.ChanNum; }
        }

        private MTEnum.ApplicationEnum AppName
        {
            get
            {
                // Looked up on every read from the channel's currently active application, so it
                // follows application changes.
                return ActionsCollection.Instance[ChanNum].ActiveAppActionObj.AppName;
            }
        }

        #endregion
        #region Publically viewable Properties

        public MTEnum.BandedSearchRangeEnum RangeNum
        {
            get { return rangeNum; }
        }
        #endregion
        #endregion

        internal void InitializeFromClone(IBandedMarkerSearchRange clone)
        {
            try
            {
                // Copies straight into the fields, which skips the minimum-step check and raises
                // no notifications.
                startPosition = clone.StartPosition;
                stopPosition = clone.StopPosition;
            }
            catch (Exception exp)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of BandedMarkerSearchRange.", exp);
            }
        }

        internal void SetToDefault()
        {
            try
            {
                // Writes the fields directly, so no notifications are raised and the two-step gap
                // is not enforced.
                startPosition = 0;
                stopPosition = 0;
            }
            catch (Exception exp)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in DefaultSetup of BandedMarkerSearchRange.", exp);
            }
        }

        private void InformSearchRangeChangeEvent(MTEnum.MarkerSearchRangeEnum enumToSend)
        {
            // For Internal Applications
            if (SearchRangeChangeEvent != null && accessPoint != null)
                SearchRangeChangeEvent(this, new ThreeParamEventArgs<MTEnum.MarkerSearchRangeEnum>(enumToSend, ChanNum, AppName));

            // Tell the Middle Tier To Tell "Everyone"
            if (parent != null)
                parent.InformUserSearchRangeChangeEvent(rangeNum);
        }
        public double StartPosition
        {
            get { return startPosition; }
            set {
                SetStartPosition(value, true); }
        }

        private void SetStartPosition(double value, bool validateStop)
        {
            try
            {
                startPosition = value;
                if (validateStop)
                {
                    // Example: with a minimum step of 0.5 and a stop of 3, setting the start to
                    // 2.5 gives 2.5 + 1 = 3.5 >= 3, so the stop is moved to 3.5.
                    if (startPosition + 2 * GetMinStep() >= stopPosition || startPosition.Equals(stopPosition))
                    {
                        // Passing false keeps SetStopPosition from moving the start back in turn.
                        SetStopPosition(StartPosition + 2* GetMinStep(), false);
                    }
                }
            }
            catch (Exception exp)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught when trying to set SetStartPosition of BandedMarkerSearchRange.", exp);
            }
            finally
            {
                // Because this runs in finally, the notification is raised even after a logged
                // exception. When the stop was moved, unitlessStop is raised before unitlessStart.
                InformSearchRangeChangeEvent(MTEnum.MarkerSearchRangeEnum.unitlessStart);

            }
        }

        public double StopPosition
        {
            get { return stopPosition; }
            set {
                SetStopPosition(value, true);
            }
        }

        private void SetStopPosition(double value, bool validateStart)
        {
            try
            {
                stopPosition = value;
                if (validateStart)
                {
                    // True when the new stop is within two minimum steps of the start or below it.
                    if (stopPosition <= startPosition + 2 * GetMinStep() || stopPosition.Equals(startPosition))
                    {
                        // We cannot go below zero, so we need to move the start 
                        // position to accommodate these types of changes
                        if (startPosition > 0)
                        {
                            // Example: with a minimum step of 0.5, a start of 2 and a new stop of
                            // 2.5, potentialStart is 1.5. A new stop of 0.6 gives -0.4, so the
                            // start is clamped to 0 instead.
                            double potentialStart = stopPosition - 2 * GetMinStep();
                            if (potentialStart > 0)
                            {
                                SetStartPosition(potentialStart, false);
                            }
                            else
                            {
                                SetStartPosition(0, false);
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught when trying to set StopPosition of BandedMarkerSearchRange.", exp);
            }
            finally
            {
                InformSearchRangeChangeEvent(MTEnum.MarkerSearchRangeEnum.unitlessStop);
            }
        }

        /// <summary>
        /// Uses the parent's domain-specific minimum, and falls back to the unitless constant when
        /// there is no parent, as after deserialization.
        /// </summary>
        private double GetMinStep()
        {
            if (parent != null)
            {
                return parent.GetMinStepSize();
            }
            else
            {
                return MTConstants.MinUnitLessValueStepSize;
            }
        }

        internal void UpdateSearchRangeIndex()
        {
            try
            {
                // The stop is checked first, which may pull the start down. The start is checked
                // last, which then pushes the stop up if the gap is still short, for example when
                // the start was pinned at 0. This can raise up to four notifications.
                SetStopPosition(stopPosition, true);
                SetStartPosition(startPosition,true);
            }
            catch (Exception exp)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in UpdateSearchRangeIndex() of BandedMarkerSearchRange.", exp);
            }
        }
        #endregion  
    }
}
