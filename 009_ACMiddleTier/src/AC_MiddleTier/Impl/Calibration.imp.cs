using System;
using System.Timers;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using System.Threading;
using RalleRa;
using Microsoft.Win32;
using System.Windows.Forms;
namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Runs a channel reconfiguration either on the hardware through the controller or as a timed
    /// simulation, and keeps the per-port channel counts and port names it uses.
    /// </summary>
    internal class ChannelReconfig : BaseHardwareCal, IChannelReconfig
    {
        private IDictionary<MTEnum.PortNumberEnum, UInt32> dataTable;
        private IDictionary<MTEnum.PortNumberEnum, string> portTable;
        private ActionClass.GenericStart<DspConst.START_FUNCTION, DspConst.HARDWARE_MODULE_TYPE> genericStart;
        private int simulatedTestsCount;
        private bool testResult;
        private bool m_RequestSent;

        #region Private Properties

        private System.Timers.Timer SimulationTimer { get; set; }

        #endregion

        #region Public Properties

        public ActionClass.GenericStart<DspConst.START_FUNCTION, DspConst.HARDWARE_MODULE_TYPE> GenericStart
        {
            get { return genericStart; }
            set { genericStart = value; }
        }

        #endregion

        #region Events

        public event EventHandler<OneParamEventArg<bool>> AbortChannelReconfigEvent;
        public event EventHandler<OneParamEventArg<bool>> EndChannelReconfigEvent;

        #endregion

        /// <summary>
        /// Class constructor.
        /// </summary>
        public ChannelReconfig(IIHardwareCalController ctrl)
            : base(ctrl)
        {
            // setup the default dictionary
            this.dataTable = new Dictionary<MTEnum.PortNumberEnum, UInt32>();
            this.portTable = new Dictionary<MTEnum.PortNumberEnum, string>();

            // The loop walks every enum value from _1_A through _4_D, so it relies on those
            // members being consecutive; each port starts with one channel.
            for (MTEnum.PortNumberEnum dataEnum = MTEnum.PortNumberEnum._1_A; dataEnum <= MTEnum.PortNumberEnum._4_D; dataEnum++)
            {
                this.dataTable.Add(dataEnum, 1);
                // The name uses the enum value plus one, so the first port is named "Port-1" when
                // _1_A has the value zero. ResetChannelData depends on default names containing
                // "Port".
                this.portTable.Add(dataEnum, "Port-" + ((int)(dataEnum + 1)).ToString());
            }

            this.genericStart = new ActionClass.GenericStart<DspConst.START_FUNCTION, DspConst.HARDWARE_MODULE_TYPE>(DspConst.START_FUNCTION.MODULAR_SYNC_HWCAL,
                                                                                                        DspConst.HARDWARE_MODULE_TYPE.HMT_VESUVIUS_MODULE);
            // SubStatus is given the same module type that was passed to the constructor.
            this.GenericStart.SubStatus = DspConst.HARDWARE_MODULE_TYPE.HMT_VESUVIUS_MODULE;
        }

        public AutoResetEvent ChannelReconfigCompleteEvent
        {
            get { return CalCompleteAutoEvent; }
            internal set { CalCompleteAutoEvent = value; }
        }

        /// <summary>
        /// Public read/write property use to deal with tracking the cal request from the DSP
        /// since the cal is created fresh each time it is performed.
        /// </summary>
        public bool RequestSent
        {
            get { return this.m_RequestSent; }
            set { this.m_RequestSent = value; }
        }

        public bool TestResult
        {
            get { return this.testResult; }
            internal set { this.testResult = value; }
        }

        /// <summary>
        /// Utility function that will format the string that is dumped to the event log as the 
        /// result of the calibration.
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        private string GenerateFinalResultToLog(bool status)
        {
            string resultLog = "ChannelReconfig ";

            if (!status)
            {
                resultLog += "Fail ";
            }
            else
            {
                resultLog += "Pass ";
            }

            // The timestamp goes on its own line after the pass or fail word, for example
            // "ChannelReconfig Fail \r\n" followed by the current time.
            resultLog += "\r\n" + System.DateTime.Now.ToString();

            // Formatting the log text also records the status and time in InternalCalInfo, so
            // calling this has a side effect beyond building the string.
            this.LogStatus(status ? MTEnum.CalStatus.PASS : MTEnum.CalStatus.FAIL);

            return resultLog;
        }

        public void InformFinalTestResult(bool status)
        {
            // Progress is forced to 100 before the result is published, so listeners never see a
            // finished test reporting partial progress.
            this.PercentageComplete = 100;

            // Only a failure is written to the service log; a pass is recorded through LogStatus
            // alone.
            if (!status)
            {
                MtELWrapper.WriteErrorToServiceLog(this.GenerateFinalResultToLog(status));
            }
            else
            {
                this.LogStatus(MTEnum.CalStatus.PASS);
            }

            this.TestResult = status;

            if (this.EndChannelReconfigEvent != null)
            {
                this.EndChannelReconfigEvent(this, new OneParamEventArg<bool>(status));
            }

            // The completion event is signalled only after TestResult and the end event are set,
            // so a thread waiting on it sees the final result.
            this.ChannelReconfigCompleteEvent.Set();

            // and one more time to make sure the panels get the results
            HardwareController.SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.Commit();
        }

        #region IChannelReconfig Members
        public override float PercentageComplete
        {
            get
            {
                return base.PercentageComplete;
            }

            set
            {
                // The backing field changes only when the value differs; nothing else happens on
                // set.
                if (this.PercentageComplete != value)
                {
                    this.percentageComplete = value;
                }
            }
        }

        public IDictionary<MTEnum.PortNumberEnum, UInt32> DataTable
        {
            get { return this.dataTable; }
        }

        public IDictionary<MTEnum.PortNumberEnum, string> PortTable
        {
            get { return this.portTable; }
        }

        /// <summary>
        /// Performs a channel reconfig.
        /// </summary>
        public override void Perform()
        {
            try
            {
                // The event is cleared before the request is issued, so a signal left over from an
                // earlier run cannot wake a waiter early.
                this.ChannelReconfigCompleteEvent.Reset();

                // setup the callback
                // Associate results of calibration with the hardware controller
                // and any of its event handlers. This is essentially a GCD function.
                HardwareController.Perform(this.GenericStart.Status, this, MTEnum.HardwareCalEnum.CHANNEL_RECONFIG);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog(ex);
            }
        }


        private void SetupSimulationTimer()
        {
            // this is a unit under test, show this by setting system state also
            HardwareController.SysCtrl.SystemState = MTEnum.SystemStateEnum.SET_ACTIVE_CHANNEL_SIMULATION_MODE;
            (HardwareController.SysCtrl.Diagnostics.HardwareCal as HardwareCal).CalInProgress = true;
            this.simulatedTestsCount = 0;
            // The interval is 150 ms and the timer auto-resets. Each handler call stops it first,
            // so ticks never overlap.
            this.SimulationTimer = new System.Timers.Timer(150);
            this.SimulationTimer.Elapsed += new ElapsedEventHandler(SimulationTimer_Elapsed);
            this.SimulationTimer.Start();
        }

        private void SimulationTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            this.SimulationTimer.Stop();

            // Five ticks report 0, 20, 40, 60 and 80 percent. The sixth tick finishes with a pass,
            // so a simulated run takes about 900 ms.
            if (this.simulatedTestsCount == 5)
            {
                this.PercentageComplete = 100;
                // This short pause leaves the 100 percent value visible before the end event
                // fires.
                Thread.Sleep(10);
                this.InformFinalTestResult(true);
                // this is no longer a unit under test, set system state also
                (HardwareController.SysCtrl.Diagnostics.HardwareCal as HardwareCal).CalInProgress = false;
                HardwareController.SysCtrl.SystemState = MTEnum.SystemStateEnum.NORMAL_MODE;

            }
            else
            {
                this.PercentageComplete = (float)(this.simulatedTestsCount * 20);
                this.simulatedTestsCount++;
                this.SimulationTimer.Start();
            }
        }


        public void ResetChannelData()
        {
            try
            {
                // if the name is a default name then the channel is not reserved, else all others are
                // not resered
                for (MTEnum.PortNumberEnum data = MTEnum.PortNumberEnum._1_A; data <= MTEnum.PortNumberEnum._4_D; data++)
                {
                    // A port still carrying a "Port" default name gets zero channels, and a port
                    // that was renamed keeps one.
                    if (this.portTable[data].Contains("Port"))
                    {
                        this.dataTable[data] = 0;
                    }
                    else
                    {
                        this.dataTable[data] = 1;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog(ex);
            }
        }

        /// <summary>
        /// Accepts the new count for one port only when the total across all four ports, with the
        /// proposed value, is at most 16. Otherwise the table is left unchanged and false is
        /// returned.
        /// </summary>
        public bool SetChannelData(AC_MiddleTierPublic.MTEnum.PortNumberEnum port, UInt32 numChannels)
        {
            // flag to mark that the data was accepted
            bool result = false;

            try
            {
                // existing items 
                UInt32 existingTotal = 0;

                // add all up first and see if the change is valid
                for (MTEnum.PortNumberEnum data = MTEnum.PortNumberEnum._1_A; data <= MTEnum.PortNumberEnum._4_D; data++)
                {
                    // The port being changed contributes its proposed count in place of its stored
                    // count, so the new total is tested before anything is written.
                    if (data == port)
                    {
                        // add in the total with the proposed change
                        existingTotal += numChannels;
                    }
                    else
                    {
                        // add in the total with the current values
                        existingTotal += this.dataTable[data];
                    }
                }

                // is it valid?
                if (existingTotal <= 16)
                {
                    this.dataTable[port] = numChannels;
                    result = true;
                }

            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog(ex);
            }

            return result;
        }

        public AC_MiddleTierPublic.MTEnum.PortNumberEnum GetDevicePort(string deviceId)
        {
            MTEnum.PortNumberEnum port = MTEnum.PortNumberEnum.LAST_PORT;

            // The loop stops at the first port whose name matches exactly. LAST_PORT is returned
            // when no port matches.
            for (MTEnum.PortNumberEnum data = MTEnum.PortNumberEnum._1_A; (port == MTEnum.PortNumberEnum.LAST_PORT) && data <= MTEnum.PortNumberEnum._4_D; data++)
            {
                if (this.PortTable[data] == deviceId)
                {
                    port = data;
                }
            }

            return port;
        }

        /// <summary>
        /// The simulation path sets simulation state and starts the timer; the hardware path works
        /// the same way as Perform. The requestor argument is not used.
        /// </summary>
        public void Worker(AC_MiddleTierPublic.ChannelReconfigRequestor requestor)
        {
            try
            {
                if (HardwareController.SysCtrl.IsSimulationMode)
                {
                    this.SetupSimulationTimer();
                }
                else
                {
                    this.ChannelReconfigCompleteEvent.Reset();

                    // setup the callback
                    // Associate results of calibration with the hardware controller
                    // and any of its event handlers. This is essentially a GCD function.
                    HardwareController.Perform(this.GenericStart.Status, this, MTEnum.HardwareCalEnum.CHANNEL_RECONFIG);
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog(ex);
            }
        }

        public override void LogStatus(AC_MiddleTierPublic.MTEnum.CalStatus status)
        {
            this.InternalCalInfo.LastCalPerformStatus = status;
            this.InternalCalInfo.TimeStamp = System.DateTime.Now;
        }
        #endregion
    }
}
