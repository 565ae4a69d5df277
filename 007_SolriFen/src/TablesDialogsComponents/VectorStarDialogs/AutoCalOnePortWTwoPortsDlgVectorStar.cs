/*
 * Dialog for setting up a 1-port AutoCal on a two-port setup, where the user picks port 1, port 2
 * or both and a left/right module orientation for each port. SubscribeEvents, an override called
 * by the base class, reads the active channel's calibrator and AutoCal config collection, marks
 * CalB as unused and fills the form from CalA. It must run before CalA or updateThisForm are used,
 * because m_ConfigColl is only assigned there. On OK, the form checks that at least one port is
 * chosen, writes port selection, orientation and auto-sense back to the middle tier, and sets
 * SendCommit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using SolriFen.TablesDialogsComponents.Dialogs;
using AC_MiddleTierPublic;


namespace SolriFen.TablesDialogsComponents.VectorStarDialogs
{
  public class AutoCalOnePortWTwoPortsDlgVectorStar : SolriFen.TablesDialogsComponents.Dialogs.BaseRFCalDialogControl2
  {
    /// <summary>
    /// Null until SubscribeEvents assigns it; CalA, updateThisForm and updateAutocalConfig all
    /// index into it.
    /// </summary>
    private AC_MiddleTierPublic.PostProcessing.Calibration.IAutoCalConfigColl m_ConfigColl;

    /// <summary>
    /// Returns the AutoCal params for CalA.
    /// </summary>
    private AC_MiddleTierPublic.PostProcessing.Calibration.IAutoCalParams CalA
    {
      // Re-indexes the collection on every access, so it always reflects the collection's current
      // CalA entry.
      get { return m_ConfigColl[MTEnum.CalXConfig.CalA]; }
    }

    private System.Windows.Forms.GroupBox portSelectionGrpBox;
    private System.Windows.Forms.CheckBox port2Check;
    private System.Windows.Forms.CheckBox port1Check;
    private System.Windows.Forms.Label noteLO;

    private System.Windows.Forms.CheckBox autoSenseCheckBox;
    private System.Windows.Forms.GroupBox moduleOrientGroupBox;
    private System.Windows.Forms.Panel port2Panel;
    private System.Windows.Forms.RadioButton port2RightSel;
    private System.Windows.Forms.RadioButton port2LeftSel;
    private System.Windows.Forms.Label port2LO;
    private System.Windows.Forms.Panel port1Panel;
    private System.Windows.Forms.RadioButton port1RightSel;
    private System.Windows.Forms.RadioButton port1LeftSel;
    private System.Windows.Forms.Label port1LO;
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.Button okButton;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public AutoCalOnePortWTwoPortsDlgVectorStar()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      // When IsVesuvius and not IsKrakatoa, port 2 is forced off and hidden and the whole
      // selection group is disabled, leaving port 1 as the only choice. UpdateSelectedPorts keeps
      // the same rule when it refreshes.
      if( IsVesuvius && ! IsKrakatoa)
      {
        port1Check.Checked = true;
        port2Check.Checked = false;
        port2Check.Visible = false;
        portSelectionGrpBox.Enabled = false;

        port2Panel.Visible = false;
      }
    }

     private void port1Check_CheckedChanged(object sender, System.EventArgs e)
     {
       // A port's orientation radios can be edited only while that port is checked.
       if ( port1Check.Checked )
       {
           port1Panel.Enabled = true;
       }
       else
           port1Panel.Enabled = false;
     }

    private void port2Check_CheckedChanged(object sender, System.EventArgs e)
    {
      if ( port2Check.Checked )
      {
          port2Panel.Enabled = true;
      }
      else
          port2Panel.Enabled = false;
    }


    protected override void SubscribeEvents(bool subscribe)
    {
      // These are re-read from the active channel on both subscribe and unsubscribe, before the
      // branch.
      m_ConfigColl = Channels.ActiveChannel.TransmisionReflection.RFCalibrator.AutoCalConfigColl;

      CurrentApp = Channels.ActiveChannel.CurrentApplication;
      MTCalibrator = Channels.ActiveChannel.TransmisionReflection.RFCalibrator;

      if (subscribe)
      {
        try
        {
          // The -= lines below can remove these handlers, because delegate equality compares
          // target and method, not instance.
          MTCalibrator.CalTypeEvent += new EventHandler(MTCalibrator_CalTypeEvent);
          MTCalibrator.CalPortSelectionEvent += new EventHandler(MTCalibrator_CalPortSelectionEvent);

          // A 1-port cal here uses only CalA, so CalB is switched off as soon as the dialog
          // subscribes; updateAutocalConfig repeats this on OK.
          Channels.ActiveChannel.TransmisionReflection.RFCalibrator.TwoPortCalSubSet.SetCalBIsUsed(false);

          updateThisForm();
        }
        catch (Exception ex)
        {
          // Failures are logged and swallowed, so the form keeps whatever state it had, such as
          // the designer defaults.
          this.WriteErrorToEventLog("Exception caught in subscribeEvents of AutoCalFourPortDlg", ex);
        }
      }
      else
      {
        MTCalibrator.CalTypeEvent -= new EventHandler(MTCalibrator_CalTypeEvent);
        MTCalibrator.CalPortSelectionEvent -= new EventHandler(MTCalibrator_CalPortSelectionEvent);
      }

    }

    private void MTCalibrator_CalTypeEvent(object sender, EventArgs e)
    {

    }

    private void MTCalibrator_CalPortSelectionEvent(object sender, EventArgs e)
    {

    }

    private void UpdateAutoSenseUI()
    {
      // This overrides the designer's checked default. The change fires
      // autoSenseCheckBox_CheckedChanged, which re-enables moduleOrientGroupBox, so orientation
      // stays editable and useAutoSense is later written as false.
      autoSenseCheckBox.Checked = false;
      autoSenseCheckBox.Enabled = false;
    }

    /// <summary>
    /// Update the interface with current orientation settings.
    /// </summary>
    private void UpdatePortOrientationUI()
    {         
          // True from GetACBoxBackwards maps to the Right radio. Radios in the same panel are
          // exclusive, so checking one clears the other.
          bool useReversed = CalA.GetACBoxBackwards(MTEnum.CalPort.One);
          if (useReversed)
          {
            port1RightSel.Checked = true;
          }
          else
          {
            port1LeftSel.Checked = true;
          }

          if (CalA.GetACBoxBackwards(MTEnum.CalPort.Two))
          {
            port2RightSel.Checked = true;
          }
          else
          {
            port2LeftSel.Checked = true;
          }
    }

    private void UpdateSelectedPorts()
    {

      // The panel state is set explicitly because CheckedChanged does not fire when the value is
      // unchanged.
      port1Check.Checked = MTCalibrator.IsPortUsedInCal[MTEnum.PortNumberEnum.PortOne];
      if ( port1Check.Checked )
        port1Panel.Enabled = true;
      else 
        port1Panel.Enabled = false;

      port2Check.Checked = !(IsVesuvius && ! IsKrakatoa)
                           && MTCalibrator.IsPortUsedInCal[MTEnum.PortNumberEnum.PortTwo];
      if ( port2Check.Checked )
        port2Panel.Enabled = true;
      else
        port2Panel.Enabled = false;
    }


    private void updateThisForm()
    {

      // The refresh runs only when both CalA and CalB entries exist; otherwise the controls keep
      // their current values.
      if (null != m_ConfigColl[MTEnum.CalXConfig.CalA]
          && null != m_ConfigColl[MTEnum.CalXConfig.CalB])
      {
        UpdateAutoSenseUI();

        UpdateSelectedPorts();
        
        UpdatePortOrientationUI();

      }
        
      
    }

    private void cancelButton_Click(object sender, System.EventArgs e)
    {
      Close();
    }


      /// <summary>
      /// Returns true if at least one port is checked; okButton_Click refuses to proceed otherwise.
      /// </summary>
      private bool ValidatePortSelection()
      {
        if (port1Check.Checked)
          return true;


        if (port2Check.Checked)
          return true;

        return false;
      }


    /// <summary>
    /// Counts the checked ports to pick the enum. With port 1 unchecked and port 2 checked,
    /// PortTotal is 1 and port1 is false, so the result is Two. With both checked, it is
    /// Both_1_and_2. With none checked, it falls through to the default One, a case okButton_Click
    /// blocks beforehand.
    /// </summary>
    private MTEnum.CalPort GetCalPort()
    {
      MTEnum.CalPort portSelection = MTEnum.CalPort.One;

      bool port1 = false;
      bool port2 = false;

      int PortTotal = 0;

      if (port1Check.Checked)
      {
        port1 = true;
        PortTotal++;
      }


      if (port2Check.Checked)
      {
        port2 = true;
        PortTotal++;
      }

      switch (PortTotal)
      {
        case 1:
          if (port1)
            portSelection = MTEnum.CalPort.One;
          else if (port2)
            portSelection = MTEnum.CalPort.Two;
          break;

        case 2:
          portSelection = MTEnum.CalPort.Both_1_and_2;
          break;
      }

      return portSelection;
    }

    private void okButton_Click(object sender, System.EventArgs e)
    {

      // The dialog stays open after this message so the user can correct the selection.
      if (!ValidatePortSelection())
      {
        System.Windows.Forms.MessageBox.Show(
            this,
            "At least one port must be selected.",
            "Not Allowed.",
            System.Windows.Forms.MessageBoxButtons.OK,
            System.Windows.Forms.MessageBoxIcon.Error);
        return;
      }


      // Values are written to the middle tier before the dialog closes.
      updateMTVariable();

      Close();
    }


    private void updateAutocalConfig()
    {
      // CalPortSelection is written here and written again in updateMTVariable, with the same
      // GetCalPort result.
      m_ConfigColl[MTEnum.CalXConfig.CalA].CalPortSelection = GetCalPort();

      m_ConfigColl[MTEnum.CalXConfig.CalB].CalUsed = false;

      // The Right radio means backwards. Both ports are written, even if port 2 is unchecked or
      // hidden.
      CalA.SetACBoxBackwards(MTEnum.CalPort.One, port1RightSel.Checked);
      CalA.SetACBoxBackwards(MTEnum.CalPort.Two, port2RightSel.Checked);
      // This takes the checkbox value, which UpdateAutoSenseUI leaves unchecked and disabled after
      // a refresh.
      Channels.ActiveChannel.TransmisionReflection.RFCalibrator.ACParams.useAutoSense = autoSenseCheckBox.Checked;
    }




    /// <summary>
    /// Private method to update middle tier variables and commit new values.
    /// </summary>
    private void updateMTVariable()
    {
      // If any write throws, only the message is logged. The finally block still sets SendCommit,
      // so a commit is requested even after a partial update.
      try
      {

        updateAutocalConfig();

        MTEnum.CalPort calPortSelection = GetCalPort();
        CalA.CalPortSelection = calPortSelection;
        // The calibrator's PortSelection is kept equal to CalA's, so both hold the same port
        // choice.
        MTCalibrator.PortSelection = calPortSelection;

      }
      catch (Exception ex)
      {
        this.WriteErrorToEventLog("Error in updatingMTVaribles of autocalOnePortWTwoPorts params: " + ex.Message);
      }
      finally
      {
        SendCommit = true;
      }
    }



 

    private void port1LeftSel_CheckedChanged(object sender, System.EventArgs e)
    {
    }

    private void port1RightSel_CheckedChanged(object sender, System.EventArgs e)
    {
    }

    private void port2LeftSel_CheckedChanged(object sender, System.EventArgs e)
    {
    }

    private void port2RightSel_CheckedChanged(object sender, System.EventArgs e)
    {
    }

    private void autoSenseCheckBox_CheckedChanged(object sender, System.EventArgs e)
    {
      // Only autoSenseCheckBox is wired to this handler, so the cast holds. Auto-sense on disables
      // manual orientation; auto-sense off enables it.
      if( ((CheckBox)sender).Checked)
      {
        moduleOrientGroupBox.Enabled = false;
      }
      else
      {
        moduleOrientGroupBox.Enabled = true;
      }     
    }




    #region Component Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Owned components are released only on explicit disposal, never from a finalizer, and base
      // cleanup always follows.
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// This method is required for Windows Form Designer support.
    /// Do not change the method contents inside the source code editor. The Forms designer might
    /// not be able to load this method if it was changed manually.
    /// </summary>
    private void InitializeComponent()
    {
      this.portSelectionGrpBox = new System.Windows.Forms.GroupBox();
      this.port2Check = new System.Windows.Forms.CheckBox();
      this.port1Check = new System.Windows.Forms.CheckBox();
      this.noteLO = new System.Windows.Forms.Label();
      this.autoSenseCheckBox = new System.Windows.Forms.CheckBox();
      this.moduleOrientGroupBox = new System.Windows.Forms.GroupBox();
      this.port2Panel = new System.Windows.Forms.Panel();
      this.port2RightSel = new System.Windows.Forms.RadioButton();
      this.port2LeftSel = new System.Windows.Forms.RadioButton();
      this.port2LO = new System.Windows.Forms.Label();
      this.port1Panel = new System.Windows.Forms.Panel();
      this.port1RightSel = new System.Windows.Forms.RadioButton();
      this.port1LeftSel = new System.Windows.Forms.RadioButton();
      this.port1LO = new System.Windows.Forms.Label();
      this.cancelButton = new System.Windows.Forms.Button();
      this.okButton = new System.Windows.Forms.Button();
      this.scrollablePanel.SuspendLayout();
      this.toolStripContainer.ContentPanel.SuspendLayout();
      this.toolStripContainer.SuspendLayout();
      this.portSelectionGrpBox.SuspendLayout();
      this.moduleOrientGroupBox.SuspendLayout();
      this.port2Panel.SuspendLayout();
      this.port1Panel.SuspendLayout();
      this.SuspendLayout();
      // 
      // scrollablePanel
      // 
      this.scrollablePanel.Controls.Add(this.cancelButton);
      this.scrollablePanel.Controls.Add(this.okButton);
      this.scrollablePanel.Controls.Add(this.portSelectionGrpBox);
      this.scrollablePanel.Controls.Add(this.moduleOrientGroupBox);
      this.scrollablePanel.Controls.Add(this.autoSenseCheckBox);
      this.scrollablePanel.Size = new System.Drawing.Size(331, 268);
      // 
      // toolStripContainer.ContentPanel
      // 
      this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(331, 268);
      this.toolStripContainer.Size = new System.Drawing.Size(331, 268);
      // 
      // portSelectionGrpBox
      // 
      this.portSelectionGrpBox.Controls.Add(this.port2Check);
      this.portSelectionGrpBox.Controls.Add(this.port1Check);
      this.portSelectionGrpBox.Controls.Add(this.noteLO);
      this.portSelectionGrpBox.Location = new System.Drawing.Point(20, 45);
      this.portSelectionGrpBox.Name = "portSelectionGrpBox";
      this.portSelectionGrpBox.Size = new System.Drawing.Size(292, 63);
      this.portSelectionGrpBox.TabIndex = 0;
      this.portSelectionGrpBox.TabStop = false;
      this.portSelectionGrpBox.Text = "1-Port Cal Port/s";
      // 
      // port2Check
      // 
      this.port2Check.AutoSize = true;
      this.port2Check.Checked = true;
      this.port2Check.CheckState = System.Windows.Forms.CheckState.Checked;
      this.port2Check.Location = new System.Drawing.Point(90, 40);
      this.port2Check.Name = "port2Check";
      this.port2Check.Size = new System.Drawing.Size(54, 17);
      this.port2Check.TabIndex = 2;
      this.port2Check.Text = "Port 2";
      this.port2Check.UseVisualStyleBackColor = true;
      this.port2Check.CheckedChanged += new System.EventHandler(this.port2Check_CheckedChanged);
      // 
      // port1Check
      // 
      this.port1Check.AutoSize = true;
      this.port1Check.Checked = true;
      this.port1Check.CheckState = System.Windows.Forms.CheckState.Checked;
      this.port1Check.Location = new System.Drawing.Point(20, 40);
      this.port1Check.Name = "port1Check";
      this.port1Check.Size = new System.Drawing.Size(54, 17);
      this.port1Check.TabIndex = 1;
      this.port1Check.Text = "Port 1";
      this.port1Check.UseVisualStyleBackColor = true;
      this.port1Check.CheckedChanged += new System.EventHandler(this.port1Check_CheckedChanged);
      // 
      // noteLO
      // 
      this.noteLO.AutoSize = true;
      this.noteLO.Location = new System.Drawing.Point(17, 16);
      this.noteLO.Name = "noteLO";
      this.noteLO.Size = new System.Drawing.Size(117, 13);
      this.noteLO.TabIndex = 0;
      this.noteLO.Text = "Requires 1 cal per port:";
      // 
      // autoSenseCheckBox
      // 
      this.autoSenseCheckBox.AutoSize = true;
      this.autoSenseCheckBox.Checked = true;
      this.autoSenseCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
      this.autoSenseCheckBox.Location = new System.Drawing.Point(20, 22);
      this.autoSenseCheckBox.Name = "autoSenseCheckBox";
      this.autoSenseCheckBox.Size = new System.Drawing.Size(173, 17);
      this.autoSenseCheckBox.TabIndex = 5;
      this.autoSenseCheckBox.Text = "Auto Sense Module Orientation";
      this.autoSenseCheckBox.UseVisualStyleBackColor = true;
      this.autoSenseCheckBox.CheckedChanged += new System.EventHandler(this.autoSenseCheckBox_CheckedChanged);
      // 
      // moduleOrientGroupBox
      // 
      this.moduleOrientGroupBox.Controls.Add(this.port2Panel);
      this.moduleOrientGroupBox.Controls.Add(this.port1Panel);
      this.moduleOrientGroupBox.Location = new System.Drawing.Point(20, 114);
      this.moduleOrientGroupBox.Name = "moduleOrientGroupBox";
      this.moduleOrientGroupBox.Size = new System.Drawing.Size(292, 103);
      this.moduleOrientGroupBox.TabIndex = 6;
      this.moduleOrientGroupBox.TabStop = false;
      // 
      // port2Panel
      // 
      this.port2Panel.Controls.Add(this.port2RightSel);
      this.port2Panel.Controls.Add(this.port2LeftSel);
      this.port2Panel.Controls.Add(this.port2LO);
      this.port2Panel.Location = new System.Drawing.Point(15, 53);
      this.port2Panel.Name = "port2Panel";
      this.port2Panel.Size = new System.Drawing.Size(271, 31);
      this.port2Panel.TabIndex = 1;
      // 
      // port2RightSel
      // 
      this.port2RightSel.AutoSize = true;
      this.port2RightSel.Checked = true;
      this.port2RightSel.Location = new System.Drawing.Point(176, 5);
      this.port2RightSel.Name = "port2RightSel";
      this.port2RightSel.Size = new System.Drawing.Size(90, 17);
      this.port2RightSel.TabIndex = 2;
      this.port2RightSel.TabStop = true;
      this.port2RightSel.Text = "Right = Port 2";
      this.port2RightSel.UseVisualStyleBackColor = true;
      this.port2RightSel.CheckedChanged += new System.EventHandler(this.port2RightSel_CheckedChanged);
      // 
      // port2LeftSel
      // 
      this.port2LeftSel.AutoSize = true;
      this.port2LeftSel.Location = new System.Drawing.Point(75, 5);
      this.port2LeftSel.Name = "port2LeftSel";
      this.port2LeftSel.Size = new System.Drawing.Size(83, 17);
      this.port2LeftSel.TabIndex = 1;
      this.port2LeftSel.Text = "Left = Port 2";
      this.port2LeftSel.UseVisualStyleBackColor = true;
      this.port2LeftSel.CheckedChanged += new System.EventHandler(this.port2LeftSel_CheckedChanged);
      // 
      // port2LO
      // 
      this.port2LO.AutoSize = true;
      this.port2LO.Location = new System.Drawing.Point(3, 9);
      this.port2LO.Name = "port2LO";
      this.port2LO.Size = new System.Drawing.Size(59, 13);
      this.port2LO.TabIndex = 0;
      this.port2LO.Text = "Port 2 Cal: ";
      // 
      // port1Panel
      // 
      this.port1Panel.Controls.Add(this.port1RightSel);
      this.port1Panel.Controls.Add(this.port1LeftSel);
      this.port1Panel.Controls.Add(this.port1LO);
      this.port1Panel.Location = new System.Drawing.Point(15, 16);
      this.port1Panel.Name = "port1Panel";
      this.port1Panel.Size = new System.Drawing.Size(271, 31);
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
      this.port1RightSel.CheckedChanged += new System.EventHandler(this.port1RightSel_CheckedChanged);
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
      this.port1LeftSel.CheckedChanged += new System.EventHandler(this.port1LeftSel_CheckedChanged);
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
      this.cancelButton.Location = new System.Drawing.Point(178, 232);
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
      this.okButton.Location = new System.Drawing.Point(70, 232);
      this.okButton.Name = "okButton";
      this.okButton.Size = new System.Drawing.Size(75, 23);
      this.okButton.TabIndex = 10;
      this.okButton.Text = "OK";
      this.okButton.UseVisualStyleBackColor = true;
      this.okButton.Click += new System.EventHandler(this.okButton_Click);
      // 
      // AutoCalOnePortWTwoPortsDlgVectorStar
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.ClientSize = new System.Drawing.Size(331, 268);
      this.Name = "AutoCalOnePortWTwoPortsDlgVectorStar";
      this.Text = "Modify 1-Port AutoCal Setup";
      this.scrollablePanel.ResumeLayout(false);
      this.scrollablePanel.PerformLayout();
      this.toolStripContainer.ContentPanel.ResumeLayout(false);
      this.toolStripContainer.ResumeLayout(false);
      this.toolStripContainer.PerformLayout();
      this.portSelectionGrpBox.ResumeLayout(false);
      this.portSelectionGrpBox.PerformLayout();
      this.moduleOrientGroupBox.ResumeLayout(false);
      this.port2Panel.ResumeLayout(false);
      this.port2Panel.PerformLayout();
      this.port1Panel.ResumeLayout(false);
      this.port1Panel.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion
  } // End of class
} // End of namespace
