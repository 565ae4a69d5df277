/*
 * Extends the three-port LRL coaxial setup dialog with a microstrip kit picker. The selected kit
 * id is kept in a field and moves both ways. updateThisForm reads it from MTCalibrator and refills
 * the combo box. A selection change decodes it back from the list index. updateMTVariables writes
 * it to MTCalibrator before the base class writes the shared settings. The info button opens one
 * of two sub-dialogs from DialogCollections. A value change in the user-defined sub-dialog
 * rebuilds the kit list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using SolriFen.Events;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
  public class ThreePortCalLRLMicrostripDlg:ThreePortCalLRLCoaxial
  {
    private System.Windows.Forms.Button microstripInfoButton;
    private System.Windows.Forms.ComboBox microstripKitSel;
    private System.Windows.Forms.Label microstripKitLabel;

    /// <summary>
    /// The current kit id; it defaults to the 10 mil kit until updateThisForm loads the
    /// calibrator's value.
    /// </summary>
    private CalKitConst.MicrostripKitId MicrostripKitId = CalKitConst.MicrostripKitId.Microstrip10Mil;
    #region construct and destroy section

    private System.ComponentModel.IContainer components = null;

    public ThreePortCalLRLMicrostripDlg()
      : base()
    {
      InitializeComponent();
    }

    #endregion construct and destroy section

    private void microstripKitSel_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Connector turns the list position into a kit id, so the list order must match what
      // Connector decodes.
      MicrostripKitId = Connector.DecodeMicrostripKit(microstripKitSel.SelectedIndex);
    }

    private void microstripInfoButton_Click(object sender, EventArgs e)
    {
      // Positions below Connector's user-define start index open the read-only info dialog; all
      // others open the user-defined editor.
      if (microstripKitSel.SelectedIndex < Connector.userDefineStartIndexMicrostripKit)
      {
        subDialogName = "McrstrpInfoDialog";
        ((MicrostripInfoDlg)DialogCollections[subDialogName]).MicrostripKitId = 
          MicrostripKitId;
      }
      else
      {
        subDialogName = "UserDefineMcrstrpDialog";
        ((UserDefineMicrostripDlg)DialogCollections[subDialogName]).MicrostripKitId = 
          MicrostripKitId;
      }
     
      // The sub-dialog name and the kit id on that sub-dialog are already set before the base
      // switch runs.
      changeDialog_Click(sender, e);
    }

    protected override void changeDialog_Click(object sender, EventArgs e)
    {     
      base.changeDialog_Click(sender, e);
    }

    protected override void SubscribeEvents(bool subscribe)
    {
      base.SubscribeEvents(subscribe);
      // Removing with a new delegate still detaches the handler, because delegate equality
      // compares the target and the method.
      if (subscribe)
      {
        ((UserDefineMicrostripDlg)(DialogCollections["UserDefineMcrstrpDialog"])).ValueChangedEvent
          += new ValueChangedEventHandler(ThreePortCalLRLMicrostripDlg_ValueChangedEvent);
       
      }
      else
      {
       ((UserDefineMicrostripDlg)(DialogCollections["UserDefineMcrstrpDialog"])).ValueChangedEvent
          -= new ValueChangedEventHandler(ThreePortCalLRLMicrostripDlg_ValueChangedEvent);
      }
    }

    private void ThreePortCalLRLMicrostripDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
    {
      updateConnectorInfo();
    }

    protected override void updateThisForm()
    {
      // Connector is given the calibrator before the combo box is refilled, so the list and the
      // selected text come from the current calibrator; the base form update runs last.
      Connector.MTCalibrator = MTCalibrator;
      MicrostripKitId = MTCalibrator.MicrostripKitId;
      updateConnectorInfo();
      base.updateThisForm();
    }

    private void updateConnectorInfo()
    {
      // The list from Connector replaces the designer's fixed items each time, so renamed
      // user-defined kits appear after an edit.
      microstripKitSel.Items.Clear();
      microstripKitSel.Items.AddRange(Connector.getMicrostripKitList());
      // In DropDownList style, setting Text selects the item whose text matches the encoded kit.
      microstripKitSel.Text = Connector.EncodeMicrostripKit(MicrostripKitId);
    }

    protected override void updateMTVariables()
    {
      try
      {
        // The kit id is written before the base call, so it is stored even if a later step fails.
        MTCalibrator.MicrostripKitId = MicrostripKitId;        
        base.updateMTVariables();
      }
      catch (Exception ex)
      {
        // Any exception from the kit write or the base update is logged and not rethrown.
        WriteErrorToEventLog("Error in updating ThreePortLRLMicrostripDlg: " + ex.Message);
      }
    }

    #region Form state code

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.microstripInfoButton = new System.Windows.Forms.Button();
      this.microstripKitSel = new System.Windows.Forms.ComboBox();
      this.microstripKitLabel = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.shortLikePECalS)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.openLikePECalS)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.defineNewfreqPESingleton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device4LineLengthCalSPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device2LineLengthCalSPE)).BeginInit();
      this.referencePlanLocationGrpBoxSingleton.SuspendLayout();
      this.calAGrpBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalAPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalAPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.defineOwnValueCalAPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LineLengthCalAPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LineLossCalAPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LossFreqCalAPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device4LineLengthCalAPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthCalAPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device1LineLossCalAPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device1LossFreqCalAPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device2LineLengthCalAPE)).BeginInit();
      this.referencePlanLocationGrpBoxCalA.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalBPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalBPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.defineOwnValueCalBPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LineLengthCalBPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LineLossCalBPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LossFreqCalBPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device4LineLengthCalBPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthCalBPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device1LineLossCalBPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device1LossFreqCalBPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device2LineLengthCalBPE)).BeginInit();
      this.referencePlanLocationGrpBoxCalB.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthCalSPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device1LineLossB1PESingleton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device1LineFreqB1PESingleton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LineLenghtB2PESingleton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LineLossB2PESingleton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LineFreqB2PESingleton)).BeginInit();
      this.scrollablePanel.SuspendLayout();
      this.toolStripContainer.ContentPanel.SuspendLayout();
      this.toolStripContainer.SuspendLayout();
      this.SuspendLayout();
      // 
      // refImpedanceLabel
      // 
      this.refImpedanceLabel.Location = new System.Drawing.Point(40, 6);
      // 
      // refImpedancePE
      // 
      this.refImpedancePE.Location = new System.Drawing.Point(166, 4);
      // 
      // scrollablePanel
      // 
      this.scrollablePanel.Controls.Add(this.microstripInfoButton);
      this.scrollablePanel.Controls.Add(this.microstripKitSel);
      this.scrollablePanel.Controls.Add(this.microstripKitLabel);
      this.scrollablePanel.Size = new System.Drawing.Size(754, 718);
      this.scrollablePanel.Controls.SetChildIndex(this.definitionPanel, 0);
      this.scrollablePanel.Controls.SetChildIndex(this.selectTypeGrpBox, 0);
      this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
      this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
      this.scrollablePanel.Controls.SetChildIndex(this.okButton, 0);
      this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
      this.scrollablePanel.Controls.SetChildIndex(this.microstripKitLabel, 0);
      this.scrollablePanel.Controls.SetChildIndex(this.microstripKitSel, 0);
      this.scrollablePanel.Controls.SetChildIndex(this.microstripInfoButton, 0);
      // 
      // toolStripContainer
      // 
      this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(754, 718);
      this.toolStripContainer.Size = new System.Drawing.Size(754, 718);
      // 
      // microstripInfoButton
      // 
      this.microstripInfoButton.Location = new System.Drawing.Point(513, 3);
      this.microstripInfoButton.Name = "microstripInfoButton";
      this.microstripInfoButton.Size = new System.Drawing.Size(91, 23);
      this.microstripInfoButton.TabIndex = 38;
      this.microstripInfoButton.Text = "Microstrip Info";
      this.microstripInfoButton.UseVisualStyleBackColor = true;
      this.microstripInfoButton.Click += new System.EventHandler(this.microstripInfoButton_Click);
      // 
      // microstripKitSel
      // 
      this.microstripKitSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.microstripKitSel.FormattingEnabled = true;
      this.microstripKitSel.Items.AddRange(new object[] {
            "10 Mil Kit",
            "15 Mil Kit",
            "25 Mil Kit",
            "User Defined 1",
            "User Defined 2",
            "User Defined 3",
            "User Defined 4",
            "User Defined 5",
            "User Defined 6",
            "User Defined 7",
            "User Defined 8"});
      this.microstripKitSel.Location = new System.Drawing.Point(376, 3);
      this.microstripKitSel.Name = "microstripKitSel";
      this.microstripKitSel.Size = new System.Drawing.Size(119, 21);
      this.microstripKitSel.TabIndex = 37;
      this.microstripKitSel.SelectedIndexChanged += new System.EventHandler(this.microstripKitSel_SelectedIndexChanged);
      // 
      // microstripKitLabel
      // 
      this.microstripKitLabel.AutoSize = true;
      this.microstripKitLabel.Location = new System.Drawing.Point(303, 6);
      this.microstripKitLabel.Name = "microstripKitLabel";
      this.microstripKitLabel.Size = new System.Drawing.Size(67, 13);
      this.microstripKitLabel.TabIndex = 36;
      this.microstripKitLabel.Text = "Microstrip Kit";
      // 
      // ThreePortCalLRLMicrostripDlg
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.ClientSize = new System.Drawing.Size(754, 718);
      this.Name = "ThreePortCalLRLMicrostripDlg";
      this.Text = "Three Port Cal Setup (LRL\\LRM, Microstrip)";
      ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.shortLikePECalS)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.openLikePECalS)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.defineNewfreqPESingleton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device4LineLengthCalSPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device2LineLengthCalSPE)).EndInit();
      this.referencePlanLocationGrpBoxSingleton.ResumeLayout(false);
      this.referencePlanLocationGrpBoxSingleton.PerformLayout();
      this.calAGrpBox.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalAPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalAPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.defineOwnValueCalAPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LineLengthCalAPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LineLossCalAPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LossFreqCalAPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device4LineLengthCalAPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthCalAPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device1LineLossCalAPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device1LossFreqCalAPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device2LineLengthCalAPE)).EndInit();
      this.referencePlanLocationGrpBoxCalA.ResumeLayout(false);
      this.referencePlanLocationGrpBoxCalA.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalBPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalBPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.defineOwnValueCalBPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LineLengthCalBPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LineLossCalBPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LossFreqCalBPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device4LineLengthCalBPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthCalBPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device1LineLossCalBPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device1LossFreqCalBPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device2LineLengthCalBPE)).EndInit();
      this.referencePlanLocationGrpBoxCalB.ResumeLayout(false);
      this.referencePlanLocationGrpBoxCalB.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthCalSPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device1LineLossB1PESingleton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device1LineFreqB1PESingleton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LineLenghtB2PESingleton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LineLossB2PESingleton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LineFreqB2PESingleton)).EndInit();
      this.scrollablePanel.ResumeLayout(false);
      this.scrollablePanel.PerformLayout();
      this.toolStripContainer.ContentPanel.ResumeLayout(false);
      this.toolStripContainer.ContentPanel.PerformLayout();
      this.toolStripContainer.ResumeLayout(false);
      this.toolStripContainer.PerformLayout();
      this.ResumeLayout(false);

    }  

    #endregion Form state code

  }
}
