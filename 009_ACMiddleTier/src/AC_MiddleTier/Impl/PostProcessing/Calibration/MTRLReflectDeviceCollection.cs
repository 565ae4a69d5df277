/*
 * Holds the open-like and short-like reflect devices of one calibration, together with two
 * passivity-enforcement settings: the reflection type to use and whether passivity is enforced.
 * All four are persisted through custom serialization. Changing either setting through its
 * property flags a REFLECTIONTURNOFF calibration action on the shared calibration parameters
 * reached via commonStruct and asks them to check needed actions; subscribers are then notified
 * with the new value and this collection's CalNum. Subscriptions to both change events use
 * lock-free compare-and-swap loops, so concurrent add and remove calls do not lose registrations.
 * SetToDefault resets devices and settings in place without raising events or flagging actions.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    [Serializable()]
    class MTRLReflectDeviceCollection : IMTRLReflectDeviceCollection, ISerializable
    {
        /// <summary>
        /// Backing delegate for ReflectionTypeToUseChangedEvent. It is null while no handler is
        /// subscribed and is only ever replaced as a whole by the accessors below.
        /// </summary>
        private EventHandler<TwoParamEventArgs<LRXReflectionTypeUse, CalNum>>
            mReflectionTypeToUseChangedEvent;
        public event EventHandler<TwoParamEventArgs<LRXReflectionTypeUse, CalNum>>
            ReflectionTypeToUseChangedEvent
        {
            add
            {
                EventHandler<TwoParamEventArgs<LRXReflectionTypeUse, CalNum>>
                    prevHandler;
                EventHandler<TwoParamEventArgs<LRXReflectionTypeUse, CalNum>>
                    currentHandler = mReflectionTypeToUseChangedEvent;
                // Lock-free subscribe: build a combined delegate from the value last read, then
                // publish it only if the field still holds that same value. If another thread
                // changed the field in between, CompareExchange returns the newer delegate and the
                // loop retries from it, so that thread's handler is kept rather than overwritten.
                do
                {
                    prevHandler = currentHandler;
                    EventHandler<TwoParamEventArgs<LRXReflectionTypeUse, CalNum>>
                        newHandler = (EventHandler<TwoParamEventArgs<LRXReflectionTypeUse, CalNum>>)
                                     Delegate.Combine(prevHandler, value);
                    currentHandler =
                        System.Threading.Interlocked.
                            CompareExchange<EventHandler<TwoParamEventArgs<LRXReflectionTypeUse, CalNum>>>(
                                ref mReflectionTypeToUseChangedEvent,
                                newHandler,
                                prevHandler);
                } while (currentHandler != prevHandler);
            }
            remove
            {
                EventHandler<TwoParamEventArgs<LRXReflectionTypeUse, CalNum>>
                    prevHandler;
                EventHandler<TwoParamEventArgs<LRXReflectionTypeUse, CalNum>>
                    currentHandler = mReflectionTypeToUseChangedEvent;
                // Same retry loop as add, but with Delegate.Remove. Removing a handler that was
                // never added leaves the delegate unchanged, and the swap still succeeds on the
                // first pass.
                do
                {
                    prevHandler = currentHandler;
                    EventHandler<TwoParamEventArgs<LRXReflectionTypeUse, CalNum>>
                        newHandler = (EventHandler<TwoParamEventArgs<LRXReflectionTypeUse, CalNum>>)
                                     Delegate.Remove(prevHandler, value);
                    currentHandler =
                        System.Threading.Interlocked.
                            CompareExchange<EventHandler<TwoParamEventArgs<LRXReflectionTypeUse, CalNum>>>(
                                ref mReflectionTypeToUseChangedEvent,
                                newHandler,
                                prevHandler);
                } while (currentHandler != prevHandler);
            }
        }


        /// <summary>
        /// Backing delegate for EnforcedPassivityChangedEvent, handled with the same
        /// compare-and-swap pattern as the reflection-type event.
        /// </summary>
        private EventHandler<TwoParamEventArgs<bool, CalNum>> mEnforcedPassivityChangedEvent;
        public event EventHandler<TwoParamEventArgs<bool, CalNum>> EnforcedPassivityChangedEvent
        {
            add
            {
                EventHandler<TwoParamEventArgs<bool, CalNum>> prevHandler;
                EventHandler<TwoParamEventArgs<bool, CalNum>>
                    currentHandler = mEnforcedPassivityChangedEvent;
                do
                {
                    prevHandler = currentHandler;
                    EventHandler<TwoParamEventArgs<bool, CalNum>> newHandler
                        = (EventHandler<TwoParamEventArgs<bool, CalNum>>) Delegate.Combine(prevHandler, value);
                    currentHandler =
                        System.Threading.Interlocked.CompareExchange(ref mEnforcedPassivityChangedEvent, newHandler,
                                                                     prevHandler);
                } while (currentHandler != prevHandler);
            }
            remove
            {
                EventHandler<TwoParamEventArgs<bool, CalNum>> prevHandler;
                EventHandler<TwoParamEventArgs<bool, CalNum>> currentHandler = mEnforcedPassivityChangedEvent;
                do
                {
                    prevHandler = currentHandler;
                    EventHandler<TwoParamEventArgs<bool, CalNum>> newHandler
                        = (EventHandler<TwoParamEventArgs<bool, CalNum>>) Delegate.Remove(prevHandler, value);
                    currentHandler =
                        System.Threading.Interlocked.CompareExchange(ref mEnforcedPassivityChangedEvent, newHandler,
                                                                     prevHandler);
                } while (currentHandler != prevHandler);
            }
        }


        /// <summary>
        /// Both devices are created by the public constructor. After deserialization they hold
        /// whatever was stored under OpenLike and ShortLike, or null if that entry is absent.
        /// </summary>
        private ILRXReflectDevice openLike = null;
        private ILRXReflectDevice shortLike=null;
        /// <summary>
        /// These initial values match what SetToDefault restores: short-like reflection type and no
        /// enforced passivity.
        /// </summary>
        private LRXReflectionTypeUse reflectionTypeToUse = LRXReflectionTypeUse.RLX_REFL_TYPE_USE_SHORT_LIKE;
        private bool enforcedPassivity = false;

        /// <summary>
        /// Shared calibration parameters. The setters of EnforcedPassivity and ReflectionTypetoUse
        /// reach the calibration actions through this field, so it must be non-null before either
        /// setting is changed.
        /// </summary>
        private IICommonRFCalParamAccess commonStruct;

        public IICommonRFCalParamAccess CommonStruct
        {
            get { return commonStruct; }
            set { commonStruct = value; }
        }

        /// <summary>
        /// Identifies which calibration this collection belongs to. It is passed to both reflect
        /// devices and carried in every change event.
        /// </summary>
        readonly CalNum calNum;
        public MTRLReflectDeviceCollection(IICommonRFCalParamAccess c,CalNum calNum)
        {
            this.OpenLike = new LRXReflectDevice(LRXReflectionType.OPEN_LIKE, calNum);
            this.ShortLike = new LRXReflectDevice(LRXReflectionType.SHORT_LIKE, calNum);
            this.commonStruct = c;
            this.calNum = calNum;
        }

        #region Serialization

        /// <summary>
        /// Walks every stored entry and restores the four known names; unknown names are ignored,
        /// and a missing entry leaves its field at the initializer value. commonStruct is not part
        /// of the stream and stays null until assigned through CommonStruct, and calNum keeps its
        /// default value.
        /// </summary>
        protected MTRLReflectDeviceCollection(SerializationInfo info, StreamingContext context)
        {
            try
            {
                foreach (SerializationEntry se in info)
                {
                    switch (se.Name)
                    {
                        case "OpenLike":
                            openLike = (ILRXReflectDevice)se.Value;
                            break;
                        case "ShortLike":
                            shortLike = (ILRXReflectDevice)se.Value;
                            break;
                        case "ReflectionTypeToUse":
                            reflectionTypeToUse = (LRXReflectionTypeUse)se.Value;
                            break;
                        case "EnforcedPassivity":
                            enforcedPassivity = (bool)se.Value;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed cast is logged and swallowed, so the object is still constructed with
                // whichever fields were restored before the failure.
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of MTRLReflectDeviceCollection", ex);
            }
        }
        /// <summary>
        /// Resets both devices in place and restores the two settings without flagging a
        /// calibration action or raising an event. The casts require both devices to be
        /// LRXReflectDevice instances; a null device, or another ILRXReflectDevice implementation
        /// assigned through OpenLike or ShortLike, makes this throw.
        /// </summary>
        internal void SetToDefault()
        {
            ((LRXReflectDevice)openLike).SetToDefault();
            ((LRXReflectDevice)shortLike).SetToDefault();
            reflectionTypeToUse = LRXReflectionTypeUse.RLX_REFL_TYPE_USE_SHORT_LIKE;
            enforcedPassivity = false;
        }

        /// <summary>
        /// Writes the same four names that the deserialization constructor reads; a key renamed
        /// here but not there would leave that field at its initial value on load. Errors are
        /// logged and rethrown so the serializer sees the failure.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("OpenLike", openLike);
                info.AddValue("ShortLike", shortLike);
                info.AddValue("ReflectionTypeToUse", reflectionTypeToUse);
                info.AddValue("EnforcedPassivity", enforcedPassivity);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of MTRLReflectDeviceCollection", ex);
                throw;
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// The specified device serving the role of the Open Like
        /// </summary>
        public ILRXReflectDevice OpenLike
        {
            get { return openLike; }
            set { openLike = value; }
        }

        /// <summary>
        /// The specified device serving the role of the Short Like
        /// </summary>
        public ILRXReflectDevice ShortLike
        {
            get { return shortLike; }
            set { shortLike = value; }
        }

        /// <summary>
        /// Shortcut to the calibration actions of the shared parameters; throws
        /// NullReferenceException when commonStruct is null.
        /// </summary>
        internal IIRFCalibratorCalAction CalActions
        {
            get
            {
                return commonStruct.CalActions;
            }
        }

        protected AC_MiddleTier.Impl.ActionClass.IIActionClass ActionClass
        {
            get { return commonStruct.ActionClass; }
            set { commonStruct.ActionClass = value; }
        }

        /// <summary>
        /// Enforced passivity settings. Determines whether or not the measurement
        /// will be scaled to make it passive.
        /// </summary>
        public bool EnforcedPassivity
        {
            get { return enforcedPassivity; }
            set
            {
                try
                {
                    // Only a real change flags the action and raises the event; setting the same
                    // value again does nothing.
                    if (enforcedPassivity != value)
                    {
                        enforcedPassivity = value;
                        // The flag is set before CheckNeededAction so that the check sees it.
                        // Subscribers are notified only after both calls return without throwing.
                        CalActions.CalActionNeeded.SetOn(CalActionBitField.ActionFlag.REFLECTIONTURNOFF);
                        CalActions.CheckNeededAction();
                        if(this.mEnforcedPassivityChangedEvent!=null)
                        {
                            mEnforcedPassivityChangedEvent(this, new TwoParamEventArgs<bool, CalNum>(value, calNum));
                        }
                    }
                }
                catch (VNAException.VNAArgumentException ex)
                {
                    // Only VNAArgumentException is logged here before being rethrown; other
                    // exceptions pass through unlogged. In both cases the field has already been
                    // updated if the failure came from the action calls.
                    MtELWrapper.WriteErrorToEventLog("Exception caught when setting EnforcedPassivity.", ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Reflection Type that should be used in passivity enforcement
        /// </summary>
        public LRXReflectionTypeUse ReflectionTypetoUse
        {
            get { return reflectionTypeToUse; }
            set
            {
                try
                {
                    // As with EnforcedPassivity, the action is flagged only on a real change.
                    // Unlike EnforcedPassivity, the event below is raised on every set, including
                    // one that repeats the current value.
                    if (reflectionTypeToUse != value)
                    {
                        reflectionTypeToUse = value;
                        CalActions.CalActionNeeded.SetOn(CalActionBitField.ActionFlag.REFLECTIONTURNOFF);
                        CalActions.CheckNeededAction();
                    }
                    if (this.mReflectionTypeToUseChangedEvent != null)
                    {
                        // Reports the stored field, which equals value at this point, together
                        // with this collection's CalNum.
                        mReflectionTypeToUseChangedEvent(this, new TwoParamEventArgs<LRXReflectionTypeUse, CalNum>(reflectionTypeToUse, calNum));
                    }
                }
                catch (VNAException.VNAArgumentException ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught when setting ReflectionTypetoUse.", ex);
                    throw;
                }
            }
        }
        #endregion
    }
}
