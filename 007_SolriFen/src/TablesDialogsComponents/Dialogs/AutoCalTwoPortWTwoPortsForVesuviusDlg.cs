/*
 * Dialog for a two-port autocal setup that uses configuration A only. It sets the thru type
 * (internal or true thru), the module orientation for port DUT_T2T1 and high-sensitivity mode.
 * SubscribeEvents reads the active channel's calibrator, hooks the backwards and true-thru events,
 * marks cal B unused and fills the controls. updateThisForm also turns auto-sense off and sets the
 * stored orientation to not backwards. OK writes the controls back to the middle tier.
 * doNotUpdateUI stays true during that write, so the event handlers do not reload the controls
 * while values change. SendCommit is set at the end even if the write failed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AC_MiddleTier;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

using System.IO;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class AutoCalTwoPortWTwoPortsForVesuviusDlg : BaseRFCalDialogControl2
    {


        /// <summary>
        /// Written to CALA's cal type on OK; nothing shown here changes it from S11_And_S21.
        /// </summary>
        private MTEnum.TwoPortCalType m_eCalTypeCalAConfig = MTEnum.TwoPortCalType.S11_And_S21;


       private AC_MiddleTierPublic.PostProcessing.Calibration.IAutoCalConfigColl m_ConfigColl;
       private AC_MiddleTierPublic.PostProcessing.Calibration.IAutoCalParams CalA
       {
         get
         {
           return m_ConfigColl[MTEnum.CalXConfig.A];
         }
       }
       /// <summary>
       /// The port whose backwards flag updateModuleOrient displays; defaults to DUT_T2T1 through
       /// calPort.
       /// </summary>
       public AC_MiddleTierPublic.MTEnum.CalPort CalPort
       {
         get
         {
           return calPort;
         } 
         set
         {
           calPort = value;
         }
       }
        #region member variables
        protected System.Windows.Forms.GroupBox calAGrpBox;
        protected System.Windows.Forms.GroupBox calAThruRecipInfoGrpBox;
        private System.Windows.Forms.Button calAThruInfoButton;
        private System.Windows.Forms.RadioButton calATrueThruSel;
        private System.Windows.Forms.RadioButton calAInternalThruSel;
        private System.Windows.Forms.GroupBox calAmoduleOrientGroupBox;
        private System.Windows.Forms.RadioButton calALeftPortYSel;
        private System.Windows.Forms.RadioButton calALeftPortXSel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.CheckBox highSensitivityCheckBox;
  
 
        private MTEnum.CalPort calPort = MTEnum.CalPort.DUT_T2T1;


    /// <summary>
    /// check for UI input so we don't get a multitude of events
    /// </summary>
    bool doNotUpdateUI = false;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public AutoCalTwoPortWTwoPortsForVesuviusDlg()
        {
            InitializeComponent();
        }
        #endregion

        #region button Events
        //-------------------------------------------------------------------------
        //  when this button is clicked we open another dialog box that explains the
        //  through
        //-------------------------------------------------------------------------
        private void calAThruInfoButton_Click(object sender, System.EventArgs e)
        {
            // The base class's changeDialog_Click opens the dialog named in subDialogName, so the
            // name must be set first.
            subDialogName = "ThruInfoDialog";
            changeDialog_Click(sender, e);
        }


        #endregion
        //-------------------------------------------------------------------------
        //  this even handler is hooked up  to both the internal and true thru
        //  control.  This method enables/disables the true thru info button when
        // one or the other is clicked
        //-------------------------------------------------------------------------
        private void ThruRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            // Checked is ignored: any event from Internal Thru, checking or unchecking, hides the
            // info button, and any from True Thru shows it.
            string whichControl = ((RadioButton)sender).Name;

            if (whichControl == "calAInternalThruSel")
            {
                calAThruInfoButton.Visible = false;
            }
            else
            {
                calAThruInfoButton.Visible = true;
            }
       
        }
        /// <summary>
    /// Update autocal modules, given the approriate input
    /// </summary>
    private void updateAutocalConfig()
    {

      try{
        // If either configuration is missing, nothing is written, but okButton_Click still sets
        // SendCommit.
        if (m_ConfigColl[MTEnum.CalXConfig.A] != null &&
          m_ConfigColl[MTEnum.CalXConfig.B] != null){

          // The cal A port is always DUT_T2T1, matching the port used for the orientation flag
          // below.
          Channels.ActiveChannel.TransmisionReflection.RFCalibrator.TwoPortCalSubSet.SetCalAPort(MTEnum.TransmissionPort.DUT_T2T1);

          Channels.ActiveChannel.TransmisionReflection.RFCalibrator.TwoPortCalSubSet[MTEnum.CalNum.CALA].CalType = m_eCalTypeCalAConfig;
          m_ConfigColl[MTEnum.CalXConfig.A].IsAdapterRemovalMode = false;        


          if (calATrueThruSel.Checked)
            m_ConfigColl[MTEnum.CalXConfig.A].TrueReciprocalSetup = MTEnum.TrueReciprocal.TrueThru;
          else
            m_ConfigColl[MTEnum.CalXConfig.A].TrueReciprocalSetup = MTEnum.TrueReciprocal.InternalThru;

          // updateThisForm always enables this group, so the orientation is written on every OK
          // that reaches here.
          if (calAmoduleOrientGroupBox.Enabled){
            // Left = Port 1 means not backwards; Right = Port 1 means backwards, as in
            // updateModuleOrient.
            if (calALeftPortXSel.Checked){
              m_ConfigColl[MTEnum.CalXConfig.A].SetACBoxBackwards(MTEnum.CalPort.DUT_T2T1, false);
            }
            else{
              m_ConfigColl[MTEnum.CalXConfig.A].SetACBoxBackwards(MTEnum.CalPort.DUT_T2T1, true);
            }
          }


            // default the port sense to OFF.  do not allow them to choose
          Channels.ActiveChannel.TransmisionReflection.RFCalibrator.ACParams.useAutoSense = false;
          
        }
      }
      catch (Exception e){
        // Rethrown so okButton_Click logs it; updateHighSensitivityMode is then skipped.
        throw e;
      }
    }

    private void okButton_Click(object sender, System.EventArgs e)
    {
      // Blocks the backwards and true-thru handlers until finally clears the flag.
      doNotUpdateUI = true;
      try
      {
        updateAutocalConfig();
        // Runs only if updateAutocalConfig did not throw.
        updateHighSensitivityMode();
      }
      catch (Exception exc)
      {
        WriteErrorToEventLog("Error in AutoCalTwoPortWTwoPorts Setup Dialog: " + exc.Message);
      }
      finally
      {      
        SendCommit = true; 
        doNotUpdateUI = false;
      }
    }
   
      private void updateHighSensitivityCheckBox()
      {


          // Loads the checkbox from the calibrator; updateHighSensitivityMode is the reverse on
          // OK.
          if (MTCalibrator.HighSensitivityMode)
              highSensitivityCheckBox.Checked = true;
          else
              highSensitivityCheckBox.Checked = false;
      }

      private void updateHighSensitivityMode()
      {
          if (highSensitivityCheckBox.Checked)
              MTCalibrator.HighSensitivityMode = true;
          else
              MTCalibrator.HighSensitivityMode = false;
      }

        /// <summary>
        /// close the dialog
        /// </summary>
        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// sub and unsubscribe to the events we send from MT
        /// </summary>
        /// <param name="subscribe"></param>
        protected override void SubscribeEvents(bool subscribe)
        {
            
            m_ConfigColl = Channels.ActiveChannel.TransmisionReflection.RFCalibrator.AutoCalConfigColl;
            CurrentApp = Channels.ActiveChannel.CurrentApplication; 
            MTCalibrator = Channels.ActiveChannel.TransmisionReflection.RFCalibrator;
            
            if (subscribe == true)
            {
                try
                {
                    // Keeps the radio buttons in step when these parameters change elsewhere,
                    // unless doNotUpdateUI is set.
                    MTCalibrator.ACParams.ACBoxBackwardsEvent += new EventHandler(ACParams_ACBoxBackwardsEvent);
                    MTCalibrator.ACParams.useTrueThruEvent += new EventHandler(ACParams_useTrueThruEvent);

                    Channels.ActiveChannel.TransmisionReflection.RFCalibrator.TwoPortCalSubSet.SetCalBIsUsed(false);
                    updateThisForm();

                }
                catch (Exception exc)
                {
                    // If this fails, the controls keep their designer defaults: Internal Thru and
                    // Left = Port 1.
                    WriteErrorToEventLog("Exception caught in subscribeEvents of AutoCalFourPortDlg", exc);
                }

            }
            else
            {

              MTCalibrator.ACParams.ACBoxBackwardsEvent -=  new EventHandler(ACParams_ACBoxBackwardsEvent);
              MTCalibrator.ACParams.useTrueThruEvent -= new EventHandler(ACParams_useTrueThruEvent);
            }
        }


        void ACParams_useTrueThruEvent(object sender, EventArgs e)
        {
            // Skipped while OK is writing, so the controls keep the values being saved.
            if (!doNotUpdateUI)
            {
                updateTrueThru();
            }
        }

        void MTCalibrator_CalTypeEvent(object sender, EventArgs e)
        {
            if (!doNotUpdateUI)
            {
                updateCalType();
            }
        }


        void ACParams_ACBoxBackwardsEvent(object sender, EventArgs e)
        {
            if (!doNotUpdateUI)
            {
                updateModuleOrient();
            }
        }
 
        #region update  from middle tier

        /// <summary>
        /// update all form controls
        /// </summary>
        private void updateThisForm()
        {

            // Radio buttons are set from the current middle-tier values before the orientation
            // flag is reset below.
            updateHighSensitivityCheckBox();
            updateTrueThru();
            updateModuleOrient();
            MTCalibrator.ACParams.useAutoSense = false;
            // Enabled here so updateAutocalConfig writes the orientation chosen on screen.
            this.calAmoduleOrientGroupBox.Enabled = true;

            //   the 4-port module can't be flipped, so set it
            this.m_ConfigColl[MTEnum.CalXConfig.A].SetACBoxBackwards(MTEnum.CalPort.DUT_T2T1,false);
        }



        private void updateCalType()
        {


        }

      /// <summary>
      /// Anything other than TrueThru shows as Internal Thru with the info button hidden.
      /// </summary>
      private void updateTrueThru()
      {
        if (CalA.TrueReciprocalSetup == MTEnum.TrueReciprocal.TrueThru)
        {
          this.calATrueThruSel.Checked = true;
          this.calAThruInfoButton.Visible = true;

        }
        else
        {
          this.calAInternalThruSel.Checked = true;
          this.calAThruInfoButton.Visible =  false;
        }
      }


        private void updateModuleOrient()
        {

          // Uses CalPort (default DUT_T2T1); updateThisForm has not yet reset the flag, so the
          // earlier value is shown.
          bool bIsBackwards = this.CalA.GetACBoxBackwards(CalPort);

          // Not backwards selects Left = Port 1; backwards selects Right = Port 1.
          if (!bIsBackwards)
          {
            this.calALeftPortXSel.Checked = true;
          }
          else
          {
            this.calALeftPortYSel.Checked = true;
          }

        }

        #endregion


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
      /// Designer layout; both thru radios share ThruRadioButton_CheckedChanged, and the defaults
      /// are Internal Thru and Left = Port 1.
      /// </summary>
      private void InitializeComponent()
      {
        this.calAGrpBox = new System.Windows.Forms.GroupBox();
        this.highSensitivityCheckBox = new System.Windows.Forms.CheckBox();
        this.calAmoduleOrientGroupBox = new System.Windows.Forms.GroupBox();
        this.calALeftPortYSel = new System.Windows.Forms.RadioButton();
        this.calALeftPortXSel = new System.Windows.Forms.RadioButton();
        this.calAThruRecipInfoGrpBox = new System.Windows.Forms.GroupBox();
        this.calAThruInfoButton = new System.Windows.Forms.Button();
        this.calATrueThruSel = new System.Windows.Forms.RadioButton();
        this.calAInternalThruSel = new System.Windows.Forms.RadioButton();
        this.cancelButton = new System.Windows.Forms.Button();
        this.okButton = new System.Windows.Forms.Button();
        this.scrollablePanel.SuspendLayout();
        this.toolStripContainer.ContentPanel.SuspendLayout();
        this.toolStripContainer.SuspendLayout();
        this.calAGrpBox.SuspendLayout();
        this.calAmoduleOrientGroupBox.SuspendLayout();
        this.calAThruRecipInfoGrpBox.SuspendLayout();
        this.SuspendLayout();
        // 
        // scrollablePanel
        // 
        this.scrollablePanel.Controls.Add(this.cancelButton);
        this.scrollablePanel.Controls.Add(this.okButton);
        this.scrollablePanel.Controls.Add(this.calAGrpBox);
        this.scrollablePanel.Size = new System.Drawing.Size(436, 299);
        // 
        // toolStripContainer.ContentPanel
        // 
        this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(436, 299);
        this.toolStripContainer.Size = new System.Drawing.Size(436, 299);
        // 
        // calAGrpBox
        // 
        this.calAGrpBox.Controls.Add(this.highSensitivityCheckBox);
        this.calAGrpBox.Controls.Add(this.calAmoduleOrientGroupBox);
        this.calAGrpBox.Controls.Add(this.calAThruRecipInfoGrpBox);
        this.calAGrpBox.Location = new System.Drawing.Point(10, 19);
        this.calAGrpBox.Name = "calAGrpBox";
        this.calAGrpBox.Size = new System.Drawing.Size(398, 219);
        this.calAGrpBox.TabIndex = 26;
        this.calAGrpBox.TabStop = false;
        // 
        // highSensitivityCheckBox
        // 
        this.highSensitivityCheckBox.AutoSize = true;
        this.highSensitivityCheckBox.Location = new System.Drawing.Point(14, 185);
        this.highSensitivityCheckBox.Name = "highSensitivityCheckBox";
        this.highSensitivityCheckBox.Size = new System.Drawing.Size(231, 17);
        this.highSensitivityCheckBox.TabIndex = 29;
        this.highSensitivityCheckBox.Text = "High Sensitivity (Extended Dynamic Range)";
        this.highSensitivityCheckBox.UseVisualStyleBackColor = true;
        // 
        // calAmoduleOrientGroupBox
        // 
        this.calAmoduleOrientGroupBox.Controls.Add(this.calALeftPortYSel);
        this.calAmoduleOrientGroupBox.Controls.Add(this.calALeftPortXSel);
        this.calAmoduleOrientGroupBox.Location = new System.Drawing.Point(14, 117);
        this.calAmoduleOrientGroupBox.Name = "calAmoduleOrientGroupBox";
        this.calAmoduleOrientGroupBox.Size = new System.Drawing.Size(365, 52);
        this.calAmoduleOrientGroupBox.TabIndex = 28;
        this.calAmoduleOrientGroupBox.TabStop = false;
        this.calAmoduleOrientGroupBox.Text = "Orientation";
        // 
        // calALeftPortYSel
        // 
        this.calALeftPortYSel.AutoSize = true;
        this.calALeftPortYSel.Location = new System.Drawing.Point(198, 19);
        this.calALeftPortYSel.Name = "calALeftPortYSel";
        this.calALeftPortYSel.Size = new System.Drawing.Size(154, 17);
        this.calALeftPortYSel.TabIndex = 2;
        this.calALeftPortYSel.Text = "Right = Port 1, Left = Port 2";
        this.calALeftPortYSel.UseVisualStyleBackColor = true;
        // 
        // calALeftPortXSel
        // 
        this.calALeftPortXSel.AutoSize = true;
        this.calALeftPortXSel.Checked = true;
        this.calALeftPortXSel.Location = new System.Drawing.Point(9, 19);
        this.calALeftPortXSel.Name = "calALeftPortXSel";
        this.calALeftPortXSel.Size = new System.Drawing.Size(154, 17);
        this.calALeftPortXSel.TabIndex = 1;
        this.calALeftPortXSel.TabStop = true;
        this.calALeftPortXSel.Text = "Left = Port 1, Right = Port 2";
        this.calALeftPortXSel.UseVisualStyleBackColor = true;
        // 
        // calAThruRecipInfoGrpBox
        // 
        this.calAThruRecipInfoGrpBox.Controls.Add(this.calAThruInfoButton);
        this.calAThruRecipInfoGrpBox.Controls.Add(this.calATrueThruSel);
        this.calAThruRecipInfoGrpBox.Controls.Add(this.calAInternalThruSel);
        this.calAThruRecipInfoGrpBox.Location = new System.Drawing.Point(14, 30);
        this.calAThruRecipInfoGrpBox.Name = "calAThruRecipInfoGrpBox";
        this.calAThruRecipInfoGrpBox.Size = new System.Drawing.Size(365, 72);
        this.calAThruRecipInfoGrpBox.TabIndex = 26;
        this.calAThruRecipInfoGrpBox.TabStop = false;
        this.calAThruRecipInfoGrpBox.Text = "Through Setup";
        // 
        // calAThruInfoButton
        // 
        this.calAThruInfoButton.Location = new System.Drawing.Point(198, 41);
        this.calAThruInfoButton.Name = "calAThruInfoButton";
        this.calAThruInfoButton.Size = new System.Drawing.Size(94, 23);
        this.calAThruInfoButton.TabIndex = 6;
        this.calAThruInfoButton.Text = "Thru Info";
        this.calAThruInfoButton.UseVisualStyleBackColor = true;
        this.calAThruInfoButton.Click += new System.EventHandler(this.calAThruInfoButton_Click);
        // 
        // calATrueThruSel
        // 
        this.calATrueThruSel.AutoSize = true;
        this.calATrueThruSel.Location = new System.Drawing.Point(198, 19);
        this.calATrueThruSel.Name = "calATrueThruSel";
        this.calATrueThruSel.Size = new System.Drawing.Size(72, 17);
        this.calATrueThruSel.TabIndex = 5;
        this.calATrueThruSel.Text = "True Thru";
        this.calATrueThruSel.UseVisualStyleBackColor = true;
        this.calATrueThruSel.CheckedChanged += new System.EventHandler(this.ThruRadioButton_CheckedChanged);
        // 
        // calAInternalThruSel
        // 
        this.calAInternalThruSel.AutoSize = true;
        this.calAInternalThruSel.Checked = true;
        this.calAInternalThruSel.Location = new System.Drawing.Point(9, 19);
        this.calAInternalThruSel.Name = "calAInternalThruSel";
        this.calAInternalThruSel.Size = new System.Drawing.Size(85, 17);
        this.calAInternalThruSel.TabIndex = 4;
        this.calAInternalThruSel.TabStop = true;
        this.calAInternalThruSel.Text = "Internal Thru";
        this.calAInternalThruSel.UseVisualStyleBackColor = true;
        this.calAInternalThruSel.CheckedChanged += new System.EventHandler(this.ThruRadioButton_CheckedChanged);
        // 
        // cancelButton
        // 
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(241, 258);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.TabIndex = 32;
        this.cancelButton.Text = "Cancel";
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
        // 
        // okButton
        // 
        this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.okButton.Location = new System.Drawing.Point(143, 258);
        this.okButton.Name = "okButton";
        this.okButton.Size = new System.Drawing.Size(75, 23);
        this.okButton.TabIndex = 31;
        this.okButton.Text = "OK";
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new System.EventHandler(this.okButton_Click);
        // 
        // AutoCalTwoPortWTwoPortsForVesuviusDlg
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.ClientSize = new System.Drawing.Size(436, 299);
        this.Name = "AutoCalTwoPortWTwoPortsForVesuviusDlg";
        this.Text = "Modify 1-Path 2-Port Autocal Setup";
        this.scrollablePanel.ResumeLayout(false);
        this.toolStripContainer.ContentPanel.ResumeLayout(false);
        this.toolStripContainer.ResumeLayout(false);
        this.toolStripContainer.PerformLayout();
        this.calAGrpBox.ResumeLayout(false);
        this.calAGrpBox.PerformLayout();
        this.calAmoduleOrientGroupBox.ResumeLayout(false);
        this.calAmoduleOrientGroupBox.PerformLayout();
        this.calAThruRecipInfoGrpBox.ResumeLayout(false);
        this.calAThruRecipInfoGrpBox.PerformLayout();
        this.ResumeLayout(false);

      }

      #endregion

    }
}
