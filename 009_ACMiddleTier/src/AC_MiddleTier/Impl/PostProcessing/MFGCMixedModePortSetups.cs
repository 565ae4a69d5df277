/*
 * Holds the mixed-mode response selection for a trace and keeps the matching setup, label and
 * per-sweep driving-port bit masks in step with it. Setting ResponseType or calling SetType
 * validates the choice against whether the external ports test set is on. It then refreshes the
 * label and active setup through SetActiveSetup, and raises a change event even if the set fails.
 * The port-pair, single-ended-port, type and port-label getters all read through activeSetup, so
 * one must be chosen before they are used. Masks are built per sweep in bitFieldCollection, and
 * GetMask combines both sweeps for one driving port. Serialization stores the label and response
 * type alongside the base class data.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Security.Permissions;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using static AC_MiddleTierPublic.MTEnum;


namespace AC_MiddleTier.Impl.PostProcessing
{
    [Serializable]
    internal class MFGCMixedModePortSetups : MixedModePortSetups, IMFGCMixedModePortSetting 
    {
        /// <summary>
        /// Current mixed-mode response; the field starts at FCHxCxmFCx, but the public constructor
        /// replaces it through SetDefaultResponse.
        /// </summary>
        MixedModeEnum responseType = MixedModeEnum.FCHxCxmFCx;
        /// <summary>
        /// Setup for the current response, chosen by SetActiveSetup; Type, Pair1 and PortLabel
        /// dereference it.
        /// </summary>
        IMixedModePortSetup activeSetup;
        /// <summary>
        /// Per-sweep lists of per-port mask fields; the public constructor adds the sweep 1 array
        /// and then the sweep 2 array.
        /// </summary>
        ResponseTableBitFieldCollection bitFieldCollection = new ResponseTableBitFieldCollection();

        /// <summary>
        /// Display label of the current response, written by SetActiveSetup through a ref argument.
        /// </summary>
        protected string label;

        /// <summary>
        /// Backing delegates for the two events, read in the finally blocks of the ResponseType
        /// setter and SetType.
        /// </summary>
        private EventHandler<OneParamEventArg<MixedModeEnum>> responseTypeChanged;
        private EventHandler<OneParamEventArg<MixedModeType>> mixedModeTypeChanged;
        
        public event EventHandler<OneParamEventArg<MixedModeEnum>> ResponseTypeChangedEvent
        {
            // Adds a handler without a lock: it combines into a snapshot and swaps it in only if
            // the field still holds that snapshot. Otherwise it retries, so a handler added at the
            // same time on another thread is not lost.
            add
            {
                EventHandler<OneParamEventArg<MixedModeEnum>> handler2;
                EventHandler<OneParamEventArg<MixedModeEnum>> responseTypeChangedLocal = responseTypeChanged;
                do
                {
                    handler2 = responseTypeChangedLocal;
                    EventHandler<OneParamEventArg<MixedModeEnum>> value2 = (EventHandler<OneParamEventArg<MixedModeEnum>>)Delegate.Combine(handler2, value);
                    responseTypeChangedLocal = System.Threading.Interlocked.CompareExchange<EventHandler<OneParamEventArg<MixedModeEnum>>>(ref responseTypeChanged, value2, handler2);
                }
                while (responseTypeChangedLocal != handler2);
            }
            // Removes a handler with the same compare-and-swap retry loop as add, so the removal
            // is based on the latest delegate list.
            remove
            {
                EventHandler<OneParamEventArg<MixedModeEnum>> handler2;
                EventHandler<OneParamEventArg<MixedModeEnum>> responseTypeChangedLocal = responseTypeChanged;
                do
                {
                    handler2 = responseTypeChangedLocal;
                    EventHandler<OneParamEventArg<MixedModeEnum>> value2 = (EventHandler<OneParamEventArg<MixedModeEnum>>)Delegate.Remove(handler2, value);
                    responseTypeChangedLocal = System.Threading.Interlocked.CompareExchange<EventHandler<OneParamEventArg<MixedModeEnum>>>(ref responseTypeChanged, value2, handler2);
                }
                while (responseTypeChangedLocal != handler2);
            }
        }

        public event EventHandler<OneParamEventArg<MixedModeType>> MixedModeTypeChangedEvent
        {
            add
            {
                EventHandler<OneParamEventArg<MixedModeType>> handler2;
                EventHandler<OneParamEventArg<MixedModeType>> mixedModeTypeChangedLocal = mixedModeTypeChanged;
                do
                {
                    handler2 = mixedModeTypeChangedLocal;
                    EventHandler<OneParamEventArg<MixedModeType>> value2 = (EventHandler<OneParamEventArg<MixedModeType>>)Delegate.Combine(handler2, value);
                    mixedModeTypeChangedLocal = System.Threading.Interlocked.CompareExchange<EventHandler<OneParamEventArg<MixedModeType>>>(ref mixedModeTypeChanged, value2, handler2);
                }
                while (mixedModeTypeChangedLocal != handler2);
            }
            remove
            {
                EventHandler<OneParamEventArg<MixedModeType>> handler2;
                EventHandler<OneParamEventArg<MixedModeType>> mixedModeTypeChangedLocal = mixedModeTypeChanged;
                do
                {
                    handler2 = mixedModeTypeChangedLocal;
                    EventHandler<OneParamEventArg<MixedModeType>> value2 = (EventHandler<OneParamEventArg<MixedModeType>>)Delegate.Remove(handler2, value);
                    mixedModeTypeChangedLocal = System.Threading.Interlocked.CompareExchange<EventHandler<OneParamEventArg<MixedModeType>>>(ref mixedModeTypeChanged, value2, handler2);
                }
                while (mixedModeTypeChangedLocal != handler2);
            }
        }

        /// <summary>
        /// Replacing the collection does not change bitFieldSwp1 or bitFieldSwp2, which GetMask
        /// reads.
        /// </summary>
        internal ResponseTableBitFieldCollection BitFieldCollection
        {
            get
            {
                return bitFieldCollection;
            }
            set
            {
                bitFieldCollection = value;
            }
        }

        /// <summary>
        /// ORs the mask into the field for this sweep and driving port, so bits already set stay
        /// set. For example, 0x0001 then 0x0004 leaves 0x0005.
        /// </summary>
        internal void SetBitField(PortNumberEnum drivingPort, ushort mask, MeasureSweep swp)
        {
            bitFieldCollection[(int)swp][(int)drivingPort].Mask |= mask;
        }

        public MixedModeType Type
        {
            get
            {
                return activeSetup.Type;
            }
        }

      
        /// <summary>
        /// Walks the entries rather than asking for each name, so a missing entry leaves the field
        /// initializer in place. Only the label and response type are restored here.
        /// </summary>
        internal MFGCMixedModePortSetups(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            SerializationEntry entry;
            SerializationInfoEnumerator e = info.GetEnumerator();

            while (e.MoveNext())
            {
                entry = e.Current;
                switch (entry.Name)
                {
                    case "ResponseLabel":
                        label = (string)entry.Value;
                        break;
                    case "ResponseType":
                        responseType = (MixedModeEnum)entry.Value;
                        break;
                }
                
            }
          
        }

        /// <summary>
        /// Writes the base data first, then the label and response type under the same names the
        /// serialization constructor looks for.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                try
                {
                    base.GetObjectData(info, context);

                    info.AddValue("ResponseLabel", label);
                    info.AddValue("ResponseType", responseType);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of MFGCMixedModePortSetups", err);
                throw;
            }
        }
        /// <summary>
        /// Setting this replaces the array field only; bitFieldCollection.BitList still holds the
        /// array added by the constructor.
        /// </summary>
        internal ResponseTableBitField[] BitField1
        {
            get
            {
                return bitFieldSwp1;
            }
            set
            {
               bitFieldSwp1 = value;
            }
        }
        internal ResponseTableBitField[] BitField2
        {
            get
            {
               return bitFieldSwp2;
            }
            set
            {
               bitFieldSwp2 = value;
            }
        }

        ResponseTableBitField[] bitFieldSwp2;
        ResponseTableBitField[] bitFieldSwp1;


        /// <summary>
        /// Allocates both sweep arrays and clears the field of each port counted by the
        /// configuration. It registers the arrays in the collection in sweep order, then picks the
        /// default response and active setup.
        /// </summary>
        public MFGCMixedModePortSetups(ITrace parent)
            : base(parent, true)
        {
            bitFieldSwp1 = new ResponseTableBitField[4];
            bitFieldSwp2 = new ResponseTableBitField[4];
            for (int i = 0; i < SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal; i++)
            {
                bitFieldSwp1[i].ClearField();
                bitFieldSwp2[i].ClearField();
            }
            bitFieldCollection.BitList.Add(BitField1);
            bitFieldCollection.BitList.Add(BitField2);
            SetDefaultResponse();
        }

        /// <summary>
        /// Hands the collection by reference to the active setup's mask calculation, so that setup
        /// may fill or replace it.
        /// </summary>
        internal void CalculateBitMask()
        {
            ((MixedModePortSetup)activeSetup).CalculateBitMask(ref bitFieldCollection);
        }

        /// <summary>
        /// It will return the bit mask corresponding to a port if any of the Bit Field1 or Bit Field2 are set corresponding to that port,
        /// otherwise, 0 will be returned.
        /// </summary>
        /// <param name="drivingPort">Driving port of which the mask is thyt needs to be fetched.</param>
        /// <returns>Mask corresponding to driving port.</returns>
        internal ushort GetMask(int drivingPort)
        {
            // Example: sweep 1 mask 0x0003 and sweep 2 mask 0x0004 for the port give 0x0007. If
            // the sweep 1 array is null, 0 is returned even when sweep 2 is set.
            ushort returnedMask = 0;
            if (bitFieldSwp1 != null)
            {
                returnedMask = bitFieldSwp1[drivingPort].Mask;
                if (bitFieldSwp2 != null)
                {
                    returnedMask |= bitFieldSwp2[drivingPort].Mask;
                }
            }
            return returnedMask;
        }

        private void SetDefaultResponse()
        {
            // The largest response is the default only with the external test set; without it the
            // default is AC.
            if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
            {
                responseType = MixedModeEnum.FCHxCxmFCx; // default is the max setup
            }
            else
            {
                responseType = MixedModeEnum.AC;
            }
            SetActiveSetup();
        }

        /// <summary>
        /// Copies the base state, label and response type from the clone, then rebuilds the active
        /// setup to match. A null clone resets to defaults, and any exception is logged rather than
        /// passed on.
        /// </summary>
        internal void InitializeFromClone(IMFGCMixedModePortSetting clone)
        {
            try
            {
                if (clone != null)
                {
                    base.InitializeFromClone(clone);
                    label = clone.ResponseLabel;
                    responseType = clone.ResponseType;
                    SetActiveSetup();
                }
                else
                {
                    SetToDefaults();
                }
            }
            catch (Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone of MFGCMixedModePortSetups", err);
            }
        }

        /// <summary>
        /// The response and active setup are reset before the base defaults are applied.
        /// </summary>
        internal override void SetToDefaults()
        {
            SetDefaultResponse();
            base.SetToDefaults();
        }

        /// <summary>
        /// Derives the label and active setup from responseType. Outside the initialization phase,
        /// it also passes the response type into that setup.
        /// </summary>
        private void SetActiveSetup()
        {
            HelperFunctions.SetAppropriateMixedModeLabelAndActiveSetup(responseType, ref label, this, ref activeSetup);
            if (!SystemControl.Instance.InitializationPhase)
            {
                ((IIMixedModePortSetup)activeSetup).SetResponseType(responseType);
            }
        }

        /// <summary>
        /// The setter stores the validated value only when it differs from the current one. If
        /// validation substituted another value while not in a recall, the substitute stays applied
        /// and an out-of-range exception is thrown.
        /// </summary>
        public MixedModeEnum ResponseType
        {
            get
            {
                return responseType;
            }
            set
            {
                try
                {
                    MixedModeEnum valid = HelperFunctions.ValidateMixedModeResponseType(value, SystemControl.Instance.Configuration.IsExternalPortsTestSetOn);
                    if (valid != responseType)
                    {
                        responseType = valid;
                        SetActiveSetup();
                        if ((valid != value) && (SystemControl.Instance.InRecallState == false))
                            throw new VNAArgumentException(ExceptionEnum.OUT_OF_RANGE, "ResponseType set is not available with current configuration.", "Not Available.");
                    }
                }
                catch (VNAArgumentException)
                {
                    throw;
                }
                catch (Exception er)
                {
                    // Errors other than argument errors are logged and swallowed, so the caller
                    // sees no failure.
                    MtELWrapper.WriteErrorToEventLog("Exception caught in ResponseType of MFGCMixedModePortSetups.", er);
                }
                finally
                {
                    // Runs on every set, including an unchanged value or a thrown exception, and
                    // reports the stored value rather than the requested one.
                    if (this.responseTypeChanged != null)
                    {
                        this.responseTypeChanged(this, new OneParamEventArg<MixedModeEnum>(this.responseType));
                    }
                }
            }
        }
        #region IMixedModePortSettings Members

        public MixedModePortPairEnum Pair1
        {
            get
            {
                return activeSetup.Pair1;
            }
        }

        /// <summary>
        /// Only a two-differential setup has a second pair; every other type reports UNAVAILABLE.
        /// </summary>
        public MixedModePortPairEnum Pair2
        {
            get
            {
                if (activeSetup.Type == MixedModeType.TWO_DIFF)
                {
                    return TwoDifferentialSetup.Pair2;
                }
                else
                {
                    return MixedModePortPairEnum.UNAVAILABLE;
                }
            }
        }

        /// <summary>
        /// A first single-ended port exists only for the one-differential-with-one or with-two
        /// single-ended setups. Any other type gives the dummy value.
        /// </summary>
        public MixedModeSingleEndedPortEnum SingleEndedPort1
        {
            get
            {
                MixedModeSingleEndedPortEnum singlePort = MixedModeSingleEndedPortEnum.DISPLAY_SINGLE_ENDED_PORT_DUMMY;
                switch (activeSetup.Type)
                {
                    case MixedModeType.TWO_DIFF:
                    case MixedModeType.ONE_SE:
                        singlePort = MixedModeSingleEndedPortEnum.DISPLAY_SINGLE_ENDED_PORT_DUMMY;
                        break;
                    case MixedModeType.ONE_DIFF_ONE_SE:
                        singlePort = OneDiffOneSingletonSetup.SingleEndedPort1;
                        break;
                    case MixedModeType.ONE_DIFF_TWO_SE:
                        singlePort = OneDiffTwoSingletonsSetup.SingleEndedPort1;
                        break;
                }


                return singlePort;
            }
        }

        /// <summary>
        /// Only the one-differential-two-single-ended setup has a second single-ended port; every
        /// other type gives the dummy value.
        /// </summary>
        public MixedModeSingleEndedPortEnum SingleEndedPort2
        {
            get
            {
                MixedModeSingleEndedPortEnum singlePort = MixedModeSingleEndedPortEnum.DISPLAY_SINGLE_ENDED_PORT_DUMMY;
                switch (activeSetup.Type)
                {
                    case MixedModeType.TWO_DIFF:
                    case MixedModeType.ONE_DIFF_ONE_SE:
                    case MixedModeType.ONE_SE:
                        singlePort = MixedModeSingleEndedPortEnum.DISPLAY_SINGLE_ENDED_PORT_DUMMY;
                        break;
                    case MixedModeType.ONE_DIFF_TWO_SE:
                        singlePort = OneDiffTwoSingletonsSetup.SingleEndedPort2;
                        break;
                }


                return singlePort;
            }

        }

        /// <summary>
        /// This is a read only property that exposes the label string which is showed to the users as the corresponding label
        /// for the MixedMode response to be measured.
        /// </summary>
        public string ResponseLabel
        {
            get
            {
                return label;
            }
        }

        public string PortLabel
        {
            get
            {
                return activeSetup.PortLabel;
            }
        }

        /// <summary>
        /// One single-ended is allowed only without the external test set, and the other three
        /// types only with it. The chosen setup's response type is routed through ResponseType, so
        /// it is validated and raises that event too.
        /// </summary>
        public void SetType(MixedModeType type)
        {
            try
            {
                switch (type)
                {
                    case MixedModeType.ONE_SE:
                        if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                        {
                            throw new VNAArgumentException(ExceptionEnum.ILLEGAL_PARAMETER, "Invalid selection.", "Not Allowed.");
                        }
                        ResponseType = ((IMixedModePortSetup)OneDifferentialSetup).ResponseType;
                        break;

                    case MixedModeType.ONE_DIFF_ONE_SE:
                        if (!SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                        {
                            throw new VNAArgumentException(ExceptionEnum.ILLEGAL_PARAMETER, "Invalid selection.", "Not Allowed.");
                        }
                        ResponseType = ((IMixedModePortSetup)OneDiffOneSingletonSetup).ResponseType;
                        break;

                    case MixedModeType.ONE_DIFF_TWO_SE:
                        if (!SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                        {
                            throw new VNAArgumentException(ExceptionEnum.ILLEGAL_PARAMETER, "Invalid selection.", "Not Allowed.");
                        }
                        ResponseType = ((IMixedModePortSetup)OneDiffTwoSingletonsSetup).ResponseType;
                        break;

                    case MixedModeType.TWO_DIFF:
                        if (!SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                        {
                            throw new VNAArgumentException(ExceptionEnum.ILLEGAL_PARAMETER, "Invalid selection.", "Not Allowed.");
                        }
                        ResponseType = ((IMixedModePortSetup)TwoDifferentialSetup).ResponseType;
                        break;
                }
            }
            catch (VNAArgumentException)
            {
                throw;
            }
            finally
            {
                // Fires even when the selection was rejected or the type matched no case, and
                // reports the active setup's type after the attempt.
                if (this.mixedModeTypeChanged != null)
                {
                    this.mixedModeTypeChanged(this, new OneParamEventArg<MixedModeType>(this.Type));
                }
            }

        }

        #endregion
    }
}
