/*
 * Coordinates the instrument's hardware calibrations. Perform records the chosen cal object as
 * ActiveHardwareCal, checks the system state, and picks a start flag and a new state; for
 * power-meter cals it builds the worker objects that run them. It then raises the action flag and
 * sets CalInProgress. Completion, abort, progress and power-meter error notifications arrive as
 * events from DisplayInfoUtil, SystemAction and those worker objects. Their handlers report status
 * through ActiveHardwareCal, return the system to measure state and request a new sweep with
 * action flags and Commit. The class also reads calibration status and time stamps from the DSP,
 * picks USB or GPIB power meters, and saves or loads all hardware cals as one XML file.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using AC_IntCommonInterfaces;
using AC_MiddleTier.Impl;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic;
using RalleRa;
using Mobius_USB_Interface;
using Mobius_USB_Interface_KittyHawk;
using Mobius_USB_Interface_Krakatoa;
using VNAException = AC_MiddleTierPublic.VNAException;


namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Hardware Calibration class
    /// </summary>
    internal class HardwareCal : MTObjectsWithSystemControl, IHardwareCal, IIHardwareCalController
    {
        #region private member variable
        private ISourceCal sourceCal;
        /// <summary>
        /// The cal that the handlers, SetActionFlag and PercentageComplete act on. Perform,
        /// LoadCalFile and the power-meter methods replace it. Most handlers use it without a null
        /// check, so it has to be set before any cal event arrives.
        /// </summary>
        private IIHardwareCal activeHardwareCal;
        private ILoCalCollection loCals;
        private ISQMPowerCalCollection sqmPowerCals;
        /// <summary>
        /// Concrete IF cal object, used for CalType, LogStatus, SetNextInterval, StartTimer and
        /// abort signalling. The ifCal field below holds the interface whose EnableAutomaticIFCal
        /// is switched off while any cal runs.
        /// </summary>
        private IFCal ifCalClass;
        private IIFCalInterface ifCal;
        private ISelfTest selfTest;
        private ITSAlcVerifyConfig alcVerifyConfig;
        private IAlcCal alcCal;
        private ILoCal loCal;
        private IAnalogInCal analogInCal;
        private ISystemReferenceCal tenMHzCal;
        private ISystemReferenceCal hundredMHzCal;
        private IFlatTestPortCalControl flatTestPortCalCtrl;
        private ILinearPowerCalControl linearPowerCalCtrl;
        /// <summary>
        /// Written by the CalInProgress setter and initialised in the constructor. The setter's
        /// side effects (IF cal suspension, channel state) run only when the value actually
        /// changes.
        /// </summary>
        private bool calInProgress;
        /// <summary>
        /// Set by Perform when a manual ten or hundred MHz cal is started and cleared when its
        /// status arrives. While it is true, Perform refuses a second manual reference cal outside
        /// measure state.
        /// </summary>
        private bool changeInPogress;
        /// <summary>
        /// Holds the automatic IF cal enable value saved when a cal starts, so it can be put back
        /// when CalInProgress returns to false.
        /// </summary>
        private bool enableIFCalFlag;
        /// <summary>
        /// Lets Perform start a cal outside measure state (outside troubleshooting). It is reset to
        /// false every time CalInProgress goes from true to false.
        /// </summary>
        private bool inMultipleCals;
        /// <summary>
        /// Static, so the re-entry guard in DisplayInfoUtil_PowerMeterErrorEvent is shared by every
        /// HardwareCal instance.
        /// </summary>
        private static bool serviceingPowerMeterError = false;
        private IApplyHardwareCalSetup applyHardwareCalSetup;
        private IICurrentLoadedCal currentLoadedCal;
        private ILoCal modularBBLOCal;
        private IAlcCal modularAlcCal;
        private IMsVesuviusCal vesuviusCal;
        private IMsVesuviusCal krakatoaCal;
        private IIFCalInterface ifFilterCal;
        private IVCOCal vcoCal = null;

        #endregion
        #region public methods

        /// <summary>
        /// In simulation mode this returns at once, so status keeps whatever CalExist and TimeStamp
        /// it already had. Otherwise it asks the DIF server DSP channel for the cal's status. Only
        /// DIF_RESULT_SUCCESS counts as existing; any other code sets CalExist false and leaves
        /// TimeStamp unchanged.
        /// </summary>
        internal void QueryCalStatus(DspConst.DIF_QUERY_ID queryId, HardwareCalStatus status)
        {
            if(SysCtrl.IsSimulationMode == true)
                return;

            IDspChannelCollection coll = SysCtrl.HamClass.DspChannelCollection;
            IDspChannel AnyChannel = coll.GetChannel((int)DspConst.DSP_CHANNELS.DIF_SVR);
            
            DspConst.TIME_STAMP_STRUCT st = new DspConst.TIME_STAMP_STRUCT();
            
            UInt32 result = (UInt32)DDI_ERR_ENUM.DIF_RESULT_NEGATIVE_RESPONSE;
            result = AnyChannel.Query.GetCalStatus(ref st, queryId);

            if (result == ((UInt32)DDI_ERR_ENUM.DIF_RESULT_SUCCESS))
            {
                status.CalExist = true;
                // The DateTime constructor throws ArgumentOutOfRangeException for an out-of-range
                // field, for example Month 0. QueryAllCalStatus catches that and logs it, and the
                // queries after it are then skipped.
                status.TimeStamp = new DateTime((Int32)st.Year, (Int32)st.Month, (Int32)st.Date, (Int32)st.Hour, (Int32)st.Minute, (Int32)st.Second);
            }
            else
            {
                status.CalExist = false;
            }
        }

        /// <summary>
        /// Same flow as the two-argument overload, with the frequency band also passed to the DSP
        /// query.
        /// </summary>
        internal void QueryCalStatus(DspConst.DIF_QUERY_ID queryId, HardwareCalStatus status, DspConst.FREQ_TYPE freqType)
        {
            if (SysCtrl.IsSimulationMode == true)
                return;

            IDspChannelCollection coll = SysCtrl.HamClass.DspChannelCollection;
            IDspChannel AnyChannel = coll.GetChannel((int)DspConst.DSP_CHANNELS.DIF_SVR);

            DspConst.TIME_STAMP_STRUCT st = new DspConst.TIME_STAMP_STRUCT();

            UInt32 result = (UInt32)DDI_ERR_ENUM.DIF_RESULT_NEGATIVE_RESPONSE;
            result = AnyChannel.Query.GetCalStatus(ref st, queryId, freqType);

            if (result == ((UInt32)DDI_ERR_ENUM.DIF_RESULT_SUCCESS))
            {
                status.CalExist = true;
                status.TimeStamp = new DateTime((Int32)st.Year, (Int32)st.Month, (Int32)st.Date, (Int32)st.Hour, (Int32)st.Minute, (Int32)st.Second);
            }
            else
            {
                status.CalExist = false;
            }
        }

        /// <summary>
        /// Adds a module selector to the band. QueryAllCalStatus passes 0 for the main LO cal and 1
        /// for the modular BB LO cal.
        /// </summary>
        internal void QueryCalStatus(DspConst.DIF_QUERY_ID queryId, HardwareCalStatus status, DspConst.FREQ_TYPE freqType, UInt32 moduleType)
        {
            if (SysCtrl.IsSimulationMode == true)
                return;

            IDspChannelCollection coll = SysCtrl.HamClass.DspChannelCollection;
            IDspChannel AnyChannel = coll.GetChannel((int)DspConst.DSP_CHANNELS.DIF_SVR);

            DspConst.TIME_STAMP_STRUCT st = new DspConst.TIME_STAMP_STRUCT();

            UInt32 result = (UInt32)DDI_ERR_ENUM.DIF_RESULT_NEGATIVE_RESPONSE;
            result = AnyChannel.Query.GetCalStatus(ref st, queryId, freqType, moduleType);

            if (result == ((UInt32)DDI_ERR_ENUM.DIF_RESULT_SUCCESS))
            {
                status.CalExist = true;
                status.TimeStamp = new DateTime((Int32)st.Year, (Int32)st.Month, (Int32)st.Date, (Int32)st.Hour, (Int32)st.Minute, (Int32)st.Second);
            }
            else
            {
                status.CalExist = false;
            }
        }

        /// <summary>
        /// Port-specific query. The cast converts PortNumberEnum to PORT_NUM_TYPE by numeric value,
        /// so both enums must give each port the same number.
        /// </summary>
        internal void QueryCalStatus(DspConst.DIF_QUERY_ID queryId, HardwareCalStatus status, MTEnum.PortNumberEnum port, DspConst.FREQ_TYPE freqType)
        {

            if (SysCtrl.IsSimulationMode == true)
                return;

            IDspChannelCollection coll = SysCtrl.HamClass.DspChannelCollection;
            IDspChannel AnyChannel = coll.GetChannel((int)DspConst.DSP_CHANNELS.DIF_SVR);

            DspConst.TIME_STAMP_STRUCT st = new DspConst.TIME_STAMP_STRUCT();

            UInt32 result = (UInt32)DDI_ERR_ENUM.DIF_RESULT_NEGATIVE_RESPONSE;
            result = AnyChannel.Query.GetCalStatus(ref st, queryId, (DspConst.PORT_NUM_TYPE)port, freqType);

            if (result == ((UInt32)DDI_ERR_ENUM.DIF_RESULT_SUCCESS))
            {
                status.CalExist = true;
                status.TimeStamp = new DateTime((Int32)st.Year, (Int32)st.Month, (Int32)st.Date, (Int32)st.Hour, (Int32)st.Minute, (Int32)st.Second);
            }
            else
            {
                status.CalExist = false;
            }
        }
        /// <summary>
        /// Port, band and module overload. QueryAllCalStatus uses it for every ALC cal status, with
        /// module 0 for the main ALC cal and 1 for the modular BB ALC cal.
        /// </summary>
        internal void QueryCalStatus(DspConst.DIF_QUERY_ID queryId, HardwareCalStatus status, MTEnum.PortNumberEnum port, DspConst.FREQ_TYPE freqType, UInt32 module)
        {
            if (SysCtrl.IsSimulationMode == true)
                return;

            IDspChannelCollection coll = SysCtrl.HamClass.DspChannelCollection;
            IDspChannel AnyChannel = coll.GetChannel((int)DspConst.DSP_CHANNELS.DIF_SVR);

            DspConst.TIME_STAMP_STRUCT st = new DspConst.TIME_STAMP_STRUCT();

            UInt32 result = (UInt32)DDI_ERR_ENUM.DIF_RESULT_NEGATIVE_RESPONSE;
            result = AnyChannel.Query.GetCalStatus(ref st, queryId, (DspConst.PORT_NUM_TYPE)port, freqType, module);

            if (result == ((UInt32)DDI_ERR_ENUM.DIF_RESULT_SUCCESS))
            {
                status.CalExist = true;
                status.TimeStamp = new DateTime((Int32)st.Year, (Int32)st.Month, (Int32)st.Date, (Int32)st.Hour, (Int32)st.Minute, (Int32)st.Second);
            }
            else
            {
                status.CalExist = false;
            }
        }

        /// <summary>
        /// Refreshes the CalInfo of every known cal from the DSP, one query at a time, inside a
        /// single try. An exception from any query is logged and not rethrown. Statuses already
        /// queried keep their new values, and the rest keep their old ones.
        /// </summary>
        internal void QueryAllCalStatus()
        {
            try
            {
                this.QueryCalStatus(DspConst.DIF_QUERY_ID.DIF_QUERY_IF_CAL_STATUS, (HardwareCalStatus)ifCalClass.CalInfo);
                this.QueryCalStatus(DspConst.DIF_QUERY_ID.DIF_QUERY_PRETUNE_CAL_STATUS, (HardwareCalStatus)sourceCal.CalInfo);
                // The analog-in cal may be absent, and its query is skipped when null.
                if (analogInCal != null)
                    this.QueryCalStatus(DspConst.DIF_QUERY_ID.DIF_QUERY_ANALOG_IN_CAL_STATUS, (HardwareCalStatus)analogInCal.CalInfo);
                this.QueryCalStatus(DspConst.DIF_QUERY_ID.DIF_QUERY_ALC_OFST_CAL_STATUS, (HardwareCalStatus)alcCal.AlcOffsetCalInfo);
                // The main ALC cal is queried four times: high and low band on port 1 and on port
                // 2, all with module 0.
                this.QueryCalStatus(DspConst.DIF_QUERY_ID.DIF_QUERY_ALC_CAL_STATUS, (HardwareCalStatus)alcCal.AlcCalPorts[MTEnum.PortNumberEnum.PORT_1].HighBandCalInfo, MTEnum.PortNumberEnum.PORT_1, DspConst.FREQ_TYPE.HIGH_FREQ, 0);
                this.QueryCalStatus(DspConst.DIF_QUERY_ID.DIF_QUERY_ALC_CAL_STATUS, (HardwareCalStatus)alcCal.AlcCalPorts[MTEnum.PortNumberEnum.PORT_1].LowBandCalInfo, MTEnum.PortNumberEnum.PORT_1, DspConst.FREQ_TYPE.LOW_FREQ, 0);
                this.QueryCalStatus(DspConst.DIF_QUERY_ID.DIF_QUERY_ALC_CAL_STATUS, (HardwareCalStatus)alcCal.AlcCalPorts[MTEnum.PortNumberEnum.PORT_2].HighBandCalInfo, MTEnum.PortNumberEnum.PORT_2, DspConst.FREQ_TYPE.HIGH_FREQ, 0);
                this.QueryCalStatus(DspConst.DIF_QUERY_ID.DIF_QUERY_ALC_CAL_STATUS, (HardwareCalStatus)alcCal.AlcCalPorts[MTEnum.PortNumberEnum.PORT_2].LowBandCalInfo, MTEnum.PortNumberEnum.PORT_2, DspConst.FREQ_TYPE.LOW_FREQ, 0);
                // On NIVNA_A the hundred MHz reference cal is read; on every other ValleNor value
                // it is the ten MHz one. After the status query, QueryDACNum is called on the same
                // object.
                if (SysCtrl.ValleNor == MTEnum.ValleNor.NIVNA_A)
                {
                    this.QueryCalStatus(DspConst.DIF_QUERY_ID.DIF_QUERY_100MHZ_CAL_STATUS, (HardwareCalStatus)HundredMHzCal.CalInfo);
                    ((HundredMHzCal)HundredMHzCal).QueryDACNum();
                }
                else
                {
                    this.QueryCalStatus(DspConst.DIF_QUERY_ID.DIF_QUERY_10MHZ_CAL_STATUS, (HardwareCalStatus)TenMHzCal.CalInfo);
                    ((TenMHzCal)TenMHzCal).QueryDACNum();
                }
                // LO and SQM status is read only for source INTERNAL_1.
                this.QueryCalStatus(DspConst.DIF_QUERY_ID.DIF_QUERY_LO_CAL_STATUS, (HardwareCalStatus)LoCals[MTEnum.IntSrcEnum.INTERNAL_1].HighBandCalInfo, DspConst.FREQ_TYPE.HIGH_FREQ, 0);
                this.QueryCalStatus(DspConst.DIF_QUERY_ID.DIF_QUERY_LO_CAL_STATUS, (HardwareCalStatus)LoCals[MTEnum.IntSrcEnum.INTERNAL_1].LowBandCalInfo, DspConst.FREQ_TYPE.LOW_FREQ, 0);
                this.QueryCalStatus(DspConst.DIF_QUERY_ID.DIF_QUERY_SQM_CAL_STATUS, (HardwareCalStatus)SQMPowerCals[MTEnum.IntSrcEnum.INTERNAL_1].CalInfo);
                // Only the high band is queried for the modular BB LO cal, with module 1.
                this.QueryCalStatus(DspConst.DIF_QUERY_ID.DIF_QUERY_LO_CAL_STATUS, (HardwareCalStatus)modularBBLOCal.HighBandCalInfo, DspConst.FREQ_TYPE.HIGH_FREQ, 1);

                // The modular BB ALC queries use module 1 and run only when that cal object
                // exists.
                if (ModularBBAlcCal != null)
                {
                    this.QueryCalStatus(DspConst.DIF_QUERY_ID.DIF_QUERY_ALC_CAL_STATUS, (HardwareCalStatus)ModularBBAlcCal.AlcCalPorts[MTEnum.PortNumberEnum.PORT_1].HighBandCalInfo, MTEnum.PortNumberEnum.PORT_1, DspConst.FREQ_TYPE.HIGH_FREQ, 1);
                    this.QueryCalStatus(DspConst.DIF_QUERY_ID.DIF_QUERY_ALC_CAL_STATUS, (HardwareCalStatus)ModularBBAlcCal.AlcCalPorts[MTEnum.PortNumberEnum.PORT_1].LowBandCalInfo, MTEnum.PortNumberEnum.PORT_1, DspConst.FREQ_TYPE.LOW_FREQ, 1);
                    this.QueryCalStatus(DspConst.DIF_QUERY_ID.DIF_QUERY_ALC_CAL_STATUS, (HardwareCalStatus)ModularBBAlcCal.AlcCalPorts[MTEnum.PortNumberEnum.PORT_2].HighBandCalInfo, MTEnum.PortNumberEnum.PORT_2, DspConst.FREQ_TYPE.HIGH_FREQ, 1);
                    this.QueryCalStatus(DspConst.DIF_QUERY_ID.DIF_QUERY_ALC_CAL_STATUS, (HardwareCalStatus)ModularBBAlcCal.AlcCalPorts[MTEnum.PortNumberEnum.PORT_2].LowBandCalInfo, MTEnum.PortNumberEnum.PORT_2, DspConst.FREQ_TYPE.LOW_FREQ, 1);
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in QueryAllCalStatus()", e);
            }
        }
        #endregion
        #region properties
        /// <summary>
        /// Re-entry guard for power-meter error handling. It is true only while
        /// DisplayInfoUtil_PowerMeterErrorEvent is working through an error.
        /// </summary>
        public static bool ServiceingPowerMeterError
        {
            get { return serviceingPowerMeterError; }
            set { serviceingPowerMeterError = value; }
        }
        /// <summary>
        /// is in multiple cals
        /// </summary>
        public bool InMultipleCals
        {
            get { return inMultipleCals; }
            set { inMultipleCals = value; }
        }
        /// <summary>
        /// save the enable if cal's setting if we started a cal
        /// </summary>
        public bool EnableIFCalFlag
        {
            get { return enableIFCalFlag; }
            set { enableIFCalFlag = value; }
        }
        /// <summary>
        /// Interface side of the IF cal. CalInProgress reads and writes its EnableAutomaticIFCal,
        /// so it must be set before any cal starts or ends.
        /// </summary>
        public IIFCalInterface IFCal
        {
            get { return ifCal; }
            internal set { ifCal = value; }
        }
        /// <summary>
        /// /ALC Cal
        /// </summary>
        public IAlcCal AlcCal
        {
            get { return alcCal; }
            set { alcCal = value; }
        }
        /// <summary>
        /// LO Cal
        /// </summary>
        public ILoCal LoCal
        {
            get { return loCal; }
            set { loCal = value; }
        }
        /// <summary>
        /// Modular BB ALC Cal
        /// </summary>
        public IAlcCal ModularBBAlcCal
        {
            get { return modularAlcCal; }
            set { modularAlcCal = value; }
        }
        /// <summary>
        /// Modular BB standard ALC Cal: the modular BB ALC cal under its public name
        /// </summary>
        public IAlcCal ModularBBStdAlcCal
        {
            // Returns the same object as ModularBBAlcCal; it has no field of its own.
            get { return ModularBBAlcCal; }
        }
        /// <summary>
        /// Modular mm-wave IF leveling ALC Cal
        /// </summary>
        public IModMMAlcCal ModularMMIFLevelingAlcCal { get; set; }
        /// <summary>
        /// Modular BB ALC Cals
        /// </summary>
        public IModularBBAlcCals ModBBAlcCals { get; set; }
        /// <summary>
        /// Amalog In cal
        /// </summary>
        public IAnalogInCal AnalogInCal
        {
            get { return analogInCal; }
            set { analogInCal = value; }
        }
        /// <summary>
        /// Vesuvius Cal
        /// </summary>
        public IMsVesuviusCal VesuviusCal
        {
            get
            {
                return this.vesuviusCal;
            }
            set
            {
                this.vesuviusCal = value;
            }
        }
        /// <summary>
        /// Krakatoa Cal
        /// </summary>
        public IMsVesuviusCal KrakatoaCal
        {
            get
            {
                return this.krakatoaCal;
            }
            set
            {
                this.krakatoaCal = value;
            }
        }
        /// <summary>
        /// ten MHz cal
        /// </summary>
        public ISystemReferenceCal TenMHzCal
        {
            get { return tenMHzCal; }
            set { tenMHzCal = value; }
        }
        /// <summary>
        /// Hundred Mhz Cal
        /// </summary>
        public ISystemReferenceCal HundredMHzCal
        {
            get { return hundredMHzCal; }
            set { hundredMHzCal = value; }
        }
        /// <summary>
        /// IF Cal
        /// </summary>
        internal IFCal IfCalClass
        {
            get { return ifCalClass; }
            set { ifCalClass = value; }
        }
        /// <summary>
        /// IF Filter cal
        /// </summary>
        public IIFCalInterface IFFilterCal
        {
            get { return ifFilterCal; }
            set { ifFilterCal = value; }
        }
        /// <summary>
        /// VCO cal
        /// </summary>
        public IVCOCal VCOCal
        {
            get { return vcoCal; }
            set { vcoCal = value; }
        }

        #endregion
        #region Constructors and destructors
        /// <summary>
        /// default constructor
        /// </summary>
        public HardwareCal(SystemControl sysControl) : base(sysControl)
        {
            
            // Each DSP-side notification from DisplayInfoUtil is routed to a handler below. Those
            // handlers all act on ActiveHardwareCal, so they depend on Perform or LoadCalFile
            // having set it.
            SysCtrl.DisplayInfoUtil.CalAbortEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(DisplayInfoUtil_CalAbortEvent);
            SysCtrl.DisplayInfoUtil.CalPercentageChangeEvent += new EventHandler<OneParamEventArg<float>>(DisplayInfoUtil_CalPercentageChangeEvent);
            SysCtrl.DisplayInfoUtil.CalStatusChangedEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(DisplayInfoUtil_CalStatusChangedEvent);
            SysCtrl.DisplayInfoUtil.IFCalAbortEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(DisplayInfoUtil_IFCalAbortEvent);
            SysCtrl.DisplayInfoUtil.IFCalStatusChangedEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(DisplayInfoUtil_IFCalStatusChangedEvent);
            SysCtrl.DisplayInfoUtil.PowerMeterErrorEvent += new EventHandler<TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>>(DisplayInfoUtil_PowerMeterErrorEvent);
            SysCtrl.DisplayInfoUtil.PwrUpSelfTestPercentageChangeEvent += new EventHandler<OneParamEventArg<float>>(DisplayInfoUtil_PwrUpSelfTestPercentageChangeEvent);
            SysCtrl.DisplayInfoUtil.FinalSelfTestStatusEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(DisplayInfoUtil_FinalSelfTestStatusEvent);
            SysCtrl.DisplayInfoUtil.SelfTestInfoEvent += new EventHandler<SelfTestEventArgs>(DisplayInfoUtil_SelfTestInfoEvent);
            SysCtrl.DisplayInfoUtil.HardwareCalStatusEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(DisplayInfoUtil_HardwareCalStatusEvent);
            // Both flags start false. The CalInProgress setter compares against this starting
            // value, so a first assignment of false changes nothing.
            calInProgress = false;
            this.changeInPogress = false;

            // These two helpers are built here and kept for the object's lifetime. CurrentLoadCal
            // is the one written by DisplayInfoUtil_HardwareCalStatusEvent.
            this.applyHardwareCalSetup = new ApplyHardwareCal(sysControl);
            this.currentLoadedCal = new CurrentLoadedCal();
        }
        void DisplayInfoUtil_HardwareCalStatusEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            // Finishes a LoadCalFile round trip. The status is stored in CurrentLoadCal before the
            // wait handle is set, so the thread blocked in LoadCalFile sees the new status when it
            // wakes.
            MtELWrapper.WriteInfoToEventLog("HardwareCalStatus received.");
            this.CurrentLoadCal.Status = e.Arg1;
            ActiveHardwareCal.LoadedCalCompleteEvent.Set();
        }
        void DisplayInfoUtil_SelfTestInfoEvent(object sender, SelfTestEventArgs e)
        {
            // SelfTest is cast to the concrete class. A failure to pass the info on is only
            // logged, so the event source never sees the exception.
            try
            {
                ((SelfTest)this.SelfTest).InformSelfTestInfo(e);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Unable to notify the client of the power-on self test status. ", ex);
            }
        }

        void DisplayInfoUtil_FinalSelfTestStatusEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            // The order is: request a new sweep, record the result, return to measure state, then
            // commit. SetMeasureState also clears CalInProgress, which puts automatic IF cal back
            // before the client hears the final result.
            this.SetActionFlag(ActionClass.ActionBitField.Flag.SendStartSweep);
            this.ActiveHardwareCal.SetCalCompletStatus(e);
            this.SetMeasureState();
            SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.Commit();
            ((SelfTest)this.SelfTest).InformFinalTestResult(e.Arg1);

        }

        void DisplayInfoUtil_PwrUpSelfTestPercentageChangeEvent(object sender, OneParamEventArg<float> e)
        {
            ((SelfTest)this.SelfTest).PercentageComplete = e.Arg1;
        }

        #endregion

        #region public property
        /// <summary>
        /// Active Hardware Cal object
        /// </summary>
        public IIHardwareCal ActiveHardwareCal
        {
            get { return activeHardwareCal; }
            set { activeHardwareCal = value; }
        }
        /// <summary>
        /// ALC verify configuration
        /// </summary>
        public ITSAlcVerifyConfig AlcVerifyConfig
        {
            get { return alcVerifyConfig; }
            set { alcVerifyConfig = value; }
        }
        /// <summary>
        /// Pretune Cal
        /// </summary>
        public ISourceCal SourceCal
        {
            get { return sourceCal; }
            internal set { sourceCal = value; }
        }
        /// <summary>
        /// LO Cal
        /// </summary>
        public ILoCalCollection LoCals
        {
            get { return loCals; }
            internal set { loCals = value; }
        }
        /// <summary>
        /// LO Cal
        /// </summary>
        public ILoCal ModularBBLoCal
        {
            get { return modularBBLOCal; }
            internal set { modularBBLOCal = value; }
        }
        /// <summary>
        /// SQM power cal
        /// </summary>
        public ISQMPowerCalCollection SQMPowerCals
        {
            get { return sqmPowerCals; }
            internal set { sqmPowerCals = value; }
        }
        public ISelfTest SelfTest
        {
            get { return selfTest; }
            set { selfTest = value; }
        }
        public IFlatTestPortCalControl FlatTestPortCalCtrl
        {
            get { return flatTestPortCalCtrl; }
            set { flatTestPortCalCtrl = value; }
        }
        public ILinearPowerCalControl LinearPowerCalCtrl
        {
            get { return linearPowerCalCtrl; }
            set { linearPowerCalCtrl = value; }
        }

        #endregion

        #region Helper methods
        private bool NotInTroubleShootingState()
        {
            // False only in STATE_TROUBLESHOOT. It makes troubleshooting a sticky state that
            // SetStateChange and SetMeasureState will not leave.
            bool returnValue = true;
            //This is to cover the Menu Driven Troubleshooting states
            if (SysCtrl.SystemState == MTEnum.SystemStateEnum.STATE_TROUBLESHOOT)
            {
                returnValue = false;
            }
            return returnValue;
        }
        private bool NotInSelfTestState()
        {
            bool returnValue = true;
            // True unless a self test is requested or running.
            if ((SysCtrl.SystemState == MTEnum.SystemStateEnum.STATE_SELFTESTREQUESTED) ||
                (SysCtrl.SystemState == MTEnum.SystemStateEnum.STATE_SELFTESTRUNNING))
            {
                returnValue = false;
            }
            return returnValue;
        }
        private void SetBeginCalState()
        {
            // Both begin and end cal helpers do nothing when no active cal has been chosen yet.
            if (this.ActiveHardwareCal != null)
                this.ActiveHardwareCal.ActionClass.SetBeginCalState();
        }
        private void Commit()
        {

            // Commits the current application of whichever channel is active at the time of the
            // call.
            SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.Commit();
        }
        private void SetEndCalState()
        {
            if (this.ActiveHardwareCal != null)
                this.ActiveHardwareCal.ActionClass.SetEndCalState();
        }
        private void SetStateChange(MTEnum.SystemStateEnum state)
        {
            // Ignored while troubleshooting. For example, an abort started in STATE_TROUBLESHOOT
            // leaves the state at STATE_TROUBLESHOOT, which is why the abort handlers also accept
            // that state.
            if (this.NotInTroubleShootingState() == true)
            {
                SysCtrl.SystemState = state;
            }
        }
        private void SetMeasureState()
        {
            // The state goes back to measure except in troubleshooting, but CalInProgress is
            // cleared in every case. When the CalInProgress setter calls this while going false,
            // the field is already false, so the nested assignment does nothing and the calls stop
            // there.
            if (this.NotInTroubleShootingState() == true)
            {
                SysCtrl.SystemState = MTEnum.SystemStateEnum.STATE_MEASURE;
            }
            this.CalInProgress = false;
        }
        /// <summary>
        /// to perform specific hw cal
        /// </summary>
        /// <param name="function"></param>
        /// <param name="activeHWCal"></param>
        /// <param name="calType"></param>
        public void Perform(DspConst.START_FUNCTION function, IIHardwareCal activeHWCal, MTEnum.HardwareCalEnum calType)
        {
            try
            {
                // The active cal is replaced and its DSP time stamp generated before the state
                // checks. A refused start therefore still leaves ActiveHardwareCal pointing at the
                // new cal.
                this.ActiveHardwareCal = activeHWCal;
                this.activeHardwareCal.GenerateDSPTimeStamp();

                bool throwException;
                // A running automatic IF cal gives way to the requested cal: it is aborted and the
                // start goes ahead without any further state check.
                if (SysCtrl.SystemState == MTEnum.SystemStateEnum.STATE_IFCAL_IN_PROGRESS && IfCalClass.CalType == MTEnum.IFCalType.AUTO)
                {
                    IfCalClass.AbortCal();
                }
                else if (SysCtrl.SystemState != MTEnum.SystemStateEnum.STATE_MEASURE)
                {
                    throwException = false;
                    // The type test is on the active cal, but the manual mode is read from the
                    // TenMHzCal and HundredMHzCal properties. A second manual reference cal while
                    // one is pending is refused. ChangeInProgress is set to true even on the
                    // refused path, because the assignment comes before the throw.
                    if ((ActiveHardwareCal is TenMHzCal && ((TenMHzCal)TenMHzCal).ActiveCalType == MTEnum.TenMhzCalTypeEnum.MANUAL) ||
                        (ActiveHardwareCal is HundredMHzCal && ((HundredMHzCal)HundredMHzCal).ActiveCalType == MTEnum.HundredMhzCalTypeEnum.MANUAL))
                    {
                        if (this.ChangeInProgress == true)
                        {
                            throwException = true;
                        }
                        // If we get to where we will send a start function, we assume an immediate change in progress
                        // will occur.
                        // Will be over-ridden in autorange
                        this.ChangeInProgress = true;
                    }
                    else if (this.NotInTroubleShootingState() == true)
                    {
                        if (this.InMultipleCals == false)
                        {
                            throwException = true;
                        }
                    }
                    else if (activeHardwareCal is TSAlcVerifyControl)
                    {
                        throwException = false;
                    }
                    else
                    {
                        throwException = true;
                    }
                    if (throwException)
                    {
                        MtELWrapper.WriteErrorToServiceLog("Cannot perform cal in current state");
                        throw new VNAException.VNASystemException(
                            VNAException.ExceptionEnum.VNA_CAL_NOT_ALLOWED_IN_CURRENT_STATE,
                            "Cannot perform cal in current state", "Bad state");
                    }
                }

                this.SetBeginCalState();

                // Most cals are started by DSPStartFunction. The IF cal is the one case shown that
                // sends SendStartFunction.
                ActionBitField.Flag flag = ActionBitField.Flag.SendStartFunction;
                // Progress for these IF cals comes from KittyIFCalStatusEvent, whose handler
                // removes itself when it reports 100 percent.
                if (activeHardwareCal is KittyHawkIFCal || activeHardwareCal is ONEPortIFCal)
                {
                    flag = ActionBitField.Flag.DSPStartFunction;
                    this.SetStateChange(MTEnum.SystemStateEnum.STATE_FLATTESTPORT_CAL);
                    if (ActiveHardwareCal.ActionClass is SystemAction)
                    {
                        SystemAction sa = ((SystemAction)ActiveHardwareCal.ActionClass);
                        sa.KittyIFCalStatusEvent += new EventHandler<TwoParamEventArgs<MTEnum.CalStatus, int>>(sa_KittyIFCalStatusEvent);
                    }
                }
                else if (activeHardwareCal is IFCal)
                {
                    // IF cal and IF filter cal complete through IFCalStatusEvent. Any earlier
                    // attachment is removed before the handler is attached on each start.
                    if (ActiveHardwareCal.ActionClass is SystemAction)
                    {
                        SystemAction sa = ((SystemAction)ActiveHardwareCal.ActionClass);
                        sa.IFCalStatusEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(sysAction_IFCalStatusEvent);
                        // A removal with an equal delegate (same method, same target) detaches any
                        // earlier attachment. The attachment count therefore stays at one however
                        // often the cal is restarted.
                        sa.IFCalStatusEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(sysAction_IFCalStatusEvent);
                    }
                    flag = ActionBitField.Flag.SendStartFunction;
                    this.SetStateChange(MTEnum.SystemStateEnum.STATE_IFCAL_IN_PROGRESS);
                }
                else if (activeHardwareCal is IFFilterCal)
                {
                    if (ActiveHardwareCal.ActionClass is SystemAction)
                    {
                        SystemAction sa = ((SystemAction)ActiveHardwareCal.ActionClass);
                        sa.IFCalStatusEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(sysAction_IFCalStatusEvent);
                        sa.IFCalStatusEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(sysAction_IFCalStatusEvent);
                    }
                    flag = ActionBitField.Flag.DSPStartFunction;
                    this.SetStateChange(MTEnum.SystemStateEnum.STATE_FLATTESTPORT_CAL);
                }
                else if (activeHardwareCal is SelfTest)
                {
                    // A power-on self test only marks the self test as requested; any other self
                    // test type marks it as running. NotInSelfTestState tests both states.
                    if (SelfTest.SelfTestType == MTEnum.SelfTestType.PWRON)
                    {
                        this.SetStateChange(MTEnum.SystemStateEnum.STATE_SELFTESTREQUESTED);
                    }
                    else
                    {
                        this.SetStateChange(MTEnum.SystemStateEnum.STATE_SELFTESTRUNNING);
                    }
                    flag = ActionBitField.Flag.DSPStartFunction;
                }
                else
                {
                    this.SetStateChange(MTEnum.SystemStateEnum.STATE_FLATTESTPORT_CAL);
                    flag = ActionBitField.Flag.DSPStartFunction;

                    if (calType == MTEnum.HardwareCalEnum.FLATTESTPORT)
                    {
                        switch (function)
                        {
                            case DspConst.START_FUNCTION.START_FLATNESS_CAL_STATE:
                                // The flatness cal's worker depends on the ValleNor value: NIVNA_A
                                // gets the frequency-sweep power cal, NIVNA_KK gets the Kitty
                                // power cal, and any other value gets no worker here.
                                if (SysCtrl.ValleNor == MTEnum.ValleNor.NIVNA_A)
                                {
                                    CreatePowerCalObjectsForCal(DspConst.START_FUNCTION.START_FLATNESS_CAL_STATE);
                                }
                                else if (SysCtrl.ValleNor == MTEnum.ValleNor.NIVNA_KK)
                                {
                                    CreateKittyPowerCalObjectsForCal(DspConst.START_FUNCTION.START_FLATNESS_CAL_STATE);
                                }
                                break;
                            // The linear cal always uses the power-sweep worker, whatever the
                            // ValleNor value.
                            case DspConst.START_FUNCTION.START_LINEAR_CAL_STATE:
                                CreatePowerCalObjectsForCal(DspConst.START_FUNCTION.START_LINEAR_CAL_STATE);
                                break;
                        }
                    }
                    if (calType == MTEnum.HardwareCalEnum.ALCRECEIVER)
                    {
                        this.CreateALCCalObjectsForCal(DspConst.START_FUNCTION.START_ALC_CAL_STATE);
                    }
                    if (calType == MTEnum.HardwareCalEnum.LORECEIVER)
                    {
                        this.CreateLOCalObjectsForCal(DspConst.START_FUNCTION.START_LO_CAL_STATE);
                    }
                }
                // Progress is reset and the start parameters are filled in before the flag is
                // raised. SettingChanges inside SetActionFlag therefore sees the complete start
                // function. Setting CalInProgress last suspends automatic IF cal and marks the
                // channel as performing a cal.
                this.PercentageComplete = 0;
                activeHardwareCal.ActionClass.StartFunction.HardwareCalType = calType;
                activeHardwareCal.ActionClass.StartFunction.Function = function;
                this.SetActionFlag(flag);
                this.CalInProgress = true;
            }
            catch (VNAException.VNASystemException e)
            {
                // Only the refusal exception is caught and rethrown; other exceptions pass to the
                // caller unchanged as well.
                throw e;
            }

        }

        void sa_KittyIFCalStatusEvent(object sender, TwoParamEventArgs<MTEnum.CalStatus, int> e)
        {
            // Arg2 carries the percentage; the status in Arg1 is not used. At exactly 100 the
            // handler detaches itself from the SystemAction it was attached to in Perform.
            this.PercentageComplete = e.Arg2;
            if (e.Arg2 == 100 && ActiveHardwareCal.ActionClass is SystemAction)
            {
                SystemAction sa = ((SystemAction)ActiveHardwareCal.ActionClass);
                sa.KittyIFCalStatusEvent -= new EventHandler<TwoParamEventArgs<MTEnum.CalStatus, int>>(sa_KittyIFCalStatusEvent);
            }
        }
        void sysAction_IFCalStatusEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            // Ends an IF cal or IF filter cal. The state returns to measure and CalInProgress is
            // cleared first. Only if the active cal is still one of those two types is 100 percent
            // reported, the status sent, and a start function requested on the system-wide action
            // class instead of the cal's own.
            this.SetStateChange(MTEnum.SystemStateEnum.STATE_MEASURE);
            this.CalInProgress = false;
            if (activeHardwareCal is IFCal || activeHardwareCal is IFFilterCal)
            {
                this.PercentageComplete = 100;
                this.ActiveHardwareCal.SendCalStatus(e);
                SysCtrl.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStartFunction);
                SysCtrl.ActionClass.SettingChanges();
            }
        }
        public bool CheckPowerMeterConnectivity(IIHardwareCal activeHardwareCal)
        {
            // Returns true only when the sensor manager hands back a meter. An action class that
            // is not a SystemAction makes this return false with no side effects beyond replacing
            // ActiveHardwareCal.
            bool retVal = false;
            this.ActiveHardwareCal = activeHardwareCal;
            if (ActiveHardwareCal.ActionClass is SystemAction)
            {
                SystemAction sa = ((SystemAction)ActiveHardwareCal.ActionClass);
                try
                {
                    // The USB sensor manager is created once per SystemAction and keeps its
                    // meter-change subscription until it is dropped. Completion handlers set it to
                    // null, so the next cal builds a fresh one.
                    if (sa.SensorManager == null)
                    {
                        sa.SensorManager = new USBPowerSensorManager();
                        sa.SensorManager.PowerMeterChangedEvent += new EventHandler<OneParamEventArg<IPowerMeterControl>>(PowerMeter_PowerMeterChangeEvent);
                    }
                    sa.PowerMeter = sa.SensorManager.GetPowerMeterForCalibration();
                    if (sa.PowerMeter != null)
                    {
                        retVal = true;
                    }
                }
                catch (Exception)
                {
                    sa.SensorManager = null;
                    sa.PowerMeter = null;

                    throw;
                }
            }
            return retVal;
        }
        public bool CheckPowerMeterConnectivity(IIHardwareCal activeHardwareCal, int sensorID)
        {
            // Same as the overload above, but asks the manager for the meter with the given sensor
            // ID.
            bool retVal = false;
            this.ActiveHardwareCal = activeHardwareCal;
            if (ActiveHardwareCal.ActionClass is SystemAction)
            {
                SystemAction sa = ((SystemAction)ActiveHardwareCal.ActionClass);
                try
                {
                    if (sa.SensorManager == null)
                    {
                        sa.SensorManager = new USBPowerSensorManager();
                        sa.SensorManager.PowerMeterChangedEvent += new EventHandler<OneParamEventArg<IPowerMeterControl>>(PowerMeter_PowerMeterChangeEvent);
                    }
                    sa.PowerMeter = sa.SensorManager.GetPowerMeterForCalibration(sensorID);
                    if (sa.PowerMeter != null)
                    {
                        retVal = true;
                    }
                }
                catch (Exception)
                {
                    sa.SensorManager = null;
                    sa.PowerMeter = null;

                    throw;
                }
            }
            return retVal;
        }

        void PowerMeter_PowerMeterChangeEvent(object sender, OneParamEventArg<IPowerMeterControl> e)
        {
            // The active action class must be a SystemAction; a failed cast becomes
            // VNA_POWER_METER_READ_ERROR.
            try
            {
                SystemAction sa = ((SystemAction)ActiveHardwareCal.ActionClass);
                if (sa != null)
                {
                    // The worker objects hold the old meter. Dropping one makes the next Create*
                    // call build a new one, since those calls build only when the slot is null.
                    // Only one is cleared per change: if both exist, the frequency-sweep one goes
                    // and the power-sweep one stays.
                    if (sa.PowerCalFrequencySweep is PowerCalFrequencySweep)
                    {
                        sa.PowerCalFrequencySweep = null;
                    }
                    else if (sa.PowerCalPowerSweep is PowerCalPowerSweep)
                    {
                        sa.PowerCalPowerSweep = null;
                    }
                    sa.PowerMeter = e.Arg1;
                }
            }
            catch (Exception)
            {
                throw new VNAException.VNASystemException(
                            VNAException.ExceptionEnum.VNA_POWER_METER_READ_ERROR,
                            "Failed to set new power meter", "Power Meter error");
            }
        }
        public List<string> GetListOfAvailablePowerMeters
        {
            get
            {
                // No type check here: ActiveHardwareCal must already be set and its action class
                // must be a SystemAction, or the cast or dereference throws to the caller.
                SystemAction sa = ((SystemAction)ActiveHardwareCal.ActionClass);
                if (sa.SensorManager == null)
                {
                    sa.SensorManager = new USBPowerSensorManager();
                    sa.SensorManager.PowerMeterChangedEvent += new EventHandler<OneParamEventArg<IPowerMeterControl>>(PowerMeter_PowerMeterChangeEvent);
                }
                return sa.SensorManager.GetListOfAvailaleMeters();
                
            }
        }
        public void EnumeratedPowerMeters(IIHardwareCal activeHardwareCal, out int numPowerMeters)
        {
            this.ActiveHardwareCal = activeHardwareCal;
            // The count starts at zero and stays zero when the action class is not a SystemAction.
            numPowerMeters = 0;
            if (ActiveHardwareCal.ActionClass is SystemAction)
            {
                SystemAction sa = ((SystemAction)ActiveHardwareCal.ActionClass);
                try
                {
                    if (sa.SensorManager == null)
                    {
                        sa.SensorManager = new USBPowerSensorManager();
                        sa.SensorManager.PowerMeterChangedEvent += new EventHandler<OneParamEventArg<IPowerMeterControl>>(PowerMeter_PowerMeterChangeEvent);
                    }
                    sa.SensorManager.GetEnumeratedPowerMeters(out numPowerMeters);
                }
                catch 
                {
                    throw new VNAException.VNASystemException(VNAException.ExceptionEnum.VNA_POWER_METER_READ_ERROR, "Either the PowerMeter is not connected or there is a problem communicating with it" + Environment.NewLine + "Note: If power meter is not responding-->Disconnect USB cable, connect it and try again." , "Power Meter error");
                }
            }
        }
        public void GetPowerMeterDisplayString(IIHardwareCal activeHardwareCal, int sensorNumber, out string powerMeterString)
        {
            this.ActiveHardwareCal = activeHardwareCal;
            // The string starts empty and stays empty when the action class is not a SystemAction.
            powerMeterString = "";
            if (ActiveHardwareCal.ActionClass is SystemAction)
            {
                SystemAction sa = ((SystemAction)ActiveHardwareCal.ActionClass);
                try
                {
                    if (sa.SensorManager == null)
                    {
                        sa.SensorManager = new USBPowerSensorManager();
                        sa.SensorManager.PowerMeterChangedEvent += new EventHandler<OneParamEventArg<IPowerMeterControl>>(PowerMeter_PowerMeterChangeEvent);
                    }
                    sa.SensorManager.GetPowerMeterDisplayString(sensorNumber, out powerMeterString);
                }
                catch
                {
                    throw new VNAException.VNASystemException(VNAException.ExceptionEnum.VNA_POWER_METER_READ_ERROR, "Either the PowerMeter is not connected or there is a problem communicating with it" + Environment.NewLine + "Note: If power meter is not responding-->Disconnect USB cable, connect it and try again.", "Power Meter error");
                }
            }
        }
        /// <summary>
        /// Gets power meter display string
        /// </summary>
        /// <param name="activeHardwareCal"></param>
        /// <param name="powerMeterString"></param>
        public void GetPowerMeterDisplayString(IIHardwareCal activeHardwareCal, out string powerMeterString)
        {
            // Display string for the currently selected meter rather than a numbered sensor. Setup
            // and error mapping are the same as in the sensor-number overload.
            this.ActiveHardwareCal = activeHardwareCal;
            powerMeterString = "";
            if (ActiveHardwareCal.ActionClass is SystemAction)
            {
                SystemAction sa = ((SystemAction)ActiveHardwareCal.ActionClass);
                try
                {
                    if (sa.SensorManager == null)
                    {
                        sa.SensorManager = new USBPowerSensorManager();
                        sa.SensorManager.PowerMeterChangedEvent += new EventHandler<OneParamEventArg<IPowerMeterControl>>(PowerMeter_PowerMeterChangeEvent);
                    }
                    sa.SensorManager.GetPowerMeterDisplayString(out powerMeterString);
                }
                catch { throw new VNAException.VNASystemException(VNAException.ExceptionEnum.VNA_POWER_METER_READ_ERROR, "Either the PowerMeter is not connected or there is a problem communicating with it" + Environment.NewLine + "Note: If power meter is not responding-->Disconnect USB cable, connect it and try again.", "Power Meter error"); }
            }
        }
        public void GetPowerMeterIDAndComPort(IIHardwareCal activeHardwareCal, out int powerMeterId, out int comPort)
        {
            // Both outputs are zeroed first, so callers get 0 and 0 when the action class is not a
            // SystemAction.
            powerMeterId = 0;
            comPort = 0;
            this.ActiveHardwareCal = activeHardwareCal;
            if (ActiveHardwareCal.ActionClass is SystemAction)
            {
                SystemAction sa = ((SystemAction)ActiveHardwareCal.ActionClass);
                try
                {
                    if (sa.SensorManager == null)
                    {
                        sa.SensorManager = new USBPowerSensorManager();
                        sa.SensorManager.PowerMeterChangedEvent += new EventHandler<OneParamEventArg<IPowerMeterControl>>(PowerMeter_PowerMeterChangeEvent);
                    }
                    sa.SensorManager.GetCurrentPowerMeterIDandComPort(out powerMeterId, out comPort);
                }
                catch { throw new VNAException.VNASystemException(VNAException.ExceptionEnum.VNA_POWER_METER_READ_ERROR, "Either the PowerMeter is not connected or there is a problem communicating with it" + Environment.NewLine + "Note: If power meter is not responding-->Disconnect USB cable, connect it and try again.", "Power Meter error"); }
            }
        }

        public void GetPowerMeterComPort(IIHardwareCal activeHardwareCal, int sensorID, out int comPort)
        {
            this.ActiveHardwareCal = activeHardwareCal;
            // The port starts at zero and stays zero when the action class is not a SystemAction.
            comPort = 0;
            if (ActiveHardwareCal.ActionClass is SystemAction)
            {
                SystemAction sa = ((SystemAction)ActiveHardwareCal.ActionClass);
                try
                {
                    if (sa.SensorManager == null)
                    {
                        sa.SensorManager = new USBPowerSensorManager();
                        sa.SensorManager.PowerMeterChangedEvent += new EventHandler<OneParamEventArg<IPowerMeterControl>>(PowerMeter_PowerMeterChangeEvent);
                    }
                    sa.SensorManager.GetPowerMeterComPort(sensorID, out comPort);
                }
                catch { throw new VNAException.VNASystemException(VNAException.ExceptionEnum.VNA_POWER_METER_READ_ERROR, "Either the PowerMeter is not connected or there is a problem communicating with it" + Environment.NewLine + "Note: If power meter is not responding-->Disconnect USB cable, connect it and try again.", "Power Meter error"); }
            }
        }

        public bool SetPowerMeterUsingID(IIHardwareCal activeHardwareCal, int sensorID)
        {
            // Returns the manager's own result, or false when the action class is not a
            // SystemAction.
            bool retVal = false;
            this.ActiveHardwareCal = activeHardwareCal;
            if (ActiveHardwareCal.ActionClass is SystemAction)
            {
                SystemAction sa = ((SystemAction)ActiveHardwareCal.ActionClass);
                try
                {
                    if (sa.SensorManager == null)
                    {
                        sa.SensorManager = new USBPowerSensorManager();
                        sa.SensorManager.PowerMeterChangedEvent += new EventHandler<OneParamEventArg<IPowerMeterControl>>(PowerMeter_PowerMeterChangeEvent);
                    }
                    retVal = sa.SensorManager.SetPowerMeterUsingMeterID(sensorID);
                }
                catch { throw new VNAException.VNASystemException(VNAException.ExceptionEnum.VNA_POWER_METER_READ_ERROR, "Either the PowerMeter is not connected or there is a problem communicating with it" + Environment.NewLine + "Note: If power meter is not responding-->Disconnect USB cable, connect it and try again.", "Power Meter error"); }
            }
            return retVal;
        }
        public bool SetPowerMeterUsingComPort(IIHardwareCal activeHardwareCal, int comPort)
        {
            // Returns the manager's own result, or false when the action class is not a
            // SystemAction.
            bool retVal = false;
            this.ActiveHardwareCal = activeHardwareCal;
            if (ActiveHardwareCal.ActionClass is SystemAction)
            {
                SystemAction sa = ((SystemAction)ActiveHardwareCal.ActionClass);
                try
                {
                    if (sa.SensorManager == null)
                    {
                        sa.SensorManager = new USBPowerSensorManager();
                        sa.SensorManager.PowerMeterChangedEvent += new EventHandler<OneParamEventArg<IPowerMeterControl>>(PowerMeter_PowerMeterChangeEvent);
                    }
                    retVal = sa.SensorManager.SetPowerMeterUsingComPort(comPort);
                }
                catch { throw new VNAException.VNASystemException(VNAException.ExceptionEnum.VNA_POWER_METER_READ_ERROR, "Either the PowerMeter is not connected or there is a problem communicating with it" + Environment.NewLine + "Note: If power meter is not responding-->Disconnect USB cable, connect it and try again.", "Power Meter error"); }
            }
            return retVal;
        }

        public void CheckGPIBPowerMeterConnectivity(IIHardwareCal activeHardwareCal)
        {
            // Used by the LO and ALC receiver cals. A meter already held by the SystemAction is
            // kept, whether it came from USB or GPIB; a new one is fetched only when PowerMeter is
            // null.
            this.ActiveHardwareCal = activeHardwareCal;
            if (ActiveHardwareCal.ActionClass is SystemAction)
            {
                SystemAction sa = ((SystemAction)ActiveHardwareCal.ActionClass);
                try
                {
                    if (sa.GpibSensorManager == null)
                    {
                        sa.GpibSensorManager = new GPIBPowerSensorManager();
                    }
                    if (sa.PowerMeter == null)
                    {
                        sa.PowerMeter = sa.GpibSensorManager.GetPowerMeterForCalibration();
                    }
                }
                catch (Exception)
                {

                    // The failure path clears the USB SensorManager and PowerMeter but keeps
                    // GpibSensorManager, so the next attempt reuses that manager.
                    sa.SensorManager = null;
                    sa.PowerMeter = null;
                    
                    throw new VNAException.VNASystemException(VNAException.ExceptionEnum.VNA_POWER_METER_READ_ERROR, "Either the PowerMeter is not connected or there is a problem communicating with it" + Environment.NewLine + "Note: If power meter is not responding-->Disconnect USB cable, connect it and try again.", "Power Meter error");
                }
            }
        }

        #region LO Cal object create
        private void CreateLOCalObjectsForCal(DspConst.START_FUNCTION startFunc)
        {
            // The time stamp comes from the flat test port cal info of the active channel's
            // current port. The DSP config must be the Krakatoa DspConfig, or the cast throws
            // InvalidCastException.
            ITimeStamp dspTimeStamp1 = ((HardwareCalStatus)SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.LinearFrequencySweep.PortPowerCollection.CurrentPort.FlatTestPort.CalInfo).DspTimeStamp;
            Mobius_USB_Interface_Krakatoa.DspConfig dspConfig = (Mobius_USB_Interface_Krakatoa.DspConfig)SysCtrl.HamClass.DspChannelCollection.GetChannel((int)SysCtrl.ActionClass.StartFunction.DSPChannel).Config;

            if (ActiveHardwareCal.ActionClass is SystemAction)
            {
                SystemAction sa = (SystemAction)ActiveHardwareCal.ActionClass;
                // The GPIB meter is secured before the calibration object is built, because the
                // constructor takes sa.PowerMeter.
                this.CheckGPIBPowerMeterConnectivity(this.ActiveHardwareCal);

                if (startFunc == DspConst.START_FUNCTION.START_LO_CAL_STATE)
                {
                    // Built only when none exists. Handlers are attached once per object, and an
                    // existing object is reused with the meter and time stamp it was built with.
                    // The DSP LO frequency and DAC table is cleared just before a new object is
                    // handed that table.
                    if (sa.m_loCal == null)
                    {
                        dspConfig.LOFreqAndDACTable.Clear();
                        sa.m_loCal = new LOCalibration(sa.PowerMeter, dspTimeStamp1, MTEnum.PortNumberEnum.PORT_1, -5, 30, dspConfig.LOFreqAndDACTable, dspConfig.AlcBandList, SysCtrl.Configuration.IsExternalPortsTestSetOn);
                        sa.m_loCal.PowerCalStatusEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(m_loCal_LOCalStatusEvent);
                        sa.m_loCal.CalPercentageChangeEvent += new EventHandler<OneParamEventArg<float>>(m_loCal_CalPercentageChangeEvent);
                        sa.m_loCal.ProcessCalDataEvent += new EventHandler<EventArgs>(m_loCal_ProcessCalDataEvent);
                        sa.m_loCal.CalAbortEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(m_loCal_CalAbortEvent);
                    }
                }
            }
        }
        #endregion

        #region ALC Cal object create
        private void CreateALCCalObjectsForCal(DspConst.START_FUNCTION startFunc)
        {
            // Same preparation as for the LO cal. The DSP config is read but not passed to the ALC
            // calibration object.
            ITimeStamp dspTimeStamp1 = ((HardwareCalStatus)SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.LinearFrequencySweep.PortPowerCollection.CurrentPort.FlatTestPort.CalInfo).DspTimeStamp;
            Mobius_USB_Interface_Krakatoa.DspConfig dspConfig = (Mobius_USB_Interface_Krakatoa.DspConfig)SysCtrl.HamClass.DspChannelCollection.GetChannel((int)SysCtrl.ActionClass.StartFunction.DSPChannel).Config;

            if (ActiveHardwareCal.ActionClass is SystemAction)
            {
                SystemAction sa = (SystemAction)ActiveHardwareCal.ActionClass;
                this.CheckGPIBPowerMeterConnectivity(this.ActiveHardwareCal);

                if (startFunc == DspConst.START_FUNCTION.START_ALC_CAL_STATE)
                {
                    // As with the LO cal, the ALC calibration object and its four handlers are
                    // created once and then reused while sa.m_alcCal is set.
                    if (sa.m_alcCal == null)
                    {
                        sa.m_alcCal = new ALCCalibration(sa.PowerMeter, dspTimeStamp1, MTEnum.PortNumberEnum.PORT_1, -5, 30);
                        sa.m_alcCal.PowerCalStatusEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(m_alcCal_ALCCalStatusEvent);
                        sa.m_alcCal.CalPercentageChangeEvent += new EventHandler<OneParamEventArg<float>>(m_alcCal_CalPercentageChangeEvent);
                        sa.m_alcCal.ProcessCalDataEvent += new EventHandler<EventArgs>(m_alcCal_ProcessCalDataEvent);
                        sa.m_alcCal.CalAbortEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(m_alcCal_CalAbortEvent);
                    }
                }
            }
        }
        #endregion

        #region Power Cal object create
        private void CreatePowerCalObjectsForCal(DspConst.START_FUNCTION startFunc)
        {
            ITimeStamp dspTimeStamp1 = ((HardwareCalStatus)SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.LinearFrequencySweep.PortPowerCollection.CurrentPort.FlatTestPort.CalInfo).DspTimeStamp;

            if (ActiveHardwareCal.ActionClass is SystemAction)
            {
                SystemAction sa = (SystemAction)ActiveHardwareCal.ActionClass;
                // The DSP config is read only for a SystemAction. The USB meter check runs before
                // any worker is built, and it throws if no meter can be reached.
                Mobius_USB_Interface_Krakatoa.DspConfig dspConfig = (Mobius_USB_Interface_Krakatoa.DspConfig)SysCtrl.HamClass.DspChannelCollection.GetChannel((int)SysCtrl.ActionClass.StartFunction.DSPChannel).Config;

                this.CheckPowerMeterConnectivity(this.ActiveHardwareCal);
                ISweepTime sweepTime = SysCtrl.ChannelCollection.ActiveChannel.SweepTime;
                // Flatness cals get the frequency-sweep worker and linear cals the power-sweep
                // worker. Each is built only when a meter was found and no worker of that kind
                // exists yet. Both use the active channel's per-point delay setting and sweep
                // delay.
                if (startFunc == DspConst.START_FUNCTION.START_FLATNESS_CAL_STATE)
                {
                    if (sa.PowerMeter != null)
                    {
                        if (sa.PowerCalFrequencySweep == null)
                        {
                            sa.PowerCalFrequencySweep = new PowerCalFrequencySweep(sa.PowerMeter, dspTimeStamp1, MTEnum.PortNumberEnum.PORT_1, -5, dspConfig.ALCCalPowerDacList, dspConfig.ALCCalFrequencyPowerOffsetList, sweepTime.EnableDelayPerPoint, sweepTime.SweepDelay);
                            sa.PowerCalFrequencySweep.PowerCalStatusEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(PowerCalFrequencySweep_PowerCalStatusEvent);
                            sa.PowerCalFrequencySweep.CalAbortEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(PowerCalFrequencySweep_CalAbortEvent);
                        }
                    }
                }
                else if (startFunc == DspConst.START_FUNCTION.START_LINEAR_CAL_STATE)
                {
                    if (sa.PowerMeter != null)
                    {
                        if (sa.PowerCalPowerSweep == null)
                        {
                            sa.PowerCalPowerSweep = new PowerCalPowerSweep(sa.PowerMeter, dspTimeStamp1, MTEnum.PortNumberEnum.PORT_1, -5, 30, dspConfig.ALCCalPowerDacList, dspConfig.ALCCalFrequencyPowerOffsetList, sweepTime.EnableDelayPerPoint, sweepTime.SweepDelay);
                            sa.PowerCalPowerSweep.PowerCalStatusEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(PowerCalPowerSweep_PowerCalStatusEvent);
                            sa.PowerCalPowerSweep.CalAbortEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(PowerCalPowerSweep_CalAbortEvent);
                        }
                    }
                }
            }
        }
        private void CreateKittyPowerCalObjectsForCal(DspConst.START_FUNCTION startFunc)
        {
            // Kitty variant of the flatness cal. The DSP config is cast to the KittyHawk
            // DspConfig, and the worker is given the DIF class's data filter instead of power
            // lists.
            ITimeStamp dspTimeStamp1 = ((HardwareCalStatus)SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.LinearFrequencySweep.PortPowerCollection.CurrentPort.FlatTestPort.CalInfo).DspTimeStamp;

            if (ActiveHardwareCal.ActionClass is SystemAction)
            {
                SystemAction sa = (SystemAction)ActiveHardwareCal.ActionClass;
                Mobius_USB_Interface_KittyHawk.DspConfig dspConfig = (Mobius_USB_Interface_KittyHawk.DspConfig)SysCtrl.HamClass.DspChannelCollection.GetChannel((int)SysCtrl.ActionClass.StartFunction.DSPChannel).Config;

                this.CheckPowerMeterConnectivity(this.ActiveHardwareCal);
                ISweepTime sweepTime = SysCtrl.ChannelCollection.ActiveChannel.SweepTime;
                if (startFunc == DspConst.START_FUNCTION.START_FLATNESS_CAL_STATE)
                {
                    if (sa.PowerMeter != null)
                    {
                        if (sa.PowerCalKitty == null)
                        {
                            sa.PowerCalKitty = new KittyPowerCal(sa.PowerMeter, SysCtrl.HamClass.HamFactory.GetDifClass().GetDataFilter(), MTEnum.PortNumberEnum.PORT_1);
                            sa.PowerCalKitty.PowerCalStatusEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(PowerCalKitty_PowerCalStatusEvent);
                            sa.PowerCalKitty.CalAbortEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(PowerCalKitty_CalAbortEvent);
                        }
                    }
                }
            }
        }


        void PowerCalKitty_CalAbortEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            // The Kitty power cal's abort is handled the same way as the frequency-sweep abort.
            this.PowerCalFrequencySweep_CalAbortEvent(sender, e);
        }

        void PowerCalKitty_PowerCalStatusEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            // Status goes to clients first, then the state returns to measure, a sweep is
            // requested and the channel committed. The USB manager and meter are dropped last, so
            // the next power cal runs meter discovery again.
            this.ActiveHardwareCal.SetCalCompletStatus(e);
            this.SetMeasureState();
            this.SetActionFlag(ActionBitField.Flag.SendStartSweep);
            SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.Commit();
            if (ActiveHardwareCal.ActionClass is SystemAction)
            {
                SystemAction sa = (SystemAction)ActiveHardwareCal.ActionClass;
                if (sa.SensorManager != null)
                {
                    sa.SensorManager = null;
                }
                if (sa.PowerMeter != null)
                {
                    sa.PowerMeter = null;
                }
            }
        }
        #endregion
        void PowerCalPowerSweep_CalAbortEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            // The state is restored before the abort status goes out, so clients notified of the
            // abort already see measure state and CalInProgress false.
            this.SetMeasureState();
            this.ActiveHardwareCal.SetAbortCalStatus(e);
        }

        void m_alcCal_CalAbortEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
       {
            this.SetMeasureState();
            this.ActiveHardwareCal.SetAbortCalStatus(e);
        }

        void m_loCal_CalAbortEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            this.SetMeasureState();
            this.ActiveHardwareCal.SetAbortCalStatus(e);
        }


        void PowerCalPowerSweep_PowerCalStatusEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            this.ActiveHardwareCal.SetCalCompletStatus(e);
            this.SetMeasureState();
            // After a successful linear cal a normal sweep is requested on the cal's action class.
            // After any other status, channel 1's measurement config is resent instead, and the
            // following Commit sends it.
            if (e.Arg1 == MTEnum.CalStatus.SUCCEED)
                this.SetActionFlag(ActionBitField.Flag.SendStartSweep);
            else
                SysCtrl.ActionCollectionInstance[MTEnum.ChannelEnum.CHANNEL_01].TrActionObj.ActionFlag.SetOn(ActionBitField.Flag.DSPSendMeasurementConfigAction);
            
            SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.Commit();
        }
        void m_alcCal_ProcessCalDataEvent(object sender, EventArgs e)
        {
            // Progress and processing notices from the ALC and LO workers are passed on to the
            // active cal unchanged.
            this.ActiveHardwareCal.SendProccessCalStatus(e);
        }
        void m_alcCal_CalPercentageChangeEvent(object sender, OneParamEventArg<float> e)
        {
            this.ActiveHardwareCal.SendPercentageStatus(e);
        }
        void m_alcCal_PowerCalStatusEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            this.ActiveHardwareCal.SetCalCompletStatus(e);
            this.SetMeasureState();
            this.SetActionFlag(ActionBitField.Flag.SendStartSweep);
            SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.Commit();
        }
        void m_loCal_ProcessCalDataEvent(object sender, EventArgs e)
        {
            this.ActiveHardwareCal.SendProccessCalStatus(e);
        }
        void m_loCal_CalPercentageChangeEvent(object sender, OneParamEventArg<float> e)
        {
            this.ActiveHardwareCal.SendPercentageStatus(e);
        }
        void m_loCal_PowerCalStatusEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            this.ActiveHardwareCal.SetCalCompletStatus(e);
            this.SetMeasureState();
            this.SetActionFlag(ActionBitField.Flag.SendStartSweep);
            SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.Commit();
        }

        void PowerCalFrequencySweep_CalAbortEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            this.SetMeasureState();
            this.ActiveHardwareCal.SetAbortCalStatus(e);
        }

        void PowerCalFrequencySweep_PowerCalStatusEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            // Same completion sequence as the Kitty power cal, including dropping the USB manager
            // and meter so the next power cal finds its meter again.
            this.ActiveHardwareCal.SetCalCompletStatus(e);
            this.SetMeasureState();
            this.SetActionFlag(ActionBitField.Flag.SendStartSweep);
            SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.Commit();
            if (ActiveHardwareCal.ActionClass is SystemAction)
            {
                SystemAction sa = (SystemAction)ActiveHardwareCal.ActionClass;
                if (sa.SensorManager != null)
                {
                    sa.SensorManager = null;
                }
                if (sa.PowerMeter != null)
                {
                    sa.PowerMeter = null;
                }
            }
        }
        void m_loCal_LOCalStatusEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            // The receiver cals used the GPIB manager, so that manager and the meter are dropped
            // here rather than the USB one.
            this.ActiveHardwareCal.SetCalCompletStatus(e);
            this.SetMeasureState();
            this.SetActionFlag(ActionBitField.Flag.SendStartSweep);
            SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.Commit();
            if (ActiveHardwareCal.ActionClass is SystemAction)
            {
                SystemAction sa = (SystemAction)ActiveHardwareCal.ActionClass;
                if (sa.GpibSensorManager != null)
                {
                    sa.GpibSensorManager = null;
                }
                if (sa.PowerMeter != null)
                {
                    sa.PowerMeter = null;
                }
            }
        }
        void m_alcCal_ALCCalStatusEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            // Completion of the ALC receiver cal: status, measure state, sweep request and commit,
            // then the GPIB manager and meter are released.
            this.ActiveHardwareCal.SetCalCompletStatus(e);
            this.SetMeasureState();
            this.SetActionFlag(ActionBitField.Flag.SendStartSweep);
            SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.Commit();
            if (ActiveHardwareCal.ActionClass is SystemAction)
            {
                SystemAction sa = (SystemAction)ActiveHardwareCal.ActionClass;
                if (sa.GpibSensorManager != null)
                {
                    sa.GpibSensorManager = null;
                }
                if (sa.PowerMeter != null)
                {
                    sa.PowerMeter = null;
                }
            }
        }
        void DisplayInfoUtil_CalStatusChangedEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            // in factory loop, DSP never send readdata so
            // hamcallback is not generated, soPC
            // won't be signaled
            try
            {
                // Handles only the cal, troubleshooting and abort states, plus an IF cal in
                // progress; in any other state the notice is ignored. The branches differ in what
                // they do besides reporting the status.
                if ((SysCtrl.SystemState == MTEnum.SystemStateEnum.STATE_FLATTESTPORT_CAL)
                    || (SysCtrl.SystemState == MTEnum.SystemStateEnum.STATE_TROUBLESHOOT)
                    || (SysCtrl.SystemState == MTEnum.SystemStateEnum.STATE_ABORT))
                {
                    this.SetEndCalState();
                    if (activeHardwareCal is TSAlcVerifyControl)
                    {
                        // CalInProgress is cleared before the test set is restored through the
                        // AlcVerifyConfig property. Channel 1 is force-committed so the default
                        // mode reaches the hardware.
                        this.CalInProgress = false;
                        ((TSAlcVerifyControl)AlcVerifyConfig).SetToDefaultTSMode(true);
                        this.ActiveHardwareCal.SetCalCompletStatus(e);
                        SysCtrl.ForceCommit(MTEnum.ChannelEnum.CHANNEL_01);
                    }
                    else if (activeHardwareCal is AlcCal)
                    {
                        // For the ALC cal only the status is reported; the state and sweep flags
                        // are left unchanged here.
                        this.ActiveHardwareCal.SetCalCompletStatus(e);
                    }
                    else if (activeHardwareCal is TenMHzCal && ((TenMHzCal)TenMHzCal).ActiveCalType == MTEnum.TenMhzCalTypeEnum.MANUAL)
                    {
                        // Clearing ChangeInProgress lets Perform accept the next manual reference
                        // cal. CalInProgress is not cleared here, and
                        // DisplayInfoUtil_CalAbortEvent also leaves it set for this case.
                        this.ChangeInProgress = false;
                        this.ActiveHardwareCal.SendCalStatus(e);
                    }
                    else if (activeHardwareCal is HundredMHzCal && ((HundredMHzCal)HundredMHzCal).ActiveCalType == MTEnum.HundredMhzCalTypeEnum.MANUAL)
                    {
                        this.ChangeInProgress = false;
                        this.ActiveHardwareCal.SendCalStatus(e);
                    }
                    else if (activeHardwareCal is FlatTestPortCalibration)
                    {
                        this.ActiveHardwareCal.SetCalCompletStatus(e);
                        this.SetMeasureState();
                        this.SetActionFlag(ActionBitField.Flag.SendStartSweep);
                        SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.Commit();
                    }
                    else if (activeHardwareCal is LinearPowerCal)
                    {
                        this.ActiveHardwareCal.SetCalCompletStatus(e);
                        this.SetMeasureState();
                        this.SetActionFlag(ActionBitField.Flag.SendStartSweep);
                        SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.Commit();
                    }
                    else if (activeHardwareCal is LoCal)
                    {
                        // The LO and SQM cals request a sweep and report status without calling
                        // SetMeasureState, so the system state is not changed here.
                        this.SetActionFlag(ActionBitField.Flag.SendStartSweep);
                        this.ActiveHardwareCal.SetCalCompletStatus(e);
                        SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.Commit();
                    }
                    else if (activeHardwareCal is SQMPowerCal)
                    {
                        this.SetActionFlag(ActionBitField.Flag.SendStartSweep);
                        this.ActiveHardwareCal.SetCalCompletStatus(e);
                        SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.Commit();
                    }
                    else
                    {
                        // Default order for any other cal: sweep request, measure state, commit,
                        // then status to clients.
                        this.SetActionFlag(ActionBitField.Flag.SendStartSweep);
                        this.SetMeasureState();
                        SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.Commit();
                        this.ActiveHardwareCal.SetCalCompletStatus(e);
                    }
                }
                else if (SysCtrl.SystemState == MTEnum.SystemStateEnum.STATE_IFCAL_IN_PROGRESS)  //factory autoif cal
                {
                    //turn off the flag so that ALC calibration won't be performed if user choose to do local
                    this.SetEndCalState();
                    // A manual IF cal reports to the client, while an automatic one only logs its
                    // result. In both cases the next automatic IF interval is scheduled before
                    // committing.
                    if (IfCalClass.CalType == MTEnum.IFCalType.MANUAL)
                    {
                        this.ActiveHardwareCal.SetCalCompletStatus(e);
                    }
                    else
                    {
                        IfCalClass.LogStatus(e.Arg1);
                    }
                    this.SetMeasureState();
                    IfCalClass.SetNextInterval();
                    this.Commit();
                }
            }
            catch (Exception except)
            {
                // Errors in this handler are logged and not rethrown to the event source.
                MtELWrapper.WriteErrorToEventLog("Error Detected in DisplayInfoUtil_CalStatusChangedEvent.", except);
            }
        }
        void DisplayInfoUtil_IFCalStatusChangedEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            MtELWrapper.WriteInfoToEventLog("IFCalStatus received.");
            try
            {
                // The end-cal state is set and committed first only when some channel has an
                // action pending alongside a local action.
                if (SysCtrl.AnyChannelActionAndLocalActionOn())
                {
                    //turn off the flag so that ALC calibration won't be performed if user choose to do local
                    this.SetEndCalState();
                    this.Commit();
                }
                if (IfCalClass.CalType == MTEnum.IFCalType.MANUAL)
                {
                    //IfCalStatus is the last state
                    this.ActiveHardwareCal.SetCalCompletStatus(e);
                }
                else
                {
                    // For automatic IF cal the abort signal is set and the result logged instead
                    // of being reported to a client.
                    IfCalClass.SetAutoIFCalAbortEvent();
                    IfCalClass.LogStatus(e.Arg1);
                }
                // Measure state is restored and the next automatic IF interval scheduled whatever
                // the cal type.
                this.SetMeasureState();
                IfCalClass.SetNextInterval();
            }
            catch (Exception except)
            {
                MtELWrapper.WriteErrorToEventLog("Error Detected in DisplayInfoUtil_CalStatusChangedEvent.", except);
            }
        }

        /// <summary>
        /// abort cal event
        /// </summary>
        public void AbortCal()
        {
            try
            {
                // Power-meter cals are stopped on their worker object and the method returns
                // without touching the system state. The worker's abort event then runs the
                // matching handler, which restores measure state and reports the abort.
                if (ActiveHardwareCal is AlcCal)
                {
                    SystemAction sa = (SystemAction)ActiveHardwareCal.ActionClass;
                    sa.m_alcCal.AbortCal();
                    return;
                }
                else if (ActiveHardwareCal is LoCal)
                {
                    SystemAction sa = (SystemAction)ActiveHardwareCal.ActionClass;
                    sa.m_loCal.AbortCal();
                    return;
                }
                else if (ActiveHardwareCal is FlatTestPortCalibration)
                {
                    SystemAction sa = (SystemAction)ActiveHardwareCal.ActionClass;
                    // The frequency-sweep worker is preferred; the Kitty worker is aborted only
                    // when there is none. With neither, nothing is aborted.
                    if (sa.PowerCalFrequencySweep != null)
                    {
                        sa.PowerCalFrequencySweep.AbortCal();
                    }
                    else if (sa.PowerCalKitty != null)
                    {
                        ((Mobius_USB_Interface.PowerCalibration)sa.PowerCalKitty).AbortCal();
                    }
                    return;
                }
                else if (ActiveHardwareCal is LinearPowerCal)
                {
                    SystemAction sa = (SystemAction)ActiveHardwareCal.ActionClass;
                    sa.PowerCalPowerSweep.AbortCal();
                    return;
                }
                else if (SysCtrl.SystemState == MTEnum.SystemStateEnum.STATE_FLATTESTPORT_CAL
                    || SysCtrl.SystemState == MTEnum.SystemStateEnum.STATE_IFCAL_IN_PROGRESS
                    || SysCtrl.SystemState == MTEnum.SystemStateEnum.STATE_TROUBLESHOOT
                    || SysCtrl.SystemState == MTEnum.SystemStateEnum.STATE_SELFTESTRUNNING)
                {
                    // Both state changes go through SetStateChange, so in troubleshooting the
                    // state stays STATE_TROUBLESHOOT. The stop function is still sent.
                    this.SetStateChange(MTEnum.SystemStateEnum.STATE_ABORT);
                    if (activeHardwareCal is IFCal)
                    {
                        this.SetStateChange(MTEnum.SystemStateEnum.STATE_ABORT_IFCAL);
                        this.ActiveHardwareCal.ActionClass.StopFunction = DspConst.STOP_FUNCTION.STOP_IF_CAL;
                    }
                    else if (activeHardwareCal is KittyHawkIFCal || activeHardwareCal is ONEPortIFCal)
                    {
                        this.SetStateChange(MTEnum.SystemStateEnum.STATE_ABORT_IFCAL);
                        this.ActiveHardwareCal.ActionClass.StopFunction = DspConst.STOP_FUNCTION.STOP_IF_CAL;
                    }
                    else if (activeHardwareCal is SelfTest)
                    {
                        this.ActiveHardwareCal.ActionClass.StopFunction = DspConst.STOP_FUNCTION.STOP_SELF_TEST;
                    }
                    else
                    {
                        this.ActiveHardwareCal.ActionClass.StopFunction = DspConst.STOP_FUNCTION.STOP_CAL;
                    }
                    // The stop function chosen above takes effect only when this flag is raised
                    // and SettingChanges runs.
                    this.SetActionFlag(ActionBitField.Flag.SendStopFunction);
                    return;
                }
                else
                {
                    //assert something wrong
                    MtELWrapper.WriteErrorToServiceLog("Not allow to abort if not in cal.");
                    // Any other state means there is nothing to abort, and the caller gets a
                    // bad-state exception.
                    throw new VNAException.VNASystemException(
                       VNAException.ExceptionEnum.VNA_CAL_NOT_ALLOWED_IN_CURRENT_STATE,
                        "No Cal To Abort", "Bad state");
                }
            }
            catch (VNAException.VNASystemException e)
            {
                throw e;
            }
        }

        void DisplayInfoUtil_CalAbortEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            // The end-cal state is set before anything else, whichever branch follows.
            this.SetEndCalState();
            // STATE_TROUBLESHOOT is accepted beside STATE_ABORT because AbortCal cannot move the
            // state out of troubleshooting.
            if (SysCtrl.SystemState == (MTEnum.SystemStateEnum.STATE_ABORT) || SysCtrl.SystemState == MTEnum.SystemStateEnum.STATE_TROUBLESHOOT)
            {
                // The ALC verify control restores the default test set mode with false, reports
                // the abort and commits, without returning to measure state.
                if (activeHardwareCal is TSAlcVerifyControl)
                {
                    ((TSAlcVerifyControl)activeHardwareCal).SetToDefaultTSMode(false);
                    this.ActiveHardwareCal.SetAbortCalStatus(e);
                    SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.Commit();
                }
                else if (activeHardwareCal is FlatTestPortCalibration || activeHardwareCal is LinearPowerCal)
                {
                    // Power cals have no sweep request here; they go back to measure state and
                    // report the abort.
                    this.SetMeasureState();
                    this.ActiveHardwareCal.SetAbortCalStatus(e);
                }
                else
                {
                    // Every other cal requests a sweep, commits, returns to measure state and
                    // reports the abort.
                    this.SetActionFlag(ActionBitField.Flag.SendStartSweep);
                    SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.Commit();
                    this.SetMeasureState();
                    this.ActiveHardwareCal.SetAbortCalStatus(e);
                }
            }
            else if (SysCtrl.SystemState == MTEnum.SystemStateEnum.STATE_ABORT_IFCAL)
            {
                // An aborted IF cal resumes sweeping before reporting. For automatic IF cal the
                // next query period is then restarted from now.
                this.SetActionFlag(ActionBitField.Flag.SendStartSweep);
                SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.Commit();

                this.SetMeasureState();
                this.ActiveHardwareCal.SetAbortCalStatus(e);

                if (IfCalClass.CalType == MTEnum.IFCalType.AUTO)
                {
                    ifCalClass.SetAutoIFCalAbortEvent();
                    //set the DIF query timer to re-start counting from now, so there will be a period
                    //between 2 query actions
                    IfCalClass.StartTimer();
                }
            }
            // Manual ten and hundred MHz cals keep CalInProgress set after an abort; every other
            // cal has it cleared.
            if (activeHardwareCal is TenMHzCal && ((TenMHzCal)TenMHzCal).ActiveCalType == MTEnum.TenMhzCalTypeEnum.MANUAL)
            {
                //do nothing
            }
            else if (activeHardwareCal is HundredMHzCal && ((HundredMHzCal)HundredMHzCal).ActiveCalType == MTEnum.HundredMhzCalTypeEnum.MANUAL)
            {
                //do nothing
            }
            else
            {
                this.CalInProgress = false;
            }
        }

        private void SetActionFlag(ActionBitField.Flag flag)
        {
            // Flags are raised on the active cal's own action class, and SettingChanges is what
            // passes them on. ActiveHardwareCal must not be null.
            this.ActiveHardwareCal.ActionClass.ActionFlag.SetOn(flag);
            this.ActiveHardwareCal.ActionClass.SettingChanges();
        }

        public void AbortCurrentHardwareCal()
        {
            // Acts only while a cal is running. It calls the cal object's own AbortCal, not this
            // class's AbortCal, then force-commits the DSP channel.
            if (this.CalInProgress == true)
            {
                this.ActiveHardwareCal.AbortCal();
                SysCtrl.ForceCommit(MTEnum.ChannelEnum.DSP);
            }
        }
        public void AbortCurrentCal()
        {
            // caller will call enablefrontpanel themsevles for this case
            this.SetEndCalState();
            // set to false so sweep will be configed and strated
            this.SetActionFlag(ActionBitField.Flag.SendStartSweep);
            // No stop function is sent. The cal is ended locally, reported to clients as FAILED,
            // and measure state is restored.
            SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.Commit();
            this.ActiveHardwareCal.SetCalCompletStatus(new OneParamEventArg<MTEnum.CalStatus>(MTEnum.CalStatus.FAILED));
            this.SetMeasureState();
        }

        void DisplayInfoUtil_PowerMeterErrorEvent(object sender, TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType> e)
        {
            // it might thrown twice before everything gets handled.
            if(ServiceingPowerMeterError)
                return;
            // The static guard drops a second error notice that arrives while the first is still
            // being handled.
            ServiceingPowerMeterError = true;
            // For power-meter cals the cal ends, a sweep is requested, and the error and a FAILED
            // status go to clients before measure state returns.
            if (ActiveHardwareCal is LoCal || ActiveHardwareCal is AlcCal || ActiveHardwareCal is FlatTestPortCalibration || ActiveHardwareCal is LinearPowerCal || ActiveHardwareCal is SQMPowerCal)
            {
                SetEndCalState();
                SetActionFlag(ActionBitField.Flag.SendStartSweep);
                SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.Commit();

                this.ActiveHardwareCal.InformPowerMeterErrors(e.Arg1, e.Arg2);
                this.ActiveHardwareCal.SetCalCompletStatus(new OneParamEventArg<MTEnum.CalStatus>(MTEnum.CalStatus.FAILED));
                this.SetMeasureState();
            }
            else if (ActiveHardwareCal is TSAlcVerifyControl)
            {
                // The ALC verify control receives only the error, without the display info type,
                // and then restores its default test set mode.
                SetEndCalState();
                TSAlcVerifyControl tsAlcVerify = (TSAlcVerifyControl)ActiveHardwareCal;
                tsAlcVerify.InformPowerMeterErrors(e.Arg1);
                tsAlcVerify.SetCalCompletStatus(new OneParamEventArg<MTEnum.CalStatus>(MTEnum.CalStatus.FAILED));
                tsAlcVerify.SetToDefaultTSMode(true);
            }
            // For any other active cal only these lines run: CalInProgress is cleared and channel
            // 1 committed, with no error passed to clients.
            CalInProgress = false;
            SysCtrl.ChannelCollection[MTEnum.ChannelEnum.CHANNEL_01].CurrentApplication.Commit();
            ServiceingPowerMeterError = false;
        }

        void DisplayInfoUtil_IFCalAbortEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            MtELWrapper.WriteInfoToEventLog("IFCAL abort received.");
            // Handles an IF cal abort that AbortCal requested. A sweep is requested, measure state
            // restored and the abort reported.
            if (SysCtrl.SystemState == MTEnum.SystemStateEnum.STATE_ABORT_IFCAL)
            {
                this.SetEndCalState();
                // set to false so sweep will be configed
                this.SetActionFlag(ActionBitField.Flag.SendStartSweep);
                SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.Commit();

                this.SetMeasureState();
                this.ActiveHardwareCal.SetAbortCalStatus(e);

                if (IfCalClass.CalType == MTEnum.IFCalType.AUTO)
                {
                    ifCalClass.SetAutoIFCalAbortEvent();
                    //set the DIF query timer to re-start counting from now, so there will be a period
                    //between 2 query actions
                    IfCalClass.StartTimer();
                }
            }
            // trouble if hw cal initiated IFCAL and we read data from DSP
            // two callback will be generated
            if (SysCtrl.SystemState == MTEnum.SystemStateEnum.STATE_FLATTESTPORT_CAL
                && IfCalClass.CalType == MTEnum.IFCalType.AUTO)
            {
                ifCalClass.SetAutoIFCalAbortEvent();
                //this just to allow timer to actually start before
                //DIF request comes back with CAL ABORTED
                IfCalClass.StartTimer();
            }
        }

        void DisplayInfoUtil_CalPercentageChangeEvent(object sender, OneParamEventArg<float> e)
        {
            // Progress is stored on the active cal through PercentageComplete.
            this.PercentageComplete = e.Arg1;
        }

        public float PercentageComplete
        {
            // Reads and writes go straight to the active cal, so both throw NullReferenceException
            // while no cal has been chosen.
            get { return ActiveHardwareCal.PercentageComplete; }
            set { ActiveHardwareCal.PercentageComplete = value; }
        }

        public bool ChangeInProgress
        {
            get { return this.changeInPogress; }
            set { this.changeInPogress = value; }
        }
        MTEnum.ChannelEnum ChanNum
        {
            get
            {
                // Flat test port and linear power cals name their channel in
                // CurrentChannelPerform; other cals take it from their action class. The DSP
                // pseudo-channel maps to channel 1, so a cal whose action class reports DSP marks
                // channel 1.
                MTEnum.ChannelEnum channel = MTEnum.ChannelEnum.CHANNEL_01;
                if (IsPowerCal())
                {
                    channel = ((BasePowerMeterCal)ActiveHardwareCal).CurrentChannelPerform;
                }
                else
                {
                    channel = ActiveHardwareCal.ActionClass.ChannelNumber;
                }
                if (channel == MTEnum.ChannelEnum.DSP)
                {
                    channel = MTEnum.ChannelEnum.CHANNEL_01;
                }
                return channel;
            }
        }
        private bool IsPowerCal()
        {
            // True only for flat test port and linear power cals, and false when no cal is active.
            bool retVal = false;
            if (activeHardwareCal != null)
            {
                if (activeHardwareCal is FlatTestPortCalibration || activeHardwareCal is LinearPowerCal)
                {
                    retVal = true;
                }
            }
            return retVal;
        }
        private void SetChannelState(MTEnum.ChannelStateEnum state)
        {
            // Channel state is tracked only on NIVNA_KK and NIVNA_FT, outside simulation and
            // troubleshooting. A channel in REQUEST_PENDING keeps that state. For example,
            // PERFORMING_CAL requested while channel 1 is pending leaves it pending.
            if (SysCtrl.ValleNor == MTEnum.ValleNor.NIVNA_KK ||
                    SysCtrl.ValleNor == MTEnum.ValleNor.NIVNA_FT)
            {
                if (SysCtrl.IsSimulationMode == false)
                {
                    if (this.NotInTroubleShootingState() == true)
                    {
                        MTEnum.ChannelStateEnum preChnState = ((Channel)SysCtrl.ChannelCollection[ChanNum]).ChannelState;
                        if (preChnState != MTEnum.ChannelStateEnum.REQUEST_PENDING)
                        {
                            ((Channel)SysCtrl.ChannelCollection[ChanNum]).ChannelState = state;
                        }
                    }
                }
            }
        }
        public bool CalInProgress
        {
            get { return calInProgress; }
            set
            {
                // Side effects run only when the value changes. For example, with automatic IF cal
                // enabled, the first true saves true and disables it. A second true does nothing,
                // so the saved value is not overwritten with false. The later false re-enables it.
                if (value != calInProgress)  //its initial value is flase
                {
                    if (value == true)
                    {
                        // cal starting
                        EnableIFCalFlag = IFCal.EnableAutomaticIFCal;
                        IFCal.EnableAutomaticIFCal = false;
                        this.SetChannelState(MTEnum.ChannelStateEnum.PERFORMING_CAL);
                    }
                    // The field is written before the false branch runs. This lets the
                    // SetMeasureState call below assign false again without running the setter's
                    // side effects a second time.
                    calInProgress = value;
                    if (value == false)
                    {
                        // just to ensure that all data the cal required are request
                        // should not be necessary in clientside
                        // since we will query allcalstatus before proceeding next time.
                        if (this.ActiveHardwareCal != null)
                        {
                            // The cal's end-of-cal handling runs first. The saved automatic IF cal
                            // setting is then put back, the multi-cal mode is cleared, the channel
                            // state is set to normal and measure state is restored.
                            ActiveHardwareCal.HandleCalEnded();
                        }
                        IFCal.EnableAutomaticIFCal = this.EnableIFCalFlag;
                        this.InMultipleCals = false;
                        this.SetChannelState(MTEnum.ChannelStateEnum.NORMAL);
                        this.SetMeasureState();
                    }
                }
            }
        }

        public IApplyHardwareCalSetup ApplySetup
        {
            get { return applyHardwareCalSetup; }
            internal set { applyHardwareCalSetup = value; }
        }

        public IICurrentLoadedCal CurrentLoadCal
        {
            get { return this.currentLoadedCal; }
            set { this.currentLoadedCal = value; }
        }

        /// <summary>
        /// to load the cal file
        /// </summary>
        /// <param name="activeHWCal"></param>
        public void LoadCalFile(IIHardwareCal activeHWCal)
        {
            try
            {
                // The front panel is disabled before the load config is sent.
                SysCtrl.DisableFrontPanel(true);
                this.activeHardwareCal = activeHWCal;
                activeHardwareCal.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPSendLoadedHardwareCalConfig);
                // The handle is reset before the commit that sends the config.
                // DisplayInfoUtil_HardwareCalStatusEvent sets it when the DSP answers, so only
                // that answer ends the WaitOne below, which has no timeout and blocks until then.
                activeHardwareCal.LoadedCalCompleteEvent.Reset();

                bool result;
                result = true;
                SysCtrl.ForceCommit(MTEnum.ChannelEnum.CHANNEL_01);
                result = this.ActiveHardwareCal.LoadedCalCompleteEvent.WaitOne();

                //wait failes, throw exception
                if (result == false)
                {
                    MtELWrapper.WriteErrorToEventLog("Didn't get response from DSP.");
                    this.ActiveHardwareCal.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStartSweep);
                    SysCtrl.ForceCommit(MTEnum.ChannelEnum.CHANNEL_01);
                    throw new VNAException.VNASystemException(
                        VNAException.ExceptionEnum.VNA_DSP_TIMEOUT,
                        "Didn't Get Response from DSP.", "Internal Error.");
                }
                else
                {
                    // For a manual ten or hundred MHz cal being saved, and for ALC and LO cals,
                    // nothing more happens here. No sweep is requested and the front panel stays
                    // disabled. All other cals request a sweep, commit and re-enable the panel.
                    if (activeHardwareCal is TenMHzCal && ((TenMHzCal)tenMHzCal).SavingManualCal)
                    {
                    }
                    else if (activeHardwareCal is HundredMHzCal && ((HundredMHzCal)hundredMHzCal).SavingManualCal)
                    {
                    }
                    else if (activeHardwareCal is AlcCal)
                    {
                    }
                    else if (activeHardwareCal is LoCal)
                    {
                    }
                    else
                    {
                        this.ActiveHardwareCal.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStartSweep);
                        SysCtrl.ForceCommit(MTEnum.ChannelEnum.CHANNEL_01);
                        //to END state..
                        SysCtrl.DisableFrontPanel(false);
                    }
                }
            }
            catch (VNAException.VNASystemException e)
            {
                throw e;
            }
        }
        protected void SetFileReadOnly(string pathName)
        {
            //This will be set to read only when the file gets saved in the old way,
            // This will not be used for any new save.
            if (File.Exists(pathName))
            {
                System.IO.File.SetAttributes(pathName, System.IO.FileAttributes.ReadOnly);
            }
        }
        private bool GenerateHeader(System.Xml.XmlTextWriter w)
        {
            bool returnValue = true;
            // The comment records the local time in the current culture's format. The simulation
            // note lets a reader tell simulated data apart.
            w.WriteComment("Cal saved on: " + DateTime.Now.ToString());
            if (SysCtrl.IsSimulationMode == true)
            {
                w.WriteComment("Is in simulation mode.");
            }
            // The root element is left open; GenerateFileToSave closes it after writing the
            // sections. The method always returns true.
            w.WriteStartElement("AllHardwareCal");			//open the root element
            w.WriteStartAttribute("PC_Version");			
            w.WriteValue("V1.1.05.0002");
            w.WriteEndAttribute();
            w.WriteStartAttribute("DSP_Version");			
            w.WriteValue(SysCtrl.Configuration.DSPVersionNumber);
            w.WriteEndAttribute();
            
            return returnValue;
        }
        private bool GenerateFileToSave(string pathName)
        {
            bool returnValue = true;
            System.Xml.XmlTextWriter w = null;
            try
            {
                w = XMLHelper.CreateXMLFile(pathName);
                GenerateHeader(w);
                // Each section is written only when that cal exists, and each is framed by start
                // and end comments. Which reference cal is saved depends on the ValleNor value, as
                // in QueryAllCalStatus.
                if (sourceCal.CalInfo.CalExist == true)
                {
                    w.WriteComment("*********START PRETUNE CAL********");
                    ((SourceCal)sourceCal).SaveCal(w);
                    w.WriteComment("*********END PRETUNE CAL********");
                }
                // As in QueryAllCalStatus, analogInCal may be absent and is skipped when null.
                if (analogInCal != null && analogInCal.CalInfo.CalExist == true)
                {
                    w.WriteComment("*********START ANALOGIN CAL********");
                    ((AnalogInCal)analogInCal).SaveCal(w);
                    w.WriteComment("*********END ANALOGIN Cal********");
                }
                if (SysCtrl.ValleNor == MTEnum.ValleNor.NIVNA_A)
                {
                    if (hundredMHzCal.CalInfo.CalExist == true)
                    {
                        w.WriteComment("*********START HUNDREDMHZ CAL********");
                        ((HundredMHzCal)hundredMHzCal).SaveCal(w);
                        w.WriteComment("*********END HUNDREDMHZ CAL********");
                    }
                }
                else
                {
                    if (tenMHzCal.CalInfo.CalExist == true)
                    {
                        w.WriteComment("*********START TENMHZ CAL********");
                        ((TenMHzCal)tenMHzCal).SaveCal(w);
                        w.WriteComment("*********END TENMHZ CAL********");
                    }
                }
                // Only source INTERNAL_1 is saved for the LO and SQM cals.
                if (loCals[MTEnum.IntSrcEnum.INTERNAL_1].AnyLOCalExistsForSource() == true)
                {
                    w.WriteComment("*********START LO CAL********");
                    ((LoCal)this.loCals[MTEnum.IntSrcEnum.INTERNAL_1]).SaveCal(w);
                    w.WriteComment("*********END LO CAL********");
                }
                // The ALC section is included only when the ALC offset cal exists, whatever the
                // state of the per-port ALC data.
                if (alcCal.AlcOffsetCalInfo.CalExist == true)
                {
                    w.WriteComment("*********START ALC CAL********");
                    ((AlcCal)AlcCal).SaveCal(w);
                    w.WriteComment("*********END ALC CAL********");
                }
                if (sqmPowerCals[MTEnum.IntSrcEnum.INTERNAL_1].CalInfo.CalExist == true)
                {
                    w.WriteComment("*********START SQM Power CAL********");
                    ((SQMPowerCal)this.sqmPowerCals[MTEnum.IntSrcEnum.INTERNAL_1]).SaveCal(w);
                    w.WriteComment("*********END SQM POwer CAL********");
                }
                if (modularBBLOCal.AnyLOCalExistsForSource())
                {
                    w.WriteComment("*********START Modular-BB LO CAL********");
                    ((LoCal)modularBBLOCal).SaveCal(w);
                    w.WriteComment("*********END Modular-BB LO CAL********");
                }
                if (modularAlcCal != null && modularAlcCal.AnyAlcCalExists())
                {
                    w.WriteComment("*********START Modular-BB ALC CAL********");
                    ((AlcCal)ModularBBAlcCal).SaveCal(w);
                    w.WriteComment("*********END Modular-BB ALC CAL********");
                }
                // Closing the root and ending the document must come after the last section. The
                // flush pushes buffered output before the writer is closed in finally.
                w.WriteEndElement();				//close the root element
                w.WriteEndDocument();				// close the document
                w.Flush();

            }
            catch (VNAException.VNASystemException vsExc)
            {
                returnValue = false;
                throw vsExc;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GenerateFileToSave of All Cal.", e);
                returnValue = false;
            }
            finally
            {
                if (w != null)
                {
                    w.Close();
                }
            }
            return returnValue;
        }
        protected void GetCal()
        {
            if (SysCtrl.IsSimulationMode == true)
            {
            }

        }
        /// <summary>
        /// method to save cal data
        /// </summary>
        /// <param name="fileName"></param>
        public bool SaveAllHWCal(string fileName)
        {

            bool returnValue = true;
            
            try
            {
                returnValue = GenerateFileToSave(fileName);
            }
            catch (VNAException.VNASystemException vse)
            {
                returnValue = false;
                throw vse;
            }
            finally
            {
                // The file is made read-only whether the save succeeded, returned false, or threw.
                this.SetFileReadOnly(fileName);
            }
            return returnValue;
        }

        private bool ReadCalDetail(System.Xml.XmlTextReader r)
        {
            bool returnValue = true;
            string elementName = "";
            string calType = "";
            bool done = false;

            try
            {
                // The loop reads node after node and stops at the first end tag the reader meets
                // or at the end of the stream. After each LoadCal returns, the next end tag the
                // reader reaches stops the loop.
                while (!done)
                {
                    if (!r.Read())
                        break;
                    switch (r.NodeType)
                    {

                        case System.Xml.XmlNodeType.Text:
                            break;
                        case System.Xml.XmlNodeType.Element:
                            elementName = r.Name;
                            switch (elementName)
                            {
                                case "HardwareCal":
                                    {
                                        calType = r.GetAttribute("CalType");

                                        // Each HardwareCal element goes to the LoadCal matching
                                        // its CalType attribute, with the reader still on that
                                        // element. An unknown or missing CalType is skipped. Ten
                                        // and hundred MHz sections both load whatever the ValleNor
                                        // value is.
                                        switch (calType)
                                        {
                                            case "PretuneCal":
                                                {
                                                    ((SourceCal)sourceCal).LoadCal(r);
                                                    break;
                                                }
                                            case "AnalogInCal":
                                                {
                                                    ((AnalogInCal)analogInCal).LoadCal(r);
                                                    break;
                                                }
                                            case "TenMHzCal":
                                                {
                                                    ((TenMHzCal)tenMHzCal).LoadCal(r);
                                                    break;
                                                } 
                                            case "HundredMHzCal":
                                                {
                                                    ((HundredMHzCal)hundredMHzCal).LoadCal(r);
                                                    break;
                                                }
                                            case "LOCal":
                                                {
                                                    ((LoCal)LoCal).LoadCal(r);
                                                    break;
                                                }
                                            case "AlcCal":
                                                {
                                                    ((AlcCal)AlcCal).LoadCal(r);
                                                    break;
                                                }
                                            case "SQMPowerCal":
                                                {
                                                    ((SQMPowerCal)sqmPowerCals[MTEnum.IntSrcEnum.INTERNAL_1]).LoadCal(r);
                                                    break;
                                                }
                                            case "ModularBBLOCal":
                                                {
                                                    ((LoCal)modularBBLOCal).LoadCal(r);
                                                    break;
                                                }
                                            case "ModularBBAlcCal":
                                                {
                                                    ((AlcCal)ModularBBAlcCal).LoadCal(r);
                                                    break;
                                                }
                                            
                                        }
                                        break;
                                    }
                            }
                            break;
                        case System.Xml.XmlNodeType.EndElement:
                            done = true;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                returnValue = false;
                MtELWrapper.WriteErrorToEventLog("Error in ReadCalDetail of HardwareCal.cs", e);
            }
            return returnValue;
        }
        public bool LoadAllHWCal(string pathName)
        {
            bool returnvalue = true;
            try
            {
                //load raw data from file
                using (XmlTextReader r = new XmlTextReader(pathName))
                {
                    // With no resolver, external DTDs and entities referred to by the file are not
                    // fetched.
                    r.XmlResolver = null;
                    // If the file has no AllHardwareCal element, the reader ends at the end of the
                    // stream. ReadCalDetail then reads nothing and returns true, so an empty load
                    // still counts as success.
                    r.ReadToFollowing("AllHardwareCal");
                    returnvalue = ReadCalDetail(r);
                    if (returnvalue == true)  // file is read succesfully then return immediatly.
                    {
                        // Returning here and at the end give the same value; the early return only
                        // leaves the using block sooner.
                        return returnvalue;
                    }                    
                }
            }
            catch (VNAException.VNASystemException vse)
            {
                returnvalue = false;
                throw vse;
            }
            catch (Exception e)
            {
                returnvalue = false;
                MtELWrapper.WriteErrorToEventLog("Error in LoadAllHWCal of HardwareCal.cs", e);
            }
            return returnvalue;
        }


        /// <summary>
        /// The IF digitizer's IF cal has finished: the cal is no longer in progress and its status
        /// goes to the clients through the active hardware cal.
        /// </summary>
        internal void SetIFCalStatus(OneParamEventArg<MTEnum.CalStatus> e)
        {
            // CalInProgress is cleared first, which restores the automatic IF cal setting before
            // the status goes out. Progress is set only when a cal is active, because
            // PercentageComplete dereferences it.
            this.CalInProgress = false;
            if (this.ActiveHardwareCal != null)
            {
                this.PercentageComplete = 100;
                this.ActiveHardwareCal.SendCalStatus(e);
            }
        }

        /// <summary>The IF digitizer's IF cal was aborted: the abort status goes to the clients.</summary>
        internal void SetAbortIFCalStatus(OneParamEventArg<MTEnum.CalStatus> e)
        {
            // As with the completion path, CalInProgress is cleared before the abort status goes
            // to the clients.
            this.CalInProgress = false;
            if (this.ActiveHardwareCal != null)
            {
                this.ActiveHardwareCal.SetAbortCalStatus(e);
            }
        }

        #endregion
    }
}
