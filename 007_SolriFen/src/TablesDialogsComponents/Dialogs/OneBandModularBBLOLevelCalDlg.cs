/*
 * Runs the single-band Modular-BB LO level calibration from a hardware-cal dialog. startCal
 * configures the HardwareCal.ModularBBLoCal object, calls Perform and turns the exceptions it
 * throws into message boxes, log entries and allowAbort calls. Power meter errors can also arrive
 * as events, possibly from another thread. The handler stores the error in powerMeterError and
 * moves to the UI thread to show it. SubscribeEvents must be called with true before a run and
 * with false afterwards, so that the event handler is attached exactly once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// This class handles the Modular-BB LO level calibration. 
    /// </summary>
    public class OneBandModularBBLOLevelCalDlg : BaseHardwareCalDialogControl
    {
        #region Member Variables
        /// <summary>
        /// Written by the power meter error handler and read by displayPowerMeterErrorMessage after
        /// control has moved to the UI thread. It holds only the latest error.
        /// </summary>
        private PowerMeterError powerMeterError;
        #endregion
        public OneBandModularBBLOLevelCalDlg()
        {
            this.InitializeComponent();
        }

        #region Properties
        /// <summary>
        /// Returns the same object that SubscribeEvents reaches through HardwareCal, so startCal
        /// configures and runs the object whose events this dialog listens to.
        /// </summary>
        private ILoCal ModularBBLOCal
        {
            get
            {
                return this.HardwareCal.ModularBBLoCal;
            }
        }

        /// <summary>
        /// Tells startCal which band to prepare for. It defaults to Band1 through the calBand field
        /// initializer.
        /// </summary>
        public HardwareCalBand CalBand
        {
            get { return calBand; }
            set { calBand = value; }
        }
        #endregion       
        #region Overrides
        protected override void resetLocalVariables()
        {
            base.resetLocalVariables();
            allowAbort(false);
        }
        /// <summary>
        /// Unsubscribing with a newly created delegate works because delegate equality compares the
        /// target and the method. Calls must be paired: subscribing twice without unsubscribing
        /// attaches the handler twice, and each error would then be shown twice.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                updateThisForm();
                this.HardwareCal.ModularBBLoCal.PowerMeterErrorEvent += new EventHandler<TwoParamEventArgs<PowerMeterError, DisplayInfoType>>(ModularBBLoCal_PowerMeterErrorEvent); 
            }
            else
            {
                this.HardwareCal.ModularBBLoCal.PowerMeterErrorEvent -= new EventHandler<TwoParamEventArgs<PowerMeterError, DisplayInfoType>>(ModularBBLoCal_PowerMeterErrorEvent); 
            }
            
        }
        /// <summary>
        /// The error is stored before switching threads because MethodInvoker takes no arguments.
        /// Invoke blocks until the UI thread has shown the message, so the field is read before
        /// this handler returns. The second event argument is ignored.
        /// </summary>
        void ModularBBLoCal_PowerMeterErrorEvent(object sender, TwoParamEventArgs<PowerMeterError, DisplayInfoType> e)
        {
            this.powerMeterError = e.Arg1;
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(this.displayPowerMeterErrorMessage));
            }
            else
            {
                this.displayPowerMeterErrorMessage();
            }
        }
        private void displayPowerMeterErrorMessage()
        {
            // NotFound and OutOfRange first show a modal error box. Any other value only calls
            // allowAbort(false) and tells the user nothing.
            switch (this.powerMeterError)
            {
                case PowerMeterError.NotFound:
                    MessageBox.Show(this, "Power meter was not detected.  Calibration will be terminated.", "Power Meter Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.allowAbort(false);
                    break;
                case PowerMeterError.OutOfRange:
                    MessageBox.Show(this, "Power sensor was out of range. Calibration will be terminated.", "Power Sensor Out of Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.allowAbort(false);
                    break;
                default:
                    this.allowAbort(false);
                    break;
            }
        }
        private void updateThisForm()
        {

        }
        protected override void startCal()
        {
            try
            {
                // CalCounter restarts at 0 on every run.
                this.CalCounter = 0;
                // Only Band1 sets MaxNumCal and the high-band meter channel here; for any other
                // CalBand these keep their previous values. Perform is then called with Band1
                // whatever CalBand holds.
                if (this.CalBand == HardwareCalBand.Band1)
                {
                    this.MaxNumCal = 1;
                    this.ModularBBLOCal.HighBandPowerMeterChannel = PowerMeterChannel.Channel1;
                }
                this.ModularBBLOCal.Perform(HardwareCalBand.Band1);
            }
            catch (VNASystemException ex)
            {
                // UserAbortedCalibration is the only case that passes true to allowAbort. A
                // missing power meter is reported with the same text the event path uses.
                switch (ex.ErrorCode)
                {
                    case ExceptionEnum.UserAbortedCalibration:
                        allowAbort(true);
                        break;
                    case ExceptionEnum.PowerMeterNotDetected:
                        MessageBox.Show(this, "Power meter was not detected.  Calibration will be terminated.", "Power Meter Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        allowAbort(false); 
                        break;
                    default:
                       
                        WriteErrorToEventLog(
                "Error When Trigger LO Cal:" + ex);
                        allowAbort(false);
                        break;
                }
            }
            catch (VNAArgumentException ex)
            {
                WriteErrorToEventLog(
                    "Error When Trigger LO Cal" + ex);
                // A VNAArgumentException is logged and then shown as a wrong-meter message. Unlike
                // the VNASystemException path, allowAbort is not called here.
                MessageBox.Show(this, "Cannot perfom both band calibration with the current meter.  A meter with two sensor ports is required.", "Wrong Power Meter", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Any other exception is logged by its message only, and no dialog is shown.
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                // Runs on every exit path, including after handled errors, so SendCommit is set
                // whether or not Perform succeeded.
                base.SendCommit = true;
            }
        }
        protected override void UpdateCalStatusLabel()
        {
            // MaxNumCal is private, starts at 1 and is only ever assigned 1 in this class, so this
            // check passes and the base label update runs.
            if (this.MaxNumCal == 1)
            {
                base.UpdateCalStatusLabel();
            }
        }
        protected override void UpdatePercentage()
        {
            // Same check as UpdateCalStatusLabel: with MaxNumCal at 1, the base percentage update
            // always runs.
            if (this.MaxNumCal == 1)
            {
                base.UpdatePercentage();
            }
        }
        #endregion
        #region Private members
        private HardwareCalBand calBand = HardwareCalBand.Band1;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label instrucLabel1;
        private Label instrucLabel0;
        private Label decripLabel;
        internal int CalCounter = 0;
        private int MaxNumCal = 1;
        public String firstBand = "";
        public String secondBand = "";
        public Label label1;
        private Label instrucLabel3;
        private Label instrucLabel4;
        private Label instrucLabel2;
        #endregion


        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Each SetChildIndex(…, 0) call brings its control to the front in turn, so the last one
        /// called, instrucLabel3, ends up at the top of the z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.instrucLabel4 = new System.Windows.Forms.Label();
            this.instrucLabel1 = new System.Windows.Forms.Label();
            this.instrucLabel0 = new System.Windows.Forms.Label();
            this.decripLabel = new System.Windows.Forms.Label();
            this.instrucLabel2 = new System.Windows.Forms.Label();
            this.instrucLabel3 = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // startCalButton
            // 
            this.startCalButton.Location = new System.Drawing.Point(171, 243);
            this.startCalButton.TabIndex = 1;
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(440, 243);
            // 
            // abortCalButton
            // 
            this.abortCalButton.Location = new System.Drawing.Point(252, 243);
            this.abortCalButton.TabIndex = 2;
            // 
            // calStatusLabel
            // 
            this.calStatusLabel.Location = new System.Drawing.Point(69, 217);
            // 
            // percentageLabel
            // 
            this.percentageLabel.Location = new System.Drawing.Point(475, 192);
            // 
            // calProgressBar
            // 
            this.calProgressBar.Location = new System.Drawing.Point(72, 182);
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.instrucLabel3);
            this.scrollablePanel.Controls.Add(this.instrucLabel2);
            this.scrollablePanel.Controls.Add(this.instrucLabel4);
            this.scrollablePanel.Controls.Add(this.instrucLabel1);
            this.scrollablePanel.Controls.Add(this.instrucLabel0);
            this.scrollablePanel.Controls.Add(this.decripLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(548, 272);
            this.scrollablePanel.Controls.SetChildIndex(this.startCalButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.percentageLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.calStatusLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.abortCalButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.closeButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.calProgressBar, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.decripLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel0, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel1, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel4, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel2, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel3, 0);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(548, 272);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(548, 297);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // instrucLabel4
            // 
            this.instrucLabel4.AutoSize = true;
            this.instrucLabel4.Location = new System.Drawing.Point(36, 152);
            this.instrucLabel4.Name = "instrucLabel4";
            this.instrucLabel4.Size = new System.Drawing.Size(225, 13);
            this.instrucLabel4.TabIndex = 0;
            this.instrucLabel4.Text = "4.  Press <Start Cal> to perform the calibration.";
            // 
            // instrucLabel1
            // 
            this.instrucLabel1.AutoSize = true;
            this.instrucLabel1.Location = new System.Drawing.Point(36, 86);
            this.instrucLabel1.Name = "instrucLabel1";
            this.instrucLabel1.Size = new System.Drawing.Size(318, 13);
            this.instrucLabel1.TabIndex = 0;
            this.instrucLabel1.Text = "1.  Preset, Zero, and Calibrate the power meter with power sensor.";
            // 
            // instrucLabel0
            // 
            this.instrucLabel0.AutoSize = true;
            this.instrucLabel0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.instrucLabel0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.instrucLabel0.Location = new System.Drawing.Point(36, 62);
            this.instrucLabel0.Name = "instrucLabel0";
            this.instrucLabel0.Size = new System.Drawing.Size(77, 13);
            this.instrucLabel0.TabIndex = 0;
            this.instrucLabel0.Text = "Instructions:";
            // 
            // decripLabel
            // 
            this.decripLabel.AutoSize = true;
            this.decripLabel.Location = new System.Drawing.Point(26, 29);
            this.decripLabel.Name = "decripLabel";
            this.decripLabel.Size = new System.Drawing.Size(350, 13);
            this.decripLabel.TabIndex = 0;
            this.decripLabel.Text = "This calibration ensures the absolute LO power level on the Modular-BB. ";
            // 
            // instrucLabel2
            // 
            this.instrucLabel2.AutoSize = true;
            this.instrucLabel2.Location = new System.Drawing.Point(36, 108);
            this.instrucLabel2.Name = "instrucLabel2";
            this.instrucLabel2.Size = new System.Drawing.Size(258, 13);
            this.instrucLabel2.TabIndex = 0;
            this.instrucLabel2.Text = "2.  Please refer to HW Cal procedure for more details.";
            // 
            // instrucLabel3
            // 
            this.instrucLabel3.AutoSize = true;
            this.instrucLabel3.Location = new System.Drawing.Point(36, 130);
            this.instrucLabel3.Name = "instrucLabel3";
            this.instrucLabel3.Size = new System.Drawing.Size(398, 13);
            this.instrucLabel3.TabIndex = 0;
            this.instrucLabel3.Text = "3.  Connect the sensor to the coupler between the test set and the microwave pod.";
            // 
            // OneBandModularBBLOLevelCalDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(548, 297);
            this.Name = "OneBandModularBBLOLevelCalDlg";
            this.Text = "Modular-BB LO Level Cal";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion        
    }
}
