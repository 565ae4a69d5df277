/*
 * Runs the Modular-BB LO level calibration from a dialog whose combo box picks power meter channel
 * A or B. startCal gives the chosen channel to the middle-tier LO calibration object as its
 * high-band channel and performs the high-band calibration. Each known exception becomes an
 * abort-state change, a message box or an event-log entry, and SendCommit is set afterwards in
 * every case. While subscribed, the dialog listens to the calibration object's power meter error
 * event, stores the error in a field and shows the matching message on the UI thread.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class TwoBandModularBBLOLevelCalDlg : BaseHardwareCalDialogControl
    {
        /// <summary>
        /// Backing field for CalBand, High until set.
        /// </summary>
        private MTEnum.HardwareCalBand calBand = MTEnum.HardwareCalBand.High;
        public MTEnum.HardwareCalBand CalBand
        {
            set
            {
                calBand = value;
            }

            get
            {
                return calBand;
            }
        }

        /// <summary>
        /// Channel handed to startCal; starts as A, matching the combo box text, and changes only
        /// in powerSensorSel_SelectedIndexChanged.
        /// </summary>
        MTEnum.PowerMeterChannel meterChannel = MTEnum.PowerMeterChannel.A;

        /// <summary>
        /// Written by the error event handler and read by displayPowerMeterErrorMessage, carrying
        /// the error across the thread switch because MethodInvoker takes no arguments.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.PowerMeterError powerMeterError;

        #region Windows Forms Designer generated code
        private Label decripLabel;
        private Label instrucLabel1;
        private Label instrucLabel0;
        private Label instrucLabel4;
        private ComboBox powerSensorSel;
        private Label instrucLabel2;
        private System.ComponentModel.IContainer components = null;
        private Label instrucLabel3;
        private Label instrucLabel3_5;

        public TwoBandModularBBLOLevelCalDlg()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Re-reads HardwareCal.ModularBBLoCal on every access, so subscribe, unsubscribe and
        /// startCal each use whatever object it returns at that moment.
        /// </summary>
        AC_MiddleTierPublic.ILoCal ModularBBLOCal
        {
            get
            {
                return HardwareCal.ModularBBLoCal;
            }
        }

        /// <summary>
        /// Runs the base reset first, then passes false to allowAbort, the same value used after a
        /// fatal power meter error.
        /// </summary>
        protected override void resetLocalVariables()
        {
            base.resetLocalVariables();

            allowAbort(false);

        }

        /// <summary>
        /// updateThisForm runs before the handler is attached; unsubscribing builds a new delegate,
        /// which still removes the earlier one because delegates compare equal by target and
        /// method.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                updateThisForm();
                ModularBBLOCal.PowerMeterErrorEvent +=
                    new EventHandler<TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>>(ModularBBLOCal_PowerMeterErrorEvent);
            }

            else
            {
                ModularBBLOCal.PowerMeterErrorEvent -=
                    new EventHandler<TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>>(ModularBBLOCal_PowerMeterErrorEvent);
            }
        }

        /// <summary>
        /// May be raised off the UI thread; the error is stored first, then Invoke runs the display
        /// on the UI thread and blocks the raising thread until the message box is dismissed.
        /// </summary>
        void ModularBBLOCal_PowerMeterErrorEvent(object sender, TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType> e)
        {
            powerMeterError = e.Arg1;

            if (this.InvokeRequired)
                this.Invoke(new MethodInvoker(displayPowerMeterErrorMessage));
            else
                displayPowerMeterErrorMessage();

        }

        void displayPowerMeterErrorMessage()
        {
            // Only NotPresent and OutOfRange produce a message, each followed by
            // allowAbort(false); any other error value does nothing here.
            switch (powerMeterError)
            {
                case MTEnum.PowerMeterError.NotPresent:

                    MessageBox.Show(this, "Power meter was not detected.  Calibration will be terminated.",
                        "Power Meter Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    allowAbort(false);
                    break;

                case MTEnum.PowerMeterError.OutOfRange:

                    MessageBox.Show(this, "Power sensor was out of range. Calibration will be terminated.",
                        "Power Sensor Out of Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    allowAbort(false);
                    break;

            }
        }

        private void updateThisForm()
        {
        }

        /// <summary>
        /// The channel is set before Perform so the measurement reads the selected sensor; the band
        /// passed is always High.
        /// </summary>
        protected override void startCal()
        {
            try
            {

                ModularBBLOCal.HighBandPowerMeterChannel = meterChannel;
                ModularBBLOCal.Perform(MTEnum.HardwareCalBand.High);
                  
            }
            catch (VNASystemException ex)
            {

                // HardwareCalAborted shows no message and passes true to allowAbort;
                // PowerMeterNotPresent shows the same text as the error event; all other codes are
                // only logged with the full exception text.
                switch (ex.ErrorCode)
                {
                    case ExceptionEnum.HardwareCalAborted:
                        this.allowAbort(true);
                        break;

                    case ExceptionEnum.PowerMeterNotPresent:

                        MessageBox.Show(this, "Power meter was not detected.  Calibration will be terminated.",
                            "Power Meter Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        this.allowAbort(false);
                        break;

                    default:
                        WriteErrorToEventLog("Error When Trigger Modular-BB LO Cal:" + ex.ToString());
                        break;
                }
                

            }
            catch (VNAArgumentException ex)
            {

                // An argument error is logged and reported to the user as a meter lacking two
                // sensor ports.
                WriteErrorToEventLog("Error When Trigger Modular-BB LO Cal" + ex.ToString());
                MessageBox.Show(this, "Cannot perfom both band calibration with the existing power meter.  A meter with two sensor ports is required.",
                            "Wrong Power Meter",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
            }
            catch(Exception ex)
            {
                // Any other exception is logged by its message only, without the stack trace.
                WriteErrorToEventLog(ex.Message);

            }
            finally
            {
                // Runs whether Perform succeeds or a catch handles the failure, so SendCommit is
                // set after every call.
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// Index 0 selects A; any other index, such as 1 for "Use channel B ", selects B. Until
        /// this fires, meterChannel keeps its A default.
        /// </summary>
        private void powerSensorSel_SelectedIndexChanged (object sender, EventArgs e)
        {
            if (powerSensorSel.SelectedIndex == 0)
            {
                meterChannel = MTEnum.PowerMeterChannel.A;
            }
            else
            {
                meterChannel = MTEnum.PowerMeterChannel.B;
            }
        }

        #region Windows Forms Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.decripLabel = new System.Windows.Forms.Label();
            this.instrucLabel4 = new System.Windows.Forms.Label();
            this.powerSensorSel = new System.Windows.Forms.ComboBox();
            this.instrucLabel1 = new System.Windows.Forms.Label();
            this.instrucLabel2 = new System.Windows.Forms.Label();
            this.instrucLabel0 = new System.Windows.Forms.Label();
            this.instrucLabel3 = new System.Windows.Forms.Label();
            this.instrucLabel3_5 = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            this.startCalButton.Location = new System.Drawing.Point(183, 305);
            this.startCalButton.TabIndex = 1;
            this.closeButton.Location = new System.Drawing.Point(452, 305);
            this.abortCalButton.Location = new System.Drawing.Point(264, 305);
            this.abortCalButton.TabIndex = 2;
            this.calStatusLabel.Location = new System.Drawing.Point(82, 276);
            // 
            // percentageLabel
            // 
            this.percentageLabel.Location = new System.Drawing.Point(488, 251);
            this.calProgressBar.Location = new System.Drawing.Point(85, 241);
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.instrucLabel3_5);
            this.scrollablePanel.Controls.Add(this.instrucLabel3);
            this.scrollablePanel.Controls.Add(this.instrucLabel4);
            this.scrollablePanel.Controls.Add(this.powerSensorSel);
            this.scrollablePanel.Controls.Add(this.instrucLabel1);
            this.scrollablePanel.Controls.Add(this.instrucLabel2);
            this.scrollablePanel.Controls.Add(this.instrucLabel0);
            this.scrollablePanel.Controls.Add(this.decripLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(590, 329);
            this.scrollablePanel.Controls.SetChildIndex(closeButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(abortCalButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(calStatusLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(percentageLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(startCalButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(calProgressBar, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.decripLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel0, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel2, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel1, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.powerSensorSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel4, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel3, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel3_5, 0);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(590, 329);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(590, 354);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // decripLabel
            // 
            this.decripLabel.AutoSize = true;
            this.decripLabel.Location = new System.Drawing.Point(25, 27);
            this.decripLabel.Name = "decripLabel";
            this.decripLabel.Size = new System.Drawing.Size(350, 13);
            this.decripLabel.TabIndex = 0;
            this.decripLabel.Text = "This calibration ensures the absolute LO power level on the Modular-BB. ";
            // 
            // instrucLabel4
            // 
            this.instrucLabel4.AutoSize = true;
            this.instrucLabel4.Location = new System.Drawing.Point(33, 210);
            this.instrucLabel4.Name = "instrucLabel4";
            this.instrucLabel4.Size = new System.Drawing.Size(225, 13);
            this.instrucLabel4.TabIndex = 0;
            this.instrucLabel4.Text = "5.  Press <Start Cal> to perform the calibration.";
            //
            //powerSensorSel
            //
            this.powerSensorSel.FormattingEnabled = true;
            this.powerSensorSel.Items.AddRange(new object[] {
            "Use channel A ",
            "Use channel B "});
            this.powerSensorSel.Location = new System.Drawing.Point(129, 100);
            this.powerSensorSel.Name = "powerSensorSel";
            this.powerSensorSel.Size = new System.Drawing.Size(230, 21);
            this.powerSensorSel.TabIndex = 1;
            this.powerSensorSel.Text = "Use channel A";
            this.powerSensorSel.SelectedIndexChanged += new System.EventHandler(this.powerSensorSel_SelectedIndexChanged);
            // 
            // instrucLabel1
            // 
            this.instrucLabel1.AutoSize = true;
            this.instrucLabel1.Location = new System.Drawing.Point(35, 84);
            this.instrucLabel1.Name = "instrucLabel1";
            this.instrucLabel1.Size = new System.Drawing.Size(154, 13);
            this.instrucLabel1.TabIndex = 0;
            this.instrucLabel1.Text = "1.  Select power meter channel";
            // 
            // instrucLabel2
            // 
            this.instrucLabel2.AutoSize = true;
            this.instrucLabel2.Location = new System.Drawing.Point(33, 137);
            this.instrucLabel2.Name = "instrucLabel2";
            this.instrucLabel2.Size = new System.Drawing.Size(382, 13);
            this.instrucLabel2.TabIndex = 0;
            this.instrucLabel2.Text = "2.  Preset, Zero, and Calibrate the power meter with the sensor specified above.";
            // 
            // instrucLabel0
            // 
            this.instrucLabel0.AutoSize = true;
            this.instrucLabel0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.instrucLabel0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.instrucLabel0.Location = new System.Drawing.Point(35, 60);
            this.instrucLabel0.Name = "instrucLabel0";
            this.instrucLabel0.Size = new System.Drawing.Size(77, 13);
            this.instrucLabel0.TabIndex = 0;
            this.instrucLabel0.Text = "Instructions:";
            // 
            // instrucLabel3
            // 
            this.instrucLabel3.AutoSize = true;
            this.instrucLabel3.Location = new System.Drawing.Point(33, 161);
            this.instrucLabel3.Name = "instrucLabel3";
            this.instrucLabel3.Size = new System.Drawing.Size(258, 13);
            this.instrucLabel3.TabIndex = 0;
            this.instrucLabel3.Text = "3.  Please refer to HW Cal procedure for more details.";
            // 
            // instrucLabel3_5
            // 
            this.instrucLabel3_5.AutoSize = true;
            this.instrucLabel3_5.Location = new System.Drawing.Point(33, 185);
            this.instrucLabel3_5.Name = "instrucLabel3_5";
            this.instrucLabel3_5.Size = new System.Drawing.Size(398, 13);
            this.instrucLabel3_5.TabIndex = 0;
            this.instrucLabel3_5.Text = "4.  Connect the sensor to the coupler between the test set and the microwave pod.";
            // 
            // TwoBandModularBBLOLevelCalDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(590, 354);
            this.Name = "TwoBandModularBBLOLevelCalDlg";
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
