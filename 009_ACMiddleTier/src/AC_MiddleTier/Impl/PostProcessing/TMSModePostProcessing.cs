/*
 * Runs TMS-mode post-processing for one channel by handing the channel's post-processing
 * parameters to an ITMSProcessor, and relays that processor's sweep-state reports to its own
 * subscribers. The constructor subscribes to the processor's status event. Each report updates
 * TMSProcessingStatus under a lock and is then raised again with this object as sender.
 * PerformProcessing skips the run when the channel's TMS mode is NONE or its hold function is
 * SWEEPONHOLD. Otherwise it copies HoldFunction into the processor and runs it while holding the
 * parameter object's sync lock.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using BrireZo;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.PostProcessing.TMS;

namespace AC_MiddleTier.Impl.PostProcessing
{

    [Serializable]
    internal class TMSModePostProcessing : PostProcessingControlBase, ISerializable
    {
        private ITMSProcessor tmsProcessor;
        private MTEnum.TMSSweepState tmsProcessingStatus;
        /// <summary>
        /// Defaults to SWEEPONSWEEP and is copied into the processor before every run, so a change
        /// here takes effect on the next PerformProcessing.
        /// </summary>
        private MTEnum.HoldFunctionEnum holdFunction = MTEnum.HoldFunctionEnum.SWEEPONSWEEP;

        // true if the hold function has been internally set to SWEEPONSWEEP in TMSMode 
        private bool TmsInternalSetHoldFunc = false;

        public event EventHandler<ThreeParamEventArgs<MTEnum.TMSSweepState, AC_MiddleTierPublic.MTEnum.ChannelEnum, int>> TMSProcessingStatusEvent;
        // Created by every constructor, including the deserialization one.
        private object processingStatusLockObject = new Object();
        


        public TMSModePostProcessing(IIActionClass action, ITMSProcessor tmsprocessorObj)
            : base(action, MTEnum.PostProcessingBlockType.TMSMODE)
        {
            tmsProcessor = tmsprocessorObj;
            // This subscription is what keeps TMSProcessingStatus current; without it Abort would
            // only ever see the field's default value.
            tmsProcessor.TMSProcessingStatusEvent += new EventHandler<ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.TMSSweepState, AC_MiddleTierPublic.MTEnum.ChannelEnum, int>>(tmsProcessor_TMSProcessingStatus);
        }


        void tmsProcessor_TMSProcessingStatus(object sender, ThreeParamEventArgs<MTEnum.TMSSweepState, AC_MiddleTierPublic.MTEnum.ChannelEnum, int> e)
        {
            // The state is stored before the event is raised again, so a handler that reads
            // TMSProcessingStatus or calls Abort already sees the new state.
            TMSProcessingStatus = e.Arg1;
            if (TMSProcessingStatusEvent != null)
            {
                // A new args object is built from the same three values, so subscribers receive
                // this object as sender instead of the processor.
                TMSProcessingStatusEvent(this, new ThreeParamEventArgs<MTEnum.TMSSweepState, AC_MiddleTierPublic.MTEnum.ChannelEnum, int>(e.Arg1, e.Arg2, e.Arg3));
            }
        }


        #region Serialzation Initialization

        /// <summary>
        /// Deserialization restores no state: tmsProcessor stays null, so PerformProcessing and
        /// Abort would then fail; the lock object is created anew.
        /// </summary>
        private TMSModePostProcessing(SerializationInfo info, StreamingContext context)
        {

        }

        #endregion

        #region ISerializable Members

        /// <summary>
        /// Writes nothing, which matches the empty deserialization constructor: a serialized
        /// instance carries no state.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {

        }
        #endregion

        #region serialization

        public ITMSProcessor TmsProcessor {
            get { return tmsProcessor; }
        }


        #region IPostProcessingBlock Members

        public MTEnum.TMSSweepState TMSProcessingStatus
        {
            get
            {
                return tmsProcessingStatus;
            }
            set
            {
                // Abort takes the same lock around its check and its call to the processor, so a
                // status update cannot land between the two.
                lock(processingStatusLockObject)
                {
                    tmsProcessingStatus = value;
                }
            }
        }

        public MTEnum.HoldFunctionEnum SystemSweepMode
        {
            // Read from the processor on every access rather than cached here.
            get { return tmsProcessor.SystemSweepMode; }
        }

        
        public bool TMSInternalSetHoldFunc
        {
            get {return TmsInternalSetHoldFunc;}
            set {
                if (value != TmsInternalSetHoldFunc) {
                    TmsInternalSetHoldFunc = value;
                   }
                }
        }
        
        public MTEnum.HoldFunctionEnum HoldFunction
        {
            get
            {
                
                return holdFunction;
            }
            set
            {
                if (value != holdFunction) {
                    holdFunction = value;
                   }
            }
        }

        #endregion

        public override void PerformProcessing()
        {
            try
            {
                // Returns without work or error when TMS is off for this channel.
                if (ChannelComponents.TMSMode == MTEnum.TMSState.NONE) return;
                
                // The hold setup is looked up in the SystemControl singleton by this channel's
                // number; only SWEEPONHOLD suppresses processing.
                if (SystemControl.Instance.HoldSetup[this.ChanNum].Function == MTEnum.HoldFunctionEnum.SWEEPONHOLD)
                {
                    return;
                }
                IPostProcessingParam param = ChannelComponents.PostProcessingParam;
                PerformTMSModePostProcessing(param);
            }
            catch (Exception error)
            {
                // Errors are logged and shown to the client instead of rethrown. The message
                // prefix depends on whether the TMS mode is SOURCE_XFORMATION.
                MtELWrapper.WriteErrorToEventLog(this.ChanNum + " Error in Execute of TMSMode PerformProcessing " + error.Message);
                if (ChannelComponents.TMSMode == MTEnum.TMSState.SOURCE_XFORMATION)
                    SystemControl.Instance.InformClientOfDisplayMessage("Source Processing: " + error.Message, MTEnum.DisplayInfoType.ERROR_OCCURED);
                else
                    SystemControl.Instance.InformClientOfDisplayMessage("TMS Processing: " + error.Message, MTEnum.DisplayInfoType.ERROR_OCCURED);
            }
        }

        private void PerformTMSModePostProcessing(IPostProcessingParam param)
        {
            lock (param.SynchObject)
            {
                // The reset and the processing run inside one lock on the parameter's SynchObject,
                // so other code locking that object cannot run between them.
                ResponseHelper.ResetAllVariables(false);
                tmsProcessor.HoldFunction = this.HoldFunction;
                tmsProcessor.PerformTMSProcessing(param);
            }
        }

        public bool Abort()
        {
            bool retVal = false;
            lock (processingStatusLockObject)
            {
                // Returns false and leaves the processor alone when the last reported state is
                // OFF. True means only that the abort was forwarded, not that it has completed.
                if (tmsProcessingStatus != MTEnum.TMSSweepState.OFF)
                {
                    tmsProcessor.Abort();
                    retVal = true;
                }
            }
            return retVal;
        }

        #endregion
    }
}
