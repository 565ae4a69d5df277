/*
 * Collects a port and starts a source ALC level verification through the troubleshooting ALC
 * verify control. Becoming visible binds CurrentApp to the active channel's application and sets
 * the port box from the control's current PortUse; no events are hooked. Start reads the port
 * choice, always passes false for fixed gain, and calls Perform with the LevelVerification type,
 * handling middle-tier errors the same way as the Level DAC sweep dialog.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class SrcALCVerificationDlg : BaseDialogControl
    {
        #region members
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Label instrucLabel4;
        private System.Windows.Forms.ComboBox selectPortSel;
        private System.Windows.Forms.Label selectPortLabel;
        private System.Windows.Forms.Label instrucLabel3;
        /// <summary>
        /// Resolved through SystemControl on each access, so updateLocalVariables and the Start
        /// handler may see different objects if the diagnostics control changes between them.
        /// </summary>
        public ITSAlcVerifyConfig ALCVerifyControl
        {
            get { return SystemControl.Diagnostics.TroubleShooting.AlcVerifyControl; }
        }
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion //Members

        #region Constructor / Destructor

        public SrcALCVerificationDlg()
        {
            // Required designer support
            InitializeComponent();
        }

        #endregion //Constructor

        #region Operations

        /// <summary>
        /// Only the showing case does work; the empty else branch has nothing to undo because no
        /// events are subscribed here.
        /// </summary>
        protected virtual void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                updateLocalVariables();
            }
            else
            {
            }
        }

        //--------------------------------------------------------
        private void updateLocalVariables()
        {
            //Port Use
            if (ALCVerifyControl.PortUse == MTEnum.PortNumberEnum.Port1)
            {
                // Port1 selects item "1"; every other port value selects item "2".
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
            // Skipped while Channels is null; otherwise each show refreshes the port box and each
            // hide calls SubscribeEvents(false), which does nothing.
            if (Channels != null)
            {
                SubscribeEvents(Visible);
            }
        }

        private void startButton_Click(object sender, EventArgs e)
        {
            MTEnum.PortNumberEnum portuse = MTEnum.PortNumberEnum.Port1;
            //Not fix gain mode - not used for this kind of verification
            bool fixGainMode = false;
            // This combo box allows typed text, so SelectedIndex can be -1. Index 0 or typed text "1"
            // selects Port1; anything else selects Port2.
            try
            {
                // Get port target value and name
                if (selectPortSel.SelectedIndex == 0 ||
                    (selectPortSel.SelectedIndex == -1 && selectPortSel.Text.Trim() == "1"))
                {
                    portuse = MTEnum.PortNumberEnum.Port1;
                }
                else
                {
                    portuse = MTEnum.PortNumberEnum.Port2;
                }
                //Call middletier function
                ALCVerifyControl.Perform(fixGainMode, portuse, MTEnum.TSALCVerifyTypeEnum.LevelVerification);
            }
            catch (AC_MiddleTierPublic.VNAException.VNASystemException vnaEx)
            {
                // ProcessTimeout ends silently, PowerMeterNotDetected shows an error box, and all
                // other codes are written to the event log with the exception's full text.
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
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                // Runs after success or any caught error, so SendCommit is set on every Start
                // click.
                SendCommit = true;
            }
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

        /// <summary>
        /// Unlike the Level DAC dialog, the port box keeps the default editable style and starts
        /// with Text "1" until updateLocalVariables sets a selected index.
        /// </summary>
        private void InitializeComponent()
        {
            this.cancelButton = new System.Windows.Forms.Button();
            this.startButton = new System.Windows.Forms.Button();
            this.instrucLabel4 = new System.Windows.Forms.Label();
            this.selectPortSel = new System.Windows.Forms.ComboBox();
            this.selectPortLabel = new System.Windows.Forms.Label();
            this.instrucLabel3 = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.instrucLabel3);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.startButton);
            this.scrollablePanel.Controls.Add(this.instrucLabel4);
            this.scrollablePanel.Controls.Add(this.selectPortSel);
            this.scrollablePanel.Controls.Add(this.selectPortLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(417, 144);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(417, 144);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(417, 169);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(223, 124);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // startButton
            // 
            this.startButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.startButton.Location = new System.Drawing.Point(108, 124);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(75, 23);
            this.startButton.TabIndex = 2;
            this.startButton.Text = "Start";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // instrucLabel4
            // 
            this.instrucLabel4.AutoSize = true;
            this.instrucLabel4.Location = new System.Drawing.Point(29, 76);
            this.instrucLabel4.Name = "instrucLabel4";
            this.instrucLabel4.Size = new System.Drawing.Size(351, 26);
            this.instrucLabel4.TabIndex = 0;
            this.instrucLabel4.Text = "3. Connect the sensor to VNA port specified above, and press <Start> to \r\n    beg" +
                "in measurement.";
            // 
            // selectPortSel
            // 
            this.selectPortSel.FormattingEnabled = true;
            this.selectPortSel.Items.AddRange(new object[] {
            "1",
            "2"});
            this.selectPortSel.Location = new System.Drawing.Point(109, 11);
            this.selectPortSel.Name = "selectPortSel";
            this.selectPortSel.Size = new System.Drawing.Size(60, 21);
            this.selectPortSel.TabIndex = 1;
            this.selectPortSel.Text = "1";
            // 
            // selectPortLabel
            // 
            this.selectPortLabel.AutoSize = true;
            this.selectPortLabel.Location = new System.Drawing.Point(29, 14);
            this.selectPortLabel.Name = "selectPortLabel";
            this.selectPortLabel.Size = new System.Drawing.Size(73, 13);
            this.selectPortLabel.TabIndex = 0;
            this.selectPortLabel.Text = "1. Select port ";
            // 
            // instrucLabel3
            // 
            this.instrucLabel3.AutoSize = true;
            this.instrucLabel3.Location = new System.Drawing.Point(29, 48);
            this.instrucLabel3.Name = "instrucLabel3";
            this.instrucLabel3.Size = new System.Drawing.Size(371, 13);
            this.instrucLabel3.TabIndex = 0;
            this.instrucLabel3.Text = "2. Connect power sensor to power meter channel A, and calibrate the sensor.";
            // 
            // SrcALCVerificationDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(417, 169);
            this.Name = "SrcALCVerificationDlg";
            this.Text = "Source ALC Verification";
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
