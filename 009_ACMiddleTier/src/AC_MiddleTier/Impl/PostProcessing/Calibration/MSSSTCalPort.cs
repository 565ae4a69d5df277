/*
 * Holds one port's settings for a calibration that uses several shorts: the port, how many shorts
 * are used, the match and optimal-length flags, a match model and a table of short definitions
 * keyed by index. The constructor fills that table once, and resetting, cloning and saving all
 * work on those entries. The setters for the short count and the match flag raise change events
 * carrying the port ID and mark the parent calibrator as needing calibration-type action.
 * GetObjectData and the deserialization constructor share fixed string keys, so a saved port comes
 * back with the same values.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    [Serializable()]
    internal class MSSSTCalPort : CalPortBase, IMSSSTCalPort, System.Runtime.Serialization.ISerializable
    {        
        #region Fields

        /// <summary>
        /// Set to PortA by SetToDefault, and sent with every change event so listeners can tell
        /// which port changed.
        /// </summary>
        private PortNumberEnum portID;
        /// <summary>
        /// Starts at MinNumMSSSTShorts. Only the NumberOfShorts setter checks the range;
        /// deserialization and InitializeFromClone copy the value without checking it.
        /// </summary>
        private uint numShorts = MTConstants.MinNumMSSSTShorts;

        /// <summary>
        /// True to use a match area, true to use the optimal length
        /// </summary>
        private bool useMatch, useOptimalLength;

        /// <summary>
        /// Match Model
        /// </summary>
        private IMSSSTMatchModel match;

        /// <summary>
        /// Shorts Definition
        /// </summary>
        private readonly IDictionary<uint, IMSSSTShortConfig> shortsDefinition;

        /// <summary>
        /// This flag and the next are set from outside and cleared together by
        /// ClearDisplayConditions.
        /// </summary>
        private bool displayLSQNotGood;
        private bool displayCalConditionsIsLarge;

        #endregion Fields 

        #region Constructors

        /// <summary>
        /// Builds a port whose short table holds MaxNumMSSSTShorts entries, whatever numShorts is,
        /// and which has a fresh match model.
        /// </summary>
        public MSSSTCalPort(PortNumberEnum key, IICommonRFCalParamAccess c)
            : base(c)
        {
            this.portID = key;

            this.shortsDefinition = new Dictionary<uint, IMSSSTShortConfig>();
            // Keys run from 0 to MaxNumMSSSTShorts - 1. InitializeFromClone looks entries up by
            // key, so a key outside this range throws, and that exception is caught and logged.
            for (uint i = 0; i < MTConstants.MaxNumMSSSTShorts; ++i)
            {
                // The first argument is the key divided by 1000 as a double, so key 3 gives 0.003.
                // The short number is the key cast to MSSSShortNum.
                this.shortsDefinition.Add(i, new MSSSTShortConfig(i / 1000d,
                                                                 (MSSSShortNum)i));
            }
            this.match = new MSSSTMatchModel();
        }

        /// <summary>
        /// Drops the match model, so MatchInfo returns null afterwards.
        /// </summary>
        internal void CleanUpObjects()
        {
            try
            {
                match = null;
            }
            catch (Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in CleanUp() of MSSTCalPort.", err);
            }
        }

        /// <summary>
        /// Deserialization for this class
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected MSSSTCalPort(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // Entries are matched by name, so their order does not matter and unknown names are
            // skipped. A missing entry leaves its field unset: numShorts keeps its initializer
            // value, and shortsDefinition stays null because the public constructor does not run.
            // If a cast fails, the error is logged and the remaining entries are not read.
            try
            {
                foreach (System.Runtime.Serialization.SerializationEntry SerialEntry in info)
                {
                    switch (SerialEntry.Name)
                    {
                        case "PortID":
                            portID = (PortNumberEnum)SerialEntry.Value;
                            break;
                        case "NumShorts":
                            numShorts = (uint)SerialEntry.Value;
                            break;
                        case "UseMatch":
                            useMatch = (bool)SerialEntry.Value;
                            break;
                        case "UseOptimalLength":
                            useOptimalLength = (bool)SerialEntry.Value;
                            break;
                        case "Match":
                            match = (IMSSSTMatchModel)SerialEntry.Value;
                            break;
                        case "ShortsDefinition":
                            shortsDefinition = (IDictionary<uint, IMSSSTShortConfig>)SerialEntry.Value;
                            break;
                    }
                }
            }
            catch (Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of MSSTCalPort", err);
            }
        }

        /// <summary>
        /// Puts the port back to PortA with the minimum short count, both flags false, and the
        /// match model and every short entry reset. Errors are logged, not thrown, so a failure can
        /// leave the reset half done.
        /// </summary>
        internal void SetToDefault()
        {
            try
            {
                this.portID = PortNumberEnum.PortA;
                this.numShorts = MTConstants.MinNumMSSSTShorts;

                ((MSSSTMatchModel)this.match).SetToDefault();

                this.useMatch = false;
                this.useOptimalLength = false;

                // Each entry's short number is set back to its key before that entry's own
                // SetToDefault runs.
                foreach (KeyValuePair<uint, IMSSSTShortConfig> m in this.shortsDefinition)
                {
                    ((MSSSTShortConfig)m.Value).SetShortNum((MSSSShortNum)m.Key);
                    ((MSSSTShortConfig)m.Value).SetToDefault();
                }
            }
            catch (Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetToDefault of MSSTCalPort.", err);
            }
        }

        #endregion Constructors 

        #region Serialization

        /// <summary>
        /// This function is called when the serialization process happens.
        /// If this needs to be serialized then this function should be overridden
        /// and the variables added.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // The base data is written first. Each key here must match a case in the
            // deserialization constructor, or that value is not restored. Errors are logged and
            // not thrown.
            try
            {
                base.GetObjectData(info, context);
                info.AddValue("PortID", portID);
                info.AddValue("NumShorts", numShorts);
                info.AddValue("Match", match);
                info.AddValue("UseMatch", useMatch);
                info.AddValue("UseOptimalLength", useOptimalLength);
                info.AddValue("ShortsDefinition", shortsDefinition);
            }
            catch (Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in GetObjectData of MSSTCalPort.", err);
            }
        }

        #endregion Serialization 

        #region Properties

        /// <summary>
        /// Reads the parent from the shared struct. The NumberOfShorts and UseMatch setters cast
        /// this same parent to RFCalibrator, so the struct must be set before they are used.
        /// </summary>
        internal IRFCalibrator Calibrator
        {
            get
            {
                return this.commonStruct.Parent;
            }
        }

        /// <summary>
        /// Replaces the shared struct, which changes the parent and the ActionClass that later
        /// calls use.
        /// </summary>
        internal void SetParent(IICommonRFCalParamAccess c)
        {
            this.commonStruct = c;
        }

        /// <summary>
        /// Initialize the object from cloned data
        /// </summary>
        /// <param name="clone"></param>
        internal void InitializeFromClone(IMSSSTCalPort clone)
        {
            try
            {
                // Values are copied into the fields, not through the properties, so no change
                // events fire and SetActionNeeded is not called.
                this.IsPortUsedInCal = ((ICalPort)clone).IsPortUsedInCal;
                this.numShorts = clone.NumberOfShorts;
                this.useMatch = clone.UseMatch;
                this.useOptimalLength = clone.UseOptimalLength;
                // The match model is replaced only when the clone has one. Otherwise the current
                // model is kept.
                if (clone.MatchInfo != null)
                    clone.MatchInfo.CreateMemberwiseClone(out match);

                if (clone.ShortsDefinition != null)
                {
                    foreach (KeyValuePair<uint, IMSSSTShortConfig> s in clone.ShortsDefinition)
                    {
                        //These are not reset well in the for loop
                        //if two shorts do not have the same settings
                        //(as in them being 0 first, and then the value of the key
                        //initialize them to the key if the enum has not been changed.
                        if ((s.Key == 0) || s.Key != (uint)s.Value.ShortNum)
                        {
                            ((MSSSTShortConfig)s.Value).SetShortNum((MSSSShortNum)s.Key);
                        }
                        ((MSSSTShortConfig)this.shortsDefinition[s.Key]).InitializeFromClone(s.Value);
                    }
                }
            }
            catch (Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of MSSSTCalPort.", err);
            }
        }


        protected IIActionClass ActionClass
        {
            get
            {
                return this.commonStruct.ActionClass;
            }
            set
            {
                this.commonStruct.ActionClass = value;
            }
        }

        public PortNumberEnum PortID
        {
            get
            {
                return portID;
            }
            internal set
            {
                this.portID = value;
            }
        }

        /// <summary>
        /// Number of shorts used for the calibration
        /// </summary>
        public uint NumberOfShorts
        {
            get
            {
                return this.numShorts;
            }
            set
            {
                try
                {
                    // Values below MinNumMSSSTShorts or above MaxNumMSSSTShorts throw before any
                    // state changes.
                    if(value <MTConstants.MinNumMSSSTShorts || value > MTConstants.MaxNumMSSSTShorts)
                        throw new VNAArgumentException(ExceptionEnum.VNAArgumentException_OUT_OF_RANGE,"Number of shorts out of range [3-10]", "Not Allowed");

                    // The field is written only when the value differs, but the event and the
                    // action flag below still fire when the same value is set again.
                    if (this.numShorts != value)
                    {
                        this.numShorts = value;
                    }

                    if (NumberOfShortsChangedEvent != null)
                        NumberOfShortsChangedEvent(this, new TwoParamEventArgs<uint, PortNumberEnum>(this.numShorts, this.portID));
                    ((RFCalibrator)this.CommonStruct.Parent).SetActionNeeded((ushort)CalActionBitField.ActionFlag.CalType);
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }
        /// <summary>
        /// True to use a match area else false
        /// </summary>
        public bool UseMatch
        {
            get
            {
                return this.useMatch;
            }
            set
            {
                try
                {
                    // Stores the value, raises UseMatchChangedEvent with it, then marks the
                    // CalType action, as the short count setter does.
                    this.useMatch = value;

                    if (UseMatchChangedEvent != null)
                        UseMatchChangedEvent(this, new TwoParamEventArgs<bool, PortNumberEnum>(this.UseMatch, this.portID));

                    ((RFCalibrator)this.CommonStruct.Parent).SetActionNeeded((ushort)CalActionBitField.ActionFlag.CalType);
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// True to use match equal to the length of the line
        /// </summary>
        public bool UseOptimalLength
        {
            get
            {
                return this.useOptimalLength;
            }
            set
            {
                try
                {
                    // Unlike UseMatch and NumberOfShorts, this setter raises its event but does
                    // not call SetActionNeeded.
                    this.useOptimalLength = value;

                    if (this.UseOptimalLengthChangedEvent != null)
                        this.UseOptimalLengthChangedEvent(this, new TwoParamEventArgs<bool, PortNumberEnum>(this.UseOptimalLength, this.portID));
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// The internal setter swaps the model without raising any event.
        /// </summary>
        public IMSSSTMatchModel MatchInfo
        {
            get
            {
                return this.match;
            }
            internal set
            {
                this.match = value;
            }
        }

        /// <summary>
        /// Returns the live dictionary, so callers change this port's short entries in place.
        /// </summary>
        public IDictionary<uint, IMSSSTShortConfig> ShortsDefinition
        {
            get
            {
                return this.shortsDefinition;
            }
        }

        public bool DisplayLSQNotGood
        {
            get
            {
                return displayLSQNotGood;
            }
            set
            {
                displayLSQNotGood = value;
            }
        }
        public bool DisplayCalConditionsIsLarge
        {
            get
            {
                return displayCalConditionsIsLarge;
            }
            set
            {
                displayCalConditionsIsLarge = value;
            }
        }

        #endregion Properties 

        #region Events

        /// <summary>
        /// Event raised when Use Match has changed.
        /// </summary>
        public event EventHandler<TwoParamEventArgs<bool, PortNumberEnum>> UseMatchChangedEvent;

        /// <summary>
        /// Event raised when Use Optimal Length has changed.
        /// </summary>
        public event EventHandler<TwoParamEventArgs<bool, PortNumberEnum>> UseOptimalLengthChangedEvent;

        /// <summary>
        /// Event raised after the number of shorts has been changed
        /// </summary>
        public event EventHandler<TwoParamEventArgs<uint, PortNumberEnum>> NumberOfShortsChangedEvent;

        #endregion Events

        /// <summary>
        /// Resets both display flags without raising any event.
        /// </summary>
        public void ClearDisplayConditions()
        {
            displayCalConditionsIsLarge = false;
            displayLSQNotGood = false;
        }
    }
}
