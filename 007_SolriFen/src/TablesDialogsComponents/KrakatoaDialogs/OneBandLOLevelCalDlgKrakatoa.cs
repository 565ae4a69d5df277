/*
 * Provides the dialog that runs the source LO level calibration on the Internal1 LO, for the low
 * band, the high band or both. CalBand picks the instruction text when events are subscribed.
 * startCal then sets the power meter channels and calls Perform for that band. When both bands
 * run, the progress and status overrides split one bar into two halves and use CalCounter to tell
 * which band is in progress. Power meter errors come in through an event that may be raised off
 * the UI thread, so they are stored in a field and shown on the form's thread.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using System.ComponentModel;
using System.Resources;
using SolriFen.TablesDialogsComponents.Dialogs;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace SolriFen.TablesDialogsComponents.KrakatoaDialogs
{
    public class OneBandLOLevelCalDlgKrakatoa : BaseHardwareCalDialogControl
    {
       
        HardwareCalBand calBand;

        /// <summary>
        /// Set this before SubscribeEvents(true), which reads it to load the instructions. startCal
        /// treats any value other than HighBand or LowBand as a two-band run.
        /// </summary>
        public HardwareCalBand CalBand
        {
            get { return calBand; }
            set { calBand = value; }
        }
        /// <summary>
        /// The port, band and power meter GPIB address that the tethered LO cal menu chooses, as
        /// the ALC cal dialogs take them.
        /// </summary>
        public CalPort Port;
        public HardwareCalBand FreqRange;
        public int PowerMeterAddress = 13;
        /// <summary>
        /// Carries the error from the event handler to displayPowerMeterErrorMessage, which takes
        /// no parameters so that it fits a MethodInvoker.
        /// </summary>
        PowerMeterError powerMeterError;
        Label instrucLabel1;
        Label instrucLabel0;
        Label decripLabel;
        public Label label1;
        Label instrucLabel3;
        Label instrucLabel4;
        Label instrucLabel2;
        
        /// <summary>
        /// Counts the bands finished in a two-band run: 0 while the first band runs and 1 while the
        /// second runs. startCal resets it and UpdatePercentage advances it when a band reports 100
        /// percent.
        /// </summary>
        internal int CalCounter = 0;
        /// <summary>
        /// Holds 1 for a single-band run and 2 otherwise. startCal sets it, and it decides whether
        /// the progress and status overrides hand off to the base class.
        /// </summary>
        int MaxNumCal = 2;
        /// <summary>
        /// Recorded while the first band of a two-band run is reported, and reused in the final
        /// status text after the second band.
        /// </summary>
        public string firstBand = "";
        public string secondBand = "";

        private System.ComponentModel.IContainer components = null;
 
        public OneBandLOLevelCalDlgKrakatoa()
        {
            InitializeComponent();
        }
        protected override void resetLocalVariables()
        {
            base.resetLocalVariables();
            this.allowAbort(false);
        }

        /// <summary>
        /// Removing with a new delegate instance works because delegate equality compares target
        /// and method. Calls with true and false should stay paired so the handler is not attached
        /// twice.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                updateThisForm();
                HardwareCal.LoCals[IntSrcEnum.Internal1].PowerMeterErrorEvent +=
                    new EventHandler<TwoParamEventArgs<PowerMeterError, DisplayInfoType>>(OneBandLOLevelCalDlgKrakatoa_PowerMeterErrorEvent);
            }
            else
            {
                HardwareCal.LoCals[IntSrcEnum.Internal1].PowerMeterErrorEvent -=
                    new EventHandler<TwoParamEventArgs<PowerMeterError, DisplayInfoType>>(OneBandLOLevelCalDlgKrakatoa_PowerMeterErrorEvent);
            }
        }
        
        /// <summary>
        /// Only Arg1 is kept; the DisplayInfoType argument is ignored. BeginInvoke queues the
        /// display without blocking the thread that raised the event.
        /// </summary>
        void OneBandLOLevelCalDlgKrakatoa_PowerMeterErrorEvent(object sender, TwoParamEventArgs<PowerMeterError, DisplayInfoType> e)
        {
            powerMeterError = e.Arg1;
            if (this.InvokeRequired)
                this.BeginInvoke(new MethodInvoker(displayPowerMeterErrorMessage));
            else
                displayPowerMeterErrorMessage();
        }


        /// <summary>
        /// The two known errors show a stop message. Every case, including unknown errors, ends by
        /// calling allowAbort(false).
        /// </summary>
        void displayPowerMeterErrorMessage()
        {
            switch (powerMeterError)
            {
                case PowerMeterError.PowerMeterNotFoundException:
                    MessageBox.Show(this, "Power meter was not detected.  Calibration will be terminated.", "Power Meter Not Found", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    allowAbort(false); 
                    break;
                case PowerMeterError.PowerMeterOutOfRangeException:
                    MessageBox.Show(this, "Power sensor was out of range. Calibration will be terminated.", "Power Sensor Out of Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    allowAbort(false);
                    break;
                default:
                    allowAbort(false);
                    break;
            }
        }
            


        /// <summary>
        /// A band outside the three cases leaves the label text and title as they were.
        /// </summary>
        void updateThisForm()
        {
            switch (CalBand)
            {
                case HardwareCalBand.FullBand:
                    loadFullBandInstruction();
                    break;
                case HardwareCalBand.HighBand:
                    loadHighBandInstruction();
                    break;
                case HardwareCalBand.LowBand:
                    loadLowBandInstruction();
                    break;
                default:
                    break;
            }
        }



        /// <summary>
        /// Instructs the user to fit two sensors, with channel A on low band and channel B on high
        /// band, matching the channel assignment in the else branch of startCal.
        /// </summary>
        void loadFullBandInstruction()
        {
            this.instrucLabel1.Text = "1.  Preset, Zero, and Calibrate the power meter with power sensors.";
            this.instrucLabel2.Text = "2.  Connect appropriate pad to each power sensor.  Please refer to HW cal procedure for more details.";
            this.instrucLabel3.Text = "3.  Connect the sensor on channel A to low band LO, and on channel B to high band LO. ";
            this.Text = "Src LO level Cal ( Both Bands )";
        }

        void loadHighBandInstruction()
        {
            this.instrucLabel1.Text = "1.  Preset, Zero, and Calibrate the power meter with power sensor.";
            this.instrucLabel2.Text = "2.  Connect appropriate pad to the power sensor.  Please refer to HW cal procedure for more details.";
            this.instrucLabel3.Text = "3.  Connect the sensor to high band LO. ";
            this.Text = "Src LO Level Cal ( High Band )";
        }

        void loadLowBandInstruction()
        {
            this.instrucLabel1.Text = "1.  Preset, Zero, and Calibrate the power meter with power sensor.";
            this.instrucLabel2.Text = "2.  Connect appropriate pad to the power sensor.  Please refer to HW cal procedure for more details.";
            this.instrucLabel3.Text = "3.  Connect the sensor to LO. ";
            this.Text = "Src LO LevelCal";
        }



        /// <summary>
        /// For example, FullBand gives MaxNumCal 2, with the low band measured on channel A and the
        /// high band on channel B. A single band always uses channel A. CalCounter is reset first
        /// so that progress from an earlier run does not carry over.
        /// </summary>
        protected override void startCal()
        {
            try
            {
                CalCounter = 0; // we are at first calibration.
                if (CalBand == HardwareCalBand.HighBand)
                {
                    MaxNumCal = 1;
                  HardwareCal.LoCals[IntSrcEnum.Internal1].HighBandPowerMeterChannel =PowerMeterChannel.PowerMeterChannelA;
                }
                else if (CalBand == HardwareCalBand.LowBand)
                {
                    MaxNumCal = 1;
                    HardwareCal.LoCals[IntSrcEnum.Internal1].LowBandPowerMeterChannel =PowerMeterChannel.PowerMeterChannelA;
                }
                else  
                {
                    MaxNumCal = 2;
                    HardwareCal.LoCals[IntSrcEnum.Internal1].LowBandPowerMeterChannel =PowerMeterChannel.PowerMeterChannelA;
                    HardwareCal.LoCals[IntSrcEnum.Internal1].HighBandPowerMeterChannel =PowerMeterChannel.PowerMeterChannelB;
                }

                // The order in which Perform runs the bands is not fixed here. The status and
                // progress overrides read CurrentCalBandPerform to learn which band is running.
                HardwareCal.LoCals[IntSrcEnum.Internal1].Perform(CalBand);
            }
            catch (VNAException.VNASystemException vnaEx)
            {
                switch (vnaEx.ErrorCode)
                {
                    case VNAException.ExceptionEnum.USER_ABORTED_OPERATION:
                        // A user abort is the only path that passes true to allowAbort.
                        allowAbort(true);
                        break;
                    case VNAException.ExceptionEnum.POWER_METER_NOT_FOUND:
                        MessageBox.Show(this, "Power meter was not detected.  Calibration will be terminated.", "Power Meter Not Found", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        allowAbort(false); 
                        break;
                    default:
                        WriteErrorToEventLog("Error When Trigger LO Cal:" + vnaEx.ToString());
                        allowAbort(false);
                        break;
                }

            }
            catch (VNAException.VNAArgumentException vnaEx1)
            {
                WriteErrorToEventLog("Error When Trigger LO Cal" + vnaEx1.ToString());
                // Unlike the other failures, this path does not call allowAbort.
                MessageBox.Show(this, "Cannot perfom both band calibration with the current meter.  A meter with two sensor ports is required.", "Wrong Power Meter", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (System.Exception err)
            {
                WriteErrorToEventLog(err.Message);
            }
            finally {
                // Runs after success and after every caught failure.
                this.SendCommit = true;
            }

        }

        /// <summary>
        /// With two bands, the first report at CalCounter 0 records the band order from
        /// CurrentCalBandPerform. If that value is neither LowBand nor HighBand, firstBand and
        /// secondBand keep their earlier values. CalStatus values other than Succeed and Failed
        /// leave the label unchanged.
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
                    if (HardwareCal.LoCals[IntSrcEnum.Internal1].
                        CurrentCalBandPerform == HardwareCalBand.LowBand)
                    {
                        firstBand = "Low Band";
                        secondBand = "High Band";
                    }
                    else if (HardwareCal.LoCals[IntSrcEnum.Internal1].
                        CurrentCalBandPerform == HardwareCalBand.HighBand)
                    {
                        firstBand = "High Band";
                        secondBand = "Low Band";
                    }

                    switch (CalStatus)
                    {
                        case CalStatus.Succeed:
                            calStatusLabel.Text = firstBand + " Calibration Succeed";
                            break;
                        case CalStatus.Failed:
                            calStatusLabel.Text = firstBand + " Calibration Failed";
                            break;
                        default:
                            break;
                    }
                }
                else if (CalCounter == 1)
                {
                    // Reaching CalCounter 1 means the first band has already reported 100 percent.
                    // That is why a failure here is reported as the second band failing.
                    switch (CalStatus)
                    {
                        case CalStatus.Succeed:
                            calStatusLabel.Text = "Both Band Calibration Succeed";
                            break;
                        case CalStatus.Failed:
                            calStatusLabel.Text = firstBand + " Calibration Succeed; " + secondBand + " Calibration Failed";
                            break;
                        default:
                            break;
                    }
                }
                
            }

        }

        /// <summary>
        /// Maps two band percentages onto one bar. For example, CalCounter 0 with Percentage 60
        /// shows (0 + 60) / 2 = 30 %. CalCounter 1 with Percentage 40 shows (100 + 40) / 2 = 70 %.
        /// </summary>
        protected override void UpdatePercentage()
        {

            // This local hides the field of the same name, so the band name set here affects only
            // the "Calibrating" text, not the final status labels.
            string firstBand = "";
            
            
            if (MaxNumCal == 1)
            {
                base.UpdatePercentage();
            }
            else if (MaxNumCal == 2)
            {
                
                // The bar value is computed before CalCounter advances. So the first band's 100
                // percent shows 50 %, and only later updates fall in the second half.
                this.calProgressBar.Value = (CalCounter * 100 + Percentage) / MaxNumCal;

                this.percentageLabel.Text = this.calProgressBar.Value + " %";

                // After both bands report 100 percent, CalCounter reaches 2.
                if (Percentage == 100)
                {
                    if (CalCounter <= MaxNumCal)
                    { CalCounter++; }

                }
                else if (Percentage > 0)
                {
                    if (HardwareCal.LoCals[IntSrcEnum.Internal1].
                       CurrentCalBandPerform == HardwareCalBand.LowBand)
                    {
                        firstBand = "Low Band";
                    }
                    else if (HardwareCal.LoCals[IntSrcEnum.Internal1].
                       CurrentCalBandPerform == HardwareCalBand.HighBand)
                    {
                        firstBand = "High Band";
                    }
                    this.calStatusLabel.Text = "Calibrating " + firstBand + "...";
                }
                
            }



        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when called from Dispose(true), not from a finalizer.
            // The base dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.instrucLabel2.Text = "2.  Connect appropriate pad to the power sensor.  Please refer to HW cal procedu" +
                "re for more details.\r\n";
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
            // OneBandLOLevelCalDlgKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(548, 297);
            this.Name = "OneBandLOLevelCalDlgKrakatoa";
            this.Text = "Src LO Level Cal";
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
