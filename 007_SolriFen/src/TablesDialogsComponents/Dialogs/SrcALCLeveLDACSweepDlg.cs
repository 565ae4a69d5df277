/*
 * Collects a port, a CW frequency in MHz and a gain mode, then starts a source ALC Level DAC sweep
 * through the troubleshooting ALC verify control. Each time the dialog becomes visible it binds
 * CurrentApp to the active channel's application, loads limits, step, CW value, gain mode and port
 * into the controls, and hooks the CW frequency event; hiding it removes that hook. Edits to the
 * frequency box go straight back to the application in Hz, widening the sweep range when needed.
 * Start reads the port and gain controls and calls Perform with the LevelDAC type.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
	public class SrcALCLeveLDACSweepDlg : BaseDialogControl
	{
		#region members
		private System.Windows.Forms.Label selectPortLabel;
		private System.Windows.Forms.Label enterCWFreqLabel;
        private System.Windows.Forms.Label instrucLabel5;
        private System.Windows.Forms.ComboBox selectPortSel;
        private System.Windows.Forms.Label selectGainModeLabel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.GroupBox gainModeGroupBox;
        private System.Windows.Forms.RadioButton fixGainModeRadioButton;
        private System.Windows.Forms.RadioButton nonFixGainModeRadioButton;
        private System.Windows.Forms.NumericUpDown enterCWFreq;
        private System.Windows.Forms.Label instrucLabel4;
        /// <summary>
        /// Read through SystemControl on every access rather than cached, so each use sees whatever
        /// control the diagnostics object holds at that moment.
        /// </summary>
        public ITSAlcVerifyConfig ALCVerifyControl
        {
            get { return SystemControl.Diagnostics.TroubleShooting.AlcVerifyControl;}
        }
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion //Members

		#region Constructor / Destructor

		public SrcALCLeveLDACSweepDlg()
		{
			// Required designer support
			InitializeComponent();  
		}

		#endregion //Constructor

		#region Operations

        /// <summary>
        /// Subscribing and unsubscribing must see the same CurrentApp, because removal targets
        /// whichever application the field holds at hide time; a fresh delegate can remove the
        /// earlier one because delegates compare equal by target and method.
        /// </summary>
        protected virtual void SubscribeEvents(bool subscribe)
        {
			if (subscribe)
			{
				CurrentApp = Channels.ActiveChannel.CurrentApplication;
                updateLocalVariables();

                CurrentApp.LinearFrequencySweep.CwMode.CwFrequencyEvent += new EventHandler<ThreeParamEventArgs<double>>(CwMode_CwFrequencyEvent);
            }
			else
			{
                CurrentApp.LinearFrequencySweep.CwMode.CwFrequencyEvent -= new EventHandler<ThreeParamEventArgs<double>>(CwMode_CwFrequencyEvent);
			}
        }

        /// <summary>
        /// Ignores the event arguments and rereads CwFrequency from the application, dividing Hz by
        /// 1e6 for the MHz box, e.g. 2.4e9 becomes 2400. Assigning Value fires ValueChanged when
        /// the number differs, which writes the frequency back and turns CW mode on.
        /// </summary>
        void CwMode_CwFrequencyEvent(object sender, ThreeParamEventArgs<double> e)
        {
            enterCWFreq.Value = Convert.ToDecimal(CurrentApp.LinearFrequencySweep.CwMode.CwFrequency / 1e6);
        }

        //--------------------------------------------------------
        private void updateLocalVariables()
        {
            //Set Freq
            double cwFreq = CurrentApp.LinearFrequencySweep.CwMode.CwFrequency;
            // Limits are set before Value because NumericUpDown throws ArgumentOutOfRangeException
            // when Value falls outside Minimum and Maximum.
            enterCWFreq.Maximum = Convert.ToDecimal(SystemControl.Configuration.HighSrcFreq / 1e6);
            enterCWFreq.Minimum = Convert.ToDecimal(SystemControl.Configuration.LowSrcFreq / 1e6);

            // Segmented sweeps and sweeps with fewer than two points get a fixed step of 1 MHz,
            // which also keeps the divisor below from reaching zero.
            if ((CurrentApp.SweepType == MTEnum.SweepTypeEnum.SegmentedFrequencyList) ||
                (CurrentApp.SweepType == MTEnum.SweepTypeEnum.SegmentedFrequencyListPlot) ||
                (CurrentApp.LinearFrequencySweep.Frequency.NumPoints < 2))
            {
                enterCWFreq.Increment = 1;
            }
            else
            {
                // The step is one point spacing of the linear sweep: start 10 MHz, stop 1010 MHz
                // and 201 points give (1.01e9 - 1e7) / 200 = 5e6 Hz, shown as 5 MHz.
                double increment = (CurrentApp.LinearFrequencySweep.Frequency.StopFreq -
                    CurrentApp.LinearFrequencySweep.Frequency.StartFreq) /
                    (CurrentApp.LinearFrequencySweep.Frequency.NumPoints - 1);
                enterCWFreq.Increment = Convert.ToDecimal(increment / 1e6);

            }
            enterCWFreq.Value = Convert.ToDecimal(cwFreq / 1e6);

            if (ALCVerifyControl.EnableFixedGain)
            {
                fixGainModeRadioButton.Checked = true;
            }
            else
            {
                nonFixGainModeRadioButton.Checked = true;
            }
            //Port Use
            if (ALCVerifyControl.PortUse == MTEnum.PortNumberEnum.Port1)
            {
                // Index 0 holds item "1" and index 1 holds "2"; every port value other than Port1
                // shows as 2.
                selectPortSel.SelectedIndex = 0;
            }
            else
            {
                selectPortSel.SelectedIndex = 1;
            }
        }

        //---------------------------------------------------------------------------------------
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Visible is passed through, so showing subscribes and hiding unsubscribes; nothing
            // happens while Channels is null.
            if (Channels != null)
            {
                SubscribeEvents(Visible);
            }
        }

        private void startButton_Click(object sender, EventArgs e)
		{
			MTEnum.PortNumberEnum portuse = MTEnum.PortNumberEnum.Port1;
            bool fixGainMode = true;

			try
			{
				// Get port target value and name
				if (selectPortSel.SelectedIndex == 0)
				{
					portuse = MTEnum.PortNumberEnum.Port1;
				}
				else
				{
					portuse = MTEnum.PortNumberEnum.Port2;
				}

                if (fixGainModeRadioButton.Checked)
                {
                    fixGainMode = true;
                }
                else
                {
                    fixGainMode = false;
                }
                //Call middletier function
                ALCVerifyControl.Perform(fixGainMode, portuse, MTEnum.TSALCVerifyTypeEnum.LevelDAC);

            }
            catch (AC_MiddleTierPublic.VNAException.VNASystemException vnaEx)
            {
                // A timeout is dropped without any message, a missing power meter is reported to
                // the user, and any other error code is logged with the full exception text.
                switch (vnaEx.ErrorCode)
                {
                    case AC_MiddleTierPublic.VNAException.ExceptionEnum.ProcessTimeout:
                        break;

                    case AC_MiddleTierPublic.VNAException.ExceptionEnum.PowerMeterNotDetected:
                        MessageBox.Show(this, "Power meter was not detected.  Calibration will be terminated.",
                            "Power Meter Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        WriteErrorToEventLog("Error When Trigger LO Cal:" + vnaEx.ToString());
                        break;
                }
            }
			catch(Exception ex)
			{
				WriteErrorToEventLog(ex.Message);
			}
            finally
            {
                // In finally, so SendCommit is set whether Perform returns or throws.
                SendCommit = true;                          
            }
		}

        private void enterCWFreq_ValueChanged(object sender, EventArgs e)
        {
            // The box holds MHz and the application takes Hz: 1500.25 becomes 1.50025e9.
            double cw_Freq = (Convert.ToDouble(enterCWFreq.Value)) * 1e6;
		    try
		    {
			    CurrentApp.LinearFrequencySweep.CwMode.IsCwOn = true;
			
			    //Check start stop range
			    if(cw_Freq < CurrentApp.LinearFrequencySweep.Frequency.StartFreq)
			    {
				    // The sweep range is only widened, never narrowed, so the CW point lies within
				    // it: a start of 100 MHz with a CW entry of 50 MHz moves start to 50 MHz.
				    CurrentApp.LinearFrequencySweep.Frequency.StartFreq = cw_Freq;
			    }

			    if(cw_Freq > CurrentApp.LinearFrequencySweep.Frequency.StopFreq)
			    {
                    CurrentApp.LinearFrequencySweep.Frequency.StopFreq = cw_Freq;
			    }

			    // Assigned after the range check so the new CW frequency already lies between
			    // start and stop when applied.
			    CurrentApp.LinearFrequencySweep.CwMode.CwFrequency = cw_Freq;
		    }
		    catch(Exception ex)
		    {
			    WriteErrorToEventLog(ex.Message);
		    }
            finally
            {
                SendCommit = true;
            }
        }


		protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
		{
            base.numericEntries_Leave_Generic(sender, e);
		}
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);

        }

        private void InitializeComponent()
        {
            this.selectPortLabel = new System.Windows.Forms.Label();
            this.selectPortSel = new System.Windows.Forms.ComboBox();
            this.instrucLabel5 = new System.Windows.Forms.Label();
            this.enterCWFreqLabel = new System.Windows.Forms.Label();
            this.fixGainModeRadioButton = new System.Windows.Forms.RadioButton();
            this.nonFixGainModeRadioButton = new System.Windows.Forms.RadioButton();
            this.gainModeGroupBox = new System.Windows.Forms.GroupBox();
            this.startButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.selectGainModeLabel = new System.Windows.Forms.Label();
            this.enterCWFreq = new System.Windows.Forms.NumericUpDown();
            this.instrucLabel4 = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.gainModeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.enterCWFreq)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.instrucLabel4);
            this.scrollablePanel.Controls.Add(this.enterCWFreq);
            this.scrollablePanel.Controls.Add(this.selectGainModeLabel);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.startButton);
            this.scrollablePanel.Controls.Add(this.gainModeGroupBox);
            this.scrollablePanel.Controls.Add(this.enterCWFreqLabel);
            this.scrollablePanel.Controls.Add(this.instrucLabel5);
            this.scrollablePanel.Controls.Add(this.selectPortSel);
            this.scrollablePanel.Controls.Add(this.selectPortLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(421, 237);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(421, 237);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(421, 262);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // selectPortLabel
            // 
            this.selectPortLabel.AutoSize = true;
            this.selectPortLabel.Location = new System.Drawing.Point(21, 22);
            this.selectPortLabel.Name = "selectPortLabel";
            this.selectPortLabel.Size = new System.Drawing.Size(73, 13);
            this.selectPortLabel.TabIndex = 0;
            this.selectPortLabel.Text = "1. Select port ";
            // 
            // selectPortSel
            // 
            this.selectPortSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selectPortSel.FormattingEnabled = true;
            this.selectPortSel.Items.AddRange(new object[] {
            "1",
            "2"});
            this.selectPortSel.Location = new System.Drawing.Point(101, 19);
            this.selectPortSel.Name = "selectPortSel";
            this.selectPortSel.Size = new System.Drawing.Size(60, 21);
            this.selectPortSel.TabIndex = 1;
            // 
            // instrucLabel5
            // 
            this.instrucLabel5.AutoSize = true;
            this.instrucLabel5.Location = new System.Drawing.Point(21, 182);
            this.instrucLabel5.Name = "instrucLabel5";
            this.instrucLabel5.Size = new System.Drawing.Size(351, 26);
            this.instrucLabel5.TabIndex = 0;
            this.instrucLabel5.Text = "5. Connect the sensor to VNA port specified above, and press <Start> to \r\n    beg" +
                "in measurement.";
            // 
            // enterCWFreqLabel
            // 
            this.enterCWFreqLabel.AutoSize = true;
            this.enterCWFreqLabel.Location = new System.Drawing.Point(21, 52);
            this.enterCWFreqLabel.Name = "enterCWFreqLabel";
            this.enterCWFreqLabel.Size = new System.Drawing.Size(146, 13);
            this.enterCWFreqLabel.TabIndex = 0;
            this.enterCWFreqLabel.Text = "2. Enter CW frequency (MHz)";
            // 
            // fixGainModeRadioButton
            // 
            this.fixGainModeRadioButton.AutoSize = true;
            this.fixGainModeRadioButton.Checked = true;
            this.fixGainModeRadioButton.Location = new System.Drawing.Point(28, 19);
            this.fixGainModeRadioButton.Name = "fixGainModeRadioButton";
            this.fixGainModeRadioButton.Size = new System.Drawing.Size(93, 17);
            this.fixGainModeRadioButton.TabIndex = 1;
            this.fixGainModeRadioButton.TabStop = true;
            this.fixGainModeRadioButton.Text = "Fix Gain Mode";
            this.fixGainModeRadioButton.UseVisualStyleBackColor = true;
            // 
            // nonFixGainModeRadioButton
            // 
            this.nonFixGainModeRadioButton.AutoSize = true;
            this.nonFixGainModeRadioButton.Location = new System.Drawing.Point(151, 19);
            this.nonFixGainModeRadioButton.Name = "nonFixGainModeRadioButton";
            this.nonFixGainModeRadioButton.Size = new System.Drawing.Size(116, 17);
            this.nonFixGainModeRadioButton.TabIndex = 2;
            this.nonFixGainModeRadioButton.TabStop = true;
            this.nonFixGainModeRadioButton.Text = "Non-Fix Gain Mode";
            this.nonFixGainModeRadioButton.UseVisualStyleBackColor = true;
            // 
            // gainModeGroupBox
            // 
            this.gainModeGroupBox.Controls.Add(this.fixGainModeRadioButton);
            this.gainModeGroupBox.Controls.Add(this.nonFixGainModeRadioButton);
            this.gainModeGroupBox.Location = new System.Drawing.Point(24, 94);
            this.gainModeGroupBox.Name = "gainModeGroupBox";
            this.gainModeGroupBox.Size = new System.Drawing.Size(325, 51);
            this.gainModeGroupBox.TabIndex = 3;
            this.gainModeGroupBox.TabStop = false;
            // 
            // startButton
            // 
            this.startButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.startButton.Location = new System.Drawing.Point(111, 223);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(75, 23);
            this.startButton.TabIndex = 4;
            this.startButton.Text = "Start";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(225, 223);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // selectGainModeLabel
            // 
            this.selectGainModeLabel.AutoSize = true;
            this.selectGainModeLabel.Location = new System.Drawing.Point(21, 78);
            this.selectGainModeLabel.Name = "selectGainModeLabel";
            this.selectGainModeLabel.Size = new System.Drawing.Size(101, 13);
            this.selectGainModeLabel.TabIndex = 0;
            this.selectGainModeLabel.Text = "3. Select gain mode";
            // 
            // enterCWFreq
            // 
            this.enterCWFreq.DecimalPlaces = 6;
            this.enterCWFreq.Location = new System.Drawing.Point(175, 50);
            this.enterCWFreq.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.enterCWFreq.Name = "enterCWFreq";
            this.enterCWFreq.Size = new System.Drawing.Size(139, 20);
            this.enterCWFreq.TabIndex = 2;
            this.enterCWFreq.Value = new decimal(new int[] {
            7,
            0,
            0,
            131072});
            this.enterCWFreq.ValueChanged += new System.EventHandler(this.enterCWFreq_ValueChanged);
            this.enterCWFreq.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // instrucLabel4
            // 
            this.instrucLabel4.AutoSize = true;
            this.instrucLabel4.Location = new System.Drawing.Point(21, 157);
            this.instrucLabel4.Name = "instrucLabel4";
            this.instrucLabel4.Size = new System.Drawing.Size(371, 13);
            this.instrucLabel4.TabIndex = 0;
            this.instrucLabel4.Text = "4. Connect power sensor to power meter channel A, and calibrate the sensor.\r\n";
            // 
            // SrcALCLeveLDACSweepDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(421, 262);
            this.Name = "SrcALCLeveLDACSweepDlg";
            this.Text = "Source ALC Level DAC Sweep";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.gainModeGroupBox.ResumeLayout(false);
            this.gainModeGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.enterCWFreq)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

	}
}
