/*
 * A hardware calibration dialog that runs the LO level calibration of source SRC1 for the low
 * band, the high band or both, as chosen by CalBand. When the dialog subscribes, the instruction
 * labels and title are filled for the chosen band and a handler is attached to SRC1's LO
 * calibration for power meter errors. startCal assigns power meter channels, sets how many
 * single-band runs to expect in MaxNumCal, and then calls Perform. The overrides UpdatePercentage
 * and UpdateCalStatusLabel pass single-band runs to the base class. For a two-band run they merge
 * both runs into one progress bar and one status text, using CalCounter to tell which run is under
 * way.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class OneBandLOLevelCalDlg : BaseHardwareCalDialogControl
    {
       
        private MTEnum.HardwareCalBand calBand;
        /// <summary>
        /// Read by updateThisForm when the dialog subscribes and by startCal, so it must be set
        /// before the dialog is shown and before the calibration starts.
        /// </summary>
        public MTEnum.HardwareCalBand CalBand
        {
            get
            {
                return calBand;
            }
            set
            {
                calBand = value;
            }
        }
        /// <summary>
        /// Stays 0 during the first run of a two-band calibration and is raised in UpdatePercentage
        /// each time Percentage reaches 100; startCal resets it.
        /// </summary>
        internal int CalCounter = 0; //CalCounter denotes which cal is being performed.
        /// <summary>
        /// startCal reassigns this to 1 for LowBand or HighBand and 2 otherwise; both progress
        /// overrides branch on it.
        /// </summary>
        private int MaxNumCal = 2; //The cal code only performs cal a sigle band at a time.  Run cal twice for two bands
        /// <summary>
        /// Holds the error from the event so that displayPowerMeterErrorMessage, which takes no
        /// arguments to fit MethodInvoker, can read it after marshalling.
        /// </summary>
        private MTEnum.PowerMeterError powerMeterError;
        /// <summary>
        /// Filled at CalCounter 0 from the band SRC1 is running first, and reused at CalCounter 1
        /// to name which band passed and which failed.
        /// </summary>
        public string firstBand="";
        public string secondBand = "";

        protected override void resetLocalVariables()
        {
            base.resetLocalVariables();
            allowAbort(false);

        }

        /// <summary>
        /// updateThisForm runs on every subscribe, so the texts follow any change to CalBand
        /// between showings; the handler is removed from the same SRC1 entry it was added to.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                updateThisForm();
                HardwareCal.LoCals[MTEnum.IntSrcEnum.SRC1].PowerMeterErrorEvent += OneBandLOLevelCalDlg_PowerMeterErrorEvent;
            }
            else if (!subscribe)
            {
                HardwareCal.LoCals[MTEnum.IntSrcEnum.SRC1].PowerMeterErrorEvent -= OneBandLOLevelCalDlg_PowerMeterErrorEvent;
            }
        }

        /// <summary>
        /// The event can come from a thread other than the UI thread; Invoke moves the message box
        /// and control access onto the UI thread.
        /// </summary>
        void OneBandLOLevelCalDlg_PowerMeterErrorEvent(object sender, TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType> e)
        {
            powerMeterError = e.Arg1;
            if(this.InvokeRequired)
                this.Invoke(new MethodInvoker(displayPowerMeterErrorMessage));
            else
                displayPowerMeterErrorMessage();
        }


        /// <summary>
        /// Both named errors show a message box before calling allowAbort(false); any other value
        /// only calls allowAbort(false).
        /// </summary>
        private void displayPowerMeterErrorMessage()
        {
            switch (powerMeterError)
            {
                case MTEnum.PowerMeterError.PowerMeterNotFound:
                    MessageBox.Show(this, 
                                    "Power meter was not detected.  Calibration will be terminated.",
                                    "Power Meter Not Found", 
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Error);
                    allowAbort(false);
                    break;

                case MTEnum.PowerMeterError.PwrSensorOutofRange:
                    MessageBox.Show(this,
                                    "Power sensor was out of range. Calibration will be terminated.",
                                    "Power Sensor Out of Range",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    allowAbort(false);
                    break;
                default:
                    allowAbort(false);
                    break;
            }
        }

       
        /// <summary>
        /// Any other CalBand value leaves the designer texts in place.
        /// </summary>
        private void updateThisForm()
        {
            switch (CalBand)
            {
                case MTEnum.HardwareCalBand.FullBand:
                    loadFullBandInstruction();
                    break;

                case MTEnum.HardwareCalBand.HighBand:
                    loadHighBandInstruction();
                    break;

                case MTEnum.HardwareCalBand.LowBand:
                    loadLowBandInstruction();
                    break;

            }   
        }

        /// <summary>
        /// Channel A goes to the low band and channel B to the high band, matching the channels
        /// startCal assigns for a full band run.
        /// </summary>
        private void loadFullBandInstruction()
        {
            instrucLabel1.Text = @"1.  Preset, Zero, and Calibrate the power meter with power sensors.";
            
            instrucLabel2.Text = @"2.  Connect appropriate pad to each power sensor.  Please refer to HW cal procedure for more details.";
            
            instrucLabel3.Text = @"3.  Connect the sensor on channel A to low band LO, and on channel B to high band LO. ";

            this.Text = @"Src LO level Cal ( Both Bands )";

        }

        /// <summary>
        /// A single-band run uses one sensor, and startCal puts it on channel A.
        /// </summary>
        private void loadHighBandInstruction()
        {
            instrucLabel1.Text = @"1.  Preset, Zero, and Calibrate the power meter with power sensor.";
            
            instrucLabel2.Text = @"2.  Connect appropriate pad to the power sensor.  Please refer to HW cal procedure for more details.";

            instrucLabel3.Text = @"3.  Connect the sensor to high band LO. ";

            this.Text = @"Src LO Level Cal ( High Band )";
        }

        private void loadLowBandInstruction()
        {
            instrucLabel1.Text = @"1.  Preset, Zero, and Calibrate the power meter with power sensor.";

            instrucLabel2.Text = @"2.  Connect appropriate pad to the power sensor.  Please refer to HW cal procedure for more details.";

            instrucLabel3.Text = @"3.  Connect the sensor to low band LO. ";

            this.Text = @"Src LO LevelCal ( Low Band )";
        }

        protected override void startCal()
        {
            try
            {
                //Reset Cal Counter
                CalCounter = 0;
                // Each single-band case sets only its own band's channel and expects one run.
                if (CalBand == MTEnum.HardwareCalBand.HighBand)
                {
                    MaxNumCal = 1;
                    HardwareCal.LoCals[MTEnum.IntSrcEnum.SRC1].HighBandPowerMeterChannel = MTEnum.PowerMeterChannel.CHA;
                }
                else if (CalBand == MTEnum.HardwareCalBand.LowBand)
                {
                    MaxNumCal = 1;
                    HardwareCal.LoCals[MTEnum.IntSrcEnum.SRC1].LowBandPowerMeterChannel = MTEnum.PowerMeterChannel.CHA;
                }
                else
                {
                    // Any band other than HighBand or LowBand is run as two single-band runs, low
                    // on channel A and high on channel B.
                    MaxNumCal = 2;
                    HardwareCal.LoCals[MTEnum.IntSrcEnum.SRC1].LowBandPowerMeterChannel = MTEnum.PowerMeterChannel.CHA;
                    HardwareCal.LoCals[MTEnum.IntSrcEnum.SRC1].HighBandPowerMeterChannel = MTEnum.PowerMeterChannel.CHB;
                }

                // One call covers both bands; the progress overrides track which band is running
                // through CurrentCalBandPerform.
                HardwareCal.LoCals[MTEnum.IntSrcEnum.SRC1].Perform(CalBand);
            }
            catch (VNAException.VNASystemException vse)
            {
                switch (vse.ErrorCode)
                {
                    // An SCPI error is the only case here that calls allowAbort with true.
                    case VNAException.ExceptionEnum.SCPIError:
                        allowAbort(true);
                        break;

                    case VNAException.ExceptionEnum.PowerMeterNotFound:
                        MessageBox.Show(this,
                                       "Power meter was not detected.  Calibration will be terminated.",
                                       "Power Meter Not Found",
                                       MessageBoxButtons.OK,
                                       MessageBoxIcon.Error);
                        allowAbort(false);
                        break;

                    default:
                        WriteErrorToEventLog("Error When Trigger LO Cal:" + vse.ToString());
                        allowAbort(false);
                        break;

                }

            }
            catch (VNAException.VNAArgumentException vag)
            {

                // An argument error is reported to the user as a meter with too few sensor ports
                // for a both-band run.
                WriteErrorToEventLog("Error When Trigger LO Cal" + vag.ToString());
                MessageBox.Show(this,
                   "Cannot perfom both band calibration with the current meter.  A meter with two sensor ports is required.",
                   "Wrong Power Meter",
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Error);
                 
            }
            catch (Exception genE)
            {
                WriteErrorToEventLog(genE.Message);
            }
            finally
            {
                // Runs after success and after every caught exception alike.
                SendCommit = true;
            }

        }

        /// <summary>
        /// Example with MaxNumCal 2: the first run is low band and gives PASS, so the label reads
        /// "Low Band Calibration Succeed". Then, at CalCounter 1, FAIL gives "Low Band Calibration
        /// Succeed; High Band Calibration Failed". Only PASS and FAIL change the text.
        /// </summary>
        protected override void UpdateCalStatusLabel()
        {
            if (MaxNumCal == 1)
            {
                base.UpdateCalStatusLabel();
            }
            else if (MaxNumCal == 2)
            {
                if (CalCounter == 0)
                {
                    if (HardwareCal.LoCals[MTEnum.IntSrcEnum.SRC1].CurrentCalBandPerform == MTEnum.HardwareCalBand.LowBand)
                    {
                        firstBand = "Low Band";
                        secondBand = "High Band";
                    }
                    else if (HardwareCal.LoCals[MTEnum.IntSrcEnum.SRC1].CurrentCalBandPerform == MTEnum.HardwareCalBand.HighBand)
                    {
                        firstBand = "High Band";
                        secondBand = "Low Band";
                    } 

                    switch (CalStatus)
                    {
                        case MTEnum.CalStatus.PASS:
                            calStatusLabel.Text =firstBand + " Calibration Succeed";
                            break;

                        case MTEnum.CalStatus.FAIL:
                            calStatusLabel.Text = firstBand + " Calibration Failed";
                            break;

                    }

                }
                else if (CalCounter == 1)
                {
                    switch (CalStatus)
                    {
                        case MTEnum.CalStatus.PASS:
                            calStatusLabel.Text = "Both Band Calibration Succeed";
                            break;

                        case MTEnum.CalStatus.FAIL:
                            calStatusLabel.Text =  firstBand+ " Calibration Succeed; " + secondBand + " Calibration Failed";
                            break;

                    }
                }
            }



        }

        /// <summary>
        /// Example with MaxNumCal 2: at CalCounter 0 and Percentage 60, the bar shows (0+60)/2 =
        /// 30; at CalCounter 1 and Percentage 40 it shows (100+40)/2 = 70.
        /// </summary>
        protected override void UpdatePercentage()
        {
           string currentBand="";

            if(MaxNumCal == 1)
            {
                base.UpdatePercentage();
            }
            else if (MaxNumCal ==2)
            {
                // The bar is set before CalCounter is raised, so the 100 that ends the first run
                // shows as 50 and the second run starts from there.
                calProgressBar.Value = (CalCounter * 100 + Percentage) / MaxNumCal;
                percentageLabel.Text =calProgressBar.Value + " %";

                // Raising the counter here is what moves UpdateCalStatusLabel from its first-band
                // texts to its both-band texts.
                if (Percentage == 100)//Finished One Cal
                {
                        if (CalCounter <= MaxNumCal)
                        {
                            CalCounter++;                                        
                        }
                    
                }
                else if(Percentage >0)
                {
                    if (HardwareCal.LoCals[MTEnum.IntSrcEnum.SRC1].CurrentCalBandPerform == MTEnum.HardwareCalBand.LowBand)
                    {
                        currentBand = "Low Band";

                    }
                    else if (HardwareCal.LoCals[MTEnum.IntSrcEnum.SRC1].CurrentCalBandPerform == MTEnum.HardwareCalBand.HighBand)
                    {
                        currentBand = "High Band";
                    }

                    calStatusLabel.Text = "Calibrating " + currentBand + "...";

                        
                }

            }
            
        }



        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The buttons, progress bar and status label moved in InitializeComponent are inherited
        /// and must already exist when it runs.
        /// </summary>
        public OneBandLOLevelCalDlg()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer texts of instrucLabel1 to instrucLabel3 are overwritten by updateThisForm
        /// on each subscribe; instrucLabel4 and decripLabel keep theirs.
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
            this.calStatusLabel.TabIndex = 0;
            // 
            // percentageLabel
            // 
            this.percentageLabel.Location = new System.Drawing.Point(475, 192);
            this.percentageLabel.TabIndex = 0;
            // 
            // calProgressBar
            // 
            this.calProgressBar.Location = new System.Drawing.Point(72, 182);
            this.calProgressBar.TabIndex = 0;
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
            this.decripLabel.Size = new System.Drawing.Size(327, 13);
            this.decripLabel.TabIndex = 0;
            this.decripLabel.Text = "This calibration ensures the absolute LO power level on the source. ";
            // 
            // instrucLabel2
            // 
            this.instrucLabel2.AutoSize = true;
            this.instrucLabel2.Location = new System.Drawing.Point(36, 108);
            this.instrucLabel2.Name = "instrucLabel2";
            this.instrucLabel2.Size = new System.Drawing.Size(479, 13);
            this.instrucLabel2.TabIndex = 0;
            this.instrucLabel2.Text = "2.  Connect appropriate pad to the power sensor.  Please refer to HW cal procedur" +
                "e for more details.\r\n";
            // 
            // instrucLabel3
            // 
            this.instrucLabel3.AutoSize = true;
            this.instrucLabel3.Location = new System.Drawing.Point(36, 130);
            this.instrucLabel3.Name = "instrucLabel3";
            this.instrucLabel3.Size = new System.Drawing.Size(196, 13);
            this.instrucLabel3.TabIndex = 0;
            this.instrucLabel3.Text = "3.  Connect the sensor to high band LO.";
            // 
            // OneBandLOLevelCalDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(548, 297);
            this.Name = "OneBandLOLevelCalDlg";
            this.Text = "Src LO Level Cal";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }

        private Label instrucLabel1;
        private Label instrucLabel0;
        private Label decripLabel;
        public Label label1;
        private Label instrucLabel3;
        private Label instrucLabel4;
        private Label instrucLabel2;
    }
}
