/*
 * Owns the IF digitizer setup for one instrument. It keeps the IF board parameters and, on demand,
 * builds the per-channel pulse and advanced fast CW setup objects. It wires these into each
 * channel's transmission/reflection object and into the system-wide controllers.
 * CreatePulseObjects and CreateAdvancedFastCWObjects each do their work once, tracked by flags
 * that the public Created properties expose. SetCwFreqValidator checks those flags, so it touches
 * only setups that exist. The PRI and capture-duration queries are passed straight to
 * PulseHelperFunctions.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Xml.Serialization;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    [Serializable()]
    internal class IFDigitizerSetupsController : IIFDigitizerController, ISerializable
    {
        #region Data

        private IPulseController pulseController = null;
        private IAdvancedFastCWController advancedFastCWController = null;

        private IHardwareIFBoardParameters ifBoardParams = null;

        /// <summary>
        /// Passed to every Pulse and AdvancedFastCW built below, so it is fixed when the controller
        /// is constructed.
        /// </summary>
        private bool is4Port = false;

        /// <summary>
        /// Set only after all 16 channels are done, so if creation throws part way the flag stays
        /// false and a later call runs the loop again.
        /// </summary>
        private bool pulseObjCreated = false;
        private bool advancedFastCWObjectCreated = false;

        #endregion

        #region Constructors

        /// <summary>
        /// A failure while creating the board parameters is written to the event log and not
        /// rethrown, which leaves IFBoardParameters null.
        /// </summary>
        public IFDigitizerSetupsController(bool is4Port)
        {
            try
            {

                this.is4Port = is4Port;

                ifBoardParams = new HardwareIFBoardParameters();
            }
            catch (Exception e)
            {

                MtELWrapper.WriteErrorToEventLog(@"error in Constructor of IFDigitizerSetupsController.", e);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds the pulse controller, then makes one Actual and one Define Pulse for each of
        /// channels 0 to 15. Each pair is stored on the channel's TransmisionReflection and its
        /// ChannelComponents, and is keyed by channel in SystemControl.Instance.PulseController.
        /// The guard makes repeat calls do nothing, so the keyed entries are added only once.
        /// </summary>
        internal void CreatePulseObjects()
        {
            if (!pulseObjCreated)
            {
                pulseController = new PulseController(this);

                TransmisionReflection trActObj;

                IChannelCollection channelCollection = SystemControl.Instance.ChannelCollection;
                for (ChannelEnum channel = 0; (int)channel < 16; channel++)
                {
                    trActObj = (TransmisionReflection)channelCollection[channel].TransmisionReflection;
                    var trAct = ActionClass.ActionsCollection.Instance.ChannelActionsList[(int)channel].TrActionObj;

                    Pulse pulseSetup = new Pulse(CreationType.Actual, channel, is4Port);
                    Pulse definePulseSetup = new Pulse(CreationType.Define, channel, is4Port);

                    trActObj.PulseSetup = pulseSetup;
                    trActObj.DefinePulseSetup = definePulseSetup;

                    SystemControl.Instance.PulseController.PulseSetups.Add(channel, pulseSetup);
                    SystemControl.Instance.PulseController.DefinePulseSetups.Add(channel, definePulseSetup);

                    trActObj.ChannelComponents.PulseSetup = trActObj.PulseSetup;
                    trActObj.ChannelComponents.DefinePulseSetup = trActObj.DefinePulseSetup;
                }

                pulseObjCreated = true;
            }
        }
        /// <summary>
        /// Follows the same pattern as CreatePulseObjects, for AdvancedFastCW setups. For each of
        /// 16 channels it makes an Actual and a Define object, stores them on the channel and keys
        /// them by channel in SystemControl.Instance.AdvancedFastCWController, guarded by its own
        /// flag.
        /// </summary>
        internal void CreateAdvancedFastCWObjects()
        {
            if (!advancedFastCWObjectCreated)
            {
                advancedFastCWController = new AdvancedFasctCWController(this);

                TransmisionReflection trActObj;

                IChannelCollection channelCollection = SystemControl.Instance.ChannelCollection;
                for (ChannelEnum channel = 0; (int)channel < 16; channel++)
                {
                    trActObj = (TransmisionReflection)channelCollection[channel].TransmisionReflection;
                    var trAct = ActionClass.ActionsCollection.Instance.ChannelActionsList[(int)channel].TrActionObj;

                    AdvancedFastCW advancedFastCWSetup = new AdvancedFastCW(CreationType.Actual, channel, is4Port);
                    AdvancedFastCW defineAdvancedFastCWSetup = new AdvancedFastCW(CreationType.Define, channel, is4Port);

                    trActObj.AdvancedFastCWSetup = advancedFastCWSetup;
                    trActObj.DefineAdvancedFastCWSetup = defineAdvancedFastCWSetup;

                    SystemControl.Instance.AdvancedFastCWController.AdvancedFastCWSetups.Add(channel, advancedFastCWSetup);
                    SystemControl.Instance.AdvancedFastCWController.DefineAdvancedFastCWSetups.Add(channel, defineAdvancedFastCWSetup);

                    trActObj.ChannelComponents.AdvancedFastCWSetup = trActObj.AdvancedFastCWSetup;
                    trActObj.ChannelComponents.DefineAdvancedFastCWSetup = trActObj.DefineAdvancedFastCWSetup;
                }

                advancedFastCWObjectCreated = true;
            }
        }


        #endregion

        #region ISerializable Members

        /// <summary>
        /// No fields are written by GetObjectData or read here. A deserialized instance therefore
        /// keeps only the field initializers: null controllers and board parameters, and false
        /// flags.
        /// </summary>
        protected IFDigitizerSetupsController(SerializationInfo info, StreamingContext context)
        {
        }

        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        #endregion

        #region Initialization

        internal void InitializeFromClone(IPulseController clone)
        {
        }

        internal void SetToDefault()
        {
        }

        #endregion

        #region IIFDigitizerController Members

        public IHardwareIFBoardParameters IFBoardParameters
        {
            get { return ifBoardParams; }
        }

        public double GetMaxPRIAllowedGivenClockFreq(UInt64 adcFreq)
        {
            return PulseHelperFunctions.GetMaxPRIAllowedGivenClockFreq(adcFreq);
        }

        public double GetMinPRIAllowed(PulseMode mode, ContinuousAcquisitionControlType type)
        {
            // Converts by underlying numeric value, so each PulseMode member maps to the
            // DigitizerProcessingMode member with the same number.
            DigitizerProcessingMode procMode = (DigitizerProcessingMode)mode;
            return PulseHelperFunctions.GetMinPRIAllowed(procMode, type);
        }

        public double GetMinPRIAllowed(DigitizerProcessingMode mode, ContinuousAcquisitionControlType type)
        {
            return PulseHelperFunctions.GetMinPRIAllowed(mode, type);
        }

        public double GetMaxCaptureDurationAllowedGivenClockFreq(ulong adcFreq)
        {
            return PulseHelperFunctions.GetMaxCaptureDurationAllowedGivenClockFreq(adcFreq);
        }

        public IPulseController PulseController
        {
            get { return pulseController; }
        }

        public IAdvancedFastCWController AdvancedFastCWController
        {
            get { return advancedFastCWController; }
        }

        public bool PulseObjectCreated
        {
            get { return pulseObjCreated; }
        }

        public bool AdvancedFastCWObjectCreated
        {
            get { return advancedFastCWObjectCreated; }
        }

        /// <summary>
        /// Either kind of setup may not exist yet, and the flags stop this from indexing a
        /// controller that was never created. Each setup is cast to its concrete class to reach
        /// SetCwFreqValidator.
        /// </summary>
        public void SetCwFreqValidator(ChannelEnum channel, double minFreq, double maxFreq)
        {
            if (this.PulseObjectCreated)
            {
                ((Pulse)(this.PulseController.PulseSetups[channel])).SetCwFreqValidator(minFreq, maxFreq);
            }

            if (this.AdvancedFastCWObjectCreated)
            {
                ((AdvancedFastCW)(this.AdvancedFastCWController.AdvancedFastCWSetups[channel])).SetCwFreqValidator(minFreq, maxFreq);
            }
        }




        #endregion
    }
}
