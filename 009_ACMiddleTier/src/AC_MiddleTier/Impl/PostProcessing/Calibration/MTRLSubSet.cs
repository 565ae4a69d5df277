using System;
using System.Runtime.Serialization;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{

    /// <summary>
    /// This class contains all the information for a particular TestSet Setup of the RL CalKit.
    /// Examples of reasons for having multiple TestSetups are reading multiple calkits, measuring a calkit using a port on R173,
    /// and doing other calibrations (Full 2 port).  Each of these would require another unique instance of this class.
    /// The calkit is also used for Custom Adapter and one port calibration.
    /// Each RL_SetSubset defines the calkit definition to use along with the SETTINGS used to measure the calkit
    /// (this includes IsSingle, SingleLocation, #Lines, Offset).
    /// The Calibration kit definition is contained within the MTRLCalibration classs.
    /// </summary>

    [Serializable]
    internal class MTRLSubSet : IMTRLSubSet, ISerializable
    {

        #region States and access

        public event EventHandler<TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.TransmissionPort, MTEnum.CalNum>> PortSelectionChangedEvent;

        public event EventHandler<TwoParamEventArgs<short, MTEnum.CalNum>> NumLineChangedEvent;

        public event EventHandler<TwoParamEventArgs<LRXRefPlaneLocation, MTEnum.CalNum>> ReflectPlaneLocationChangedEvent;

        public event EventHandler<TwoParamEventArgs<LRXLineRepresentation, MTEnum.CalNum>> LineRepresentationChangedEvent;

        public event EventHandler<TwoParamEventArgs<bool, MTEnum.CalNum>> UseMatchChangedEvent;



        public event EventHandler<TwoParamEventArgs<bool, MTEnum.CalNum>> UseOptimalLengthChangedEvent;

        private AC_MiddleTierPublic.MTEnum.TransmissionPort port = AC_MiddleTierPublic.MTEnum.TransmissionPort.PortRF13;

        private short numLines = 2;

        private LRXRefPlaneLocation refPlaneLocation = LRXRefPlaneLocation.PortE;

        private MTEnum.CalNum key;

        private bool isUsed;

        // used to save the name of the last Kit file that was loaded on disk
        private string lastLoadedCAlKitName = "";

        private IICommonRFCalParamAccess commonStruct = null;

        private IMTRLDeviceCollection devices;

        private IMTRLReflectDeviceCollection reflectComponent;

        private LRXLineRepresentation lineRepresentation;

        private bool useMatch;

        private bool optimalLength;

        private IMTRLMatchModel matchModel;

        /// <summary>
        /// This constant is declared but never used by this class.
        /// </summary>
        private const double defaultbreakPointFrequency = 3e+09;

        // constructor used for loading
        public MTRLSubSet(MTEnum.CalNum key, AC_MiddleTierPublic.MTEnum.TransmissionPort p, bool used, IICommonRFCalParamAccess c)
        {
            // The loading constructor creates no device, reflect or match collections; they are
            // expected to be assigned later through the internal setters.
            this.key = key;
            port = p;
            isUsed = used;
            commonStruct = c;
        }

        // constructor used for runtime generation
        public MTRLSubSet(int maxPorts, IICommonRFCalParamAccess c, MTEnum.CalNum key,
                      AC_MiddleTierPublic.MTEnum.TransmissionPort p, bool used)
        {
            commonStruct = c;
            // The property setter is used here, but it only assigns the field; commonStruct is
            // already set, since the collections are built against the parent's ActionClass.
            ReflectComponent = new MTRLReflectDeviceCollection(c, key);
            // The device collection is sized for maxPorts with a line capacity of 10, matching the
            // upper limit that NumLines accepts.
            devices = new MTRLDeviceCollection(maxPorts, 10, ActionClass.ChannelNumber, key);
            this.key = key;
            port = p;
            isUsed = used;
            matchModel = new MTRLMatchModel(maxPorts, ActionClass.ChannelNumber);
        }


        #endregion


        #region Clean up
        /// <summary>
        /// Clean up function to release all the members.
        /// </summary>
        internal void CleanUpObjects()
        {
            // Only the two device collections are released; the match model and the parent link
            // are kept.
            try
            {
                devices = null;
                reflectComponent = null;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in CleanUp() of RFCalAC.cs.", ex);
            }

        }
        #endregion


        protected AC_MiddleTier.Impl.ActionClass.IIActionClass ActionClass
        {
            get
            {
                // This property needs commonStruct to be set, and the runtime constructor relies
                // on that when it reads ChannelNumber.
                return commonStruct.ActionClass;
            }

            set { commonStruct.ActionClass = value; }
        }

        #region Serializing

        /// <summary>
        /// Deserialization reads entries by name, so any name missing from the stream keeps its
        /// field initializer (numLines 2, refPlaneLocation PortE) or the type default. Names must
        /// match those written in GetObjectData exactly, and an unknown name is skipped.
        /// </summary>
        protected MTRLSubSet(SerializationInfo info, StreamingContext context)
        {
            try
            {
                SerializationEntry e;
                SerializationInfoEnumerator ent = info.GetEnumerator();
                while (ent.MoveNext())
                {
                    e = ent.Current;
                    switch (e.Name)
                    {
                        case "Port":
                            port = (AC_MiddleTierPublic.MTEnum.TransmissionPort)e.Value;
                            break;
                        case "IsUsed":
                            isUsed = (bool)e.Value;
                            break;
                        case "NumLines":
                            numLines = (short)e.Value;
                            break;
                        case "Devices":
                            devices = (IMTRLDeviceCollection)e.Value;
                            break;
                        case "ReflectComponent":
                            reflectComponent = (IMTRLReflectDeviceCollection)e.Value;
                            break;
                        case "RefPlaneLocation":
                            refPlaneLocation = (LRXRefPlaneLocation)e.Value;
                            break;
                        case "Key":
                            key = (AC_MiddleTierPublic.MTEnum.CalNum)e.Value;
                            break;
                        case "LineRepresentation":
                            lineRepresentation = (LRXLineRepresentation)e.Value;
                            break;
                        case "UseMatch":
                            useMatch = (bool)e.Value;
                            break;
                        case "OptimalLength":
                            optimalLength = (bool)e.Value;
                            break;
                        case "MatchModel":
                            matchModel = (IMTRLMatchModel)e.Value;
                            break;

                    }
                }
                // since none of these can be persisted since they are only created at runtime we need to make sure that something happens
                if (SystemControl.Instance.IsInPresetState)
                {
                    // The kit name is never written by GetObjectData, so it keeps its field
                    // initializer after loading; in the preset state it is set to empty again
                    // here.
                    lastLoadedCAlKitName = "";
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading is logged and swallowed, so the object can come back
                // partly filled, with devices, reflectComponent or matchModel left null, and with
                // commonStruct always null until SetParent is called.
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of MTRLSubSet", ex);
            }

        }

        internal void SetToDefault()
        {
            port = TransmissionPort.PortRF13;
            lineRepresentation = LRXLineRepresentation.Line;
            isUsed = false;
            numLines = 2;
            ((MTRLDeviceCollection)devices).SetToDefault();
            ((MTRLReflectDeviceCollection)reflectComponent).SetToDefault();
            refPlaneLocation = LRXRefPlaneLocation.PortE;
            // The key is reset as well, so after this the instance no longer reports its original
            // CalNum.
            key = CalNum.Key_Undefined;
            ((MTRLMatchModel)matchModel).SetToDefault();
            useMatch = false;
            optimalLength = false;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Entry names here must stay in step with the switch in the deserializing
                // constructor; lastLoadedCAlKitName and commonStruct are not saved.
                info.AddValue("Port", port);
                info.AddValue("IsUsed", isUsed);
                info.AddValue("NumLines", numLines);
                info.AddValue("Devices", devices);
                info.AddValue("ReflectComponent", reflectComponent);
                info.AddValue("RefPlaneLocation", refPlaneLocation);
                info.AddValue("Key", key);
                info.AddValue("LineRepresentation", lineRepresentation);
                info.AddValue("MatchModel", matchModel);
                info.AddValue("UseMatch", useMatch);
                info.AddValue("OptimalLength", optimalLength);
            }
            catch
            {
                // Errors are rethrown unchanged so the serializer sees the failure.
                throw;
            }
        }

        internal void SetParent(IICommonRFCalParamAccess c)
        {
            commonStruct = c;
        }


        internal void InitializeFromClone(IMTRLSubSet clone)
        {
            isUsed = clone.IsUsed;
            // When no external test set is present, the clone's port is ignored and this setup
            // falls back to PortRF12.
            if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
            {
                port = clone.PortSelection;
            }
            else
            {
                // TransmissionPort default if no test set
                port = TransmissionPort.PortRF12;
            }
            // Only the settings are copied; devices, reflect component, match model, UseMatch and
            // OptimalLength keep their current values, and no change events are raised.
            numLines = clone.NumLines;
            refPlaneLocation = clone.RefPlaneLocation;
            lineRepresentation = clone.LineRepresentation;
        }

        #endregion

        private IICommonRFCalParamAccess CommonRFStructures
        {
            get
            {
                return commonStruct;
            }

            set
            {
                commonStruct = value;
            }
        }

        #region IMTRLSubSet Members

        public bool UseMatch
        {
            get
            {
                return useMatch;
            }

            set
            {
                useMatch = value;
                // Every set, even to the same value, flags the standards as edited, then asks the
                // parent to recheck the needed actions before subscribers are told.
                CommonRFStructures.CalActions.CalActionNeeded.SetOn(CalActionBitField.ActionFlag.CalStandardsWereEdited);
                CommonRFStructures.CalActions.CheckNeededAction();
                if (UseMatchChangedEvent != null)
                    UseMatchChangedEvent(this, new TwoParamEventArgs<bool, MTEnum.CalNum>(useMatch, CalNum));
            }
        }


        public bool OptimalLength
        {
            get
            {
                return optimalLength;
            }

            set
            {
                // Unlike UseMatch, this setter does not mark the calibration for re-measurement.
                optimalLength = value;
                if (UseOptimalLengthChangedEvent != null)
                    UseOptimalLengthChangedEvent(this, new TwoParamEventArgs<bool, CalNum>(optimalLength, CalNum));
            }
        }


        public IMTRLMatchModel MatchModel
        {
            get
            {
                return matchModel;
            }

            internal set { matchModel = value; }
        } 

        public string LastLoadedCAlKitName
        {
            get
            {
                return lastLoadedCAlKitName;
            }

            set
            {
                lastLoadedCAlKitName = value;
            }
        }

        public MTEnum.CalNum CalNum
        {
            get { return key; }
        }

        /// <summary>
        /// Only a real change marks action 1024 on the parent and raises the event, so setting the
        /// same port again does nothing. commonStruct must be non-null when the value differs.
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.TransmissionPort PortSelection { get { return port; } internal set { if (port != value) { port = value; commonStruct.SetActionNeeded(1024); if (PortSelectionChangedEvent != null) PortSelectionChangedEvent(this, new TwoParamEventArgs<TransmissionPort, MTEnum.CalNum>(port, CalNum)); } } }

        #region Properties


        /// <summary>
        /// Set to 'True' when this standard definition will be used in the connection/device selection process to measure the calkit.
        /// </summary>
        public bool IsUsed
        {
            get
            {
                // Key_RLE is reported as unused whenever the external ports test set is off,
                // whatever the stored isUsed value. This check runs before the VBFPortPhase rule,
                // so it takes priority over it.
                if ((CalNum == MTEnum.CalNum.Key_RLE &&
                    !SystemControl.Instance.Configuration.IsExternalPortsTestSetOn))
                {
                    return false;
                }

                // for VBF Return Loss and Port Phase Cal, is used is always true;
                if (CommonRFStructures.CalType == MTEnum.CalType.VBFPortPhase)
                {
                    return true;
                }
                else
                {
                    return isUsed;
                }
            }
            internal set
            {
                // The setter stores the raw flag; the getter's overrides still apply on read, so
                // the value read back can differ from the one written.
                isUsed = value;
            }
        }

        internal IIRFCalibratorCalAction CalActions
        {
            get
            {
                return commonStruct.CalActions;
            }
        }

        /// <summary>
        /// Set how many lines will be measured.
        /// </summary>
        public short NumLines
        {
            get
            {
                return numLines;
            }
            set
            {
                // The range is 2 to 10 inclusive. For example, 1 or 11 throws, and the stored
                // count is left unchanged.
                if (value < 2 || value > 10)
                {
                    throw new VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.INVALID_ARG_ERROR,
                        "Number of lines out of range [2-10]", "Not Allowed");
                }
                if (numLines != value)
                {
                    numLines = value;
                }
                // The event is raised even when the value did not change.
                if (NumLineChangedEvent != null)
                {
                    NumLineChangedEvent(this, new TwoParamEventArgs<short, MTEnum.CalNum>(numLines, CalNum));
                }
            }
        }

        public IMTRLDeviceCollection MTRLDevice
        {
            get
            {
                return devices;
            }
            internal set
            {
                devices = value;
            }
        }

        public IMTRLReflectDeviceCollection ReflectComponent
        {
            get
            {
                return reflectComponent;
            }
            internal set
            {
                reflectComponent = value;
            }
        }

        /// <summary>
        /// Determines if the TestPort 1 or TestPort 2 will be closer to the device 
        /// being measured during the CALCHARACTERIZATON.
        /// </summary>
        public LRXRefPlaneLocation RefPlaneLocation
        {
            get
            {
                return refPlaneLocation;
            }
            set
            {
                // The event fires on every set, even when the value does not change, and no
                // recalibration flag is raised.
                refPlaneLocation = value;
                if (ReflectPlaneLocationChangedEvent != null)
                    ReflectPlaneLocationChangedEvent(this, new TwoParamEventArgs<LRXRefPlaneLocation, MTEnum.CalNum>(refPlaneLocation, CalNum));
            }
        }

        /// <summary>
        /// Determines if the main line device is comprised of multiple lines and the lumped C 
        /// or the Lossy C-Offset Short method will be used.  Also optionally
        /// specifies if a Reflect component is to be used to measure the main
        /// line device or if only lines are to be used.  Also optinally
        /// specifies if the Spreadsheet format should be used if lines are specified.
        /// </summary>
        public LRXLineRepresentation LineRepresentation
        {
            get
            {
                return lineRepresentation;
            }
            set
            {
                // Same pattern as RefPlaneLocation: always notifies, never flags an action.
                lineRepresentation = value;
                if (LineRepresentationChangedEvent != null)
                    LineRepresentationChangedEvent(this, new TwoParamEventArgs<LRXLineRepresentation, MTEnum.CalNum>(lineRepresentation, CalNum));
            }
        }


        #endregion


        #endregion
    }
}
