/*
 * Holds the receiver cal offset state for one noise figure receiver channel: the user-loaded
 * offset data, an on/off flag, a flag requesting reinterpolation, and the interpolated offset
 * list. Only the user data and the on/off flag are serialized. The deserialization constructor
 * therefore marks the object as needing reinterpolation, because the interpolated list is not
 * restored. InitializeFromClone copies the two persisted values from another instance, or resets
 * to defaults when given null. SetToDefault empties the data in place and turns the offset off.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    //=======================================================================================
    // Class name: NFRcvrCalOffset
    //
    // File name: NFRcvrCalOffset.cs
    //
    // Synopsis:  Receiver Cal Offset Class for Noise Figure.
    //
    //=======================================================================================

    #region NFRcvrCalOffset class
    [Serializable]
    internal class NFRcvrCalOffset : INFRcvrCalOffset, ISerializable
    {
        private bool isRcvrCalOffsetOn;
        
        /// <summary>
        /// Set true when the user data may no longer match the interpolated list; it is not stored
        /// by serialization.
        /// </summary>
        private bool needToReinterpolate;
        private NoiseFigureRcvrCalOffset userRcvrCalOffsetData;
        /// <summary>
        /// Offsets derived from the user data; never serialized, so it is null after
        /// deserialization until a caller assigns it through the property.
        /// </summary>
        private List<double> interpolatedRcvrCalOffsetList;
        /// <summary>
        /// Assigned only by the main constructor and not serialized, so an instance built by the
        /// deserialization constructor keeps the enum's default value.
        /// </summary>
        private readonly DiffNoiseFigureRcvrChannelEnum rcvrChan;

        #region Internal properties

        internal DiffNoiseFigureRcvrChannelEnum RcvrChan
        {
            get { return rcvrChan; }
        }

        #endregion Internal properties

        /// <summary>Initializes a new instance of the <see cref="NFRcvrCalOffset"/> class.
        /// </summary>
        public NFRcvrCalOffset(DiffNoiseFigureRcvrChannelEnum rcvr)
        {
            rcvrChan = rcvr;
            needToReinterpolate = false;
            isRcvrCalOffsetOn = false;
        }

        /// <summary>Initializes a new instance of the <see cref="NFRcvrCalOffset"/> class
        /// Deserialization constructor for accessing serialized members.
        /// </summary>
        /// <param name="info">Serializaton information</param>
        /// <param name="context">Streaming context</param>
        public NFRcvrCalOffset(SerializationInfo info, StreamingContext context)
        {
            // Errors are written to the event log and not rethrown, so a failed read leaves
            // whichever fields were set before the failure.
            try
            {
                // * there are settings that need to be changed after any serialized data is set
                // set up flag to indicate something has changed.
                needToReinterpolate = true;

                // now follow normal deserialization
                SerializationEntry entry;
                SerializationInfoEnumerator entryEnumerator = info.GetEnumerator();

                // Walks every stored entry by name instead of asking for fixed keys, so a missing
                // entry leaves its field at its default (null data, offset off) and unknown names
                // are ignored.
                while (entryEnumerator.MoveNext())
                {
                    entry = entryEnumerator.Current;
                    switch (entry.Name)
                    {
                        case "UserRcvrCalOffsetData":
                            userRcvrCalOffsetData = (NoiseFigureRcvrCalOffset)entry.Value;
                            break;
                        case "isRcvrCalOffsetOn":
                            isRcvrCalOffsetOn = (bool)entry.Value;
                            break;
                        default:
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in deserialize NFRcvrCalOffset", ex);
            }
        }

        /// <summary>Implements Serialization of NFRcvrCalOffset</summary>
        /// <param name="info">Serializaton information</param>
        /// <param name="context">Streaming context</param>
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "2#")]
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                try
                {
                    // Writes only these two values, under the names the deserialization
                    // constructor's switch matches; renaming a key here stops stored data from
                    // being read back unless that switch changes too.
                    info.AddValue("UserRcvrCalOffsetData", userRcvrCalOffsetData);
                    info.AddValue("isRcvrCalOffsetOn", isRcvrCalOffsetOn);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialize NoiseFigureDeviceCharacterization", ex);

            }
        }

        internal virtual void InitializeFromClone(NFRcvrCalOffset clone)
        {
            try
            {
                // A null clone resets this instance to defaults instead of copying anything.
                if (clone == null)
                {
                    SetToDefault();
                }
                else
                {
                    // Assigns the reference, so both instances share one data object, and
                    // SetToDefault on either one clears the data seen by both. The interpolated
                    // list and the reinterpolate flag are not copied.
                    userRcvrCalOffsetData = clone.userRcvrCalOffsetData;
                    isRcvrCalOffsetOn = clone.isRcvrCalOffsetOn;
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone(NFRcvrCalOffset)", ex);
            }
        }

        internal virtual void SetToDefault()
        {
            // Clears the existing data object in place rather than replacing it, which empties it
            // for every holder of the same reference and sets its NumPoints to 0.
            if(userRcvrCalOffsetData != null)
            {
                userRcvrCalOffsetData.SetToDefault();
            }

            if(interpolatedRcvrCalOffsetList != null)
            {
                interpolatedRcvrCalOffsetList.Clear();
            }

            needToReinterpolate = false;

            isRcvrCalOffsetOn = false;
        }

        #region Public Properties

        /// <summary>
        /// The ON/OFF state of the  receiver cal offset.
        /// </summary>
        public bool IsRcvrCalOffsetOn
        {
            get { return isRcvrCalOffsetOn; }
            set {  isRcvrCalOffsetOn = value; }
        }

        /// <summary>
        /// True only when data is present and has a nonzero point count; after SetToDefault the
        /// count is 0, so this reports false even though the data object still exists.
        /// </summary>
        public bool RcvrCalOffsetDataIsLoaded
        {
            get
            {
                if ((userRcvrCalOffsetData != null) && (userRcvrCalOffsetData.NumPoints != 0))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool NeedToReInterpolateUserRcvrCalOffset
        {
            get { return needToReinterpolate; }
            set { needToReinterpolate = value; }
        }

        public NoiseFigureRcvrCalOffset UserRcvrCalOffsetData
        {
            get { return userRcvrCalOffsetData; }
            set { userRcvrCalOffsetData = value; }
        }

        public List<double> InterpolatedRcvrCalOffsetList
        {
            get { return interpolatedRcvrCalOffsetList; }
            set { interpolatedRcvrCalOffsetList = value; }
        }

        #endregion Public Properties

    }
    #endregion
}
