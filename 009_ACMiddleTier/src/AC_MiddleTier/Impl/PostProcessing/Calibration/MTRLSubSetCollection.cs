/*
 * Keeps the two MTRL calibration subsets, CAL_A and CAL_B, and turns their port pairs plus the
 * three-port settings into one CalPort value that is written to the parent calibration.
 * CreateCollections builds the list, and the port pairs it uses depend on whether the external
 * ports test set is on. Each time Parent is assigned, the parent reference is passed on to every
 * subset. Setters such as SetCalAPort, SetCalBIsUsed and the three-port properties first bring the
 * dependent settings into line, then call SetOuterPortSelection, which runs GetCalPort and stores
 * its result in Parent.PortSelection. GetObjectData and the serialization constructor use the same
 * entry names; the parent is not written to the stream and is reattached by assigning Parent.
 */
using System;
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.VNAException;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// Serialized through ISerializable, so only the entries written in GetObjectData survive a
    /// round trip; every other field takes its initializer or constructor value.
    /// </summary>
    [Serializable]
    class MTRLSubSetCollection : IMTRLSubSetCollection, ISerializable
    {
        /// <summary>
        /// Always holds exactly two subsets after CreateCollections: position 0 is CAL_A and
        /// position 1 is CAL_B. The CalA and CalB accessors and the indexer all depend on this
        /// order.
        /// </summary>
        private List<IMTRLSubSet> coll;
        /// <summary>
        /// Owning calibration. It supplies CalType for CurrentCalType and receives the computed
        /// PortSelection, so any method that reaches GetCalPort or SetOuterPortSelection needs it
        /// set.
        /// </summary>
        private IICommonRFCalParamAccess parent;
        /// <summary>
        /// Tells GetCalPort whether a three-port L3TMTRL calibration uses the single-ended port or
        /// a second MTRL pair.
        /// </summary>
        private LRXThreePortCalType threePortCalType = LRXThreePortCalType.STANDARD;
        /// <summary>
        /// Second MTRL pair for the three-port "two LRL" case; SetCalAPort and
        /// validateCalBPortForTwoLRL keep it a pair that shares one port with CAL_A.
        /// </summary>
        private TransmissionPort threePortTwoMTRLPort = TransmissionPort.PORT23;
        /// <summary>
        /// Holds the single-ended (singleton) port and thru location used by
        /// ThreePortSingleEndedPort and ThreePortSingletonThruPort.
        /// </summary>
        private IMTRLSingletonSetup singleTonSetup;
        private LRXmTRLSwapCalPorts swapPortConfig = LRXmTRLSwapCalPorts.STANDARD;
        /// <summary>
        /// Reads through Parent, so it throws if no parent has been assigned.
        /// </summary>
        private CalType CurrentCalType { get { return Parent.CalType; } }

        /// <summary>
        /// Assigning a parent also builds the default subsets if the list is missing, for example
        /// after deserialization without a "List" entry or after CleanUpObjects. It then hands the
        /// parent to each subset.
        /// </summary>
        internal IICommonRFCalParamAccess Parent
        {
            get
            {
                return parent;
            }
            set
            {
                parent = value;
                if (null == coll)
                {
                    // With the external ports test set on, the subsets are built for four ports;
                    // otherwise for two. The constructor's maxPorts argument is not involved on
                    // this path.
                    int portCount = 2;
                    if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                        portCount = 4;
                    CreateCollections(portCount, parent);
                }
                if (null != coll)
                {
                    // Each element is cast to MTRLSubSet, so a list holding another IMTRLSubSet
                    // implementation would throw InvalidCastException here.
                    foreach (IMTRLSubSet calsub in coll)
                    {
                        ((MTRLSubSet)calsub).SetParent(parent);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the subsets with p, creates a fresh singleton setup, then assigns Parent; because
        /// the list already exists at that point, that assignment only passes p to each subset
        /// again.
        /// </summary>
        public MTRLSubSetCollection(int maxPorts, CalNum maxCal, IICommonRFCalParamAccess p)
        {
            CreateCollections(maxPorts, p);
            
            singleTonSetup = new MTRLSingletonSetup();
            Parent = p;
        }

        public LRXmTRLSwapCalPorts SwapPortConfig
        {
            get { return swapPortConfig; }
            set { swapPortConfig = value; }
        }

        /// <summary>
        /// Replaces the whole list with two new subsets, so references to earlier subsets are no
        /// longer part of the collection. With the test set on, CAL_A starts on PORT13 and CAL_B on
        /// PORT24; otherwise both start on PORT12. The final boolean argument is true only for
        /// CAL_A.
        /// </summary>
        private void CreateCollections(int maxPorts, IICommonRFCalParamAccess p)
        {
            
            coll = new List<IMTRLSubSet>();
            if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
            {
                MTRLSubSet mtrl = new MTRLSubSet(maxPorts, p, CalNum.CAL_A, TransmissionPort.PORT13, true);
                coll.Add(mtrl);

                IMTRLSubSet l2 = new MTRLSubSet(maxPorts, p, CalNum.CAL_B, TransmissionPort.PORT24, false);
                coll.Add(l2);
            }
            else
            {
                MTRLSubSet mtrl = new MTRLSubSet(maxPorts, p, CalNum.CAL_A, TransmissionPort.PORT12, true);
                coll.Add(mtrl);

                IMTRLSubSet l2 = new MTRLSubSet(maxPorts, p, CalNum.CAL_B, TransmissionPort.PORT12, false);
                coll.Add(l2);
            }
        }
        /// <summary>
        /// Restores fields by walking the stored entries by name, so a stream may lack entries or
        /// contain unknown ones; unknown names are ignored, and missing ones keep the field
        /// initializers (STANDARD, PORT23, STANDARD).
        /// </summary>
        protected MTRLSubSetCollection(SerializationInfo info,
                                      StreamingContext context)
        {

            // Any cast or read failure ends the loop silently, and fields read before it keep
            // their restored values.
            try
            {
                SerializationInfoEnumerator e = info.GetEnumerator();
                while (e.MoveNext())
                {
                    SerializationEntry entry = e.Current;
                    switch (entry.Name)
                    {
                        case "List":
                            // If this entry is missing, coll stays null until Parent is assigned
                            // and rebuilds it.
                            coll = (List<IMTRLSubSet>)entry.Value;
                            break;
                        case "ThreePortCalType":
                            threePortCalType = (LRXThreePortCalType)entry.Value;
                            break;
                        // Entry name differs from the field name; it must stay identical to the
                        // one written in GetObjectData or the value is not restored.
                        case "ThreePortTwoLRLPort":
                            threePortTwoMTRLPort = (TransmissionPort)entry.Value;
                            break;
                        case "SingletonSetup":
                            singleTonSetup = (IMTRLSingletonSetup)entry.Value;
                            break;
                        case "SwapPortConfig":
                            swapPortConfig = (LRXmTRLSwapCalPorts)entry.Value;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch { } // schema upgrade can result in failure, so catch and set default if a failure 
            finally
            {
                // Runs even after a failure, so a deserialized collection always has a singleton
                // setup.
                if (null == singleTonSetup)
                    SingletonSetup = new MTRLSingletonSetup();
            }
        }

        /// <summary>
        /// Rebuilds both subsets from p and resets the three-port and swap settings. The existing
        /// singleton setup is reset in place, which requires it to be an MTRLSingletonSetup; the
        /// parent field is not changed here.
        /// </summary>
        internal void SetToDefault(int maxPortCount, IICommonRFCalParamAccess p)
        {
            CreateCollections(maxPortCount, p);
            threePortCalType = LRXThreePortCalType.STANDARD;
            threePortTwoMTRLPort = TransmissionPort.PORT23;
            ((MTRLSingletonSetup)singleTonSetup).SetToDefault();
            swapPortConfig = LRXmTRLSwapCalPorts.STANDARD;
        }

        /// <summary>
        /// Writes five named entries that the serialization constructor reads back; the parent is
        /// not written.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("List", coll);
                info.AddValue("ThreePortCalType", threePortCalType);
                info.AddValue("ThreePortTwoLRLPort", threePortTwoMTRLPort);
                // Keeps the first three entries in the stream even if adding the last two fails.
                try
                {
                    info.AddValue("SingletonSetup", singleTonSetup);
                    info.AddValue("SwapPortConfig", swapPortConfig);
                }
                catch { } //version upgrade as this may not be avail in position, don't throw error.
            }
            catch { }  // streaming should not really fail.
        }

        /// <summary>
        /// Drops the singleton setup and the list. Until Parent is assigned again (which rebuilds
        /// the list), Count, the indexer, enumeration and CalA/CalB throw NullReferenceException,
        /// and ThreePortSingleEndedPort reports Port2.
        /// </summary>
        internal void CleanUpObjects()
        {
            singleTonSetup = null;
            foreach (MTRLSubSet calsub in coll)
            {
            }
            coll.Clear();
            coll = null;
        }

        /// <summary>
        /// Indexer into the individual cal sets
        /// </summary>
        public IMTRLSubSet this[CalNum key]
        {
            get
            {
                // Uses the CalNum's integer value as the list position; a value outside 0–1 throws
                // ArgumentOutOfRangeException from List.
                IMTRLSubSet retval = coll[(int)key];
                return retval;
            }
            internal set
            {
                // Replaces a subset without calling SetParent on it, so the new subset keeps
                // whatever parent it already has.
                coll[(int)key] = value;
            }
        }

        /// <summary>
        /// Reports CAL_B as available only when the external ports test set is on; every other key
        /// counts as available.
        /// </summary>
        private bool ValidateAvailableSystem(CalNum key)
        {
            if (key == CalNum.CAL_B && !SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                return false;
            return true;
        }

        /// <summary>
        /// Iterator through the cal sets.
        /// </summary>
        /// <returns></returns>
        public IEnumerator<IMTRLSubSet> GetEnumerator()
        {
            // Enumerates the live list, so changing the collection during enumeration (for example
            // through SetToDefault) makes the enumerator throw.
            return coll.GetEnumerator();
        }

        /// <summary>
        /// Get the collection Count.
        /// </summary>
        public int Count { get { return coll.Count; } }

        /// <summary>
        /// With the test set on, marks CAL_B used or unused and refreshes the parent's port
        /// selection; when CAL_B is used, GetCalPort yields CAL_1234 unless L3TMTRL or OTHROUGH
        /// takes precedence. Without the test set, true is rejected and false does nothing.
        /// </summary>
        public void SetCalBIsUsed(bool val)
        {
            try
            {
                if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                {
                    ((MTRLSubSet)coll[1]).IsUsed = val;
                    SetOuterPortSelection();
                }
                else
                {
                    if (val)
                        throw new VNAArgumentException(ExceptionEnum.PostProcArgumentException, "Not Allow with only two ports, need external test set.", "Not Allowed.");
                }
            } catch (VNAArgumentException) { throw; }
            catch (System.Exception err)
            {
                // Argument errors are rethrown to the caller, while any other failure is only
                // logged, so the caller sees no error.
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetCalBIsUsed.", err);
            }
        }

        /// <summary>
        /// Cast to MTRLSubSet so that PortSelection and IsUsed can be set directly.
        /// </summary>
        private MTRLSubSet CalA 
        { 
            get 
            {
                return ((MTRLSubSet)coll[0]); 
            } 
        }
        private MTRLSubSet CalB 
        { 
            get 
            {
                return ((MTRLSubSet)coll[1]); 
            } 
        }

        /// <summary>
        /// Only place in this collection where the parent's PortSelection is written; call it after
        /// any change that GetCalPort reads.
        /// </summary>
        internal void SetOuterPortSelection()
        {
            Parent.PortSelection = GetCalPort();
        }
        /// <summary>
        /// Forces CAL_A and CAL_B into the pairs allowed by the current hardware. With the test
        /// set, PORT12 or PORT34 on CAL_A becomes the PORT13/PORT24 pair; without it, CAL_B is
        /// turned off and CAL_A is set to PORT12. The parent's port selection is not refreshed
        /// here.
        /// </summary>
        internal void ValidateCalPort()
        {
            if(SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
            {
                if (CalA.PortSelection == TransmissionPort.PORT12 || CalA.PortSelection == TransmissionPort.PORT34)
                {
                    CalA.PortSelection = TransmissionPort.PORT13;
                    CalB.PortSelection = TransmissionPort.PORT24;
                }
            }
            else
            {
                CalB.IsUsed = false;
                CalA.PortSelection = TransmissionPort.PORT12;       
            }
        }

        /// <summary>
        /// Order of precedence: L3TMTRL uses the three-port tables, OTHROUGH gives CAL_1234, a used
        /// CAL_B with the test set gives CAL_1234, and otherwise the CAL_A pair maps straight to
        /// its CalPort. Combinations a table does not list keep the starting default.
        /// </summary>
        public CalPort GetCalPort()
        {
            // Default when nothing below matches: CAL_13t with the test set, and CAL_12 without it
            // (set just below).
            CalPort retval = CalPort.CAL_13t;  //STD VNA

            if (!SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
            {
                retval = CalPort.CAL_12;
                // Side effect: without the test set this getter also writes PORT12 into CAL_A.
                if (CalA.PortSelection != TransmissionPort.PORT12)
                {
                    CalA.PortSelection = TransmissionPort.PORT12;
                }
            }

            if (CurrentCalType == CalType.L3TMTRL)
            {
                // Single-ended case: the CAL_A pair plus the singleton port name the three ports.
                // Example: CAL_A PORT13 with singleton Port2 gives ports 1, 2 and 3, so CAL_123t.
                // A singleton port equal to one of CAL_A's ports matches no case and leaves the
                // default.
                if (threePortCalType == LRXThreePortCalType.SINGLEENDED)
                {
                    switch (CalA.PortSelection)
                    {
                        case TransmissionPort.PORT12:
                            switch (ThreePortSingleEndedPort)
                            {
                                case PortNumberEnum.Port3:
                                    retval = CalPort.CAL_123t;
                                    break;
                                case PortNumberEnum.Port4:
                                    retval = CalPort.CAL_124t;
                                    break;
                            }
                            break;
                        case TransmissionPort.PORT13:
                            switch (ThreePortSingleEndedPort)
                            {
                                case PortNumberEnum.Port2:
                                    retval = CalPort.CAL_123t;
                                    break;
                                case PortNumberEnum.Port4:
                                    retval = CalPort.CAL_134t;
                                    break;
                            }
                            break;
                        case TransmissionPort.PORT14:
                            switch (ThreePortSingleEndedPort)
                            {
                                case PortNumberEnum.Port3:
                                    retval = CalPort.CAL_134t;
                                    break;
                                case PortNumberEnum.Port2:
                                    retval = CalPort.CAL_124t;
                                    break;
                            }
                            break;
                        case TransmissionPort.PORT23:
                            switch (ThreePortSingleEndedPort)
                            {
                                case PortNumberEnum.Port1:
                                    retval = CalPort.CAL_123t;
                                    break;
                                case PortNumberEnum.Port4:
                                    retval = CalPort.CAL_234t;
                                    break;
                            }
                            break;
                        case TransmissionPort.PORT24:
                            switch (ThreePortSingleEndedPort)
                            {
                                case PortNumberEnum.Port3:
                                    retval = CalPort.CAL_234t;
                                    break;
                                case PortNumberEnum.Port1:
                                    retval = CalPort.CAL_124t;
                                    break;
                            }
                            break;
                        case TransmissionPort.PORT34:
                            switch (ThreePortSingleEndedPort)
                            {
                                case PortNumberEnum.Port1:
                                    retval = CalPort.CAL_134t;
                                    break;
                                case PortNumberEnum.Port2:
                                    retval = CalPort.CAL_234t;
                                    break;
                            }
                            break;
                        default:
                            break;
                    }
                }
                else // Two LRL
                {
                    // Two-pair case: CAL_A plus threePortTwoMTRLPort, which shares one port with
                    // it. Example: CAL_A PORT14 with PORT24 covers ports 1, 2 and 4, giving
                    // CAL_124t. CAL_A PORT12 or PORT34 is not listed here and keeps the default.
                    switch (CalA.PortSelection)
                    {
                        case TransmissionPort.PORT13:
                            switch (threePortTwoMTRLPort)
                            {
                                case TransmissionPort.PORT14:
                                    retval = CalPort.CAL_134t;
                                    break;
                                case TransmissionPort.PORT23:
                                    retval = CalPort.CAL_123t;
                                    break;
                            }
                            break;
                        case TransmissionPort.PORT14:
                            switch (threePortTwoMTRLPort)
                            {
                                case TransmissionPort.PORT13:
                                    retval = CalPort.CAL_134t;
                                    break;
                                case TransmissionPort.PORT24:
                                    retval = CalPort.CAL_124t;
                                    break;
                            }                            
                            break;
                        case TransmissionPort.PORT23:
                            switch (threePortTwoMTRLPort)
                            {
                                case TransmissionPort.PORT13:
                                    retval = CalPort.CAL_123t;
                                    break;
                                case TransmissionPort.PORT24:
                                    retval = CalPort.CAL_234t;
                                    break;
                            }
                            break;
                        case TransmissionPort.PORT24:
                            switch (threePortTwoMTRLPort)
                            {
                                case TransmissionPort.PORT14:
                                    retval = CalPort.CAL_124t;
                                    break;
                                case TransmissionPort.PORT23:
                                    retval = CalPort.CAL_234t;
                                    break;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            else if (CurrentCalType == CalType.OTHROUGH)
            {
                retval = CalPort.CAL_1234;
            }
            else if (CalB.IsUsed && SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
            {
                retval = CalPort.CAL_1234;
            }
            else
            {
                // Plain two-port mapping from CAL_A's pair, e.g. PORT24 gives CAL_24t.
                switch(CalA.PortSelection)
                {
                    case TransmissionPort.PORT12:
                        retval = CalPort.CAL_12;
                        break;
                    case TransmissionPort.PORT13:
                        retval = CalPort.CAL_13t;
                        break;
                    case TransmissionPort.PORT14:
                        retval = CalPort.CAL_14t;
                        break;
                    case TransmissionPort.PORT23:
                        retval = CalPort.CAL_23t;
                        break;
                    case TransmissionPort.PORT24:
                        retval = CalPort.CAL_24t;
                        break;
                    case TransmissionPort.PORT34:
                        retval = CalPort.CAL_34t;
                        break;
                    default:
                        break;
                }
            }
            return retval;
        }

        /// <summary>
        /// Sets CAL_A and derives CAL_B as the pair made of the other two ports, e.g. PORT14 gives
        /// CAL_B PORT23. It also moves the single-ended port and the second MTRL pair so they stay
        /// valid with the new CAL_A, then refreshes the parent.
        /// </summary>
        public void SetCalAPort(TransmissionPort port)
        {
            try
            {
                TransmissionPort calA = port;
                if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                {
                    // With the test set, CAL_A must use one of the cross pairs; PORT12 and PORT34
                    // are rejected before anything is changed.
                    if (port == TransmissionPort.PORT12 || port == TransmissionPort.PORT34)
                        throw new VNAArgumentException(ExceptionEnum.PostProcArgumentException, "1-2,3-4 combos are not allowed.", "Not Allowed.");
                }
                else
                {
                    // Without the test set, CAL_A is always stored as PORT12 whatever was
                    // requested.
                    if (calA != TransmissionPort.PORT12)
                        calA = TransmissionPort.PORT12;   
                }
                
                // Start value for CAL_B; a requested port with no case below, such as PORT34,
                // leaves CAL_B on PORT34.
                TransmissionPort calB = TransmissionPort.PORT34;
                switch (port)
                {
                    case TransmissionPort.PORT12:
                        calB = TransmissionPort.PORT34;
                        // A singleton port that coincides with a CAL_A port is moved to a free
                        // port; the setter may refresh the parent early, and the final
                        // SetOuterPortSelection call settles it.
                        if (ThreePortSingleEndedPort == PortNumberEnum.Port1 ||
                            ThreePortSingleEndedPort == PortNumberEnum.Port2)
                        {
                            ThreePortSingleEndedPort = PortNumberEnum.Port3;
                        }
                        break;
                    case TransmissionPort.PORT13:
                        calB = TransmissionPort.PORT24;
                        if (ThreePortSingleEndedPort == PortNumberEnum.Port1 ||
                            ThreePortSingleEndedPort == PortNumberEnum.Port3)
                        {
                            ThreePortSingleEndedPort = PortNumberEnum.Port2;
                        }
                        // Keeps the second pair among the two pairs that share one port with CAL_A
                        // (PORT14 or PORT23 for PORT13), matching validateCalBPortForTwoLRL. The
                        // field is written directly, so no refresh happens until the end.
                        if (threePortTwoMTRLPort != TransmissionPort.PORT14 &&
                            threePortTwoMTRLPort != TransmissionPort.PORT23)
                        {
                            threePortTwoMTRLPort = TransmissionPort.PORT14;
                        }
                        break;
                    case TransmissionPort.PORT14:
                        calB = TransmissionPort.PORT23;
                        if (ThreePortSingleEndedPort == PortNumberEnum.Port1 ||
                            ThreePortSingleEndedPort == PortNumberEnum.Port4)
                        {
                            ThreePortSingleEndedPort = PortNumberEnum.Port3;
                        }
                        if (threePortTwoMTRLPort != TransmissionPort.PORT13 &&
                            threePortTwoMTRLPort != TransmissionPort.PORT24)
                        {
                            threePortTwoMTRLPort = TransmissionPort.PORT13;
                        }
                        break;
                    case TransmissionPort.PORT24:
                        calB = TransmissionPort.PORT13;
                        if (ThreePortSingleEndedPort == PortNumberEnum.Port2 ||
                            ThreePortSingleEndedPort == PortNumberEnum.Port4)
                        {
                            ThreePortSingleEndedPort = PortNumberEnum.Port1;
                        }
                        if (threePortTwoMTRLPort != TransmissionPort.PORT14 &&
                            threePortTwoMTRLPort != TransmissionPort.PORT23)
                        {
                            threePortTwoMTRLPort = TransmissionPort.PORT14;
                        }
                        break;
                    case TransmissionPort.PORT23:
                        calB = TransmissionPort.PORT14;
                        if (ThreePortSingleEndedPort == PortNumberEnum.Port2 ||
                            ThreePortSingleEndedPort == PortNumberEnum.Port3)
                        {
                            ThreePortSingleEndedPort = PortNumberEnum.Port1;
                        }
                        if (threePortTwoMTRLPort != TransmissionPort.PORT13 &&
                            threePortTwoMTRLPort != TransmissionPort.PORT24)
                        {
                            threePortTwoMTRLPort = TransmissionPort.PORT13;
                        }
                        break;
                }
                // Both subsets are updated only after all dependent settings are adjusted, and the
                // parent is refreshed last so GetCalPort sees the final state.
                CalA.PortSelection = calA;
                CalB.PortSelection = calB;

                SetOuterPortSelection();
            }
            catch (VNAArgumentException) { throw; }
            catch (System.Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetCalAPort of MTRLSubSetcollection.", err);
            }
        }

        /// <summary>
        /// Goes through the internal setter, which refreshes the parent's port selection only while
        /// the calibration type is L3TMTRL.
        /// </summary>
        public void SetThreePortCalType(LRXThreePortCalType type)
        {
            try
            {
                ThreePortCalType = type;
            }
            catch (VNAArgumentException) { throw; }
            catch (System.Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetThreePortCaltype of MTRLSubSetCollection.", err);
            }
        }

        /// <summary>
        /// Returns false when the port is one of CAL_A's two ports, e.g. Port3 with PORT13; for any
        /// CAL_A pair not listed (PORT12, PORT34) every port passes.
        /// </summary>
        private bool validateSingleEndedPort(PortNumberEnum port, TransmissionPort calA)
        {
            bool retval = true;
            switch (calA)
            {
                case TransmissionPort.PORT13:
                    if (port == PortNumberEnum.Port1 || port == PortNumberEnum.Port3)
                    {
                        retval = false;
                    }
                    break;
                case TransmissionPort.PORT14:
                    if (port == PortNumberEnum.Port1 || port == PortNumberEnum.Port4)
                    {
                        retval = false;
                    }
                    break;
                case TransmissionPort.PORT23:
                    if (port == PortNumberEnum.Port2 || port == PortNumberEnum.Port3)
                    {
                        retval = false;
                    }
                    break;
                case TransmissionPort.PORT24:
                    if (port == PortNumberEnum.Port2 || port == PortNumberEnum.Port4)
                    {
                        retval = false;
                    }
                    break;
            }

            return retval;
        }

        /// <summary>
        /// Checks the port against CAL_A's current pair before storing it in the singleton setup.
        /// </summary>
        public void SetThreePortSingleEndedPort(PortNumberEnum port)
        {
            try
            {
                if (!validateSingleEndedPort(port, CalA.PortSelection))
                {
                    throw new VNAArgumentException(ExceptionEnum.PostProcArgumentException, "Invalid port selection.  All three ports must be unique.", "Not Allowed.");
                }
                ThreePortSingleEndedPort = port;
            }
            catch (VNAArgumentException) { throw; }
            catch (System.Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetThreePortSingleEndedPort of MTRLSubSetCollection.", err);
            }
        }

        /// <summary>
        /// Same as the single-argument overload but checks against the supplied pair t, so a port
        /// can be tested against a pair that CAL_A does not hold yet.
        /// </summary>
        public void SetThreePortSingleEndedPort(PortNumberEnum port, TransmissionPort t)
        {
            try
            {
                if (!validateSingleEndedPort(port, t))
                {
                    throw new VNAArgumentException(ExceptionEnum.PostProcArgumentException, "Invalid port selection.  All three ports must be unique.", "Not Allowed.");
                }
                ThreePortSingleEndedPort = port;
            }
            catch (VNAArgumentException) { throw; }
            catch (System.Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetThreePortSingleEndedPort of MTRLSubSetCollection.", err);
            }
        }

        /// <summary>
        /// Accepts only pairs that take one port from CAL_A and one from its opposite pair.
        /// Example: for CAL_A PORT13 (opposite PORT24), PORT14 and PORT23 pass, and PORT12 fails.
        /// For CAL_A PORT12 or PORT34, every pair passes.
        /// </summary>
        private bool validateCalBPortForTwoLRL(TransmissionPort port, TransmissionPort calA)
        {
            bool retval = true;
            switch (calA)
            {
                case TransmissionPort.PORT13:
                    switch (port)
                    {
                        case TransmissionPort.PORT14:
                        case TransmissionPort.PORT23:
                            break;
                        default:
                            retval = false;
                            break;
                    }
                    break;
                case TransmissionPort.PORT14:
                    switch (port)
                    {
                        case TransmissionPort.PORT13:
                        case TransmissionPort.PORT24:
                            break;
                        default:
                            retval = false;
                            break;
                    }
                    break;
                case TransmissionPort.PORT23:
                    switch (port)
                    {
                        case TransmissionPort.PORT13:
                        case TransmissionPort.PORT24:
                            break;
                        default:
                            retval = false;
                            break;
                    }
                    break;
                case TransmissionPort.PORT24:
                    switch (port)
                    {
                        case TransmissionPort.PORT14:
                        case TransmissionPort.PORT23:
                            break;
                        default:
                            retval = false;
                            break;
                    }
                    break;
            }

            return retval;
        }

        /// <summary>
        /// Rejects a second pair that does not fit the current CAL_A; otherwise it stores the pair
        /// through the property, which refreshes the parent under L3TMTRL.
        /// </summary>
        public void SetCalBPortForThreePortTwoMTRL(TransmissionPort port)
        {
            try
            {
                if (!validateCalBPortForTwoLRL(port, CalA.PortSelection))
                {
                    throw new VNAArgumentException(ExceptionEnum.PostProcArgumentException, "Invalid port selection.  Port not valid with current Cal A Port.", "Not Allowed.");
                }
                CalBPortForThreePortTwoMTRL = port;
            }
            catch (VNAArgumentException) { throw; }
            catch (System.Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetThreePortSingleEndedPort of LRXSubSetCollection.", err);
            }
        }

        /// <summary>
        /// The three setters below refresh the parent only for L3TMTRL, because that is the only
        /// branch of GetCalPort that reads these values.
        /// </summary>
        public LRXThreePortCalType ThreePortCalType
        {
            get { return threePortCalType; }
            internal set
            {
                threePortCalType = value;
                // should have ready 3 ports
                if (CurrentCalType == CalType.L3TMTRL)
                {
                    SetOuterPortSelection();
                }
            }
        }

        public PortNumberEnum ThreePortSingleEndedPort 
        { 
            // Falls back to Port2 when no singleton setup exists (e.g. after CleanUpObjects).
            get 
            {
                if (null != SingletonSetup)
                    return SingletonSetup.SingletonPort; 
                else
                    return PortNumberEnum.Port2;
            } 
            internal set 
            {
                // Writes through singleTonSetup without a null check, so a missing setup throws
                // here.
                singleTonSetup.SingletonPort = value;
                // should have ready 3 ports
                if (CurrentCalType == CalType.L3TMTRL)
                {
                    SetOuterPortSelection();
                }
            }
        }

        public TransmissionPort CalBPortForThreePortTwoMTRL
        {
            get { return threePortTwoMTRLPort; }
            internal set 
            {
                threePortTwoMTRLPort = value;
                // should have ready 3 ports
                if (CurrentCalType == CalType.L3TMTRL)
                {
                    SetOuterPortSelection();
                }
            }
        }

        /// <summary>
        /// Picks the thru pair linking the singleton port to one of CAL_A's ports; ThruLocation
        /// STANDARD picks one pair and any other value picks the other. Example: CAL_A PORT13 with
        /// singleton Port2 gives PORT12 for STANDARD and PORT23 otherwise. CAL_A PORT12 or PORT34
        /// returns PORT12. It reads SingletonSetup directly, so the setup must exist.
        /// </summary>
        public TransmissionPort ThreePortSingletonThruPort
        {
            get
            {
                TransmissionPort retval = TransmissionPort.PORT12;
                switch (CalA.PortSelection)
                {
                    case TransmissionPort.PORT13:
                        if (ThreePortSingleEndedPort == PortNumberEnum.Port2)
                        {
                            if (SingletonSetup.ThruLocation == LRXSingletonThruLocation.STANDARD)
                                retval = TransmissionPort.PORT12;
                            else
                                retval = TransmissionPort.PORT23;
                        }
                        else
                        {
                            if (SingletonSetup.ThruLocation == LRXSingletonThruLocation.STANDARD)
                                retval = TransmissionPort.PORT14;
                            else
                                retval = TransmissionPort.PORT34;
                        }
                        break;
                    case TransmissionPort.PORT14:
                        if (ThreePortSingleEndedPort == PortNumberEnum.Port2)
                        {
                            if (SingletonSetup.ThruLocation == LRXSingletonThruLocation.STANDARD)
                                retval = TransmissionPort.PORT12;
                            else
                                retval = TransmissionPort.PORT24;
                        }
                        else
                        {
                            if (SingletonSetup.ThruLocation == LRXSingletonThruLocation.STANDARD)
                                retval = TransmissionPort.PORT13;
                            else
                                retval = TransmissionPort.PORT34;
                        }
                        break;
                    case TransmissionPort.PORT23:
                        if (ThreePortSingleEndedPort == PortNumberEnum.Port1)
                        {
                            if (SingletonSetup.ThruLocation == LRXSingletonThruLocation.STANDARD)
                                retval = TransmissionPort.PORT12;
                            else
                                retval = TransmissionPort.PORT13;
                        }
                        else
                        {
                            if (SingletonSetup.ThruLocation == LRXSingletonThruLocation.STANDARD)
                                retval = TransmissionPort.PORT24;
                            else
                                retval = TransmissionPort.PORT34;
                        }
                        break;
                    case TransmissionPort.PORT24:
                        if (ThreePortSingleEndedPort == PortNumberEnum.Port1)
                        {
                            if (SingletonSetup.ThruLocation == LRXSingletonThruLocation.STANDARD)
                                retval = TransmissionPort.PORT12;
                            else
                                retval = TransmissionPort.PORT14;
                        }
                        else
                        {
                            if (SingletonSetup.ThruLocation == LRXSingletonThruLocation.STANDARD)
                                retval = TransmissionPort.PORT23;
                            else
                                retval = TransmissionPort.PORT34;
                        }
                        break;
                }
                return retval;
            }
        }

        /// <summary>
        /// Shared with the serialization code and the single-ended port property; the internal
        /// setter lets the deserialization constructor replace a missing setup.
        /// </summary>
        public IMTRLSingletonSetup SingletonSetup
        {
            get { return singleTonSetup; }
            internal set { singleTonSetup = value; }
        }
    }
}
