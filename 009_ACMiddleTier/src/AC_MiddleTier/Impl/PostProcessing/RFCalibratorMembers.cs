using System;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTier.Impl.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// Members of the RF calibrator that its other parts read under these names.
    /// </summary>
    internal partial class RFCalibrator
    {
        /// <summary>
        /// The system configuration of the instrument this calibrator's channel belongs to.
        /// </summary>
        protected ISystemConfiguration SysConfig
        {
            get { return SysCtrl.Configuration; }
        }

        /// <summary>
        /// The saved (existing) cal parameters, through their internal interface: the same object
        /// as ExistingCal.
        /// </summary>
        private IICommonRFCalParamAccess existingCal
        {
            get { return (IICommonRFCalParamAccess)existingCalStructures; }
        }

        /// <summary>
        /// The name of the application the channel runs, passed with every event.
        /// </summary>
        private MTEnum.ApplicationEnum AppName
        {
            get { return this.ActionClass.AppName; }
        }

        /// <summary>
        /// The channel's traces.
        /// </summary>
        internal ITraceCollection TraceCollection
        {
            get { return this.ChannelComponents.TraceCollection; }
            set { this.ChannelComponents.TraceCollection = value; }
        }

        /// <summary>
        /// True while a completed cal is being processed again (measurements re-run after a
        /// preset); the cal classes keep their measured data meanwhile.
        /// </summary>
        internal bool InProcessingCalComplete
        {
            get { return inProcessingCalComplete; }
        }

        /// <summary>
        /// True while the thrus of an existing cal are being updated.
        /// </summary>
        internal bool InThruUpdate
        {
            get { return inThruUpdate; }
        }

        /// <summary>
        /// Sets the calibrator up for a hybrid enhanced-match cal, as SetUpForHybridCal does for
        /// the other hybrid cals: the display setup is saved for completion to restore, then the
        /// method, type and ports are taken, and the channel's CW mode follows the input cals.
        /// </summary>
        internal void SetUpForHybridEnhancedMatchCal(CalMethod method, CalType calType, CalPort portSelection, bool isCW)
        {
            try
            {
                CommonRFAccess.SaveDisplaySetup();
                CalMethod = method;
                CalType = calType;
                PortSelection = portSelection;
                if (this.ChannelComponents.CwMode.IsCwOn != isCW)
                {
                    this.ChannelComponents.CwMode.IsCwOn = isCW;
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetUpForHybridEnhancedMatchCal.", e);
                throw;
            }
        }

        /// <summary>
        /// The cal factory of the common RF structures, which orders the cal math objects.
        /// </summary>
        private Rendalor.Calibration.CalFactory calFactory
        {
            get { return this.CommonRFAccess.CalFactory; }
        }

        /// <summary>
        /// After the modular receiver's range changes, an autocal method gives way to the method
        /// used before it, as AssignPrevCalMethodIfNeedTo does.
        /// </summary>
        internal void CheckCalMethod()
        {
            AssignPrevCalMethodIfNeedTo();
        }
    }
}
