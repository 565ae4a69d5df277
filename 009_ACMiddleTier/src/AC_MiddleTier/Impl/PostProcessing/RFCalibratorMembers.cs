using System;

using AC_MiddleTierPublic;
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
        /// The cal factory of the common RF structures, which orders the cal math objects.
        /// </summary>
        private Rendalor.Calibration.CalFactory calFactory
        {
            get { return this.CommonRFAccess.CalFactory; }
        }
    }
}
