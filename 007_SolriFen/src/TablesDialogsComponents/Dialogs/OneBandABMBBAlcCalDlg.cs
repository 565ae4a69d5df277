/*
 * Runs a single-band Modular-BB ALC calibration dialog for one port or for both ports. When events
 * are subscribed, the base subscriptions are set up first, then updateThisForm rewrites the
 * instruction text, window title and description labels for the selected Port on the UI thread.
 * startALCCal maps Port and FreqRange to middle-tier enums and assigns power meter channels for
 * the chosen band. It then sets NumRepeatPort, launches the one-port or both-port calibration and
 * finally hands off to base.startALCCal. Port, FreqRange, calType, CalStep and AlcCalPorts are not
 * declared here; this class only reads or fills them.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class OneBandABMBBAlcCalDlg : BaseALCMBBCalDlg
    {
        #region Windows Forms Designer generated code
        private Button button2;
        private Button button1;
        private Label label8;
        private ProgressBar progressBar1;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        public Label instrucLabel3;
        private Label instrucLabel4;
        private Label instrucLabel1;
        private Label instrucLabel0;
        public Label instrucLabel2;
        public Label descripLabel2;
        public Label descripLabel1;
        private System.ComponentModel.IContainer components = null;

        public OneBandABMBBAlcCalDlg()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Calls the base first, then refreshes the labels only when subscribing; controls may only
        /// be touched on the UI thread, so Invoke is used when called from another thread, and
        /// unsubscribing adds nothing here.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                if (InvokeRequired)
                    Invoke(new MethodInvoker(updateThisForm));
                else
                    updateThisForm();
            }
            else
            {
            }
        }

        private void updateThisForm()
        {

            // Runs before the switch, which copies Descrip1 and Descrip2 into the description
            // labels.
            getDialogDecrip();
            String  powerMeter;
            // The frequency range is decoded to a band and then to the power meter text spliced
            // into instruction 2.
            decodeCalBand( decodeFreqRange(FreqRange), out powerMeter);

            // Both asks for two sensors, A on pod port 1 and B on port 2, matching the channel
            // assignment in startALCCal; Port1 and Port2 share a branch that names the port by its
            // enum name, so Port1 gives the title "Port1 Modular-BB ALC Cal (" + calType + ")";
            // any other Port value leaves the designer text and title as they were.
            switch (this.Port)
            {
                case MTEnum.CalPort.Both:
                    instrucLabel2.Text = "2.  Preset, Zero, and Calibrate the power meter with " + powerMeter + "sensors.";
                    instrucLabel3.Text = "3.  Connect the sensor on A to the microwave pod port 1 and the sensor on B to the microwave pod port 2.";
                    this.Text = "Modular-BB ALC Cal Both Ports (" + this.calType + ")";
                    descripLabel1.Text = Descrip1;
                    descripLabel2.Text = Descrip2;
                    break;
                case MTEnum.CalPort.Port1:
                case MTEnum.CalPort.Port2:
                    instrucLabel2.Text = "2.  Preset, Zero, and Calibrate the power meter with " + powerMeter + "sensor.";
                    instrucLabel3.Text = "3.  Connect the sensor to the microwave pod " + Port.ToString() + ".";
                    this.Text = Port.ToString() + " Modular-BB ALC Cal (" + this.calType + ")";
                    descripLabel1.Text = Descrip1;
                    descripLabel2.Text = Descrip2;
                    break;
                
            }
            // All five instruction labels are enabled whichever branch ran.
            instrucLabel0.Enabled = true;
            instrucLabel1.Enabled = true;
            instrucLabel2.Enabled = true;
            instrucLabel3.Enabled = true;
            instrucLabel4.Enabled = true;

        }

        /// <summary>
        /// Prepares the per-port channel table and starts the hardware calibration;
        /// base.startALCCal is called only after the Perform call returns.
        /// </summary>
        protected override void startALCCal()
        {

            MTEnum.PortNumberEnum myPort = decodeCalPort(Port);

            MTEnum.LowHighCalBand myFreqBand = decodeFreqRange(FreqRange);

            switch (Port)
            {
                case MTEnum.CalPort.Port1:
                case MTEnum.CalPort.Port2:

                    // A single port is measured once on channel A; only the table entry for the
                    // band in FreqRange is set, so the other band's channel keeps its earlier
                    // value.
                    NumRepeatPort = 1;
                    
                    if (FreqRange == MTEnum.HardwareCalBand.High)
                        AlcCalPorts[myPort].HighBandPowerMeterChannel = MTEnum.PowerMeterChannel.A;//O=A, 1=B
                    else
                        AlcCalPorts[myPort].LowBandPowerMeterChannel = MTEnum.PowerMeterChannel.A;//O=A, 1=B

                    HardwareCal.ModularBBAlcCal.PerformOnePortLowOrHighBand(CalStep, myPort, myFreqBand);
                    break;
                case MTEnum.CalPort.Both:

                    // Both ports are done together, port 1 on channel A and port 2 on channel B,
                    // matching the wiring told in instrucLabel3.
                    NumRepeatPort = 2;//port 1 and port 2

                    // firstPort and secondPort are members, not locals, so these values remain
                    // after this call.
                    firstPort = MTEnum.PortNumberEnum.Port1;
                    secondPort = MTEnum.PortNumberEnum.Port2;

                    if (FreqRange == MTEnum.HardwareCalBand.High)
                    {
                        AlcCalPorts[firstPort].HighBandPowerMeterChannel = MTEnum.PowerMeterChannel.A;//O=A, 1=B
                        AlcCalPorts[secondPort].HighBandPowerMeterChannel = MTEnum.PowerMeterChannel.B;//O=A, 1=B
                    }
                    else
                    {
                        AlcCalPorts[firstPort].LowBandPowerMeterChannel = MTEnum.PowerMeterChannel.A;//O=A, 1=B
                        AlcCalPorts[secondPort].LowBandPowerMeterChannel = MTEnum.PowerMeterChannel.B;//O=A, 1=B
                    }

                    HardwareCal.ModularBBAlcCal.PerformBothPortsLowOrHighBand(CalStep, firstPort, secondPort, myFreqBand);
                    break;
                
            }

            // Reached for any Port value, even one that matched no case and started no
            // calibration.
            base.startALCCal();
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
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.descripLabel2 = new System.Windows.Forms.Label();
            this.descripLabel1 = new System.Windows.Forms.Label();
            this.instrucLabel3 = new System.Windows.Forms.Label();
            this.instrucLabel2 = new System.Windows.Forms.Label();
            this.instrucLabel4 = new System.Windows.Forms.Label();
            this.instrucLabel1 = new System.Windows.Forms.Label();
            this.instrucLabel0 = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            this.warningLabel.Location = new System.Drawing.Point(54, 200);
            this.startCalButton.Location = new System.Drawing.Point(168, 269);
            this.closeButton.Location = new System.Drawing.Point(437, 269);
            this.abortCalButton.Location = new System.Drawing.Point(249, 269);
            this.calStatusLabel.Location = new System.Drawing.Point(52, 242);
            // 
            // percentageLabel
            // 
            this.percentageLabel.Location = new System.Drawing.Point(467, 216);
            this.calProgressBar.Location = new System.Drawing.Point(55, 216);
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.instrucLabel3);
            this.scrollablePanel.Controls.Add(this.instrucLabel2);
            this.scrollablePanel.Controls.Add(this.instrucLabel4);
            this.scrollablePanel.Controls.Add(this.instrucLabel1);
            this.scrollablePanel.Controls.Add(this.instrucLabel0);
            this.scrollablePanel.Controls.Add(this.descripLabel2);
            this.scrollablePanel.Controls.Add(this.descripLabel1);
            this.scrollablePanel.Size = new System.Drawing.Size(539, 299);
            this.scrollablePanel.Controls.SetChildIndex(warningLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(calProgressBar, 0);
            this.scrollablePanel.Controls.SetChildIndex(percentageLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(calStatusLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.descripLabel1, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.descripLabel2, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel0, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel1, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel4, 0);
            this.scrollablePanel.Controls.SetChildIndex(startCalButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(abortCalButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(closeButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel2, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel3, 0);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(539, 299);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(539, 324);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(195, 284);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 24;
            this.button2.Text = "Abort Cal";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(97, 285);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 23;
            this.button1.Text = "Start Cal";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(460, 243);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(30, 13);
            this.label8.TabIndex = 22;
            this.label8.Text = "0.0%";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(57, 233);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(397, 23);
            this.progressBar1.TabIndex = 21;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(23, 199);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(229, 13);
            this.label7.TabIndex = 20;
            this.label7.Text = "4.  Select <Start Cal> to perform the calibration.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(22, 173);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(446, 13);
            this.label6.TabIndex = 19;
            this.label6.Text = "3.  Connect the power meter to the dedicated GPIB interface, and the power sensor" +
                " to port 1.";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(22, 148);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(411, 13);
            this.label5.TabIndex = 18;
            this.label5.Text = "2.  Create and active the power meter\'s cal factor list for the power sensor bei" +
                "ng used.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 123);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(230, 13);
            this.label4.TabIndex = 17;
            this.label4.Text = "1.  Preset, Zero, and Calibrate the power meter.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(22, 94);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "Instructions:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "system stability.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(509, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Source ALC Calibration consists of serveral sub calibrations that ensure accurat" +
                "e output power and overall ";
            // 
            // descripLabel2
            // 
            this.descripLabel2.AutoSize = true;
            this.descripLabel2.Location = new System.Drawing.Point(11, 47);
            this.descripLabel2.Name = "descripLabel2";
            this.descripLabel2.Size = new System.Drawing.Size(50, 13);
            this.descripLabel2.TabIndex = 0;
            this.descripLabel2.Text = "stability.  ";
            // 
            // descripLabel1
            // 
            this.descripLabel1.AutoSize = true;
            this.descripLabel1.Location = new System.Drawing.Point(11, 25);
            this.descripLabel1.Name = "descripLabel1";
            this.descripLabel1.Size = new System.Drawing.Size(504, 13);
            this.descripLabel1.TabIndex = 0;
            this.descripLabel1.Text = "ALC Calibration consists of serveral sub calibrations that ensure accurate outpu" +
                "t power and overall system";
            // 
            // instrucLabel3
            // 
            this.instrucLabel3.AutoSize = true;
            this.instrucLabel3.Location = new System.Drawing.Point(18, 154);
            this.instrucLabel3.Name = "instrucLabel3";
            this.instrucLabel3.Size = new System.Drawing.Size(291, 13);
            this.instrucLabel3.TabIndex = 0;
            this.instrucLabel3.Text = "3.  Connect the power sensors to the microwave pod  PortX.";
            // 
            // instrucLabel2
            // 
            this.instrucLabel2.AutoSize = true;
            this.instrucLabel2.Location = new System.Drawing.Point(18, 128);
            this.instrucLabel2.Name = "instrucLabel2";
            this.instrucLabel2.Size = new System.Drawing.Size(341, 13);
            this.instrucLabel2.TabIndex = 0;
            this.instrucLabel2.Text = "2.  Preset, Zero, and Calibrate the power meter with the power sensors.";
            // 
            // instrucLabel4
            // 
            this.instrucLabel4.AutoSize = true;
            this.instrucLabel4.Location = new System.Drawing.Point(18, 180);
            this.instrucLabel4.Name = "instrucLabel4";
            this.instrucLabel4.Size = new System.Drawing.Size(225, 13);
            this.instrucLabel4.TabIndex = 0;
            this.instrucLabel4.Text = "4.  Press <Start Cal> to perform the calibration.";
            // 
            // instrucLabel1
            // 
            this.instrucLabel1.AutoSize = true;
            this.instrucLabel1.Location = new System.Drawing.Point(18, 104);
            this.instrucLabel1.Name = "instrucLabel1";
            this.instrucLabel1.Size = new System.Drawing.Size(296, 13);
            this.instrucLabel1.TabIndex = 0;
            this.instrucLabel1.Text = "1.  Connect the power meter to the dedicated GPIB interface.";
            // 
            // instrucLabel0
            // 
            this.instrucLabel0.AutoSize = true;
            this.instrucLabel0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.instrucLabel0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.instrucLabel0.Location = new System.Drawing.Point(18, 80);
            this.instrucLabel0.Name = "instrucLabel0";
            this.instrucLabel0.Size = new System.Drawing.Size(77, 13);
            this.instrucLabel0.TabIndex = 0;
            this.instrucLabel0.Text = "Instructions:";
            // 
            // OneBandABMBBAlcCalDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(539, 324);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "OneBandABMBBAlcCalDlg";
            this.Text = "ALC Calibration";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.progressBar1, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.Controls.SetChildIndex(this.button2, 0);
            this.Controls.SetChildIndex(this.toolStripContainer, 0);
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
