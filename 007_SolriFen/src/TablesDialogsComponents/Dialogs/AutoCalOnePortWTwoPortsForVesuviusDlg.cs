/*
 * Dialog for a one-port autocal setup that lets the user pick which side of the module is port 1,
 * stored in autocal configuration A. When SubscribeEvents(true) runs, it reads the active
 * channel's calibrator and configuration collection, hooks two calibrator events, marks cal B
 * unused, and sets the orientation radio buttons from configuration A's backwards flag for TransX.
 * OK writes the choice back: port TransX and the backwards flag go into configuration A,
 * configuration B is marked unused, auto-sense is turned off, and the calibrator's cal type and
 * port selection are set. SubscribeEvents must run before CalA or OK are used, because both go
 * through m_ConfigColl.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AC_MiddleTier;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;



namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class AutoCalOnePortWTwoPortsForVesuviusDlg : BaseRFCalDialogControl2
    {


       /// <summary>
       /// Null until SubscribeEvents runs; CalA and updateAutocalConfig index it directly.
       /// </summary>
       private AC_MiddleTierPublic.PostProcessing.Calibration.IAutoCalConfigColl m_ConfigColl;
       private AC_MiddleTierPublic.PostProcessing.Calibration.IAutoCalParams CalA
       {
         get
         {
           return m_ConfigColl[MTEnum.CalXConfig.A];
         }
       }

        #region member variables
 
        private System.Windows.Forms.GroupBox moduleOrientGroupBox;
        private System.Windows.Forms.Panel port1Panel;
        private System.Windows.Forms.RadioButton port1RightSel;
        private System.Windows.Forms.RadioButton port1LeftSel;
        private System.Windows.Forms.Label port1LO;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public AutoCalOnePortWTwoPortsForVesuviusDlg()
        {
            InitializeComponent();
        }
        #endregion
    
        /// <summary>
        /// sub and unsubscribe to the events we send from MT
        /// </summary>
        /// <param name="subscribe"></param>
        protected override void SubscribeEvents(bool subscribe)
        {

          // Fetched before the subscribe branch, so unsubscribing also detaches from the
          // calibrator of the channel that is active now.
          m_ConfigColl = Channels.ActiveChannel.TransmisionReflection.RFCalibrator.AutoCalConfigColl;

            CurrentApp = Channels.ActiveChannel.CurrentApplication; 
            MTCalibrator = Channels.ActiveChannel.TransmisionReflection.RFCalibrator;

            if (subscribe == true)
            {
                try
                {
                     MTCalibrator.CalTypeEvent += new System.EventHandler(MTCalibrator_CalTypeEvent);
                     MTCalibrator.CalPortSelectionEvent += new System.EventHandler(MTCalibrator_CalPortSelectionEvent);

                    // Done before updateThisForm, so cal B is already marked unused when the form
                    // loads its values.
                    Channels.ActiveChannel.TransmisionReflection.RFCalibrator.TwoPortCalSubSet.SetCalBIsUsed(false);
                    updateThisForm();
                } 
                catch (Exception exc)
                {
                    // Any failure here leaves the designer default, Left = Port 1, selected.
                    WriteErrorToEventLog("Exception caught in subscribeEvents of AutoCalFourPortDlg", exc);
                }
            }
            else
            {
                // Removing a newly built delegate works because delegates compare equal by target
                // and method.
                MTCalibrator.CalTypeEvent -= new System.EventHandler(MTCalibrator_CalTypeEvent);
                MTCalibrator.CalPortSelectionEvent -= new System.EventHandler(MTCalibrator_CalPortSelectionEvent);
            }
        }

        void MTCalibrator_CalTypeEvent(object sender, EventArgs e)
        {
        }

        void MTCalibrator_CalPortSelectionEvent(object sender, EventArgs e)
        {
        }


        private void UpdateAutoSenseUI()
        {
           
        }


        private void UpdatePortOrientationUI()
        {
            // A backwards module means the right connector is port 1, so true selects Right and
            // false selects Left.
            bool isBackwards = CalA.GetACBoxBackwards(MTEnum.CalPort.TransX);

            if (isBackwards)
            {
                port1RightSel.Checked = true;
            }
            else
            {
                port1LeftSel.Checked = true;
            }


        }

        private void UpdateSelectedPorts()
        {
        }

        private void updateThisForm()
        {
            // Both configurations must exist; if either is missing, the controls keep their
            // designer defaults.
            if (null != this.m_ConfigColl[MTEnum.CalXConfig.A] && null != this.m_ConfigColl[MTEnum.CalXConfig.B])
            {
              UpdateAutoSenseUI();
              UpdateSelectedPorts();
              UpdatePortOrientationUI();
            }
        }


        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private bool ValidatePortSelection()
        {
            return true;

        }

        private MTEnum.CalPort GetCalPort()
        {
            // Always TransX, the only port this dialog offers.
            MTEnum.CalPort calPort = MTEnum.CalPort.TransX; 
  

            return calPort;
        }

        private void okButton_Click(object sender, System.EventArgs e)
        {
            if (!ValidatePortSelection())
            {
                MessageBox.Show(this, "At least one port must be selected.", "Not Allowed.",
                  MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // updateMTVariable catches its own exceptions, so the dialog closes even if
                // writing failed.
                updateMTVariable();

                this.Close();
                
            }
        }


    /// <summary>
    /// Update autocal params, given the approriate input from the window
    /// </summary>
    private void updateAutocalConfig()
    {
          m_ConfigColl[MTEnum.CalXConfig.A].CalPortSelection = GetCalPort();
          m_ConfigColl[MTEnum.CalXConfig.B].CalUsed = false;

        // Right = Port 1 checked is stored as backwards true, the reverse of
        // UpdatePortOrientationUI.
        CalA.SetACBoxBackwards(MTEnum.CalPort.TransX, this.port1RightSel.Checked);
        Channels.ActiveChannel.TransmisionReflection.RFCalibrator.ACParams.useAutoSense = false;
    

        // The cal type is set after the configuration fields, so the calibrator receives it with
        // configuration A already filled in.
        MTCalibrator.CalType = MTEnum.CalType.AutoTwoPort_S11S21;

    }

    /// <summary>
    /// update the MT variables for the current selections
    /// </summary>
    private void updateMTVariable()
    {
      try
      {

        updateAutocalConfig();
       MTEnum.CalPort newPorts = GetCalPort();
        CalA.CalPortSelection = newPorts;
        
        // Keeps the calibrator's port selection equal to configuration A's, both TransX.
        MTCalibrator.PortSelection = newPorts;

      }
      catch (Exception exc)
      {
        WriteErrorToEventLog("Error in updatingMTVaribles of autocalOnePortWTwoPorts params: " + exc.Message);
      }
      finally
      {
        // Set in finally, so a commit is requested even when an exception was logged.
        SendCommit = true;
      }
    }

        #region Clean-UP Code
        /// <summary>
        /// Clean up resources
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
        {
          if( disposing ){
                  if(components != null)
                      components.Dispose();
                }
          base.Dispose( disposing );
          }

      /// <summary>
      /// Designer layout; Left = Port 1 starts checked until updateThisForm reads the stored flag.
      /// </summary>
      private void InitializeComponent()
      {
        this.moduleOrientGroupBox = new System.Windows.Forms.GroupBox();
        this.port1Panel = new System.Windows.Forms.Panel();
        this.port1RightSel = new System.Windows.Forms.RadioButton();
        this.port1LeftSel = new System.Windows.Forms.RadioButton();
        this.port1LO = new System.Windows.Forms.Label();
        this.cancelButton = new System.Windows.Forms.Button();
        this.okButton = new System.Windows.Forms.Button();
        this.scrollablePanel.SuspendLayout();
        this.toolStripContainer.ContentPanel.SuspendLayout();
        this.toolStripContainer.SuspendLayout();
        this.moduleOrientGroupBox.SuspendLayout();
        this.port1Panel.SuspendLayout();
        this.SuspendLayout();
        // 
        // scrollablePanel
        // 
        this.scrollablePanel.Controls.Add(this.cancelButton);
        this.scrollablePanel.Controls.Add(this.okButton);
        this.scrollablePanel.Controls.Add(this.moduleOrientGroupBox);
        this.scrollablePanel.Size = new System.Drawing.Size(512, 153);
        // 
        // toolStripContainer.ContentPanel
        // 
        this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(512, 153);
        this.toolStripContainer.Size = new System.Drawing.Size(512, 153);
        // 
        // moduleOrientGroupBox
        // 
        this.moduleOrientGroupBox.Controls.Add(this.port1Panel);
        this.moduleOrientGroupBox.Location = new System.Drawing.Point(21, 21);
        this.moduleOrientGroupBox.Name = "moduleOrientGroupBox";
        this.moduleOrientGroupBox.Size = new System.Drawing.Size(459, 65);
        this.moduleOrientGroupBox.TabIndex = 6;
        this.moduleOrientGroupBox.TabStop = false;
        this.moduleOrientGroupBox.Text = "Orientation";
        // 
        // port1Panel
        // 
        this.port1Panel.Controls.Add(this.port1RightSel);
        this.port1Panel.Controls.Add(this.port1LeftSel);
        this.port1Panel.Controls.Add(this.port1LO);
        this.port1Panel.Location = new System.Drawing.Point(15, 16);
        this.port1Panel.Name = "port1Panel";
        this.port1Panel.Size = new System.Drawing.Size(438, 31);
        this.port1Panel.TabIndex = 0;
        // 
        // port1RightSel
        // 
        this.port1RightSel.AutoSize = true;
        this.port1RightSel.Location = new System.Drawing.Point(176, 5);
        this.port1RightSel.Name = "port1RightSel";
        this.port1RightSel.Size = new System.Drawing.Size(90, 17);
        this.port1RightSel.TabIndex = 2;
        this.port1RightSel.Text = "Right = Port 1";
        this.port1RightSel.UseVisualStyleBackColor = true;
        // 
        // port1LeftSel
        // 
        this.port1LeftSel.AutoSize = true;
        this.port1LeftSel.Checked = true;
        this.port1LeftSel.Location = new System.Drawing.Point(75, 5);
        this.port1LeftSel.Name = "port1LeftSel";
        this.port1LeftSel.Size = new System.Drawing.Size(83, 17);
        this.port1LeftSel.TabIndex = 1;
        this.port1LeftSel.TabStop = true;
        this.port1LeftSel.Text = "Left = Port 1";
        this.port1LeftSel.UseVisualStyleBackColor = true;
        // 
        // port1LO
        // 
        this.port1LO.AutoSize = true;
        this.port1LO.Location = new System.Drawing.Point(3, 9);
        this.port1LO.Name = "port1LO";
        this.port1LO.Size = new System.Drawing.Size(59, 13);
        this.port1LO.TabIndex = 0;
        this.port1LO.Text = "Port 1 Cal: ";
        // 
        // cancelButton
        // 
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(237, 109);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.TabIndex = 11;
        this.cancelButton.Text = "Cancel";
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
        // 
        // okButton
        // 
        this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.okButton.Location = new System.Drawing.Point(139, 109);
        this.okButton.Name = "okButton";
        this.okButton.Size = new System.Drawing.Size(75, 23);
        this.okButton.TabIndex = 10;
        this.okButton.Text = "OK";
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new System.EventHandler(this.okButton_Click);
        // 
        // AutoCalOnePortWTwoPortsForVesuviusDlg
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.ClientSize = new System.Drawing.Size(512, 153);
        this.Name = "AutoCalOnePortWTwoPortsForVesuviusDlg";
        this.Text = "Modify 1-Port AutoCal Setup";
        this.scrollablePanel.ResumeLayout(false);
        this.toolStripContainer.ContentPanel.ResumeLayout(false);
        this.toolStripContainer.ResumeLayout(false);
        this.toolStripContainer.PerformLayout();
        this.moduleOrientGroupBox.ResumeLayout(false);
        this.port1Panel.ResumeLayout(false);
        this.port1Panel.PerformLayout();
        this.ResumeLayout(false);

      }

      #endregion

    }
}
