using System;

using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    internal partial class SystemControl
    {
        private IMDViewController imdViewController;

        /// <summary>
        /// Status text for the client's status bar and message boxes.
        /// </summary>
        public event EventHandler<TwoParamEventArgs<MTEnum.DisplayInfoType, string>> DisplaySystemInfo;

        /// <summary>
        /// Set when restoring a saved object failed, so the recall can tell the setup is incomplete.
        /// </summary>
        internal bool SerializationException { get; set; }

        /// <summary>
        /// The IMD view setups, made the first time they are asked for.
        /// </summary>
        internal IMDViewController IMDViewController
        {
            get
            {
                if (imdViewController == null)
                {
                    imdViewController = new IMDViewController();
                }
                return imdViewController;
            }
        }

        IIMDViewController ISystemControl.IMDViewController
        {
            get { return IMDViewController; }
        }

        internal bool IMDViewObjectCreated
        {
            get { return imdViewController != null; }
        }

        /// <summary>
        /// As InformClientOfDisplayMessage, also while status messages are suppressed.
        /// </summary>
        internal void InformClientOfDisplayMessageIgnoringSuppress(string msg, MTEnum.DisplayInfoType type)
        {
            if (!this.InSendingSystemStatusMsg && this.DisplaySystemInfo != null)
            {
                try
                {
                    this.InSendingSystemStatusMsg = true;
                    this.DisplaySystemInfo(this, new TwoParamEventArgs<MTEnum.DisplayInfoType, string>(type, msg));
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception occurs in InformClientOfDisplayMsg.", e);
                }
                finally
                {
                    this.InSendingSystemStatusMsg = false;
                }
            }
        }

        /// <summary>
        /// Shows a TMS processing message in the status bar message area while a TMS sweep or its
        /// processing runs, and clears it in any other state.
        /// </summary>
        internal void RaiseDisplayMessageEvent(MTEnum.TMSSweepState state, string msg)
        {
            bool inProgress = state == MTEnum.TMSSweepState.IsTMSSweeping || state == MTEnum.TMSSweepState.inTms
                              || state == MTEnum.TMSSweepState.MEAS_POWER_RATIOS
                              || state == MTEnum.TMSSweepState.ProcessingSweepinProgress;
            InformClientOfDisplayMessageIgnoringSuppress(inProgress ? msg : string.Empty, MTEnum.DisplayInfoType.StatusBarMessageArea);
        }
    }
}
