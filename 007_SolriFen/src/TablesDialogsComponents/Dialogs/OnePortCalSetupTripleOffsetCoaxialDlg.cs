/*
 * Edits the settings for a full one-port calibration that uses a triple offset short coaxial kit:
 * the test port, the connector type and sex, and the reference impedance. When the dialog
 * subscribes, updateThisForm fills the combo boxes from the ConnectorList and PortSel helpers and
 * reads the current values from MTCalibrator. The selection handlers then change only the local
 * fields CalPort, PortSelection, SSSTId and ConnectorSex, so nothing reaches the calibrator until
 * OK runs updateMTVariables. The info button opens either the standard or the user-defined
 * sub-dialog, and a value change in the user-defined one reloads the connector list here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using SolriFen.Events;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class OnePortCalSetupTripleOffsetCoaxialDlg : BaseRFCalDialogControl2
    {
        /// <summary>
        /// Points at the base class's m_Connector, assigned in the constructor, so this dialog and
        /// the base share one connector helper.
        /// </summary>
        protected ConnectorList Connector; 
        private PortSel Port = new PortSel();
        protected CalKitConst.SSSTConnectorId SSSTId = 0;
        protected ConnectorSex ConnectorSex = ConnectorSex.csFemale;
        /// <summary>
        /// These defaults hold only until updateThisForm and the selection handlers replace them.
        /// </summary>
        protected PortNumberEnum PortSelection = PortNumberEnum.THRUPort;
        protected CalPort CalPort = global::AC_MiddleTierPublic.MTEnum.CalPort.cpSingle1;

        protected Label selectPort;
        protected NumericUpDown referenceImpedancePE;
        protected GroupBox testPortGroupBox1;
        protected Label connectorLabel;
        protected ComboBox connectorSel;
        protected Button connectorInfoButton;
        protected ComboBox testPortSel;
        protected Button applyButton;
        protected Label referenceImpedanceLabel;
        protected Button cancelButton;

        public OnePortCalSetupTripleOffsetCoaxialDlg() :
            base()
        {
            InitializeComponent();
            this.Connector = this.m_Connector;
            // Replaces the designer's "(ohms)" caption with the omega symbol.
            this.referenceImpedanceLabel.Text = "Ref Impedance (" + Terminator.GreekOmega + ")"; 
        }

        /// <summary>
        /// Resolves the connector entry for whatever PortSelection holds at the moment of the call,
        /// so changing the port changes which entry is read and written.
        /// </summary>
        private ISSSTConnector SSSTconnector
        {
            get
            {
                return this.MTCalibrator.SSSTParams.PortConnectors[PortSelection].Connector;
            }
        }


        protected override void SubscribeEvents(Boolean subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe == true)
            {
                // Loads the form before the user-defined dialog's event is hooked.
                this.updateThisForm();

                (this.DialogCollections["UserDefineSSSDialog"]
                    as UserDefineSSSDlg).ValueChangedEvent +=
                    new ValueChangedEventHandler(OnePortCalSetupTripleOffsetCoaxialDlg_ValueChangedEvent);
            }
            else
            {
                // unsubscribe from the event in this dialog
                (this.DialogCollections["UserDefineSSSDialog"]
                    as UserDefineSSSDlg).ValueChangedEvent -=
                    new ValueChangedEventHandler(OnePortCalSetupTripleOffsetCoaxialDlg_ValueChangedEvent);
            }

        }


        /// <summary>
        /// User-defined kit edits can change the connector names, so the list is rebuilt and the
        /// selection is restored from SSSTId and ConnectorSex rather than from the old index.
        /// </summary>
        private void OnePortCalSetupTripleOffsetCoaxialDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            this.Connector.getCorrectConnectorType();
            this.connectorSel.Items.Clear();
            this.connectorSel.Items.AddRange(this.Connector.ConnectorType);
            // With a DropDownList, setting Text selects the matching item, which can raise
            // connectorSel_SelectedIndexChanged.
            this.connectorSel.Text = Connector.EncodeCoaxSSS(this.SSSTId, this.ConnectorSex);

            this.updateTestPortConnectorLabel();

        }

        /// <summary>
        /// Connector must get the calibrator, line type and method before getCorrectConnectorType
        /// builds its list, and PortSelection must be decoded before updatePortInfo, because
        /// SSSTconnector depends on it.
        /// </summary>
        protected virtual void updateThisForm()
        {
            this.Connector.MTCalibrator = this.MTCalibrator;
            this.Connector.LineType = this.LineType;
            this.Connector.CalMethod = this.CalMethod;
            this.Connector.getCorrectConnectorType();
            this.connectorSel.Items.Clear();
            this.connectorSel.Items.AddRange(this.Connector.ConnectorType);

            // Replaces the designer's fixed "1"/"2" items with the list from PortSel.
            testPortSel.Items.Clear();
            testPortSel.Items.AddRange(this.Port.OnePortSelList ());
            // CalPort is not assigned directly here; it changes only if this selection raises
            // testPortSel_SelectedIndexChanged.
            testPortSel.Text = this.Port.EncodeByCalPort(this.MTCalibrator.PortSelection);
            this.PortSelection = this.Port.DecodePortNum(this.MTCalibrator.PortSelection);

            this.updatePortInfo();
            // NumericUpDown.Value throws if the stored impedance lies outside the control's
            // Minimum and Maximum.
            referenceImpedancePE.Value = Convert.ToDecimal(this.MTCalibrator.RefImpedance);
            this.Text = "Full One Port Cal" + this.NameOfDialog();
        }


        /// <summary>
        /// The caption has the form "Test Port " + port label + " (" + connector label + ")", built
        /// from the local fields rather than from the calibrator.
        /// </summary>
        protected virtual void updateTestPortConnectorLabel()
        {
            testPortGroupBox1.Text = "Test Port " +
                        this.Port.EncodeByCalPort(this.CalPort)
                        + " (" + Connector.getSSSTCoaxConnectorLabel(this.SSSTId, this.ConnectorSex) + ")";
        }


        /// <summary>
        /// Reloads the stored connector for the current port, which discards any connector choice
        /// not yet applied to the previously selected port.
        /// </summary>
        protected void updatePortInfo()
        {
            this.SSSTId = this.SSSTconnector.ConnectorType;
            this.ConnectorSex = this.SSSTconnector.ConnectorSex;
            this.connectorSel.Text = Connector.EncodeCoaxSSS(this.SSSTId, this.ConnectorSex);
            this.updateTestPortConnectorLabel();
        }




        protected void applyButton_Click(object sender, EventArgs e)
        {
            this.updateMTVariables();
            this.Close();
        }

        /// <summary>
        /// The order matters: CalPort gives PortSelection, and updatePortInfo then reads that
        /// port's stored connector.
        /// </summary>
        protected void testPortSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CalPort = this.Port.DecodePortSel(testPortSel.SelectedIndex);
            this.PortSelection = this.Port.DecodePortNum(this.CalPort);
            this.updatePortInfo();
        }

        private void connectorSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ConnectorSex is read from Connector on the next line, after DecodeCoaxSSS has run
            // for this index.
            this.SSSTId = this.Connector.DecodeCoaxSSS(connectorSel.SelectedIndex);
            this.ConnectorSex = this.Connector.ConnectorSex;
            this.updateTestPortConnectorLabel();
        }

        protected void connectorInfoButton_Click(object sender, EventArgs e)
        {
            // Entries below UserDefineStartIndex are standard kits and open the standard info
            // dialog; the rest open the user-defined editor, which also receives CalMethod.
            if (connectorSel.SelectedIndex < this.Connector.UserDefineStartIndex())
            {
                this.subDialogName = "StndrdInfoSSSDialog";
                (this.DialogCollections[this.subDialogName] as StandardInfoTripleOffsetShortDlg).ConnectorId = (this.SSSTId);
                (this.DialogCollections[this.subDialogName] as StandardInfoTripleOffsetShortDlg).Sex = this.ConnectorSex;
                (this.DialogCollections[this.subDialogName] as StandardInfoTripleOffsetShortDlg).LineType = this.LineType;
            }
            else
            {
                this.subDialogName = "UserDefineSSSDialog";
                (this.DialogCollections[this.subDialogName] as UserDefineSSSDlg).ConnectorId = this.SSSTId;
                (this.DialogCollections[this.subDialogName] as UserDefineSSSDlg).Sex = this.ConnectorSex;
                (this.DialogCollections[this.subDialogName] as UserDefineSSSDlg).LineType = this.LineType;
                (this.DialogCollections[this.subDialogName] as UserDefineSSSDlg).CalMethod = this.CalMethod;
            }
            // The sub-dialog's properties are set before the base switches to it, so it opens
            // showing the current selection.
            this.changeDialog_Click(sender, e);
        }

        protected override void changeDialog_Click(object sender, EventArgs e)
        {
            base.changeDialog_Click(sender, e);
        }



        /// <summary>
        /// Copies the working fields to the calibrator; a failure is only logged, leaving any
        /// values written before it in place.
        /// </summary>
        protected virtual void updateMTVariables()
        {
            try
            {
                this.MTCalibrator.PortSelection = this.CalPort;

                // Writes to the connector entry of the port currently in PortSelection.
                this.SSSTconnector.ConnectorType = this.SSSTId;
                this.SSSTconnector.ConnectorSex = this.ConnectorSex;
                                       
                this.MTCalibrator.RefImpedance = Convert.ToDouble(referenceImpedancePE.Value);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in updating OnePortCalTripleOffsetCoax params: " + ex.Message);
            }
            finally
            {
                // Runs even after a logged failure, so a commit is requested in either case.
                SendCommit = true;
            }
        }



        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }



        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }




        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.selectPort = new System.Windows.Forms.Label();
            this.referenceImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.testPortGroupBox1 = new System.Windows.Forms.GroupBox();
            this.connectorLabel = new System.Windows.Forms.Label();
            this.connectorSel = new System.Windows.Forms.ComboBox();
            this.connectorInfoButton = new System.Windows.Forms.Button();
            this.testPortSel = new System.Windows.Forms.ComboBox();
            this.applyButton = new System.Windows.Forms.Button();
            this.referenceImpedanceLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).BeginInit();
            this.testPortGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.selectPort);
            this.scrollablePanel.Controls.Add(this.referenceImpedancePE);
            this.scrollablePanel.Controls.Add(this.testPortGroupBox1);
            this.scrollablePanel.Controls.Add(this.testPortSel);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Controls.Add(this.referenceImpedanceLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(425, 205);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(425, 205);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(425, 230);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // selectPort
            // 
            this.selectPort.AutoSize = true;
            this.selectPort.Location = new System.Drawing.Point(34, 19);
            this.selectPort.Name = "selectPort";
            this.selectPort.Size = new System.Drawing.Size(59, 13);
            this.selectPort.TabIndex = 0;
            this.selectPort.Text = "Select Port";
            // 
            // referenceImpedancePE
            // 
            this.referenceImpedancePE.DecimalPlaces = 3;
            this.referenceImpedancePE.Location = new System.Drawing.Point(156, 52);
            this.referenceImpedancePE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.referenceImpedancePE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.referenceImpedancePE.Name = "referenceImpedancePE";
            this.referenceImpedancePE.Size = new System.Drawing.Size(83, 20);
            this.referenceImpedancePE.TabIndex = 2;
            this.referenceImpedancePE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.referenceImpedancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // testPortGroupBox1
            // 
            this.testPortGroupBox1.Controls.Add(this.connectorLabel);
            this.testPortGroupBox1.Controls.Add(this.connectorSel);
            this.testPortGroupBox1.Controls.Add(this.connectorInfoButton);
            this.testPortGroupBox1.Location = new System.Drawing.Point(37, 89);
            this.testPortGroupBox1.Name = "testPortGroupBox1";
            this.testPortGroupBox1.Size = new System.Drawing.Size(350, 83);
            this.testPortGroupBox1.TabIndex = 3;
            this.testPortGroupBox1.TabStop = false;
            this.testPortGroupBox1.Text = "Test Port 1";
            // 
            // connectorLabel
            // 
            this.connectorLabel.AutoSize = true;
            this.connectorLabel.Location = new System.Drawing.Point(21, 37);
            this.connectorLabel.Name = "connectorLabel";
            this.connectorLabel.Size = new System.Drawing.Size(82, 13);
            this.connectorLabel.TabIndex = 0;
            this.connectorLabel.Text = "Cal Kit";
            // 
            // connectorSel
            // 
            this.connectorSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.connectorSel.FormattingEnabled = true;
            this.connectorSel.Items.AddRange(new object[] {
            "W1 (M)",
            "W1 (F)",
            "User Defined 1 (M)",
            "User Defined 1 (F)",
            "User Defined 2 (M)",
            "User Defined 2 (F)",
            "User Defined 3 (M)",
            "User Defined 3 (F)",
            "User Defined 4 (M)",
            "User Defined 4 (F)",
            "User Defined 5 (M)",
            "User Defined 5 (F)",
            "User Defined 6 (M)",
            "User Defined 6 (F)",
            "User Defined 7 (M)",
            "User Defined 7 (F)",
            "User Defined 8 (M)",
            "User Defined 8 (F)"});
            this.connectorSel.Location = new System.Drawing.Point(110, 34);
            this.connectorSel.Name = "connectorSel";
            this.connectorSel.Size = new System.Drawing.Size(123, 21);
            this.connectorSel.TabIndex = 1;
            this.connectorSel.SelectedIndexChanged += new System.EventHandler(this.connectorSel_SelectedIndexChanged);
            // 
            // connectorInfoButton
            // 
            this.connectorInfoButton.Location = new System.Drawing.Point(239, 32);
            this.connectorInfoButton.Name = "connectorInfoButton";
            this.connectorInfoButton.Size = new System.Drawing.Size(85, 23);
            this.connectorInfoButton.TabIndex = 2;
            this.connectorInfoButton.Text = "Standard Info";
            this.connectorInfoButton.UseVisualStyleBackColor = true;
            this.connectorInfoButton.Click += new System.EventHandler(this.connectorInfoButton_Click);
            // 
            // testPortSel
            // 
            this.testPortSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.testPortSel.FormattingEnabled = true;
            this.testPortSel.Items.AddRange(new object[] {
            "1",
            "2"});
            this.testPortSel.Location = new System.Drawing.Point(99, 16);
            this.testPortSel.Name = "testPortSel";
            this.testPortSel.Size = new System.Drawing.Size(51, 21);
            this.testPortSel.TabIndex = 1;
            this.testPortSel.SelectedIndexChanged += new System.EventHandler(this.testPortSel_SelectedIndexChanged);
            // 
            // applyButton
            // 
            this.applyButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.applyButton.Location = new System.Drawing.Point(118, 189);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 4;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // referenceImpedanceLabel
            // 
            this.referenceImpedanceLabel.AutoSize = true;
            this.referenceImpedanceLabel.Location = new System.Drawing.Point(36, 54);
            this.referenceImpedanceLabel.Name = "referenceImpedanceLabel";
            this.referenceImpedanceLabel.Size = new System.Drawing.Size(114, 13);
            this.referenceImpedanceLabel.TabIndex = 0;
            this.referenceImpedanceLabel.Text = "Ref Impedance (ohms)";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(225, 189);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // OnePortCalSetupTripleOffsetCoaxialDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(425, 230);
            this.DialogName = "OnePortCalSetupTripleOffsetCoaxialDlg";
            this.Name = "OnePortCalSetupTripleOffsetCoaxialDlg";
            this.SubDialogName = "StndrdInfoSSSDialog";
            this.Text = "Full One Port Cal Setup (Triple Offset Short  Coaxial)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).EndInit();
            this.testPortGroupBox1.ResumeLayout(false);
            this.testPortGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
