/*
 * Two WinForms dialogs that edit a calibrator's one-port MSSST setup: a coaxial dialog and a
 * waveguide subclass that adds cutoff-frequency and dielectric fields. When events are subscribed,
 * UpdateThisForm copies settings from MTCalibrator into the port checkboxes, the
 * reference-impedance box and the MSSST table control. A value-changed event from a user-define
 * dialog in DialogCollections then refreshes the table's connector info on the UI thread. On OK,
 * the port selection is validated, then UpdateMTVariables writes the impedance, per-port flags,
 * the combined CalPort and the table back to MTCalibrator. The dialog closes only when
 * mtUpdateSuccessfully is true. The subclass extends both directions by calling the base first.
 */
using System;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls;
using SolriFen.Events;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using System.Globalization;
using PortNumberEnum = AC_MiddleTierPublic.MTEnum.PortNumberEnum;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
  /// <summary>
  /// One Port Coaxial MSSST cal dialog.
  /// </summary>
  public class OnePortCoaxialMSSSTDlg : BaseRFCalDialogControl2
  {
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Created for port4 so the constructor can bind all four checkboxes by index; GetCalPort and
    /// the constructor both index port1 to port4 directly.
    /// </summary>
    private IOnePortCalObjCollection collObj = new OnePortCalObjCollection(PortNumberEnum.port4);
    MTEnum.TransmissionPort calAPort = MTEnum.TransmissionPort.setNB0;
    /// <summary>
    /// Assigned once in the constructor with ports 1 and 2 marked, and grown in step with collObj
    /// by AppendToCollIfNeedTo.
    /// </summary>
    private readonly PortList checkedPorts = null;
    protected ConnectorList Connector = new ConnectorList();
    protected PortSel Port = new PortSel();
    /// <summary>
    /// True only while SubscribeEvents runs; UpdateThisForm passes it to
    /// MSSSTableControl.Initialize.
    /// </summary>
    protected bool isInitialization = false;
    /// <summary>
    /// Set from the table control's result in UpdateMTVariables and read by applyButton_Click. If
    /// an exception occurs before that assignment, it keeps its previous value.
    /// </summary>
    protected bool mtUpdateSuccessfully = true;
    #region protected entries
    protected System.Windows.Forms.Button cancelButton;
    protected System.Windows.Forms.NumericUpDown refImpedancePE;
    protected System.Windows.Forms.Label refImpedanceLabel;
    protected System.Windows.Forms.Button applyButton;
    #endregion
    protected System.Windows.Forms.GroupBox SelectPortsGrpBox;
    protected System.Windows.Forms.Panel selectPortPanel;

    #region private entries
    private System.Windows.Forms.CheckBox Port4CheckBox;
    private System.Windows.Forms.CheckBox Port3CheckBox;
    private System.Windows.Forms.CheckBox Port2CheckBox;
    private System.Windows.Forms.CheckBox Port1CheckBox;
    #endregion

    #region protected entries
    protected System.Windows.Forms.Label generalNote;
    protected MSSSTableControl MSSSTableControl;
    #endregion

    #region public functions
    public OnePortCoaxialMSSSTDlg()
    {
      InitializeComponent();
      // Replaces the designer's "Ohms" text with the omega symbol.
      refImpedanceLabel.Text = "Ref Impedance (" + Terminator.GreekOmega + ")";
      // Binds each collection entry to its checkbox, so UpdateThisForm and UpdateMTPortSelection
      // can reach the boxes through TestPortCheckBox.
      collObj[PortNumberEnum.port1].SetComboBoxObj(Port1CheckBox);
      collObj[PortNumberEnum.port2].SetComboBoxObj(Port2CheckBox);
      collObj[PortNumberEnum.port3].SetComboBoxObj(Port3CheckBox);
      collObj[PortNumberEnum.port4].SetComboBoxObj(Port4CheckBox);
      checkedPorts = new PortList(PortNumberEnum.port2);
      checkedPorts[PortNumberEnum.port1] = true;
      checkedPorts[PortNumberEnum.port2] = true;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region overridden member methods

    /// <summary>
    ///   Subscribing to events.
    /// </summary>
    protected override void SubscribeEvents(bool subscribe)
    {
      // Held true across the base call and UpdateThisForm so the table control's Initialize sees
      // an initializing pass; it is reset at the end.
      isInitialization = true;
      base.SubscribeEvents(subscribe);
      if (subscribe)
      {
        // The form is refreshed before the handler is attached, so a value change cannot trigger a
        // refresh midway through it.
        UpdateThisForm();
        ((UserDefinemSSSDlg)DialogCollections["UserDefinemSSSDialog"])
          .
          ValueChangedEvent += OnePortCoaxialMSSSTDlg_ValueChangedEvent;

      }
      else
      {
        ((UserDefinemSSSDlg)DialogCollections["UserDefinemSSSDialog"])
          .
          ValueChangedEvent -=
         OnePortCoaxialMSSSTDlg_ValueChangedEvent;
      }
      isInitialization = false;
    }

    /// <summary>
    /// The event may arrive off the UI thread; Invoke blocks the raiser until UpdateConnectorInfo
    /// has run on the control's thread.
    /// </summary>
    private void OnePortCoaxialMSSSTDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
    {
      if (InvokeRequired)
      {
        Invoke((MethodInvoker)UpdateConnectorInfo);
      }
      else
        UpdateConnectorInfo();
    }

    /// <summary>
    /// Exceptions are logged and swallowed so a failed refresh does not propagate back into the
    /// raising dialog.
    /// </summary>
    protected virtual void UpdateConnectorInfo()
    {
      try
      {
        MSSSTableControl.UpdateConnectorInfo();
      }
      catch (Exception err)
      {
        WriteErrorToEventLog("Exception occured in UpdateConnectorInfo of OnePortCoaxialMSSSDlg.", err);
      }
    }

    #endregion

    #region private member functions
    /// <summary>
    /// Ports 3 and 4 are hidden without the external test set, but their Checked state is left
    /// untouched.
    /// </summary>
    void SetAvailablePortsVisible()
    {
      //Ports 1 and 2 are always shown (visible)
      Port1CheckBox.Visible = true;
      Port2CheckBox.Visible = true;
      //Ports 3 and 4 are shown if test set option is available
      bool isExternalPortsTestSetOn = SystemControl.Configuration.IsExternalPortsTestSetOn;
      Port3CheckBox.Visible = isExternalPortsTestSetOn;
      Port4CheckBox.Visible = isExternalPortsTestSetOn;
    }
    /// <summary>
    /// Order matters here: the collection is grown first so the loop covers every port, and
    /// Connector is configured before it is handed to Initialize.
    /// </summary>
    protected virtual void UpdateThisForm()
    {
      AppendToCollIfNeedTo();
      Connector.MTCalibrator = MTCalibrator;  //It could be host-owned or With clone
      Connector.LineType = LineType;
      Connector.CalMethod = CalMethod;
      SetAvailablePortsVisible();
      foreach (IOnePortCalObj obj in CollObj)
      {
        obj.TestPortCheckBox.Checked = MTCalibrator.IsPortUsedInCal[obj.PortSelection];
      }
      // NumericUpDown throws when the value lies outside Minimum/Maximum, and nothing here catches
      // it.
      refImpedancePE.Value = Convert.ToDecimal(MTCalibrator.RefImpedance);
      this.Text = "One Port Cal Setup" + NameOfDialog();
      MSSSTableControl.Initialize(MTCalibrator, isInitialization, Connector,
        SystemControl.Configuration.IsExternalPortsTestSetOn,
                                         DialogCollections);
    }

    /// <summary>
    /// Grows collObj and checkedPorts together, only when collObj holds fewer entries than the
    /// configuration needs (port2 without the test set, port4 with it); entries are never removed.
    /// </summary>
    private void AppendToCollIfNeedTo()
    {//Append the necessary objet in collobj if it is a new 4 port test set
      PortNumberEnum numPorts = PortNumberEnum.port2;
      if (SystemControl.Configuration.IsExternalPortsTestSetOn)
      {
        numPorts = PortNumberEnum.port4;
      }
      if (collObj.Count < (int)numPorts)
      {
        collObj.Append((PortNumberEnum)collObj.Count, numPorts);
        checkedPorts.Append((PortNumberEnum)checkedPorts.Count, numPorts);
      } 

    }

    protected virtual void UpdateTestPortConnectorLabel(PortNumberEnum p)
    {
      // Sets the group box text to the entry's label followed by its connector label in
      // parentheses; for example, label "Port 1" with connector "X" gives "Port 1(X)".
      IOnePortCalObj obj = CollObj[p];
      obj.TestPortGroupBox.Text = obj.Label + "("
                                  +
                                  Connector.GetCoaxConnectorLabel(obj, CalMethod) + ")";
    }

    protected virtual void UpdateTestPortConnectorLabel(IOnePortCalObj r)
    {
      r.TestPortGroupBox.Text = r.Label + "("
                                  +
                                  Connector.GetCoaxConnectorLabel(r, CalMethod) + ")";
    }

    /// <summary>
    /// Port-specific wrappers around the object overload.
    /// </summary>
    protected virtual void UpdateTestPort1ConnectorLabel()
    {
      UpdateTestPortConnectorLabel(CollObj[PortNumberEnum.port1]);
    }

    protected virtual void UpdateTestPort2ConnectorLabel()
    {
      UpdateTestPortConnectorLabel(CollObj[PortNumberEnum.port2]);
    }
    /// <summary>
    /// Copies every collection entry's checkbox into IsPortUsedInCal, including entries for ports 3
    /// and 4 whose boxes may be hidden.
    /// </summary>
    private void UpdateMTPortSelection()
    {
      PortNumberEnum portNum;
      foreach (IOnePortCalObj obj in CollObj)
      {
        portNum = obj.PortSelection;
        MTCalibrator.IsPortUsedInCal[portNum] = obj.TestPortCheckBox.Checked;
      }
    }

    /// <summary>
    /// Counts the checked ports, reading ports 3 and 4 only when the test set is on, then maps the
    /// set to a CalPort value. For example, with the test set on and ports 1 and 3 checked, the
    /// count is 2, port1 is set and port2 is not, so the result is Ports13. With no port checked,
    /// the Port1 default is returned.
    /// </summary>
    private MTEnum.CalPort GetCalPort()
    {
      MTEnum.CalPort value = MTEnum.CalPort.Port1;
      bool port1 = false, port2 = false, port3 = false, port4 = false;
      int numberOfPortsUsed = 0;
      // Indexing port3 and port4 relies on collObj having been created with four entries. The
      // port3 and port4 checkboxes are read only when the external test set is on.
      if (collObj[PortNumberEnum.port1].TestPortCheckBox.Checked)
      {
        port1 = true;
        numberOfPortsUsed++;
      }
      if (collObj[PortNumberEnum.port2].TestPortCheckBox.Checked)
      {
        port2 = true;
        numberOfPortsUsed++;
      }
      bool isExternalPortsTestSetOn = SystemControl.Configuration.IsExternalPortsTestSetOn;
      if (isExternalPortsTestSetOn && collObj[PortNumberEnum.port3].TestPortCheckBox.Checked)
      {
        port3 = true;
        numberOfPortsUsed++;
      }
      if (isExternalPortsTestSetOn && collObj[PortNumberEnum.port4].TestPortCheckBox.Checked)
      {
        port4 = true;
        numberOfPortsUsed++;
      }
      switch (numberOfPortsUsed)
      {
        case 1:
          if (port1) value = MTEnum.CalPort.Port1;
          else if (port2) value = MTEnum.CalPort.Port2;
          else if (port3) value = MTEnum.CalPort.Port3;
          else value = MTEnum.CalPort.Port4;
          break;
        case 2:
          if (port1)
          {
            if (port2) value = MTEnum.CalPort.Ports12;
            else if (port3) value = MTEnum.CalPort.Ports13;
            else if (port4) value = MTEnum.CalPort.Ports14;
          }
          else if (port2)
          {
            if (port3) value = MTEnum.CalPort.Ports23;
            else value = MTEnum.CalPort.Ports24;
          }
          else value = MTEnum.CalPort.Ports34;
          break;
        // With three ports and port1 unchecked, the only possible set is ports 2, 3 and 4.
        case 3:
          if (port1)
          {
            if (port2 && port3) value = MTEnum.CalPort.Ports123;
            else if (port2 && port4) value = MTEnum.CalPort.Ports124;
            else if (port3 && port4) value = MTEnum.CalPort.Ports134;
          }
          else
          {
            value = MTEnum.CalPort.Ports234;
          }
          break;
        case 4:
          value = MTEnum.CalPort.Ports1234;
          break;
      }
      return value;
    }

    /// <summary>
    /// Validate and update MTCalibrator variables
    /// </summary>
    protected virtual void UpdateMTVariables()
    {
      // Each step runs in order; an exception logs the message and skips the remaining steps,
      // while SendCommit is set in every case.
      try
      {
        MTCalibrator.RefImpedance = Convert.ToDouble(refImpedancePE.Value);
        UpdateMTPortSelection();
        MTCalibrator.PortSelection = GetCalPort();
        mtUpdateSuccessfully = MSSSTableControl.UpdateMTVariables();
      }
      catch (Exception err)
      {
        WriteErrorToEventLog("Error in updating UpdateMTVariables for OnePortCoaxialMSSSTDlg: " + err.Message);
      }
      finally
      {
        SendCommit = true;
      }
    }
    /// <summary>
    /// Reads the checkboxes directly; without the test set, a checked but hidden port 3 or 4 does
    /// not count as a selection.
    /// </summary>
    protected bool ValidatePortSelection()
    {
      bool isValid = true;
      if (SystemControl.Configuration.IsExternalPortsTestSetOn)
      {
        if (!Port1CheckBox.Checked && !Port2CheckBox.Checked && !Port3CheckBox.Checked && !Port4CheckBox.Checked)
        {
          isValid = false;
        }
      }
      else
      {
        if (!Port1CheckBox.Checked && !Port2CheckBox.Checked)
        {
          isValid = false;
        }
      }
      return isValid;
    }
    #endregion

    #endregion
    #region protected entries
    /// <summary>
    /// The field is written only when the value differs.
    /// </summary>
    protected AC_MiddleTierPublic.MTEnum.TransmissionPort CalAPort
    {
      get { return calAPort; }
      set
      {
        if (calAPort != value)
        {
          calAPort = value;
        }
      }
    }

    /// <summary>
    /// Replacing the collection drops the checkbox bindings made in the constructor, unless the new
    /// collection sets its own.
    /// </summary>
    public IOnePortCalObjCollection CollObj
    {
      get { return collObj; }
      set { collObj = value; }
    }
    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.cancelButton = new System.Windows.Forms.Button();
      this.refImpedancePE = new System.Windows.Forms.NumericUpDown();
      this.refImpedanceLabel = new System.Windows.Forms.Label();
      this.applyButton = new System.Windows.Forms.Button();
      this.SelectPortsGrpBox = new System.Windows.Forms.GroupBox();
      this.generalNote = new System.Windows.Forms.Label();
      this.Port4CheckBox = new System.Windows.Forms.CheckBox();
      this.Port3CheckBox = new System.Windows.Forms.CheckBox();
      this.Port2CheckBox = new System.Windows.Forms.CheckBox();
      this.Port1CheckBox = new System.Windows.Forms.CheckBox();
      this.selectPortPanel = new System.Windows.Forms.Panel();
      this.MSSSTableControl = new SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls.MSSSTableControl();
      this.scrollablePanel.SuspendLayout();
      this.toolStripContainer.ContentPanel.SuspendLayout();
      this.toolStripContainer.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
      this.SelectPortsGrpBox.SuspendLayout();
      this.selectPortPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // scrollablePanel
      // 
      this.scrollablePanel.Controls.Add(this.MSSSTableControl);
      this.scrollablePanel.Controls.Add(this.selectPortPanel);
      this.scrollablePanel.Controls.Add(this.cancelButton);
      this.scrollablePanel.Controls.Add(this.refImpedancePE);
      this.scrollablePanel.Controls.Add(this.applyButton);
      this.scrollablePanel.Controls.Add(this.refImpedanceLabel);
      this.scrollablePanel.Size = new System.Drawing.Size(846, 580);
      // 
      // toolStripContainer
      // 
      this.toolStripContainer.BottomToolStripPanelVisible = true;
      this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(846, 580);
      this.toolStripContainer.LeftToolStripPanelVisible = true;
      this.toolStripContainer.RightToolStripPanelVisible = true;
      this.toolStripContainer.Size = new System.Drawing.Size(846, 605);
      this.toolStripContainer.TopToolStripPanelVisible = true;
      // 
      // cancelButton
      // 
      this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelButton.Location = new System.Drawing.Point(386, 542);
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new System.Drawing.Size(75, 23);
      this.cancelButton.TabIndex = 5;
      this.cancelButton.Text = "Cancel";
      this.cancelButton.UseVisualStyleBackColor = true;
      // 
      // refImpedancePE
      // 
      this.refImpedancePE.DecimalPlaces = 3;
      this.refImpedancePE.Location = new System.Drawing.Point(169, 12);
      this.refImpedancePE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
      this.refImpedancePE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
      this.refImpedancePE.Name = "refImpedancePE";
      this.refImpedancePE.Size = new System.Drawing.Size(110, 20);
      this.refImpedancePE.TabIndex = 1;
      this.refImpedancePE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
      this.refImpedancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
      // 
      // refImpedanceLabel
      // 
      this.refImpedanceLabel.AutoSize = true;
      this.refImpedanceLabel.Location = new System.Drawing.Point(32, 14);
      this.refImpedanceLabel.Name = "refImpedanceLabel";
      this.refImpedanceLabel.Size = new System.Drawing.Size(116, 13);
      this.refImpedanceLabel.TabIndex = 16;
      this.refImpedanceLabel.Text = "Ref Impedance (Ohms)";
      // 
      // applyButton
      // 
      this.applyButton.Location = new System.Drawing.Point(281, 542);
      this.applyButton.Name = "applyButton";
      this.applyButton.Size = new System.Drawing.Size(75, 23);
      this.applyButton.TabIndex = 4;
      this.applyButton.Text = "OK";
      this.applyButton.UseVisualStyleBackColor = true;
      this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
      // 
      // SelectPortsGrpBox
      // 
      this.SelectPortsGrpBox.Controls.Add(this.generalNote);
      this.SelectPortsGrpBox.Controls.Add(this.Port4CheckBox);
      this.SelectPortsGrpBox.Controls.Add(this.Port3CheckBox);
      this.SelectPortsGrpBox.Controls.Add(this.Port2CheckBox);
      this.SelectPortsGrpBox.Controls.Add(this.Port1CheckBox);
      this.SelectPortsGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.SelectPortsGrpBox.Location = new System.Drawing.Point(0, 0);
      this.SelectPortsGrpBox.Name = "SelectPortsGrpBox";
      this.SelectPortsGrpBox.Size = new System.Drawing.Size(293, 102);
      this.SelectPortsGrpBox.TabIndex = 22;
      this.SelectPortsGrpBox.TabStop = false;
      this.SelectPortsGrpBox.Text = "Select Port(s) To Calibrate";
      // 
      // generalNote
      // 
      this.generalNote.AutoSize = true;
      this.generalNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.generalNote.ForeColor = System.Drawing.Color.Blue;
      this.generalNote.Location = new System.Drawing.Point(7, 68);
      this.generalNote.Name = "generalNote";
      this.generalNote.Size = new System.Drawing.Size(204, 15);
      this.generalNote.TabIndex = 20;
      this.generalNote.Text = "* At least one port must be selected. ";
      // 
      // Port4CheckBox
      // 
      this.Port4CheckBox.AutoSize = true;
      this.Port4CheckBox.Location = new System.Drawing.Point(217, 33);
      this.Port4CheckBox.Name = "Port4CheckBox";
      this.Port4CheckBox.Size = new System.Drawing.Size(54, 17);
      this.Port4CheckBox.TabIndex = 3;
      this.Port4CheckBox.Text = "Port 4";
      this.Port4CheckBox.UseVisualStyleBackColor = true;
      // 
      // Port3CheckBox
      // 
      this.Port3CheckBox.AutoSize = true;
      this.Port3CheckBox.Location = new System.Drawing.Point(157, 33);
      this.Port3CheckBox.Name = "Port3CheckBox";
      this.Port3CheckBox.Size = new System.Drawing.Size(54, 17);
      this.Port3CheckBox.TabIndex = 2;
      this.Port3CheckBox.Text = "Port 3";
      this.Port3CheckBox.UseVisualStyleBackColor = true;
      // 
      // Port2CheckBox
      // 
      this.Port2CheckBox.AutoSize = true;
      this.Port2CheckBox.Location = new System.Drawing.Point(88, 33);
      this.Port2CheckBox.Name = "Port2CheckBox";
      this.Port2CheckBox.Size = new System.Drawing.Size(54, 17);
      this.Port2CheckBox.TabIndex = 1;
      this.Port2CheckBox.Text = "Port 2";
      this.Port2CheckBox.UseVisualStyleBackColor = true;
      // 
      // Port1CheckBox
      // 
      this.Port1CheckBox.AutoSize = true;
      this.Port1CheckBox.Location = new System.Drawing.Point(10, 33);
      this.Port1CheckBox.Name = "Port1CheckBox";
      this.Port1CheckBox.Size = new System.Drawing.Size(54, 17);
      this.Port1CheckBox.TabIndex = 0;
      this.Port1CheckBox.Text = "Port 1";
      this.Port1CheckBox.UseVisualStyleBackColor = true;
      // 
      // selectPortPanel
      // 
      this.selectPortPanel.Controls.Add(this.SelectPortsGrpBox);
      this.selectPortPanel.Location = new System.Drawing.Point(34, 35);
      this.selectPortPanel.Margin = new System.Windows.Forms.Padding(0);
      this.selectPortPanel.Name = "selectPortPanel";
      this.selectPortPanel.Size = new System.Drawing.Size(293, 102);
      this.selectPortPanel.TabIndex = 23;
      // 
      // MSSSTableControl
      // 
      this.MSSSTableControl.Location = new System.Drawing.Point(34, 143);
      this.MSSSTableControl.Name = "MSSSTableControl";
      this.MSSSTableControl.Size = new System.Drawing.Size(784, 393);
      this.MSSSTableControl.TabIndex = 24;
      // 
      // OnePortCoaxialMSSSTDlg
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.ClientSize = new System.Drawing.Size(846, 605);
      this.Name = "OnePortCoaxialMSSSTDlg";
      this.Text = "One Port Cal Setup";
      this.scrollablePanel.ResumeLayout(false);
      this.scrollablePanel.PerformLayout();
      this.toolStripContainer.ContentPanel.ResumeLayout(false);
      this.toolStripContainer.ResumeLayout(false);
      this.toolStripContainer.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
      this.SelectPortsGrpBox.ResumeLayout(false);
      this.SelectPortsGrpBox.PerformLayout();
      this.selectPortPanel.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion
    #region Events callback
    /// <summary>
    /// An empty selection shows a message and leaves the calibrator unchanged.
    /// </summary>
    private void applyButton_Click(object sender, EventArgs e)
    {
      if (!ValidatePortSelection())
      {
        MessageBox.Show(this, "At least one port must be selected.", "Not Allowed.",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      else
      {
        UpdateMTVariables();
        if (mtUpdateSuccessfully)
        {
          // When the table update reports failure, the dialog stays open with the values already
          // written.
          Close();
        }
      }
    }
    #endregion

    /// <summary>
    /// Forwards to the base handler unchanged.
    /// </summary>
    protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
    {
      base.numericEntries_Leave_Generic(sender,e);
    }
}



  /// <summary>
  /// 1 Port Waveguide MSSST cal dialog.
  /// </summary>
  public class OnePortCalWaveguideMSSSTDlg : OnePortCoaxialMSSSTDlg
  {
    #region private entries
    private System.Windows.Forms.GroupBox WaveguideParamGroupBox;
    private System.Windows.Forms.Label CutOffFrequencyLO;
    private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox CutOffFrequencyPE;
    /// <summary>
    /// This field belongs to the subclass; the base class disposes its own components field through
    /// base.Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox DielectricPE;
    private System.Windows.Forms.Label DielectricLO;
    #endregion
    #region public functions
    public OnePortCalWaveguideMSSSTDlg()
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
    #endregion

    #region overridden member methods

    /// <summary>
    ///   Subscribing to events.
    /// </summary>
    protected override void SubscribeEvents(bool subscribe)
    {
      // The base call already runs the overridden UpdateThisForm with isInitialization true and
      // attaches the base dialog's handler. This dialog therefore listens to both user-define
      // dialogs, and the call below refreshes the form again with isInitialization false.
      base.SubscribeEvents(subscribe);
      if (subscribe)
      {
        UpdateThisForm();
        ((UserDefineWaveguideMSSSDlg) DialogCollections["UserDefineWaveguideMSSSDlg"])
          .
          ValueChangedEvent += OnePortCalWaveguideMSSSTDlg_ValueChangedEvent;
      }
      else
      {
        ((UserDefineWaveguideMSSSDlg) DialogCollections["UserDefineWaveguideMSSSDlg"])
          .
          ValueChangedEvent -=
         OnePortCalWaveguideMSSSTDlg_ValueChangedEvent;
      }
      
    }

    private void OnePortCalWaveguideMSSSTDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
    {
      if (InvokeRequired)
      {
        Invoke((MethodInvoker)UpdateConnectorInfo);
      }
      else
        UpdateConnectorInfo();
    }

    protected override void UpdateThisForm()
    {
      base.UpdateThisForm();
      // The cutoff is stored in Hz and shown in GHz; for example, 1.2e10 displays as "12".
      // Convert.ToString uses the current culture, while the dielectric below uses
      // InvariantCulture.
      double realFreq = MTCalibrator.MSSSTParams.WaveguideParams.CutOffFrequency;
      CutOffFrequencyPE.Text = Convert.ToString(realFreq/1e+09);
      DielectricPE.Text = (MTCalibrator.MSSSTParams.WaveguideParams.Dielectric).ToString(CultureInfo.InvariantCulture);
      
    }

    protected override void UpdateMTVariables()
    {
      base.UpdateMTVariables();

      // Converts GHz back to Hz, so 12 becomes 1.2e10. These writes sit outside any try block and
      // run even if the base logged an exception.
      MTCalibrator.MSSSTParams.WaveguideParams.CutOffFrequency = (CutOffFrequencyPE.Value*1e+09);
      MTCalibrator.MSSSTParams.WaveguideParams.Dielectric = DielectricPE.Value;
    } 

    /// <summary>
    /// Same refresh as the base, but with this dialog's name in the log message.
    /// </summary>
    protected override void UpdateConnectorInfo()
    {
      try
      {
        MSSSTableControl.UpdateConnectorInfo();
      }
      catch (Exception err)
      {
        WriteErrorToEventLog("Exception occured in UpdateConnectorInfo of OnePortCalWaveguideMSSSTDlg.", err);
      }
    }
    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.WaveguideParamGroupBox = new System.Windows.Forms.GroupBox();
      this.DielectricPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
      this.DielectricLO = new System.Windows.Forms.Label();
      this.CutOffFrequencyPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
      this.CutOffFrequencyLO = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
      this.SelectPortsGrpBox.SuspendLayout();
      this.selectPortPanel.SuspendLayout();
      this.scrollablePanel.SuspendLayout();
      this.toolStripContainer.ContentPanel.SuspendLayout();
      this.toolStripContainer.SuspendLayout();
      this.WaveguideParamGroupBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // scrollablePanel
      // 
      this.scrollablePanel.Controls.Add(this.WaveguideParamGroupBox);
      this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
      this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
      this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
      this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
      this.scrollablePanel.Controls.SetChildIndex(this.MSSSTableControl, 0);
      this.scrollablePanel.Controls.SetChildIndex(this.selectPortPanel, 0);
      this.scrollablePanel.Controls.SetChildIndex(this.WaveguideParamGroupBox, 0);
      // 
      // WaveguideParamGroupBox
      // 
      this.WaveguideParamGroupBox.Controls.Add(this.DielectricPE);
      this.WaveguideParamGroupBox.Controls.Add(this.DielectricLO);
      this.WaveguideParamGroupBox.Controls.Add(this.CutOffFrequencyPE);
      this.WaveguideParamGroupBox.Controls.Add(this.CutOffFrequencyLO);
      this.WaveguideParamGroupBox.Location = new System.Drawing.Point(402, 35);
      this.WaveguideParamGroupBox.Name = "WaveguideParamGroupBox";
      this.WaveguideParamGroupBox.Size = new System.Drawing.Size(398, 102);
      this.WaveguideParamGroupBox.TabIndex = 25;
      this.WaveguideParamGroupBox.TabStop = false;
      this.WaveguideParamGroupBox.Text = "Waveguide Parameters";
      // 
      // DielectricPE
      // 
      this.DielectricPE.AllowSpace = false;
      this.DielectricPE.Location = new System.Drawing.Point(131, 63);
      this.DielectricPE.Maximum = 1E+10D;
      this.DielectricPE.MaxLength = 9;
      this.DielectricPE.Minimum = 0D;
      this.DielectricPE.Name = "DielectricPE";
      this.DielectricPE.Size = new System.Drawing.Size(100, 20);
      this.DielectricPE.TabIndex = 3;
      this.DielectricPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.DielectricPE.ZeroNotAllowed = false;
      this.DielectricPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
      // 
      // DielectricLO
      // 
      this.DielectricLO.AutoSize = true;
      this.DielectricLO.Location = new System.Drawing.Point(60, 66);
      this.DielectricLO.Name = "DielectricLO";
      this.DielectricLO.Size = new System.Drawing.Size(51, 13);
      this.DielectricLO.TabIndex = 2;
      this.DielectricLO.Text = "Dielectric";
      // 
      // CutOffFrequencyPE
      // 
      this.CutOffFrequencyPE.AllowSpace = false;
      this.CutOffFrequencyPE.Location = new System.Drawing.Point(131, 25);
      this.CutOffFrequencyPE.Maximum = 1E+10D;
      this.CutOffFrequencyPE.MaxLength = 9;
      this.CutOffFrequencyPE.Minimum = 0D;
      this.CutOffFrequencyPE.Name = "CutOffFrequencyPE";
      this.CutOffFrequencyPE.Size = new System.Drawing.Size(100, 20);
      this.CutOffFrequencyPE.TabIndex = 1;
      this.CutOffFrequencyPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.CutOffFrequencyPE.ZeroNotAllowed = false;
      this.CutOffFrequencyPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
      // 
      // CutOffFrequencyLO
      // 
      this.CutOffFrequencyLO.AutoSize = true;
      this.CutOffFrequencyLO.Location = new System.Drawing.Point(6, 28);
      this.CutOffFrequencyLO.Name = "CutOffFrequencyLO";
      this.CutOffFrequencyLO.Size = new System.Drawing.Size(118, 13);
      this.CutOffFrequencyLO.TabIndex = 0;
      this.CutOffFrequencyLO.Text = "Cutoff frequency (GHz) ";
      // 
      // OnePortCalWaveguideMSSSTDlg
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(846, 605);
      this.Name = "OnePortCalWaveguideMSSSTDlg";
      this.Text = "OnePortCalWaveguideMSSSTDlg";
      ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
      this.SelectPortsGrpBox.ResumeLayout(false);
      this.SelectPortsGrpBox.PerformLayout();
      this.selectPortPanel.ResumeLayout(false);
      this.scrollablePanel.ResumeLayout(false);
      this.scrollablePanel.PerformLayout();
      this.toolStripContainer.ContentPanel.ResumeLayout(false);
      this.toolStripContainer.ResumeLayout(false);
      this.toolStripContainer.PerformLayout();
      this.WaveguideParamGroupBox.ResumeLayout(false);
      this.WaveguideParamGroupBox.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Forwards to the base handler unchanged.
    /// </summary>
    protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
    {
      base.numericEntries_Leave_Generic(sender,e);
    }
}
}
